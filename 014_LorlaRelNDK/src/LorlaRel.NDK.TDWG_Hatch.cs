/*
 * Reads a hatch object's fields from a drawing reader and turns its boundary paths into a 3D
 * polygon shape. ReadObject fills the private fields in stored order between readObjectHeader and
 * readObjectTail. It reads gradient data only when rdr.since(1018) is true, and it uses bit 0x02
 * of each path's flag to choose between a segment list and a vertex list. BuildShape must run
 * after ReadObject: it walks the same paths array, lifts each 2D point to the stored elevation,
 * applies the extrusion transform and adds one shape part per path. The nested MetaClass is a
 * singleton that reports the type and creates instances.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
namespace LorlaRel.NDK {
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  internal class TDWG_Hatch : TDWG_Object {
    private uint    is_gradient_fill;
    private uint    reserved;
    private double  gradient_angle;
    private double  gradient_shift;
    private uint    single_color_gradient;
    private double  gradient_tint;
    /// <summary>
    /// Number of gradient color entries; colors is resized to it only when it is above zero,
    /// otherwise colors is left untouched.
    /// </summary>
    private uint    num_colors;
    private TDWG_HatchColor[] colors;
    private string  gradient_name;
    private double  elevation;
    private TDWG_3D extrusion;
    private string  pattern_name;
    /// <summary>
    /// Zero means a pattern definition follows the path data in ReadObject; nonzero skips it.
    /// </summary>
    private byte    solid_fill;
    private byte    associative;
    /// <summary>
    /// Path count used by both ReadObject and BuildShape to index paths, so it must agree with the
    /// length paths was given.
    /// </summary>
    private uint    num_paths;
    private TDWG_HatchPath[]  paths;
    private uint    style;
    private uint    pattern_type;
    private double  angle;
    private double  scale_or_spacing;
    private byte    double_flag;
    private uint    num_def_lines;
    /// <summary>
    /// Receives both pattern line base points and seed points; each read replaces the previous
    /// value.
    /// </summary>
    private TDWG_2D point;
    private TDWG_2D offset;
    private uint    num_dashes;
    private double  dash_length;
    /// <summary>
    /// Read at most once, and only when some path flag has bit 0x04 set.
    /// </summary>
    private double  pixel_size;
    private uint    num_seed_points;
    /// <summary>
    /// The reader calls take no positions, so their order here is the order of the data; moving or
    /// dropping a call shifts every later field.
    /// </summary>
    public override void ReadObject() {
      var Me = this;
      Me.readObjectHeader();
      int i;
      int tmp_int ;
      // Gradient fields, the color list and the gradient name are present only when this check
      // passes; otherwise they keep their previous values.
      if ( Me.rdr.since( 1018 ) ) {
        Me.rdr.fldBL( ref Me.is_gradient_fill );
        Me.rdr.fldBL( ref Me.reserved );
        Me.rdr.fldBD( ref Me.gradient_angle );
        Me.rdr.fldBD( ref Me.gradient_shift );
        Me.rdr.fldBL( ref Me.single_color_gradient );
        Me.rdr.fldBD( ref Me.gradient_tint );
        Me.rdr.fldBL( ref Me.num_colors );
        if ( Me.num_colors > 0 ) {
          LorlaRel.RTL.__Global.SetLength( ref Me.colors, (int)Me.num_colors ) ;
          i = 0;
          // Loop bound pattern used throughout: for num_colors 3, tmp_int becomes 2, the guard
          // passes, tmp_int is raised to 3, and the body runs for i = 0, 1, 2.
          tmp_int = (int)(Me.num_colors - 1);
          if ( tmp_int >= i ) {
            tmp_int++ ;
            do {
              // Each color entry is four reads in a fixed order, written straight into the array
              // element.
              Me.rdr.fldBD( ref Me.colors[i].unknown_double );
              Me.rdr.fldBS( ref Me.colors[i].unknown_short );
              Me.rdr.fldBL( ref Me.colors[i].rgb_color );
              Me.rdr.fldRC( ref Me.colors[i].ignored_color_byte );
                i++;
            } while(i!=tmp_int);
          }
        }
        // Read after all color entries, still inside the version check.
        Me.rdr.fldTV( ref Me.gradient_name );
      }
      Me.rdr.fldBD( ref Me.elevation );
      Me.rdr.fld3BD( ref Me.extrusion );
      Me.rdr.fldTV( ref Me.pattern_name );
      Me.rdr.fldB( ref Me.solid_fill );
      Me.rdr.fldB( ref Me.associative );
      Me.rdr.fldBL( ref Me.num_paths );
      // With zero paths, no path data is read and paths is not resized.
      if ( Me.num_paths > 0 ) {
        i = 0;
        tmp_int = (int)(Me.num_paths - 1);
        if ( tmp_int >= i ) {
          tmp_int++ ;
          do {
            // Resizes paths to num_paths before element i is written.
            LorlaRel.RTL.__Global.SetLength( ref Me.paths, (int)Me.num_paths ) ;
            Me.rdr.fldBL( ref Me.paths[i].flag );
            // Bit 0x02 clear means the path is a list of typed segments; set means a vertex list
            // with optional bulges, read in the else branch.
            if( ( Me.paths[i].flag & 0x02 ) == 0 ) {
              Me.rdr.fldBL( ref Me.paths[i].num_path_segs );
              if( Me.paths[i].num_path_segs > 0 ) {
                int d;
                int tmp_int_1;
                LorlaRel.RTL.__Global.SetLength( ref Me.paths[i].segs, (int)Me.paths[i].num_path_segs ) ;
                d = 0;
                tmp_int_1 = (int)(Me.paths[i].num_path_segs - 1);
                if ( tmp_int_1 >= d ) {
                  tmp_int_1++ ;
                  do {
                    Me.rdr.fldRC( ref Me.paths[i].segs[d].type_status );
                    // The type byte decides which fields follow: 1 reads two endpoints, 2 reads
                    // center, radius, angles and direction, 3 reads center, endpoint, ratio,
                    // angles and direction, 4 reads degree, flags, knots and control points; any
                    // other value reads nothing more.
                    switch( Me.paths[i].segs[d].type_status ) {
                        case 1 : Me.rdr.fld2RD( ref Me.paths[i].segs[d].first_endpoint );
                                 Me.rdr.fld2RD( ref Me.paths[i].segs[d].second_endpoint );
                                 break;
                        case 2 : Me.rdr.fld2RD( ref Me.paths[i].segs[d].center );
                                 Me.rdr.fldBD( ref Me.paths[i].segs[d].radius );
                                 Me.rdr.fldBD( ref Me.paths[i].segs[d].start_angle );
                                 Me.rdr.fldBD( ref Me.paths[i].segs[d].end_angle );
                                 Me.rdr.fldB( ref Me.paths[i].segs[d].is_ccw );
                                 break;
                        case 3 : Me.rdr.fld2RD( ref Me.paths[i].segs[d].center );
                                 Me.rdr.fld2RD( ref Me.paths[i].segs[d].endpoint );
                                 Me.rdr.fldBD( ref Me.paths[i].segs[d].minor_major_ratio );
                                 Me.rdr.fldBD( ref Me.paths[i].segs[d].start_angle );
                                 Me.rdr.fldBD( ref Me.paths[i].segs[d].end_angle );
                                 Me.rdr.fldB( ref Me.paths[i].segs[d].is_ccw );
                                 break;
                        case 4 : Me.rdr.fldBL( ref Me.paths[i].segs[d].degree );
                                 Me.rdr.fldB( ref Me.paths[i].segs[d].is_rational );
                                 Me.rdr.fldB( ref Me.paths[i].segs[d].is_periodic );
                                 Me.rdr.fldBL( ref Me.paths[i].segs[d].num_knots );
                                 Me.rdr.fldBL( ref Me.paths[i].segs[d].num_control_points );
                          // Knots and control points each get their own array sized from the
                          // counts just read.
                          if( Me.paths[i].segs[d].num_knots > 0 ) {
                                   int d_2;
                                   LorlaRel.RTL.__Global.SetLength( ref Me.paths[i].segs[d].knots, (int)Me.paths[i].segs[d].num_knots ) ;
                                   d_2 = 0;
                                   int tmp_int_2; 
                                   tmp_int_2 = (int)(Me.paths[i].segs[d].num_knots - 1);
                                   if ( tmp_int_2 >= d_2 ) {
                                     tmp_int_2++ ;
                                     do {
                                       Me.rdr.fldBD( ref Me.paths[i].segs[d].knots[d_2] );
                                         d_2++;
                                     } while(d_2!=tmp_int_2);
                                   }
                                 }
                          if( Me.paths[i].segs[d].num_control_points > 0 ) {
                                   int d_2;
                                   LorlaRel.RTL.__Global.SetLength( ref Me.paths[i].segs[d].control_points, (int)Me.paths[i].segs[d].num_control_points ) ;
                                   d_2 = 0;
                                   int tmp_int_2; 
                                   tmp_int_2 = (int)(Me.paths[i].segs[d].num_control_points - 1);
                                   if ( tmp_int_2 >= d_2 ) {
                                     tmp_int_2++ ;
                                     do {
                                       Me.rdr.fld2RD( ref Me.paths[i].segs[d].control_points[d_2].point );
                                       // A weight follows each control point only when is_rational
                                       // is nonzero, so the rational flag changes how many values
                                       // are consumed.
                                       if( Me.paths[i].segs[d].is_rational > 0 ) {
                                         Me.rdr.fldBD( ref Me.paths[i].segs[d].control_points[d_2].weigth );
                                       }
                                         d_2++;
                                     } while(d_2!=tmp_int_2);
                                   }
                                 }
                                 break;
                    }
                      d++;
                  } while(d!=tmp_int_1);
                }
              }
            }
            else {
              // Vertex-list paths reuse num_path_segs as the vertex count and store vertices in
              // polyline_paths rather than segs.
              Me.rdr.fldB( ref Me.paths[i].bulges_present );
              Me.rdr.fldB( ref Me.paths[i].closed );
              Me.rdr.fldBL( ref Me.paths[i].num_path_segs );
              if( Me.paths[i].num_path_segs > 0 ) {
                int d;
                int tmp_int_1;
                LorlaRel.RTL.__Global.SetLength( ref Me.paths[i].polyline_paths, (int)Me.paths[i].num_path_segs ) ;
                d = 0;
                tmp_int_1 = (int)(Me.paths[i].num_path_segs - 1);
                if ( tmp_int_1 >= d ) {
                  tmp_int_1++ ;
                  do {
                    Me.rdr.fld2RD( ref Me.paths[i].polyline_paths[d].point );
                    // A bulge value is read per vertex only when bulges_present is nonzero;
                    // otherwise bulge keeps its default.
                    if( Me.paths[i].bulges_present > 0 ) {
                      Me.rdr.fldBD( ref Me.paths[i].polyline_paths[d].bulge );
                    }
                      d++;
                  } while(d!=tmp_int_1);
                }
              }
            }
            // Both path layouts end with this count, read before moving to the next path.
            Me.rdr.fldBL( ref Me.paths[i].num_bnd_obj_hdl );
            i++;
          } while(i!=tmp_int);
        }
      }
      Me.rdr.fldBS( ref Me.style );
      Me.rdr.fldBS( ref Me.pattern_type );
      // Pattern definition data exists only for non-solid fills.
      if( Me.solid_fill == 0 ) {
        Me.rdr.fldBD( ref Me.angle );
        Me.rdr.fldBD( ref Me.scale_or_spacing );
        Me.rdr.fldB( ref Me.double_flag );
        Me.rdr.fldBS( ref Me.num_def_lines );
        if( Me.num_def_lines > 0 ) {
          i = 0;
          tmp_int = (int)(Me.num_def_lines - 1);
          if ( tmp_int >= i ) {
            tmp_int++ ;
            do {
              // Each definition line is read into the same scalar fields, so after the loop they
              // hold the last line's values and the earlier angle read is replaced.
              Me.rdr.fldBD( ref Me.angle );
              Me.rdr.fld2BD( ref Me.point );
              Me.rdr.fld2BD( ref Me.offset );
              Me.rdr.fldBS( ref Me.num_dashes );
              if( Me.num_dashes > 0 ) {
                int d;
                int tmp_int_1;
                d = 0;
                tmp_int_1 = (int)(Me.num_dashes - 1);
                if ( tmp_int_1 >= d ) {
                  tmp_int_1++ ;
                  do {
                    // Every dash length goes to one field; the loop advances the reader past all
                    // num_dashes values.
                    Me.rdr.fldBD( ref Me.dash_length );
                      d++;
                  } while(d!=tmp_int_1);
                }
              }
                i++;
            } while(i!=tmp_int);
          }
        }
      }
      // The break stops the scan after the first path with bit 0x04, so pixel_size is read at most
      // once however many paths carry the bit.
      if( Me.num_paths > 0 ) {
        i = 0;
        tmp_int = (int)(Me.num_paths - 1);
        if ( tmp_int >= i ) {
          tmp_int++ ;
          do {
            if( ( Me.paths[i].flag & 0x04 ) > 0 ) {
              Me.rdr.fldBD( ref Me.pixel_size );
              break;
            }
              i++;
          } while(i!=tmp_int);
        }
      }
      // Seed points are read into point one after another, so only the last one is kept.
      Me.rdr.fldBL( ref Me.num_seed_points );
      if( Me.num_seed_points > 0 ) {
        i = 0;
        tmp_int = (int)(Me.num_seed_points - 1);
        if ( tmp_int >= i ) {
          tmp_int++ ;
          do {
            Me.rdr.fld2RD( ref Me.point );
              i++;
          } while(i!=tmp_int);
        }
      }
      // Closes the object read; it comes after every field of the hatch.
      Me.readObjectTail();
    }
    /// <summary>
    /// Builds one polygon part per path from the data ReadObject stored, so calling it earlier
    /// would walk empty or stale arrays.
    /// </summary>
    public override void BuildShape() {
      var Me = this;
      int i;
      var pc = new TDWG_3D();
      double xc = 0;
      double yc = 0;
      double rx = 0;
      double ry = 0;
      double ang = 0;
      int tmp_int ;
      // The shape is created with a Z dimension because every point gets the hatch elevation as
      // its third coordinate.
      Me.createShape( DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ );
      Me.setTransform( Me.extrusion );
      // Points are added between this Lock and the Unlock at the end, before base.BuildShape runs.
      Me.shp.Lock( DRAROVEL_Lock.gisLockProjection );
      Me.shp.AddPart();
      if( Me.num_paths > 0 ) {
        i = 0;
        tmp_int = (int)(Me.num_paths - 1);
        if ( tmp_int >= i ) {
          tmp_int++ ;
          do {
            // The first part is added before the loop, so each later path opens a new part here
            // and path i maps to part i.
            if( i > 0 ) {
              Me.shp.AddPart();
            }
            if( ( Me.paths[i].flag & 0x02 ) == 0 ) {
              if( Me.paths[i].num_path_segs > 0 ) {
                int d;
                int tmp_int_1;
                d = 0;
                tmp_int_1 = (int)(Me.paths[i].num_path_segs - 1);
                if ( tmp_int_1 >= d ) {
                  tmp_int_1++ ;
                  do {
                    // Only type 1 adds points to the shape: its two endpoints, each lifted to
                    // elevation and transformed, so a shared vertex between segments is added
                    // twice.
                    switch( Me.paths[i].segs[d].type_status ) {
                        case 1 : Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                                                    Me.paths[i].segs[d].first_endpoint,
                                                    Me.elevation ) ) );
                                 Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                                                    Me.paths[i].segs[d].second_endpoint,
                                                    Me.elevation ) ) );
                                 break;
                        case 2 :
                                 break;
                        case 3 :
                                 break;
                        case 4 :
                                 break;
                    }
                      d++;
                  } while(d!=tmp_int_1);
                }
              }
            }
            else {
              // Without bulges every vertex is added as-is in stored order.
              if( Me.paths[i].bulges_present == 0 ) {
                if( Me.paths[i].num_path_segs > 0 ) {
                  int d;
                  int tmp_int_1;
                  d = 0;
                  tmp_int_1 = (int)(Me.paths[i].num_path_segs - 1);
                  if ( tmp_int_1 >= d ) {
                    tmp_int_1++ ;
                    do {
                      Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                        Me.paths[i].polyline_paths[d].point,
                        Me.elevation ) ) );
                        d++;
                    } while(d!=tmp_int_1);
                  }
                }
              }
              else {
                // With bulges the first vertex is added once, then each consecutive pair is drawn
                // as either an arc or a straight pair of points.
                if( Me.paths[i].num_path_segs > 0 ) {
                  int  d = 0;
                  int z = (int)(Me.paths[i].num_path_segs);
                  Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                    Me.paths[i].polyline_paths[d].point,
                    Me.elevation ) ) );
                  // For 3 vertices: pairs (0,1) and (1,2) are handled here, the loop ends with d =
                  // 2, and the closing pair (2,0) is handled below.
                  while( d < z - 1 ) {
                    // calculateBulge gets both vertices with elevation and bulge and, when it
                    // returns true, fills pc, xc, yc, rx, ry and ang for strokeArc.
                    if( Me.calculateBulge( __Global.DWG4D(
                        Me.paths[i].polyline_paths[d].point,
                        Me.elevation,
                        Me.paths[i].polyline_paths[d].bulge
                      ),
                        __Global.DWG4D(
                        Me.paths[i].polyline_paths[d + 1].point,
                        Me.elevation,
                        Me.paths[i].polyline_paths[d + 1].bulge
                      ),
                      ref pc, ref xc, ref yc, ref rx, ref ry, ref ang ) ) {
                      Me.strokeArc( pc, xc, yc, rx, ry, ang, 90 );
                    }
                    else {
                      Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                        Me.paths[i].polyline_paths[d].point,
                        Me.elevation ) ) );
                      Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                        Me.paths[i].polyline_paths[d + 1].point,
                        Me.elevation ) ) );
                    }
                    d++;
                  }
                  // Closes the ring by joining the last vertex, at index d = z - 1, back to the
                  // first one.
                  if( Me.calculateBulge( __Global.DWG4D(
                        Me.paths[i].polyline_paths[d].point,
                        Me.elevation,
                        Me.paths[i].polyline_paths[d].bulge
                      ),
                        __Global.DWG4D(
                        Me.paths[i].polyline_paths[0].point,
                        Me.elevation,
                        Me.paths[i].polyline_paths[0].bulge
                      ),
                      ref pc, ref xc, ref yc, ref rx, ref ry, ref ang ) ) {
                    Me.strokeArc( pc, xc, yc, rx, ry, ang, 90 );
                  }
                  else {
                    // When the closing pair is not an arc, only the last vertex is added.
                    Me.shp.AddPoint3D( Me.transformPtg( __Global.DWG3D(
                      Me.paths[i].polyline_paths[z - 1].point,
                      Me.elevation ) ) );
                  }
                }
              }
            }
            i++;
          } while(i!=tmp_int);
        }
      }
      Me.shp.Unlock();
      // The base call runs after Unlock, once all parts and points are in place.
      base.BuildShape();
    }
    /// <summary>
    /// Returns the shared singleton, so every hatch reports the same MetaClass object.
    /// </summary>
    public override TDWG_Object.MetaClass GetMetaClass(
                     ) {
      return MetaClass.fInstance;
    }
    public TDWG_Hatch( TDWG_ObjectSuperType _superType ) : base ( _superType ) {
    }
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public new class MetaClass : TDWG_Object.MetaClass {
     internal static readonly MetaClass fInstance =
      new MetaClass();
      public MetaClass() {
      }
      public static MetaClass Instance {
        get {
          return fInstance;
        }
      }
      public override Type ActualType {
        get {
          return typeof( TDWG_Hatch );
        }
      }
      /// <summary>
      /// Factory that creates a new hatch with the given super type; its fields stay unset until
      /// ReadObject runs.
      /// </summary>
      public override object @new( TDWG_ObjectSuperType _superType ) {
        return new TDWG_Hatch( _superType );
      }
    }
  }
}
