/*
 * Turns DXF face, line and polyline entities into Z-aware shapes on this layer by reading their
 * group-code pairs one at a time. Each method reads the group after the entity marker and returns
 * without building a shape if that group names an unsupported layer. Otherwise it creates a shape,
 * locks its projection, adds one part, and loops through ReadNextGroup until end of data or the
 * next group with code 0, which starts the next entity. The loop stores handle, layer, colour,
 * style and coordinates. Afterwards CorrectShapeWise runs, reprojected points are added, the shape
 * is unlocked and given a style layer.
 */
namespace LorlaRel.NDK
{

    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
    {

        /// <summary>
        /// Builds a polygon shape from a face entity of up to four corners, tracing only the edges
        /// that the flag group does not mark as hidden.
        /// </summary>
        void ReadFace() {
            // Counts how many corners were given: it goes up once for each X group (codes 10 to
            // 13).
            int ccnt;
            DRAROVEL_Point3D pnt1, pnt2, pnt3, pnt4;
            int fl;
            DRAROVEL_Point3D extr;
            string lyname;

            pnt1 = new DRAROVEL_Point3D();
            pnt2 = new DRAROVEL_Point3D();
            pnt3 = new DRAROVEL_Point3D();
            pnt4 = new DRAROVEL_Point3D();
            lyname = null; ccnt = 0;
            ReadNextGroup();
            fl = 0;
            // The extrusion direction is fixed at +Z and is never read from the entity before it
            // is passed to CorrectShapeWise.
            extr = __Global.GisPoint3D( 0, 0, 1 );

            // Only the first group is checked, so an unsupported layer is skipped only when its
            // layer-name group comes directly after the entity marker.
            if (IsGroupCodeValue(8, "")  && (!IsSupportedLayerName(currentValue)))
                return;

            // The projection lock stays on until Unlock at the end, and every corner goes through
            // ReprojectPoint before it is added.
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
            currentShape.Lock( DRAROVEL_Lock.gisLockProjection);
            currentShape.AddPart();
            currentShape.SetField(DxfNames.DxfFnShape, DxfNames.DxfShapePolyLine);

            while (!endOfData && !IsGroupCodeValue(0, ""))
            {
                if (IsGroupCodeValue(5, "")) { 
                    currentShape.SetField(DxfNames.DxfFnHandle, currentValue);
                }
                else if (IsGroupCodeValue(8, "")) { 
                    lyname = currentValue;
                    // Layer "0" is stored under defaultLayerName, and that mapped name is also the
                    // one later passed to GetStyleLayer.
                    if (lyname == DxfNames.DxfDefLayerZero)
                        lyname = defaultLayerName;
                    currentShape.SetField(DxfNames.DxfFnLayer, lyname); 
                    ApplyLayerColor(lyname,0);
                }
                else if (IsGroupCodeValue(62, "")) { 
                    ApplyLayerColor("",LorlaRel.RTL.__Global.StrToInt(currentValue));
                }
                else if (IsGroupCodeValue(10, "")) { 
                    pnt1.X = __Global.DotStrToFloat(currentValue);
                    ccnt++;
                }
                else if (IsGroupCodeValue(20, "")) { 
                    pnt1.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(30, "")) { 
                    pnt1.Z = __Global.DotStrToFloat(currentValue);
                    // The elevation field takes only the first corner's Z. The Z values of the
                    // other corners stay in their points.
                    currentShape.SetField(DxfNames.DxfFnELVATION, pnt1.Z );
                }
                else if (IsGroupCodeValue(11, "")) { 
                    pnt2.X = __Global.DotStrToFloat(currentValue);
                    ccnt++;
                }
                else if (IsGroupCodeValue(21, "")) { 
                    pnt2.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(31, "")) { 
                    pnt2.Z = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(12, "")) { 
                    pnt3.X = __Global.DotStrToFloat(currentValue);
                    ccnt++;
                }
                else if (IsGroupCodeValue(22, "")) { 
                    pnt3.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(32, "")) { 
                    pnt3.Z = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(13, "")) { 
                    pnt4.X = __Global.DotStrToFloat(currentValue);
                    ccnt++;
                }
                else if (IsGroupCodeValue(23, "")) { 
                    pnt4.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(33, "")) { 
                    pnt4.Z = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(70, "")) { 
                    fl = LorlaRel.RTL.__Global.StrToInt(currentValue);
                }

                ReadNextGroup();
            }

            CorrectShapeWise( extr );

            // When the fourth corner repeats the third, the face is treated as a triangle. For
            // example, four X groups with pnt3 equal to pnt4 give ccnt 3.
            if (__Global.GisIsSamePoint3D(pnt3, pnt4)) {
                ccnt--;
            }
            // Bits 1, 2 and 4 of the flag hide edges 1-2, 2-3 and 3-1. Each visible edge adds its
            // own start and end point, so shared corners repeat. With flag 0 a triangle yields six
            // points.
            if (ccnt == 3) {
                    if ((fl & 1) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt1));
                        currentShape.AddPoint3D(ReprojectPoint(pnt2));
                    }
                    if ((fl & 2) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt2));
                        currentShape.AddPoint3D(ReprojectPoint(pnt3));
                    } 
                    if ((fl & 4) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt3));
                        currentShape.AddPoint3D(ReprojectPoint(pnt1));
                    }
            }
            else {
                    // Any count other than 3 takes the four-edge path. Bit 8 hides edge 4-1. For
                    // example, flag 2 yields p1,p2,p3,p4,p4,p1.
                    if ((fl & 1) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt1));
                        currentShape.AddPoint3D(ReprojectPoint(pnt2));
                    }
                    if ((fl & 2) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt2));
                        currentShape.AddPoint3D(ReprojectPoint(pnt3));
                    }
                    if ((fl & 4) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt3));
                        currentShape.AddPoint3D(ReprojectPoint(pnt4));
                    }
                    if ((fl & 8) == 0) {
                        currentShape.AddPoint3D(ReprojectPoint(pnt4));
                        currentShape.AddPoint3D(ReprojectPoint(pnt1));
                    }
            }

            currentShape.Unlock();
            // Set after Unlock so the face polygon is drawn as an outline with no fill.
            currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
            currentShape.Layer = GetStyleLayer(lyname);
    }
    
    /// <summary>
    /// Builds a two-point open shape from a line entity: the start comes from groups 10/20/30 and
    /// the end from 11/21/31.
    /// </summary>
    void ReadLine() {
            DRAROVEL_Point3D stg, end, extr;
            string lyname;

            stg = new DRAROVEL_Point3D();
            end = new DRAROVEL_Point3D();
            lyname = null;
            extr = __Global.GisPoint3D( 0, 0, 1 );
            ReadNextGroup();

            if (IsGroupCodeValue(8, "") && (!IsSupportedLayerName(currentValue)))
                return;

            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
            currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
            currentShape.AddPart();
            currentShape.SetField(DxfNames.DxfFnShape, DxfNames.DxfShapeArc);

            while (!endOfData && !IsGroupCodeValue(0, ""))
            {
                if (IsGroupCodeValue(5, "")) { 
                    currentShape.SetField(DxfNames.DxfFnHandle, currentValue);
                }
                else if (IsGroupCodeValue(8, "")) { 
                    lyname = currentValue;
                    if (lyname == DxfNames.DxfDefLayerZero)
                        lyname = defaultLayerName;
                    currentShape.SetField(DxfNames.DxfFnLayer, lyname); 
                    ApplyLayerColor(lyname,0);
                }
                else if (IsGroupCodeValue(62, "")) { 
                    ApplyLayerColor("",LorlaRel.RTL.__Global.StrToInt(currentValue));
                }
                else if (IsGroupCodeValue(6, "")) { 
                    // Group 6 carries the linetype name and group 370 the line weight. Both are
                    // passed on as raw strings.
                    ApplyLineStyle(currentValue);
                }
                else if (IsGroupCodeValue(370, "")) { 
                    ApplyLineWidth(currentValue);
                }
                else if (IsGroupCodeValue(10, "")) { 
                    stg.X = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(20, "")) { 
                    stg.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(30, "")) { 
                    stg.Z = __Global.DotStrToFloat(currentValue);
                    // As with faces, the elevation field takes only the start point's Z.
                    currentShape.SetField(DxfNames.DxfFnELVATION, stg.Z );
                }
                else if (IsGroupCodeValue(11, "")) { 
                    end.X = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(21, "")) { 
                    end.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(31, "")) { 
                    end.Z = __Global.DotStrToFloat(currentValue);
                }
                
                ReadNextGroup();
            }
            
            CorrectShapeWise( extr );
            
            // Exactly two points are always added. A coordinate group that never appears keeps
            // whatever value the new point started with.
            currentShape.AddPoint3D( ReprojectPoint( stg ) );
            currentShape.AddPoint3D( ReprojectPoint( end ) );
            
            currentShape.Unlock();
            currentShape.Layer = GetStyleLayer(lyname); 
    }  // ReadLine()

    /// <summary>
    /// Builds an open shape from a polyline entity. The 10/20/30 groups give one leading vertex,
    /// group 72 gives the vertex count, and each 11/21/31 triple fills the shared points buffer.
    /// </summary>
    void ReadPolyline() {
            DRAROVEL_Point3D pnt, extr ;
            int i, cnt ;
            string lyname ;

            pnt = new DRAROVEL_Point3D();
            // i is the index of the vertex being filled. It starts at -1 so that the first 11
            // group moves it to 0.
            i = -1 ;
            cnt = 0 ;
            lyname = null ;
            ReadNextGroup() ;
            extr = __Global.GisPoint3D( 0, 0, 1 );

            // Same check as in the other readers: only a first group with code 8 can cause the
            // entity to be skipped.
            if (IsGroupCodeValue(8, "") && (!IsSupportedLayerName(currentValue)))
                return;

            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
            currentShape.Lock( DRAROVEL_Lock.gisLockProjection );
            currentShape.AddPart();
            currentShape.SetField(DxfNames.DxfFnShape, DxfNames.DxfShapePolyLine);

            while (!endOfData && !IsGroupCodeValue(0, ""))
            {
                if (IsGroupCodeValue(5, "")) {
                    currentShape.SetField(DxfNames.DxfFnHandle, currentValue);
                }
                else if (IsGroupCodeValue(8, "")) { 
                    lyname = currentValue;
                    if (lyname == DxfNames.DxfDefLayerZero)
                        lyname = defaultLayerName;
                    currentShape.SetField(DxfNames.DxfFnLayer,lyname); 
                    ApplyLayerColor(lyname,0);
                }
                else if (IsGroupCodeValue(62, "")) { 
                    ApplyLayerColor("",LorlaRel.RTL.__Global.StrToInt(currentValue));
                }
                else if (IsGroupCodeValue(6, "")) { 
                    ApplyLineStyle(currentValue);
                }
                else if (IsGroupCodeValue(370, "")) { 
                    ApplyLineWidth(currentValue);
                }
                else if (IsGroupCodeValue(10, "")) { 
                    pnt.X = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(20, "")) { 
                    pnt.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(30, "")) { 
                    pnt.Z = __Global.DotStrToFloat(currentValue);
                    currentShape.SetField(DxfNames.DxfFnELVATION, pnt.Z);
                }
                else if (IsGroupCodeValue(11, "")) { 
                    // i goes up for every 11 group, even one that is ignored. X is stored only
                    // while i is below cnt, so 11 groups that come before group 72 are dropped.
                    i++;
                    if (i < cnt) {
                        // The buffer grows to Min(cnt, Max(i+1, 2i)). With a large cnt, i=0 gives
                        // 1, i=1 gives 2, i=2 gives 4 and i=4 gives 8. The size never goes past
                        // cnt.
                        if (points == null || i >= points.Length)
                            LorlaRel.RTL.__Global.SetLength(ref points, System.Math.Min(cnt, System.Math.Max(i + 1, 2 * i)));
                        points[i].X = __Global.DotStrToFloat(currentValue);
                    }
                }
                else if (IsGroupCodeValue(21, "")) { 
                    // Y and Z are written only to a slot that the matching X step could have
                    // filled. This keeps stray 21/31 groups inside the buffer bounds.
                    if (i >= 0 && i < cnt && points != null && i < points.Length)
                        points[i].Y = __Global.DotStrToFloat(currentValue);                    
                }
                else if (IsGroupCodeValue(31, "")) { 
                    if (i >= 0 && i < cnt && points != null && i < points.Length)
                        points[i].Z = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(72, "")) { 
                    // A negative count is treated as zero, which drops every later 11 group.
                    cnt = LorlaRel.RTL.__Global.StrToInt(currentValue);
                    if (cnt < 0)
                        cnt = 0;
                }
                ReadNextGroup();
            }
            CorrectShapeWise( extr );
            // The 10/20/30 point is always added first, even when no buffered vertices follow.
            currentShape.AddPoint3D(ReprojectPoint(pnt));
            // Only the vertices that were actually indexed are added. For example, cnt 5 with
            // three 11 groups gives i=2 and pcnt=3, so the shape gets 1+3 points.
            int pcnt = System.Math.Min(cnt, i + 1);
            if (points == null)
                pcnt = 0;
            else
                pcnt = System.Math.Min(pcnt, points.Length);
            for (i = 0; i < pcnt; i++)
            {
                // Each buffered vertex is reprojected on its own while the projection lock is
                // still held.
                currentShape.AddPoint3D(ReprojectPoint(points[i]));
            }
            currentShape.Unlock();
            // lyname is still null if no layer group appeared, and it is passed to GetStyleLayer
            // as it is.
            currentShape.Layer = GetStyleLayer(lyname); 
    }
    }
}
