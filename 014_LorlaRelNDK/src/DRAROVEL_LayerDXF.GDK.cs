/*
 * Writes vector shapes to a buffered stream as sequences of text lines, and manages the per-name
 * sublayers of this layer. writeShape locks the shape's projection and picks an output layer name
 * from a shape field or from the source layer's file name. It then emits one record per point, one
 * per multipoint member, or a header plus vertex records per arc or polygon part, calling
 * WriteText, WriteValue, WriteColor and WriteAttributes in a fixed order. buildSubLayers turns
 * every entry of layerNames into a sublayer, and findSubLayer looks one up by exact name and
 * creates it on a miss. createSubLayer configures each new sublayer from this layer, appends it to
 * the shared SubLayers list and adds fields through addDxfFields, so SubLayers must exist before
 * any creation.
 */
namespace LorlaRel.NDK {

    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector {
        /// <summary>
        /// Emits one shape to stream, choosing the output by runtime type, tested in the order
        /// point, multipoint, arc, polygon. A shape of any other type writes nothing, though the
        /// projection lock is still taken and released.
        /// </summary>
        private void writeShape(
           DRAROVEL_BufferedStream stream,
           DRAROVEL_Shape shape
       ) {
            DRAROVEL_LayerDXF self = this ;
            // When this guard call returns true, the shape is skipped entirely, before any lock is
            // taken or anything is written.
            if( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 10240 ) ) {
                return ;
            }
            int part , point ;
            DRAROVEL_Point3D ptg ;
            string layerName ;
            bool varyingZ ;
            double z = 0.0d;
            // Turning a null label field name into an empty string lets the IsStringEmpty test for
            // points and the GetField lookup for polygons both work on a non-null value.
            if  ( shape.Params.Labels.Field == null ) {
                shape.Params.Labels.Field = "" ;
            }
            varyingZ = false ;
            int partEnd , pointEnd ;
            // Scans arc and polygon vertices to set varyingZ. The reference z is reset at the
            // first point of every part, so the flag is set only when some point differs from the
            // first Z of its own part. For example, part 0 with Z 5,5,5 and part 1 with Z 7,7
            // leaves it false, while part 0 with Z 5,5,6 sets it; empty parts are skipped.
            if  ( ( shape is DRAROVEL_ShapeArc ) || ( shape is DRAROVEL_ShapePolygon ) ) {
                part = 0 ;
                partEnd = shape.GetNumParts() - 1;
                // The minus one, less-or-equal and increment pattern runs a do-while over indexes
                // 0 to count-1 and skips it when the count is zero; every loop in this file uses
                // the same idiom.
                if( part <= partEnd  ) {
                    partEnd++ ;
                    do {
                        point = 0 ;
                        pointEnd = shape.GetPartSize( part ) - 1;
                        if( point <= pointEnd  ) {
                            pointEnd++ ;
                            do {
                                if( point == 0 ) {
                                    z = shape.GetPoint3D( part , point ).Z ;
                                }
                                if  ( z != shape.GetPoint3D( part , point ).Z ) {
                                    varyingZ = true ;
                                }
                                point++ ;
                            } while( point != pointEnd  );
                        }
                        part++ ;
                    } while( part != partEnd  );
                }
            }
            // The projection lock covers all coordinate reads below and is released in the finally
            // block, even if a write throws.
            shape.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try {
            // The layer name comes first from a shape field, trimmed. When that is blank, the
            // trimmed file name of the source layer without its extension is used, so a layer
            // named roads.dxf gives roads.
            layerName = LorlaRel.RTL.__Global.Trim( __Global.VarToString( shape.GetField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308208) ) ) );
            if  ( LorlaRel.RTL.__Global.IsStringEmpty( layerName ) ) {
                layerName = LorlaRel.RTL.__Global.Trim( LorlaRel.RTL.__Global.GetFileNameNoExt( LorlaRel.RTL.__Global.GetFileName(
                    shape.Layer.Name ) ) ) ;
            }
            // Point output takes one of three forms. A non-empty value in the field read here
            // gives text with a false flag; otherwise a non-empty label field gives text with a
            // true flag; only when both are empty is a plain coordinate record written. In the two
            // text forms the layer name is written straight after WriteText.
            if( shape is DRAROVEL_ShapePoint  ) {
                if( !LorlaRel.RTL.__Global.IsStringEmpty( __Global.VarToString( shape.GetField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308230) ) ) ) ) {
                    self.WriteText(
                       false ,
                       stream ,
                       shape
                   ) ;
                    self.WriteValue(
                       stream ,
                       layerName
                   ) ;
                }
                else
                if  ( !LorlaRel.RTL.__Global.IsStringEmpty( shape.Params.Labels.Field ) ) {
                    self.WriteText(
                       true ,
                       stream ,
                       shape
                   ) ;
                    self.WriteValue(
                       stream ,
                       layerName
                   ) ;
                }
                else
                {
                    // The plain point record is two fixed lines, then the layer name, then the
                    // coordinates.
                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308252) ) ;
                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308262) ) ;
                    self.WriteValue(
                       stream ,
                       layerName
                   ) ;
                    // Only vertex 0 of part 0 is read, and each coordinate is preceded by its own
                    // tag line and formatted by DotFloatToStr.
                    ptg = shape.GetPoint3D(0, 0);
                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308276) ) ;
                    stream.WriteLine( __Global.DotFloatToStr(ptg.X));
                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308286) ) ;
                    stream.WriteLine( __Global.DotFloatToStr(ptg.Y));
                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308296) ) ;
                    stream.WriteLine( __Global.DotFloatToStr(ptg.Z));
                }
                // The color uses the marker color together with another shape field's value, and
                // both the color and attribute calls run for all three point forms.
                self.WriteColor(
                   shape.Params.Marker.Color ,
                   __Global.VarToString( shape.GetField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308306) ) ) ,
                   stream
               ) ;
                self.WriteAttributes(
                   shape ,
                   stream
               ) ;
            }
            else
            if  ( shape is DRAROVEL_ShapeMultiPoint ) {
                // Each member of part 0 becomes its own complete record with layer name, marker
                // color, coordinates and attributes. A multipoint of 4 points therefore yields 4
                // records, each carrying the same attribute values; other parts are not read.
                point = 0 ;
                pointEnd = shape.GetPartSize( 0 ) - 1;
                if( point <= pointEnd  ) {
                    pointEnd++ ;
                    do {
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308328) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308338) ) ;
                        self.WriteValue(
                           stream ,
                           layerName
                       ) ;
                        self.WriteColor(
                           shape.Params.Marker.Color ,
                           __Global.VarToString( shape.GetField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308352) ) ) ,
                           stream
                       ) ;
                        // Coordinates come from part 0 at the running member index.
                        ptg = shape.GetPoint3D(0, point);
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308374) ) ;
                        stream.WriteLine( __Global.DotFloatToStr(ptg.X));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308384) ) ;
                        stream.WriteLine( __Global.DotFloatToStr(ptg.Y));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308394) ) ;
                        stream.WriteLine( __Global.DotFloatToStr(ptg.Z));
                        self.WriteAttributes(
                           shape ,
                           stream
                       ) ;
                        point++ ;
                    } while( point != pointEnd  );
                }
            }
            else
            if  ( shape is DRAROVEL_ShapeArc ) {
                // Each part becomes a separate header record, then one vertex record per point,
                // then two closing lines. A shape with 2 parts of 3 points each gives 2 headers, 6
                // vertex records and 2 closings.
                part = 0 ;
                partEnd = shape.GetNumParts() - 1;
                if( part <= partEnd  ) {
                    partEnd++ ;
                    do {
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308404) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308414) ) ;
                        self.WriteValue(
                           stream ,
                           layerName
                       ) ;
                        // Arcs use the line color here, where points use the marker color and
                        // polygons the area outline color.
                        self.WriteColor(
                           shape.Params.Line.Color ,
                           __Global.VarToString( shape.GetField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308434) ) ) ,
                           stream
                       ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308456) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308466) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308482) ) ;
                        // The three coordinate lines in the header are always written as zero; the
                        // real positions are carried by the vertex records.
                        stream.WriteLine( __Global.DotFloatToStr( 0.0d));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308492) ) ;
                        stream.WriteLine( __Global.DotFloatToStr( 0.0d));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308502) ) ;
                        stream.WriteLine( __Global.DotFloatToStr( 0.0d));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308512) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308522) ) ;
                        // Attributes are attached once per part, to its header record, not to each
                        // vertex.
                        self.WriteAttributes(
                           shape ,
                           stream
                       ) ;
                        point = 0 ;
                        pointEnd = shape.GetPartSize( part ) - 1;
                        if( point <= pointEnd  ) {
                            pointEnd++ ;
                            do {
                                // Each vertex record repeats the layer name before its Z-dependent
                                // line and its coordinates.
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308538) ) ;
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308548) ) ;
                                self.WriteValue(
                                   stream ,
                                   layerName
                               ) ;
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308564) ) ;
                                // The varyingZ flag from the earlier scan picks one of two fixed
                                // lines for every vertex of the shape. One part with differing Z
                                // therefore changes the line written for all parts.
                                if  ( varyingZ ) {
                                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308574) ) ;
                                }
                                else
                                {
                                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308588) ) ;
                                }
                                ptg = shape.GetPoint3D(part, point);
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308604) ) ;
                                stream.WriteLine( __Global.DotFloatToStr(ptg.X));
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308614) ) ;
                                stream.WriteLine( __Global.DotFloatToStr(ptg.Y));
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308624) ) ;
                                stream.WriteLine( __Global.DotFloatToStr(ptg.Z));
                                point++ ;
                            } while( point != pointEnd  );
                        }
                        // These two lines close the current part and are written even when the
                        // part has no points.
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308634) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308644) ) ;
                        part++ ;
                    } while( part != partEnd  );
                }
            }
            else
            if  ( shape is DRAROVEL_ShapePolygon ) {
                // Polygons follow the same header, vertex and closing layout as arcs, but use
                // their own table strings and the area outline color.
                part = 0 ;
                partEnd = shape.GetNumParts() - 1;
                if( part <= partEnd  ) {
                    partEnd++ ;
                    do {
                        // One header per part, so a polygon with holes or several rings produces
                        // several header and vertex groups.
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308660) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308670) ) ;
                        self.WriteValue(
                           stream ,
                           layerName
                       ) ;
                        self.WriteColor(
                           shape.Params.Area.OutlineColor ,
                           __Global.VarToString( shape.GetField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308690) ) ) ,
                           stream
                       ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308712) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308722) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308738) ) ;
                        stream.WriteLine( __Global.DotFloatToStr( 0.0d));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308748) ) ;
                        stream.WriteLine( __Global.DotFloatToStr( 0.0d));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308758) ) ;
                        stream.WriteLine( __Global.DotFloatToStr( 0.0d));
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308768) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308778) ) ;
                        self.WriteAttributes(
                           shape ,
                           stream
                       ) ;
                        point = 0 ;
                        pointEnd = shape.GetPartSize( part ) - 1;
                        if( point <= pointEnd  ) {
                            pointEnd++ ;
                            do {
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308794) ) ;
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308804) ) ;
                                self.WriteValue(
                                   stream ,
                                   layerName
                               ) ;
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308820) ) ;
                                if  ( varyingZ ) {
                                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308830) ) ;
                                }
                                else
                                {
                                    stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308844) ) ;
                                }
                                ptg = shape.GetPoint3D(part, point);
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308860) ) ;
                                stream.WriteLine( __Global.DotFloatToStr(ptg.X));
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308870) ) ;
                                stream.WriteLine( __Global.DotFloatToStr(ptg.Y));
                                stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308880) ) ;
                                stream.WriteLine( __Global.DotFloatToStr(ptg.Z));
                                point++ ;
                            } while( point != pointEnd  );
                        }
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308890) ) ;
                        stream.WriteLine( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308900) ) ;
                        part++ ;
                    } while( part != partEnd  );
                }
                // After all parts, one label is written for the whole polygon when the field named
                // by Labels.Field has a non-empty value. The earlier empty-string normalization
                // keeps this lookup on a non-null name.
                if  ( !LorlaRel.RTL.__Global.IsStringEmpty( __Global.VarToString( shape.GetField( shape.Params.Labels.Field ) ) ) ) {
                    self.WriteText(
                       true ,
                       stream ,
                       shape
                   ) ;
                }
            }
            } finally {
            // Runs for every shape type once the lock is taken, including types that matched no
            // branch.
            shape.Unlock() ;
            }
        }
        /// <summary>
        /// Creates the SubLayers list on first use and then adds one sublayer per entry in
        /// layerNames. createSubLayer does no name check, so repeated names, or a second call, add
        /// more sublayers with the same name.
        /// </summary>
        private void buildSubLayers(
        ) {
            DRAROVEL_LayerDXF self = this ;
            if ( self.SubLayers == null ) {
                self.SubLayers = new DRAROVEL_ObjectList( false );
            }
            int idx = 0 ;
            int last = layerNames.Count - 1;
            if( idx <= last  ) {
                last++ ;
                do {
                    self.createSubLayer( layerNames [idx]
                       ) ;
                    idx++ ;
                } while( idx != last  );
            }
        }
        /// <summary>
        /// Returns the sublayer whose Name equals name exactly (string == is ordinal and
        /// case-sensitive), creating and appending one when none matches. If SubLayers is still
        /// null, it returns this layer itself and creates nothing, so the list must be built first
        /// for lookups to yield sublayers.
        /// </summary>
        private DRAROVEL_LayerVector findSubLayer(
           string name
       ) {
            int idx = default( int );
            DRAROVEL_LayerDXF self = this ;
            DRAROVEL_LayerVector result = this ;
            bool found = false ;
            // When this guard call returns true, the name search is skipped and the element at
            // index 0 is taken as the result.
            if( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 10244 ) ) {
                result = self.SubLayers [idx] as DRAROVEL_LayerVector ;
                found = true ;
            }
            else
            {
                if  ( self.SubLayers == null ) {
                    return result;
                }
                idx = 0 ;
                int last = self.SubLayers.Count - 1;
                if( idx <= last  ) {
                    last++ ;
                    do {
                        // The first match wins, so with duplicate names only the earliest added
                        // sublayer is ever returned.
                        if  ( ( self.SubLayers [idx] as DRAROVEL_LayerVector).Name == name ) {
                            result = self.SubLayers [idx] as DRAROVEL_LayerVector ;
                            found = true ;
                            break ;
                        }
                        idx++ ;
                    } while( idx != last  );
                }
            }
            // A miss, including one on an empty list, creates the sublayer, so a later lookup of
            // the same name finds it.
            if  ( !found ) {
                result = self.createSubLayer( name ) ;
            }
            return result;
        }
        /// <summary>
        /// Ensures a fixed set of nine fields on the given layer. Each is looked up with FindField
        /// and added with AddFieldInternal only when the lookup returns a negative index, so fields
        /// already present keep their definitions.
        /// </summary>
        private void addDxfFields(
           DRAROVEL_LayerVector layer
       ) {
            if( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 10248 ) ) {
                return ;
            }
            // String fields are declared with width 1 and no decimals.
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308916) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308940) ,
                    DRAROVEL_FieldType.gisFieldTypeString ,
                    1 ,
                    0
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308964) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(308984) ,
                    DRAROVEL_FieldType.gisFieldTypeString ,
                    1 ,
                    0
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309004) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309026) ,
                    DRAROVEL_FieldType.gisFieldTypeString ,
                    1 ,
                    0
                   ) ;
            }
            // Numeric fields use width and decimal pairs: 18 and 6 here, 5 and 6 for the next
            // numeric field, and 5 and 0 for the last three.
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309048) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309078) ,
                    DRAROVEL_FieldType.gisFieldTypeNumber ,
                    18 ,
                    6
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309108) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309130) ,
                    DRAROVEL_FieldType.gisFieldTypeString ,
                    1 ,
                    0
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309152) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309186) ,
                    DRAROVEL_FieldType.gisFieldTypeNumber ,
                    5 ,
                    6
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309220) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309242) ,
                    DRAROVEL_FieldType.gisFieldTypeNumber ,
                    5 ,
                    0
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309264) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309288) ,
                    DRAROVEL_FieldType.gisFieldTypeNumber ,
                    5 ,
                    0
                   ) ;
            }
            if  ( layer.FindField( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309312) ) < 0 ) {
                layer.AddFieldInternal( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309348) ,
                    DRAROVEL_FieldType.gisFieldTypeNumber ,
                    5 ,
                    0
                   ) ;
            }
        }
        /// <summary>
        /// Builds a sublayer that takes this layer's viewer, parameters and IgnoreShapeParams,
        /// links it back through ParentLayer, appends it to SubLayers and adds the fields. The
        /// returned object is the same one stored in the list.
        /// </summary>
        private DRAROVEL_LayerVector createSubLayer(
           string name
       ) {
            DRAROVEL_SubLayerVector sublayer = default( DRAROVEL_SubLayerVector );
            DRAROVEL_LayerDXF self = this ;
            if( !eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 10252 ) ) {
                sublayer = new DRAROVEL_SubLayerVector() ;
                sublayer.Name = name ;
                sublayer.Caption = name ;
                // Active is decided per name by ShouldPassBlock, so a sublayer whose name it
                // rejects is still created but is inactive.
                sublayer.Active = self.ShouldPassBlock(
                    name
                    ) ;
                sublayer.Viewer = self.Viewer ;
                // The supported set matches the four shape types that writeShape handles: point,
                // arc, polygon and multipoint.
                sublayer.SupportedShapes = LorlaRel.RTL.__Global.ConvertShapeSet(
                    new LorlaRel.RTL.DRAROVEL_Set<DRAROVEL_ShapeType>(
                        DRAROVEL_ShapeType.Point,
                        DRAROVEL_ShapeType.Arc,
                        DRAROVEL_ShapeType.Polygon,
                        DRAROVEL_ShapeType.MultiPoint
                        )
                );
                sublayer.SubLayersField = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(309384) ;
                // Parameters are taken from this layer through Assign before the SmartSize resets
                // below.
                sublayer.Params.Assign( self.Params ) ;
            }
            // The SmartSize assignments come after Params.Assign, so whatever values Assign brings
            // in, marker and label SmartSize end at zero on every sublayer.
            sublayer.IgnoreShapeParams = self.IgnoreShapeParams;
            sublayer.ParentLayer = this;

            // turn off auto-sizing design properties
            sublayer.Params.Marker.SmartSize = 0 ;
            sublayer.Params.Labels.SmartSize = 0 ;

            // SubLayers must already exist here. findSubLayer only reaches this call when the list
            // is non-null, and buildSubLayers creates the list before its first call.
            self.SubLayers.Add( sublayer ) ;
            // Fields are added after the sublayer joins the list, so every created sublayer gets
            // the same field set.
            self.addDxfFields(
               sublayer
               ) ;
            return sublayer ;
        }
    }
}
