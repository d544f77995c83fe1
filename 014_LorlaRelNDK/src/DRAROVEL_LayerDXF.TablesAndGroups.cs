/*
 * Reads the layer and line type tables of a DXF stream into name-keyed lists, then uses those
 * lists to set the current shape's color, pen style and width, and turns bulge and elliptic arcs
 * into point runs. ReadNextGroup moves a shared cursor (groupCode, currentValue) over text or
 * binary data, and IsGroupCodeValue tests that cursor; LoadTables walks the data only through
 * these two plus endOfData. LoadTables fills layerColors, layerFlags, layerLineTypes, lineWeights
 * and lineTypePatterns. ApplyLayerColor calls ApplyLineStyle, which calls ApplyLineWidth; each
 * reads those lists by name and writes to currentShape. AddBulgeSegment and AddArcSegments append
 * transformed points to currentShape, so it must be set before they run.
 */
using System;

namespace LorlaRel.NDK {
            public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector {
        #region Private

            /*
             * Read layer and line style tables.
             */
            private void LoadTables(
                    )
            {
                string svalue = null ;
                string ltname ;
                int lt, sz, val;
                int nv;
                int idx = 0 ;
                double[] buf = null  ;
                string s1;

                // Each pass handles one record. If a LAYER record stops on an LTYPE 0 group, the
                // LTYPE block below takes that record in the same pass; any other group is passed
                // over by the read at the end of the loop.
                while ( !endOfData && !IsGroupCodeValue( 0, "EOF" ) ) {
                    // layer table
                    if ( IsGroupCodeValue( 0, "LAYER" ) ) {
                        s1     = "" ;            // layer name
                        lt     =  0 ;            // color
                        val    =  0 ;            // line type
                        nv     =  0 ;            // line weight
                        sz     =  1 ;            // visibility
                        // Moves past the LAYER 0 group; the inner loop then runs up to the next
                        // group with code 0, whatever its value, which starts the next record.
                        ReadNextGroup() ;
                        while ( !IsGroupCodeValue( 0, "" ) ) {
                            bool minus = false;

                            // Entries are keyed by s1 as it stands when their group is met, so a
                            // 62, 70, 6 or 370 group placed before the name group 2 is stored
                            // under an empty name.
                            if( IsGroupCodeValue( 2, "") )
                                s1 = currentValue ;

                            if ( IsGroupCodeValue( 62, "") ) {
                                // A blank value keeps the earlier lt, 0 at record start, and that
                                // value is still added under the name.
                                if ( !__Global.IsStringEmpty( LorlaRel.RTL.__Global.Trim( currentValue ) ) ) {
                                    lt = LorlaRel.RTL.__Global.StrToInt( currentValue ) ;
                                }
                                layerColors.AddObject( s1, lt );
                                if (lt < 0) {    // detect layers off.(possible range is -255..0)
                                    minus= true;
                                }
                            }

                            if ( IsGroupCodeValue( 70, "") ) {
                                if ( !__Global.IsStringEmpty( LorlaRel.RTL.__Global.Trim( currentValue ) ) ) {
                                    // Values 65 and 1 store 0 in layerFlags; a blank value
                                    // re-stores the current sz, which starts at 1.
                                    if ((LorlaRel.RTL.__Global.StrToInt( currentValue ) == 65) ||
                                        (LorlaRel.RTL.__Global.StrToInt( currentValue ) == 1) ||
                                        minus
                                    ) {
                                        sz = 0;
                                    } else {
                                        sz = 1;
                                    }
                                }
                                layerFlags.AddObject( s1, sz );
                            }

                            // A blank line type name adds nothing to layerLineTypes.
                            if ( IsGroupCodeValue( 6, "") )
                                if ( !__Global.IsStringEmpty( LorlaRel.RTL.__Global.Trim( currentValue ) ) ) {
                                    ltname  = currentValue ;
                                    // Names resolve only against lineTypePatterns entries already
                                    // read, so an LTYPE record must come before the layer that
                                    // names it. An unknown name keeps the val already set in this
                                    // record.
                                    if ( lineTypePatterns.Find( ltname , out idx) )
                                        val = ( int )lineTypePatterns.GetObject( idx ) ;
                                    layerLineTypes.AddObject( s1, val );
                                }

                            // The weight is stored as read, without scaling. A blank value stores
                            // the current nv, 0 at record start, which ApplyLineWidth later turns
                            // into 1.
                            if ( IsGroupCodeValue( 370, "") ) {
                                if ( !__Global.IsStringEmpty( LorlaRel.RTL.__Global.Trim( currentValue ) ) ) {
                                    nv = LorlaRel.RTL.__Global.StrToInt( currentValue );
                                }
                                lineWeights.AddObject( s1, nv );
                            }

                            ReadNextGroup();
                        }
                    }

                    // line type table
                    if ( IsGroupCodeValue( 0, "LTYPE" ) ) {
                        // An LTYPE record is read only up to its 73 group, since both branches
                        // below leave the loop there. The rest of the record is passed over by the
                        // outer loop's skip-read.
                        s1  = "" ;
                        ReadNextGroup() ;
                        while ( !IsGroupCodeValue( 0, "" ) ) {
                            if ( IsGroupCodeValue( 2, "") )
                                s1 = currentValue ;

                            // svalue is not reset per record, so a record without a 3 group is
                            // classified with an earlier record's text, or null.
                            if ( IsGroupCodeValue( 3, "") )
                                svalue = currentValue ;

                            if ( IsGroupCodeValue( 73, "") ) {
                                // lt is the element count. Each element is read as one following
                                // group, and a 340 or 9 group in front of it is skipped with one
                                // extra read each.
                                lt = ( int )LorlaRel.RTL.__Global.StrToInt( currentValue ) ;

                                buf = new double[ 0 ];

                                // The loop stops early at end of data or at a 0 group, leaving
                                // fewer than lt values in buf.
                                for ( sz = 0; sz < lt; sz++) {
                                    if ( endOfData )
                                        break ;

                                    ReadNextGroup() ;

                                    if ( IsGroupCodeValue( 0, "" ) )
                                        break ;

                                    if ( IsGroupCodeValue( 340, "") )
                                        ReadNextGroup() ;

                                    if ( IsGroupCodeValue( 9, "") )
                                        ReadNextGroup() ;

                                    // buf grows as 0, 1, 3, 7; for lt = 4 it is resized three
                                    // times and ends with length 7.
                                    if ( sz >= buf.Length )
                                        Array.Resize( ref buf, buf.Length * 2 + 1 );

                                    // DotStrToFloat expects a dot separator, the same form
                                    // ReadNextGroup gives binary numbers through DotFloatToStr.
                                    buf[sz] = __Global.DotStrToFloat( currentValue );
                                }

                                val = 0 ;
                                // A nameless record, or one with lt of 0 or less, stores val 0
                                // under s1 in the else branch.
                                if ( !__Global.IsStringEmpty( s1 ) && ( lt > 0 ) ) {
                                    DRAROVEL_Tokenizer tok = new DRAROVEL_Tokenizer() ;
                                    svalue = NormalizeText ( svalue, buf ) ;
                                    tok.Execute( svalue, new char[] { ' ' } ) ;
                                    if ( tok.Result.Count > 0 ) {
                                        // Later tests override earlier ones. For example, "POINT
                                        // T" gives 2, "HATCH NET LARGE" gives 3, and "HATCH
                                        // HORIZONTAL" with no third token leaves 0.
                                        if ( ( tok.Result[ 0 ] == "POINT" ) || ( tok.Result[ 0 ]== "!POINT" ) ) {
                                            if ( tok.Result.Count > 1 ) {
                                                if ( tok.Result[ 1 ] == "T" )
                                                    val = 2 ;
                                                else
                                                    val = 1 ;
                                                }
                                            }
                                        if ( LorlaRel.RTL.__Global.Copy( tok.Result[ 0 ], 1, 1 ) == "@" )
                                            val = 2 ;

                                        if (( tok.Result[ 0 ] == "!HATCH") || ( LorlaRel.RTL.__Global.Copy(tok.Result[ 0 ], 1, 1 ) == "!"))
                                            val = 4 ;

                                        if ( ( tok.Result[ 0 ] == "HATCH" ) && ( tok.Result.Count > 1 ) ) {
                                            if ( ( tok.Result[ 1 ] == "NET" ) || ( tok.Result[ 1 ] == "HORIZONTAL" ) ) {
                                                if ( tok.Result.Count > 2 ) {
                                                    if ( tok.Result[ 2 ] == "DOTTED" ) {
                                                        val = 2 ;
                                                        }
                                                    else
                                                        if ( tok.Result[ 2 ] == "LARGE") {
                                                            val = 3 ;
                                                            }
                                                        else
                                                            val = 1 ;
                                                    }
                                                }
                                        }
                                        // Stored under the line type name. ApplyLineStyle maps 1
                                        // to 4 to dash, dash-dot, dash-dot-dot and dot, and 0 or
                                        // anything else to solid.
                                        lineTypePatterns.AddObject( s1 , val );
                                    }
                                    object tmp1 = tok ; __Global.FreeObject( ref tmp1 ); tok = ( DRAROVEL_Tokenizer )tmp1 ;
                                    break;
                                }
                                else
                                    lineTypePatterns.AddObject( s1, val );
                                break;
                            }
                            ReadNextGroup() ;
                        }
                    }

                    // A layer record ends on the next record's 0 group, which the next pass takes.
                    if ( !IsGroupCodeValue( 0, "LAYER") )
                        ReadNextGroup() ;

                }

                if ( buf != null )
                    buf = null ;
            }

            /// <summary>
            /// Adds the span a to b of currentShape as two transformed points. When CalculateBulge
            /// succeeds and the sweep d is at least the step-based limit, the span goes to
            /// AddEllipseArc instead.
            /// </summary>
            private void AddBulgeSegment(
                    LorlaRel.NDK.DRAROVEL_Point3D a,
                    LorlaRel.NDK.DRAROVEL_Point3D b
                    )
            {
                LorlaRel.NDK.DRAROVEL_Point3D cp = default( LorlaRel.NDK.DRAROVEL_Point3D );
                double r = 0, s = 0, t = 0, u = 0, v = 0;

                if ( T_Polyline.CalculateBulge( currentShape, a, b, ref cp, ref r, ref s, ref t, ref u, ref v ) ) {
                    double d = LorlaRel.RTL.__Global.Abs( u - t );
                    double angleStep = r / 2 ;
                    // Example: r = 4 gives angleStep 2 and a limit of π/4 ≈ 0.785, so d = 0.5
                    // stays a straight chord while d = 1 goes to AddEllipseArc. A larger r lowers
                    // the limit; the 1e-15 lets a sweep equal to the limit count as an arc.
                    if ( d + 1e-15 < ( Math.PI / 2 / angleStep ) ) {
                        currentShape.AddPoint3D( this.TransformPoint( a ) ) ;
                        currentShape.AddPoint3D( this.TransformPoint( b ) ) ;
                    }
                    else {
                        AddEllipseArc( cp, r, s, t, u, v , 90 ) ;
                        }
                }
                else {
                    // When CalculateBulge fails, the segment is kept as a straight line.
                    currentShape.AddPoint3D( this.TransformPoint( a ) ) ;
                    currentShape.AddPoint3D( this.TransformPoint( b ) ) ;
                }
            }

            /// <summary>
            /// Appends points of an elliptic arc around a, with b scaling the cosine on X and c the
            /// sine on Y. The arc starts at angle d and sweeps by e, which may have either sign.
            /// </summary>
            private void AddArcSegments(
                    LorlaRel.NDK.DRAROVEL_Point3D a,
                    double                    b,
                    double                    c,
                    double                    d,
                    double                    e
                    )
            {
                int a1, b1 ;
                LorlaRel.NDK.DRAROVEL_Point3D p = __Global.GisPoint3D(0, 0, 0) ;

                // b1 is the number of steps per quarter turn: half of b, rounded and held to
                // 6..256. So b = 10 gives 6 and b = 1000 gives 256; c plays no part in the count.
                b1 = ( int ) LorlaRel.RTL.__Global.Min( LorlaRel.RTL.__Global.Max( LorlaRel.RTL.__Global.Round( b / 2 ), 6 ), 256 ) ;
                double ftmp1 = Math.PI / 2 / b1;
                // Steps over the sweep, of either sign; with b = 100 and e = ±π this is 100.
                a1 = ( int ) LorlaRel.RTL.__Global.Trunc( LorlaRel.RTL.__Global.Abs( e ) / ( Math.PI / 2 ) * b1 ) ;
                // a2 is one step carrying the sweep's sign, so a negative e walks toward
                // decreasing angles.
                double a2 = __Global.Sign( e ) * ftmp1 ;
                p = __Global.GisPoint3D( b * LorlaRel.RTL.__Global.Cos( d ) + a.X, c * LorlaRel.RTL.__Global.Sin( d ) + a.Y, a.Z ) ;
                currentShape.AddPoint3D( this.TransformPoint(p) );
                // A sweep equal to one step, within 1e-10, gives only the start and end points.
                if( LorlaRel.RTL.__Global.Abs( LorlaRel.RTL.__Global.Abs( e ) - ftmp1 ) < 1e-10 ) {
                    p = __Global.GisPoint3D( b * LorlaRel.RTL.__Global.Cos( d + e ) + a.X, c * LorlaRel.RTL.__Global.Sin( d + e ) + a.Y, a.Z ) ;
                    currentShape.AddPoint3D( this.TransformPoint(p) );
                    return;
                    }
                int i = 1;
                // Inner points sit half a step past each step boundary. With b1 = 6 and e = π/2,
                // a1 = 6, and the loop adds 5 points at d + π/24, d + π/8, up to d + 9π/24; with
                // start and end that makes 7 points.
                double ang=d+a2/2;
                while( i<a1 ) {
                    p = __Global.GisPoint3D( b * LorlaRel.RTL.__Global.Cos( ang ) + a.X, c * LorlaRel.RTL.__Global.Sin( ang ) + a.Y, a.Z ) ;
                    currentShape.AddPoint3D( this.TransformPoint(p) );
                    ang+=a2;
                    i++;
                    }
                // The end point is computed from d + e directly, so it lands on the exact end
                // whatever rounding builds up in ang.
                p = __Global.GisPoint3D( b * LorlaRel.RTL.__Global.Cos( d + e ) + a.X, c * LorlaRel.RTL.__Global.Sin( d + e ) + a.Y, a.Z ) ;
                currentShape.AddPoint3D( this.TransformPoint(p) ) ;
            }

            /// <summary>
            /// Sets currentShape's colors from the layer's color index, or from cl when layerColors
            /// has no entry for name, then chains to ApplyLineStyle and ApplyLineWidth.
            /// </summary>
            private void ApplyLayerColor(
                    string name,
                    int    cl
                    )
            {
                int j = 0, c, val ;
                byte r, g, b ;
                int c1, tv1, tv2, tv3 ;

                // Abs turns a negative stored index into its positive form, so -5 colors like 5.
                if ( layerColors.Find( name, out j ) )
                    val = LorlaRel.RTL.__Global.Abs( ( int )layerColors.GetObject( j ) ) ;
                else
                    val = cl ;

                // An index outside 0..255 sets no color, pen style or DXF_COLOR field, but the
                // style and width step at the end still runs.
                bool vt =  ( val >= 0 && val <= 255 );
                if (vt) {
                    r = ( byte )__Global.GIS_DXF_COLOR[val][0];
                    g = ( byte )__Global.GIS_DXF_COLOR[val][1];
                    b = ( byte )__Global.GIS_DXF_COLOR[val][2];

                    c = (int)LorlaRel.RTL.__Global.RGB( r, g, b ) ;

                    // c1 is the backdrop for the contrast check below; without a Viewer the fixed
                    // 16777215 is used.
                    if (Viewer != null)
                        c1 = ( int )System.Drawing.ColorTranslator.ToWin32(Viewer.BackColor) ;
                    else
                        c1 = ( int )16777215 ;

                    tv1 = LorlaRel.RTL.__Global.GetRValue( ( uint )c1 ) ;
                    tv2 = LorlaRel.RTL.__Global.GetGValue( ( uint )c1 ) ;
                    tv3 = LorlaRel.RTL.__Global.GetBValue( ( uint )c1 ) ;

                    // A color within 16 of the backdrop on every channel is XORed with it. For
                    // example, (250, 250, 250) on (255, 255, 255) becomes (5, 5, 5).
                    if ( LorlaRel.RTL.__Global.Abs( ( long )( ( int )tv1 - r ) ) < 16 && LorlaRel.RTL.__Global.Abs( ( long )( ( int )tv2 - g ) ) < 16 &&
                      LorlaRel.RTL.__Global.Abs( ( long )( ( int )tv3 - b ) ) < 16)
                        c = (int)LorlaRel.RTL.__Global.RGB( ( byte )(r ^ tv1), ( byte )(g ^ tv2), ( byte )(b ^ tv3) ) ;

                    // Arcs take the color as line color, polygons as outline and fill, and all
                    // other shapes as marker and label colors.
                    if( currentShape is DRAROVEL_ShapeArc )
                        currentShape.Params.Line.Color  = __Global.ConvertColor( c );
                    else
                        if( currentShape is DRAROVEL_ShapePolygon ) {
                            // When c is 0, the fill becomes the viewer's background if a Viewer
                            // exists and is left as it was otherwise.
                            if ( c != 0 ) {
                                currentShape.Params.Area.OutlineColor = __Global.ConvertColor( c );
                                currentShape.Params.Area.Color        = __Global.ConvertColor( c );
                            }
                            else
                            {
                                currentShape.Params.Area.OutlineColor = __Global.ConvertColor( c );
                                if( Viewer != null )
                                    currentShape.Params.Area.Color        = Viewer.BackColor ;
                            }
                        }
                        else {
                            currentShape.Params.Marker.Color      = __Global.ConvertColor( c );
                            currentShape.Params.Labels.Color      = __Global.ConvertColor( c );
                            // Only the label font color goes through GisSafeColor.
                            currentShape.Params.Labels.FontColor  = __Global.ConvertColor( __Global.GisSafeColor( c ) );
                        }

                    // Set to solid for every shape here; ApplyLineStyle then overrides it for
                    // arcs.
                    currentShape.Params.Line.Style = DRAROVEL_PenStyle.gisPsSolid;

                    currentShape.SetField( "DXF_COLOR", val );
                    }

                ApplyLineStyle( name ) ;
            }

            private void ApplyLineStyle(
                    string name
                    )
            {
                int idx = 0, val  ;
                DRAROVEL_PenStyle sty ;

                // name is looked up as a line type name first and as a layer name second, so a
                // layer that shares a line type's name takes that type's pattern. Values in
                // layerLineTypes are pattern codes already resolved by LoadTables.
                if ( lineTypePatterns.Find( name, out idx ) )
                    val = ( int )lineTypePatterns.GetObject( idx ) ;
                else
                    if ( layerLineTypes.Find( name, out idx ) )
                        val = ( int )layerLineTypes.GetObject( idx ) ;
                    else
                        val = 0 ;

                switch ( val ) {
                    case 0 : sty = DRAROVEL_PenStyle.gisPsSolid;      break;
                    case 1 : sty = DRAROVEL_PenStyle.gisPsDash;       break;
                    case 2 : sty = DRAROVEL_PenStyle.gisPsDashDot;    break;
                    case 3 : sty = DRAROVEL_PenStyle.gisPsDashDotDot; break;
                    case 4 : sty = DRAROVEL_PenStyle.gisPsDot;        break;
                    default: sty = DRAROVEL_PenStyle.gisPsSolid;      break;
                    }

                // Only arcs and polygons get the style; other shapes keep their current pen style.
                if ( currentShape is DRAROVEL_ShapeArc )
                    currentShape.Params.Line.Style = sty ;
                else
                    if( currentShape is DRAROVEL_ShapePolygon )
                        currentShape.Params.Area.OutlineStyle = sty ;

                ApplyLineWidth(name);
            }

            private void ApplyLineWidth(
                    string name
                    )
            {
                int i = 0, val ;

                val = 1 ;
                // Width comes from lineWeights under the name; a missing entry, 0 or a negative
                // code (-1 BYLAYER, -2 BYBLOCK, -3 DEFAULT) gives 1.
                if ( lineWeights.Find( name, out i ) )
                    val = ( int )lineWeights.GetObject( i ) ;

                if ( val <= 0 )
                    val = 1 ;

                // The value is used unscaled as the pen width, so a 370 value of 50 gives width
                // 50. Shapes other than arcs and polygons get only the DXF_LW field.
                if( currentShape is DRAROVEL_ShapeArc )
                    currentShape.Params.Line.Width = val ;
                else
                    if( currentShape is DRAROVEL_ShapePolygon )
                        currentShape.Params.Area.OutlineWidth = val ;

                currentShape.SetField( "DXF_LW", val );
            }

            private string NormalizeText(
                    string astr,
                    double[] buf
                    )
            {
                // Returns astr as given, so LoadTables classifies the description text as read.
                string t1   = astr ;
                return t1;
            }

            /*
             * Read next line from input file and evaluate its
             * group code and value.
             */
            private void ReadNextGroup(
                    )
            {
                int len = 0 ;
                int code ;

                // Both forms leave groupCode as an int and currentValue as text, so callers
                // compare values as strings whatever the format. Binary numbers reach that text
                // through DotFloatToStr.
                if ( isBinary ) {
                    groupCode = __Global.VarToInt32( ReadBinaryWord() ) ;
                    code = groupCode ;

                    // double
                    if ( ( code == 79 ) || ( code >= 10 && code <= 59 ) || ( code >= 210 && code <= 230 ) )
                        currentValue = __Global.DotFloatToStr( BytesToNumber( ReadBinaryDouble( ref len ), len ) ) ;
                    // integer
                    else if ( ( code == 90 ) || ( code >= 60 && code <= 74 ) || ( code > 230 && code < 370 ) )
                        currentValue = __Global.DotFloatToStr( BytesToNumber( ReadBinaryString( ref len ), len ) ) ;
                    // other
                    else
                        currentValue = __Global.ConvertAnsiString( ReadBinaryString( ref len ), len, CodePage, OutCodePage ) ;
                    }
                else
                {
                    // At end of data neither field is read, so groupCode and currentValue keep the
                    // previous group and callers must test endOfData to stop.
                    if ( !endOfData )
                        groupCode = ReadTextInteger() ;

                    if ( !endOfData )
                        currentValue = ReadTextLine() ;
                    }

                // maxProgress and maxPosition only grow. BusyShake runs whenever maxProgress is a
                // multiple of 5000, 0 included, and reports the furthest stream position reached
                // against the stream size.
                maxProgress = LorlaRel.RTL.__Global.Max( maxProgress, progressValue ) ;

                maxPosition = ( int )LorlaRel.RTL.__Global.Max( ( long )maxPosition, dataStream.Position );

                if ( maxProgress % ( 5000 ) == 0 && Viewer != null) {
                    bool tmp = false ;
                    Viewer.BusyShake( this, maxPosition, ( int )dataStream.Size, ref tmp ) ;
                }
            }

            private bool IsGroupCode(
                    int    code
                    )
            {
                // Matches any value carrying this code.
                return IsGroupCodeValue( code, "" ) ;
            }

            private bool IsGroupCodeValue(
                    int    code  ,
                    string value
                    )
            {
                // An empty value matches any value, so IsGroupCodeValue(0, "") is true at every
                // record start. A non-empty value must equal currentValue exactly, case and
                // spacing included.
                bool result = ( groupCode == code ) ;
                if ( result && !__Global.IsStringEmpty( value ) )
                    result = result && ( currentValue == value ) ;

                return result ;
            }

        #endregion //Private
        }
    }
