/*
 * Turns well-known-binary byte arrays and GeoJSON-style JSON objects into shape objects. On the
 * binary path, wkbReadShape picks a shape class from an already-read type code and locks the new
 * shape. It then hands off to a type reader, which reads the byte-order flag and type header and
 * then the counts and coordinates, all while advancing the shared offset vr_off. The byte order,
 * type code, SRID and Z/M flags travel by reference through every reader, so each header read
 * overwrites them for the caller. Polygon rings are buffered in the caller-supplied scratch arrays
 * arpart/arpart3D and reoriented by their signed area before being stored. On the JSON path, each
 * reader locates a typed coordinates array, builds the shape under a projection lock and closes
 * its search iterator in a finally block.
 */
namespace LorlaRel.NDK
{
    using System;
    using LorlaRel.RTL;
    using LorlaRel.NDK;

    public static partial class __Global
    {
        /// <summary>
        /// Resource slot passed by reference to _rsrc to build the message of the exception thrown
        /// for a bad count or an unrecognised plain WKB type code.
        /// </summary>
        public static string GIS_RS_ERR_UNSUPPORTEDWKB;
        /// <summary>
        /// Resource slot used in place of the plain one when wkbReadShape is called with ewkb set
        /// and meets a type code it has no case for.
        /// </summary>
        public static string GIS_RS_ERR_UNSUPPORTEDEWKB;

        /// <summary>
        /// Reads a 32-bit element count at vr_off and rejects it if the bytes left cannot possibly
        /// hold that many elements of at least _minSize bytes each. The exception carries the
        /// rejected count.
        /// </summary>
        private static Int32 wkbReadCount( bool le, byte[] _wkb, ref Int32 vr_off, Int32 _minSize
        )
        {
            // Widening to Int64 keeps a count above Int32.MaxValue as a large positive number, so
            // the size check rejects it instead of it wrapping negative.
            Int64 cnt = (Int64)( wkbReadUInt32( le, _wkb, ref vr_off ) );

            // Integer division gives the most elements that fit, for example 40 bytes left with
            // _minSize 16 allows 2, so a count of 3 throws. A count of 0 always passes.
            if ( cnt > ( _wkb.Length - vr_off ) / _minSize )
                throw new EGIS_Exception( _rsrc( ref GIS_RS_ERR_UNSUPPORTEDWKB ), "", (int)cnt );

            return (Int32)cnt;
        }

        /// <summary>
        /// Reads one point geometry, header included, and appends its coordinates to _shp. It is
        /// also called once per member by wkbReadMultiPoint.
        /// </summary>
        private static void wkbReadPoint( DRAROVEL_Shape _shp, ref bool le, ref System.UInt32 wkbtype,
                                int wkbDim, byte[] _wkb, ref Int32 vr_off, ref Int32 srid, ref Boolean hasz, ref Boolean hasm
        )
        {
            // The byte-order flag is 1 for little endian and anything else is taken as big endian.
            // It is written back through le, so it also governs every later read this caller makes
            // with le.
            le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

            wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

            // A part is added only while the shape reports empty, so repeated calls from
            // wkbReadMultiPoint do not open a new part for each point.
            if ( _shp.IsEmpty )
                _shp.AddPart();

            // wkbDim 0 means a plain XY point. Any other value goes to the 3D reader, which takes
            // wkbDim to decide which extra ordinates to read.
            if ( wkbDim == 0 )
                _shp.AddPoint( wkbReadPoint2D( le, _wkb, ref vr_off ) );
            else
                _shp.AddPoint3D( wkbReadPoint3D( le, wkbDim, _wkb, ref  vr_off ) );
        }

        /// <summary>
        /// Reads one linestring geometry into a new part of _shp. It is called directly for type 2
        /// and once per member for multilinestrings, so each line becomes its own part.
        /// </summary>
        private static void wkbReadLineString( DRAROVEL_Shape _shp, ref bool le, ref System.UInt32 wkbtype,
                                int wkbDim, byte[] _wkb, ref Int32 vr_off, ref Int32 srid, ref Boolean hasz, ref Boolean hasm
        )
        {
            var l_n = 0;

            le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

            wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

            _shp.AddPart();

            // 16 bytes is the minimum size of one point, two 8-byte doubles, so this bounds the
            // point count against the remaining buffer.
            l_n = wkbReadCount( le, _wkb, ref vr_off, 16 );
            for ( int i = 0; i < l_n; i++ )
            {
                if ( wkbDim == 0 )
                    _shp.AddPoint( wkbReadPoint2D( le, _wkb, ref vr_off ) );
                else
                    _shp.AddPoint3D( wkbReadPoint3D( le, wkbDim, _wkb, ref vr_off ) );
            }
        }

        /// <summary>
        /// Reads one polygon. Each ring becomes a part, and the ring is reversed where needed so
        /// that the first ring ends up with negative and later rings with positive signed area in
        /// the shape. Points are first buffered in arpart or arpart3D because the direction is
        /// known only after the whole ring has been read.
        /// </summary>
        private static void wkbReadPolygon( DRAROVEL_Shape _shp, ref bool le, ref System.UInt32 wkbtype,
                                int wkbDim, ref DRAROVEL_Point[] arpart, ref DRAROVEL_Point3D[] arpart3D,
                                byte[] _wkb, ref Int32 vr_off, ref Int32 srid, ref Boolean hasz, ref Boolean hasm
        )
        {
            var l_cnt = 0;
            var l_sign = false;
            var l_area = 0.0;
            var l_dx_prev = 0.0;
            var l_dy_prev = 0.0;
            var l_dx = 0.0;
            var l_dy = 0.0;
            DRAROVEL_Point l_min = new DRAROVEL_Point();
            DRAROVEL_Point l_prev = new DRAROVEL_Point();
            DRAROVEL_Point l_cur = new DRAROVEL_Point();

            DRAROVEL_Point3D l_min3D = new DRAROVEL_Point3D();
            DRAROVEL_Point3D l_prev3D = new DRAROVEL_Point3D();
            DRAROVEL_Point3D l_cur3D = new DRAROVEL_Point3D();

            le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

            wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

            if ( _shp.IsEmpty )
                _shp.AddPart();

            // The ring count is checked with 4 bytes per ring, the size of a ring's own point
            // count, which is the least an empty ring takes.
            var l_n = wkbReadCount( le, _wkb, ref vr_off, 4 );

            if ( wkbDim == 0 )
            {
                for ( int i = 0; i < l_n; i++ )
                {
                    _shp.AddPart();

                    // i is the ring index within this polygon only. Each call from
                    // wkbReadMultiPolygon starts again at 0, so every member polygon's first ring
                    // is handled as its outer ring.
                    l_cnt = wkbReadCount( le, _wkb, ref vr_off, 16 );

                    // Resetting the flag means an empty ring, with l_cnt 0, is written forward,
                    // which adds nothing beyond the new part.
                    l_sign = false;
                    if ( l_cnt > 0 )
                    {
                        // The scratch array is resized to this ring's point count and reused for
                        // every ring and every polygon sharing the same arpart reference.
                        LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point>( ref arpart, l_cnt );

                        // A starting value near the largest double ensures that the first point
                        // read becomes the minimum.
                        l_min.X = 1e+308;
                        l_min.Y = 1e+308;
                        for ( int j = 0; j < l_cnt; j++ )
                        {
                            l_prev = wkbReadPoint2D( le, _wkb, ref vr_off );
                            arpart[j] = l_prev;

                            l_min.X = LorlaRel.RTL.__Global.Min( l_min.X, l_prev.X );
                            l_min.Y = LorlaRel.RTL.__Global.Min( l_min.Y, l_prev.Y );
                        }

                        // Signed-area pass using the shoelace sum over consecutive points, taken
                        // relative to the ring's minimum X and Y. This keeps the products small
                        // when the coordinates are large.
                        l_area = 0;
                        l_dx_prev = 0;
                        l_dy_prev = 0;

                        l_prev = arpart[0];

                        for ( int j = 1; j < l_cnt; j++ )
                        {
                            l_cur = arpart[j];

                            // The first point's offsets are needed only once, because every later
                            // step reuses the previous step's offsets.
                            if ( j == 1 )
                            {
                                l_dx_prev = l_prev.X - l_min.X;
                                l_dy_prev = l_prev.Y - l_min.Y;
                            }

                            l_dx = l_cur.X - l_min.X;
                            l_dy = l_cur.Y - l_min.Y;

                            // Adds x_prev*y_cur - x_cur*y_prev. For the counterclockwise square
                            // (0,0),(1,0),(1,1),(0,1),(0,0) the terms are 0,1,1,0, giving +2,
                            // twice the area.
                            l_area += l_dy * l_dx_prev - l_dy_prev * l_dx;
                            l_prev = l_cur;
                            l_dx_prev = l_dx;
                            l_dy_prev = l_dy;
                        }

                        l_dx = l_cur.X - l_min.X;
                        l_dy = l_cur.Y - l_min.Y;

                        l_area += l_dy * l_dx_prev - l_dy_prev * l_dx;

                        // For the first ring, a non-negative sum (counterclockwise or degenerate)
                        // triggers reversal. For later rings, a negative sum triggers it. The
                        // square above as a first ring (+2) is therefore stored as
                        // (0,0),(0,1),(1,1),(1,0),(0,0).
                        if ( i == 0 )
                            l_sign = l_area >= 0.0;
                        else
                            l_sign = l_area < 0.0;
                    }

                    // The buffered ring is written back to front when reversal was chosen, using
                    // the unconditional add rather than AddPoint.
                    if ( l_sign )
                    {
                        for ( int j = (Int32)( l_cnt - 1 ) ; j >= 0 ; j-- )
                            _shp.AddPointUnconditional( arpart[j] );
                    }
                    else
                    {
                        for ( int j = 0; j < l_cnt; j++ )
                            _shp.AddPointUnconditional( arpart[j] );
                    }
                }
            }
            else
            {
                // Same ring handling for points with extra ordinates. Orientation is still judged
                // from X and Y only.
                for ( int i = 0; i < l_n; i++ )
                {
                    _shp.AddPart();

                    l_cnt = wkbReadCount( le, _wkb, ref vr_off, 16 );

                    l_sign = false;
                    if ( l_cnt > 0 )
                    {
                        LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>( ref arpart3D, l_cnt );

                        l_min3D.X = 1e+308;
                        l_min3D.Y = 1e+308;
                        for ( int j = 0; j < l_cnt; j++ )
                        {
                            l_prev3D = wkbReadPoint3D( le, wkbDim, _wkb, ref vr_off );

                            arpart3D[j] = l_prev3D;

                            l_min3D.X = LorlaRel.RTL.__Global.Min( l_min3D.X, l_prev3D.X );
                            l_min3D.Y = LorlaRel.RTL.__Global.Min( l_min3D.Y, l_prev3D.Y );
                        }

                        l_area = 0.0;
                        l_dx_prev = 0.0;
                        l_dy_prev = 0.0;

                        l_prev3D = arpart3D[0];

                        for ( int j = 1; j < l_cnt; j++ )
                        {
                            l_cur3D = arpart3D[j];

                            if ( j == 1 )
                            {
                                l_dx_prev = l_prev3D.X - l_min3D.X;
                                l_dy_prev = l_prev3D.Y - l_min3D.Y;
                            }

                            l_dx = l_cur3D.X - l_min3D.X;
                            l_dy = l_cur3D.Y - l_min3D.Y;

                            l_area += l_dy * l_dx_prev - l_dy_prev * l_dx;
                            l_prev3D = l_cur3D;
                            l_dx_prev = l_dx;
                            l_dy_prev = l_dy;
                        }

                        l_dx = l_cur3D.X - l_min3D.X;
                        l_dy = l_cur3D.Y - l_min3D.Y;

                        l_area = l_area + l_dy * l_dx_prev - l_dy_prev * l_dx;

                        if ( i == 0 )
                            l_sign = l_area >= 0.0;
                        else
                            l_sign = l_area < 0.0;
                    }

                    if ( l_sign )
                    {
                        for ( int j = (Int32)( l_cnt - 1 ); j >= 0; j-- )
                            _shp.AddPointUnconditional3D( arpart3D[j] );
                    }
                    else
                    {
                        for ( int j = 0; j < l_cnt; j++ )
                            _shp.AddPointUnconditional3D( arpart3D[j] );
                    }
                }
            }
        }

        /// <summary>
        /// Reads a multipoint's own header and count, then reads each member as a full point
        /// geometry with its own byte-order flag and header.
        /// </summary>
        private static void wkbReadMultiPoint( DRAROVEL_Shape _shp, ref bool le, ref System.UInt32 wkbtype,
                                byte[] _wkb, ref Int32 vr_off, ref Int32 srid, ref Boolean hasz, ref Boolean hasm,
                                int wkbDim
        )
        {
            var l_n = 0;

            le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

            wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

            // 5 bytes per member is the smallest possible member, a byte-order flag plus a 4-byte
            // type code.
            l_n = wkbReadCount( le, _wkb, ref vr_off, 5 );
            for ( int i = 0; i < l_n; i++ )
                wkbReadPoint( _shp, ref le, ref wkbtype, wkbDim, _wkb, ref vr_off,
                    ref srid, ref hasz, ref hasm );
        }

        /// <summary>
        /// Reads a multilinestring header and count, then each member linestring, each adding its
        /// own part to _shp.
        /// </summary>
        private static void wkbReadMultiLineString( DRAROVEL_Shape _shp, ref bool le, ref System.UInt32 wkbtype,
                                byte[] _wkb, ref Int32 vr_off, ref Int32 srid, ref Boolean hasz, ref Boolean hasm,
                                int wkbDim
        )
        {
            var l_n = 0;

            le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

            wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

            l_n = wkbReadCount( le, _wkb, ref vr_off, 5 );
            for ( int i = 0; i < l_n; i++ )
                wkbReadLineString( _shp, ref le, ref wkbtype, wkbDim, _wkb, ref vr_off,
                    ref srid, ref hasz, ref hasm );
        }

        /// <summary>
        /// Reads a multipolygon header and count, then each member polygon into the same _shp. The
        /// rings of all members end up as consecutive parts of one shape, and the scratch arrays
        /// are shared across members.
        /// </summary>
        private static void wkbReadMultiPolygon( DRAROVEL_Shape _shp, ref bool le, ref System.UInt32 wkbtype,
                                byte[] _wkb, ref Int32 vr_off, ref Int32 srid, ref Boolean hasz, ref Boolean hasm,
                                int wkbDim, ref DRAROVEL_Point[] arpart, ref DRAROVEL_Point3D[] arpart3D
        )
        {
            var l_n = 0;

            le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

            wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

            l_n = wkbReadCount( le, _wkb, ref vr_off, 5 );
            for ( int i = 0; i < l_n; i++ )
                wkbReadPolygon( _shp, ref le, ref wkbtype, wkbDim, ref arpart, ref arpart3D,
                    _wkb, ref vr_off, ref srid, ref hasz, ref hasm );
        }

        /// <summary>
        /// Maps the thousands digit of an ISO-style WKB type code to a dimension: 1 is Z, 2 is M, 3
        /// is ZM, and anything else, including 0, is 2D.
        /// </summary>
        private static DRAROVEL_DimensionType wkbDimensionType( int _val
        )
        {
            switch ( _val )
            {
                case 1: return DRAROVEL_DimensionType.gisDimensionTypeZ;
                case 2: return DRAROVEL_DimensionType.gisDimensionTypeM;
                case 3: return DRAROVEL_DimensionType.gisDimensionTypeZM;
                default: return DRAROVEL_DimensionType.gisDimensionType2D;
            }
        }

        /// <summary>
        /// Maps a coordinate count to a dimension. 3 ordinates are taken as Z and 4 as ZM, and any
        /// other count falls back to 2D.
        /// </summary>
        private static DRAROVEL_DimensionType coordDimensionType( int _dim
        )
        {
            switch ( _dim )
            {
                case 2: return DRAROVEL_DimensionType.gisDimensionType2D;
                case 3: return DRAROVEL_DimensionType.gisDimensionTypeZ;
                case 4: return DRAROVEL_DimensionType.gisDimensionTypeZM;
                default: return DRAROVEL_DimensionType.gisDimensionType2D;
            }
        }

        /// <summary>
        /// Maps Z/M presence flags to a dimension type. Each of the four flag combinations has its
        /// own branch.
        /// </summary>
        private static DRAROVEL_DimensionType zmDimensionType(
            bool hasZ, bool hasM
        )
        {
            if ( !hasZ && !hasM )
                return DRAROVEL_DimensionType.gisDimensionType2D;
            else if ( hasZ && hasM )
                return DRAROVEL_DimensionType.gisDimensionTypeZM;
            else if ( !hasZ && hasM  )
                return DRAROVEL_DimensionType.gisDimensionTypeM;
            else if  ( hasZ && !hasM )
                return DRAROVEL_DimensionType.gisDimensionTypeZ;
            else
                return DRAROVEL_DimensionType.gisDimensionType2D;
        }

        /// <summary>
        /// Builds one shape from a geometry whose type code the caller has already read into
        /// wkbtype, while vr_off still points at that geometry's byte-order flag, since every
        /// reader reads the header again. Geometry collections recurse into this method once per
        /// member.
        /// </summary>
        private static DRAROVEL_Shape wkbReadShape(ref System.UInt32 wkbtype, ref Int32 wkbDim,
                                DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer,
                                ref bool le, ref Int32 vr_off, bool ewkb, byte[] _wkb, ref Int32 srid, ref Boolean hasz, ref Boolean hasm,
                                ref DRAROVEL_Point[] arpart, ref DRAROVEL_Point3D[] arpart3D
        )
        {
            DRAROVEL_Shape result = default( DRAROVEL_Shape );
            var l_n = 0;

            // The thousands digit selects the dimension. For example, 3003 gives wkbDim 3, a ZM
            // polygon, and 1 gives 0, a 2D point.
            wkbDim = (Int32)( wkbtype / 1000 );

            // Only codes 1 to 7 plain or with 1000, 2000 or 3000 added are accepted. Any other
            // value, including codes carrying extra flag bits, reaches the default case.
            switch ( wkbtype )
            {
                case 1001:
                case 2001:
                case 3001:
                case 1:
                    result = new DRAROVEL_ShapePoint( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    // The shape stays under the internal lock while its coordinates are appended,
                    // and is unlocked before it is returned.
                    result.Lock( DRAROVEL_Lock.gisLockInternal );
                    wkbReadPoint( result, ref le, ref wkbtype, wkbDim, _wkb, ref vr_off, ref srid, ref hasz, ref hasm );
                    result.Unlock();
                    break;
                case 1002:
                case 2002:
                case 3002:
                case 2:
                    result = new DRAROVEL_ShapeArc( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    result.Lock( DRAROVEL_Lock.gisLockInternal );
                    wkbReadLineString( result, ref le, ref wkbtype, wkbDim, _wkb, ref vr_off, ref srid, ref hasz, ref hasm );
                    result.Unlock();
                    break;
                case 1003:
                case 2003:
                case 3003:
                case 3:
                    result = new DRAROVEL_ShapePolygon( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    result.Lock( DRAROVEL_Lock.gisLockInternal );
                    wkbReadPolygon( result, ref le, ref wkbtype, wkbDim, ref arpart, ref arpart3D,
                        _wkb, ref vr_off, ref srid, ref hasz, ref hasm );
                    result.Unlock();
                    break;
                case 1004:
                case 2004:
                case 3004:
                case 4:
                    result = new DRAROVEL_ShapeMultiPoint( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    result.Lock( DRAROVEL_Lock.gisLockInternal );
                    wkbReadMultiPoint( result, ref le, ref wkbtype, _wkb, ref vr_off,
                        ref srid, ref hasz, ref hasm, wkbDim );
                    result.Unlock();
                    break;
                case 1005:
                case 2005:
                case 3005:
                case 5:
                    // A multilinestring uses the same arc class as a single linestring. Its
                    // members simply become separate parts.
                    result = new DRAROVEL_ShapeArc( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    result.Lock( DRAROVEL_Lock.gisLockInternal );
                    wkbReadMultiLineString( result, ref le, ref wkbtype, _wkb, ref vr_off,
                        ref srid, ref hasz, ref hasm, wkbDim );
                    result.Unlock();
                    break;
                case 1006:
                case 2006:
                case 3006:
                case 6:
                    // A multipolygon likewise uses the single-polygon class, with every member's
                    // rings as parts.
                    result = new DRAROVEL_ShapePolygon( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    result.Lock( DRAROVEL_Lock.gisLockInternal );
                    wkbReadMultiPolygon( result, ref le, ref wkbtype, _wkb, ref vr_off,
                        ref srid, ref hasz, ref hasm, wkbDim, ref arpart, ref arpart3D );
                    result.Unlock();
                    break;
                case 1007:
                case 2007:
                case 3007:
                case 7:
                    // A geometry collection becomes a complex shape, with each member built as its
                    // own shape by a recursive call and added to it.
                    result = new DRAROVEL_ShapeComplex( _source, _ptr, _mapped, _uid, _layer, wkbDimensionType( wkbDim ) );
                    result.Lock( DRAROVEL_Lock.gisLockInternal );

                    le = (
                        wkbReadByte( _wkb, ref vr_off )
                    ) == 1;

                    wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

                    // The member count uses the 5-byte minimum of a member header.
                    l_n = wkbReadCount( le, _wkb, ref vr_off, 5 );
                    for ( int i = 0; i < l_n; i++ )
                    {
                        le = ( wkbReadByte( _wkb, ref vr_off ) ) == 1;

                        // The member's header is read only to learn its type code, which the
                        // recursive call then uses to pick the shape class and dimension, and
                        // which also overwrites wkbDim.
                        wkbReadType( ref wkbtype, ref srid, ref hasz, ref hasm, le, _wkb, ref vr_off );

                        // Steps back over the 5 header bytes just read, because the member readers
                        // expect to read the header again. This assumes wkbReadType consumed exactly 5
                        // bytes, meaning no SRID is present.
                        vr_off = (Int32)( vr_off  - 5 );

                        (
                            result as DRAROVEL_ShapeComplex
                        )
                        .AddShape(
                            wkbReadShape( ref wkbtype, ref wkbDim, _source, _ptr, _mapped, _uid, _layer,
                                ref le, ref vr_off, ewkb, _wkb, ref srid, ref hasz, ref hasm, ref arpart, ref arpart3D
                            )
                        );
                    }
                    result.Unlock();
                    break;
                // An unrecognised type code aborts the read with an exception naming that code.
                // The ewkb flag only chooses which message resource is used.
                default:
                    if ( ewkb )
                    throw new EGIS_Exception( _rsrc( ref GIS_RS_ERR_UNSUPPORTEDEWKB ), "", (int)wkbtype );
                    else
                    throw new EGIS_Exception( _rsrc( ref GIS_RS_ERR_UNSUPPORTEDWKB ), "", (int)wkbtype );
            }

            return result;
        }

        /// <summary>
        /// Derives a dimension from one JSON position array by its length: 2 is 2D, 3 is Z and 4 is
        /// ZM. Other lengths, and values that are not arrays, give Unknown.
        /// </summary>
        private static DRAROVEL_DimensionType jsonDimensionType( DRAROVEL_JSONObject _obj
        )
        {
            var dm = DRAROVEL_DimensionType.gisDimensionTypeUnknown;

            if ( JSONObjectGetType( _obj ) == DRAROVEL_JSONObjectType.jsonArray )
                switch ( _obj.AsArray.Count )
                {
                    case 2: dm = DRAROVEL_DimensionType.gisDimensionType2D;
                        break;
                    case 3: dm = DRAROVEL_DimensionType.gisDimensionTypeZ;
                        break;
                    case 4: dm = DRAROVEL_DimensionType.gisDimensionTypeZM;
                        break;
                    default: dm = DRAROVEL_DimensionType.gisDimensionTypeUnknown;
                        break;
                }
            return dm;
        }

        /// <summary>
        /// Appends one JSON position array to _shp as a 3D point. Missing Z and M become 0, and
        /// items beyond the fourth are ignored.
        /// </summary>
        private static void jsonAddPoint( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _shp
        )
        {
            int _len;
            DRAROVEL_Point3D _pt = new DRAROVEL_Point3D();

            if ( JSONObjectGetType( _obj ) == DRAROVEL_JSONObjectType.jsonArray ) {
                _len = _obj.AsArray.Count;

                // With fewer than two items X and Y are not set, but the point is still added with
                // the values it was constructed with. A value that is not an array adds nothing.
                if ( _len > 1 ) {
                    _pt.X = ( _obj.AsArray[0] as DRAROVEL_JSONObject ).AsDouble();
                    _pt.Y = ( _obj.AsArray[1] as DRAROVEL_JSONObject ).AsDouble();
                    _pt.Z = 0;
                    _pt.M = 0;
                }
                if ( _len > 2 )
                    _pt.Z = ( _obj.AsArray[2] as DRAROVEL_JSONObject ).AsDouble();
                if ( _len > 3 )
                    _pt.M = ( _obj.AsArray[3] as DRAROVEL_JSONObject ).AsDouble();
                _shp.AddPoint3D( _pt );
            }
        }

        /// <summary>
        /// Returns a point shape when the object matches a Point with a coordinates array, and null
        /// otherwise. The dimension comes from the length of that single position.
        /// </summary>
        private static DRAROVEL_Shape jsonReadPoint( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _source,
                                      DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer
        )
        {
            DRAROVEL_JSONIter json_it = default( DRAROVEL_JSONIter );
            DRAROVEL_Shape result = null;
            DRAROVEL_DimensionType dim;

            try {
                // On success the iterator's val holds the coordinates value that the rest of the
                // method reads.
                if( JSONObjectFindFirst( "type:Point|coordinates:vector", _obj, ref json_it ) ) {
                    dim = jsonDimensionType( json_it.val );
                    result = new DRAROVEL_ShapePoint( _source, _ptr, _mapped, _uid, _layer, dim );
                    try {
                        // JSON-built shapes are filled under the projection lock, not the internal
                        // lock used on the binary path, and the finally block releases it even if
                        // a coordinate read throws.
                        result.Lock( DRAROVEL_Lock.gisLockProjection );
                        result.AddPart();
                        jsonAddPoint( json_it.val, result );
                    } finally {
                        result.Unlock();
                    }
                }
            } finally {
                // The iterator is closed whether or not the search matched or anything threw.
                JSONObjectFindClose( ref json_it );
            }

            return result;
        }
        /// <summary>
        /// Builds a multipoint shape from a MultiPoint object. It returns null when the coordinates
        /// are not a non-empty array.
        /// </summary>
        private static DRAROVEL_Shape jsonReadMultiPoint( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _source,
                                      DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer
        )
        {
            DRAROVEL_JSONIter json_it = default( DRAROVEL_JSONIter );
            DRAROVEL_Shape result = null;
            DRAROVEL_DimensionType dim;

            int i;

            try {
                if ( JSONObjectFindFirst( "type:MultiPoint|coordinates:vector", _obj, ref json_it ) ) {
                    // A non-empty array is required because the dimension is taken from the first
                    // position only, so later positions of a different length do not change it.
                    if( ( JSONObjectGetType( json_it.val ) == DRAROVEL_JSONObjectType.jsonArray ) &&
                        ( json_it.val.AsArray.Count > 0 )
                    ) {
                        dim = jsonDimensionType( json_it.val.AsArray[0] as DRAROVEL_JSONObject );
                        result = new DRAROVEL_ShapeMultiPoint( _source, _ptr, _mapped, _uid, _layer, dim );
                        try {
                            result.Lock( DRAROVEL_Lock.gisLockProjection );
                            for ( i = 0 ; i <= ( json_it.val.AsArray.Count - 1 ) ; i += 1 ) {
                                // Every position gets its own part, unlike the binary multipoint
                                // reader, which adds a part only while the shape is empty.
                                result.AddPart();
                                jsonAddPoint( json_it.val.AsArray[i] as DRAROVEL_JSONObject, result );
                            }
                        } finally {
                            result.Unlock();
                        }
                    }
                }
            } finally {
                JSONObjectFindClose( ref json_it );
            }

            return result;
        }
        /// <summary>
        /// Builds a single-part arc shape from a LineString object. An empty coordinates array
        /// still produces a shape, with one empty part and the default dimension.
        /// </summary>
        private static DRAROVEL_Shape jsonReadLineString( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _source,
                                      DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer
        )
        {
            DRAROVEL_JSONIter json_it = default( DRAROVEL_JSONIter );
            DRAROVEL_Shape result;
            DRAROVEL_DimensionType dim = default( DRAROVEL_DimensionType );
            int i;
            result = null;

            try {
                if ( JSONObjectFindFirst( "type:LineString|coordinates:vector", _obj, ref json_it ) ) {
                    // The dimension comes from the first position when there is one, and stays at
                    // the enum default otherwise.
                    if ( json_it.val.AsArray.Count > 0 )
                        dim = jsonDimensionType( json_it.val.AsArray[0] as DRAROVEL_JSONObject );
                    result = new DRAROVEL_ShapeArc( _source, _ptr, _mapped, _uid, _layer, dim );
                    try {
                    result.Lock( DRAROVEL_Lock.gisLockProjection );

                    result.AddPart();
                    // Points are added only when the coordinates value is an array. Otherwise the
                    // shape keeps one empty part.
                    if ( JSONObjectGetType( json_it.val ) == DRAROVEL_JSONObjectType.jsonArray ) {
                        for ( i = 0 ; i <= ( json_it.val.AsArray.Count - 1 ) ; i += 1 ) {
                            jsonAddPoint( json_it.val.AsArray[i] as DRAROVEL_JSONObject, result );
                        }
                    }
                    } finally {
                        result.Unlock();
                    }
                }
            } finally {
                JSONObjectFindClose( ref json_it );
            }

            return result;
        }
        /// <summary>
        /// Builds an arc shape from a MultiLineString object, or returns null unless the first line
        /// has at least one position to set the dimension.
        /// </summary>
        private static DRAROVEL_Shape jsonReadMultiLineString( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _source,
                                      DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer
        )
        {
            DRAROVEL_JSONIter json_it = default( DRAROVEL_JSONIter );
            DRAROVEL_Shape result = null;
            DRAROVEL_DimensionType dim;

            int i, j;

            try {
                // Each inner array becomes one part of an arc shape.
                if( JSONObjectFindFirst( "type:MultiLineString|coordinates:vector", _obj, ref json_it ) ) {
                    if( ( JSONObjectGetType( json_it.val ) == DRAROVEL_JSONObjectType.jsonArray ) &&
                        ( json_it.val.AsArray.Count > 0 ) &&
                        ( ( json_it.val.AsArray[0] as DRAROVEL_JSONObject ).AsArray.Count > 0 )
                    ) {
                        // Dimension is taken from the first position of the first line only.
                        dim = jsonDimensionType( ( json_it.val.AsArray[0] as DRAROVEL_JSONObject ).AsArray[0] as DRAROVEL_JSONObject );

                        result = new DRAROVEL_ShapeArc( _source, _ptr, _mapped, _uid, _layer, dim );
                        try {
                            result.Lock( DRAROVEL_Lock.gisLockProjection );
                            for ( i = 0 ; i <= ( json_it.val.AsArray.Count - 1 ) ; i += 1 ) {
                                result.AddPart();
                                for ( j = 0 ; j <= ( ( json_it.val.AsArray[i] as DRAROVEL_JSONObject ).AsArray.Count - 1 ) ; j += 1 ) {
                                    jsonAddPoint( ( json_it.val.AsArray[i] as DRAROVEL_JSONObject ).AsArray[j] as DRAROVEL_JSONObject, result );
                                }
                            }
                        } finally {
                            result.Unlock();
                        }
                    }
                }
            } finally {
                JSONObjectFindClose( ref json_it );
            }

            return result;
        }
        /// <summary>
        /// Builds a polygon shape from a Polygon object, one part per ring. Unlike the binary
        /// reader, rings are stored in the order and direction given, with no orientation pass.
        /// </summary>
        private static DRAROVEL_Shape jsonReadPolygon( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _source,
                                      DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer
        )
        {
            DRAROVEL_JSONIter json_it = default( DRAROVEL_JSONIter );
            DRAROVEL_Shape result = null;
            DRAROVEL_DimensionType dim;

            int i, j;

            try {
                if ( JSONObjectFindFirst( "type:Polygon|coordinates:vector", _obj, ref json_it ) ) {
                    if ( ( JSONObjectGetType( json_it.val ) == DRAROVEL_JSONObjectType.jsonArray ) &&
                         ( json_it.val.AsArray.Count > 0 ) &&
                         ( ( json_it.val.AsArray[0] as DRAROVEL_JSONObject ).AsArray.Count > 0 )
                    ) {
                        dim = jsonDimensionType( ( json_it.val.AsArray[0] as DRAROVEL_JSONObject ).AsArray[0] as DRAROVEL_JSONObject );

                        result = new DRAROVEL_ShapePolygon( _source, _ptr, _mapped, _uid, _layer, dim );
                        try {
                            result.Lock( DRAROVEL_Lock.gisLockProjection );
                            // Each ring's positions are added as they come. An empty ring after
                            // the first still gets its own empty part.
                            for ( i = 0 ; i <= ( json_it.val.AsArray.Count - 1 ) ; i += 1 ) {
                                result.AddPart();
                                for ( j = 0 ; j <= ( ( json_it.val.AsArray[i] as DRAROVEL_JSONObject ).AsArray.Count - 1 ) ; j += 1 ) {
                                    jsonAddPoint( ( json_it.val.AsArray[i] as DRAROVEL_JSONObject ).AsArray[j] as DRAROVEL_JSONObject, result );
                                }
                            }
                        } finally {
                            result.Unlock();
                        }
                    }
                }
            } finally {
                JSONObjectFindClose( ref json_it );
            }

            return result;
        }
        /// <summary>
        /// Builds one polygon shape from a MultiPolygon object by flattening the rings of every
        /// member polygon into consecutive parts. It returns null only when the search fails or
        /// coordinates is not an array.
        /// </summary>
        private static DRAROVEL_Shape jsonReadMultiPolygon( DRAROVEL_JSONObject _obj, DRAROVEL_Shape _source,
                                      DRAROVEL_Bytes _ptr, bool _mapped, Int32 _uid, DRAROVEL_LayerVector _layer
        )
        {
            DRAROVEL_JSONIter json_it = default( DRAROVEL_JSONIter );
            DRAROVEL_DimensionType dm;
            int i, j, k;
            DRAROVEL_JSONObject poly, prt;
            DRAROVEL_Shape result = null;

            try {
                if( JSONObjectFindFirst( "type:MultiPolygon|coordinates:vector", _obj, ref json_it ) ) {
                    if ( JSONObjectGetType( json_it.val ) == DRAROVEL_JSONObjectType.jsonArray ) {
                        // ZM is the fallback dimension, kept whenever no first position can be
                        // reached, for example with an empty coordinates array.
                        dm = DRAROVEL_DimensionType.gisDimensionTypeZM;

                        // Min(0, Count-1) caps each bound at 0, so these nested loops inspect at
                        // most the first position of the first ring of the first polygon. With an
                        // empty array the bound is -1 and the body never runs.
                        for ( i = 0 ; i <= LorlaRel.RTL.__Global.Min( 0, ( json_it.val.AsArray.Count - 1 ) ) ; i += 1 ) {
                            poly = json_it.val.AsArray[i] as DRAROVEL_JSONObject;
                            if ( JSONObjectGetType( poly ) == DRAROVEL_JSONObjectType.jsonArray ) {
                                for ( j = 0 ; j <= LorlaRel.RTL.__Global.Min( 0, ( poly.AsArray.Count - 1 ) ) ; j += 1 ) {
                                    prt = poly.AsArray[j] as DRAROVEL_JSONObject;
                                    if ( JSONObjectGetType( prt ) == DRAROVEL_JSONObjectType.jsonArray ) {
                                        for ( k = 0 ; k <= LorlaRel.RTL.__Global.Min( 0, ( prt.AsArray.Count - 1 ) ) ; k += 1 ) {
                                            dm = jsonDimensionType( prt.AsArray[k] as DRAROVEL_JSONObject );
                                        }
                                    }
                                }
                            }
                        }

                        result = new DRAROVEL_ShapePolygon( _source, _ptr, _mapped, _uid, _layer, dm );
                        try {
                            result.Lock( DRAROVEL_Lock.gisLockProjection );
                            // The second pass walks every polygon and ring, skipping polygon
                            // entries that are not arrays.
                            for ( i = 0 ; i <= ( json_it.val.AsArray.Count - 1 ) ; i += 1 ) {
                                poly = json_it.val.AsArray[i] as DRAROVEL_JSONObject;
                                if ( JSONObjectGetType( poly ) == DRAROVEL_JSONObjectType.jsonArray ) {
                                    for ( j = 0 ; j <= ( poly.AsArray.Count - 1 ) ; j += 1 ) {
                                        prt = poly.AsArray[j] as DRAROVEL_JSONObject;
                                        // A part is added before the ring's type is checked, so a
                                        // ring entry that is not an array still leaves an empty
                                        // part.
                                        result.AddPart();
                                        if ( JSONObjectGetType( prt ) == DRAROVEL_JSONObjectType.jsonArray ) {
                                            for ( k = 0 ; k <= ( prt.AsArray.Count - 1 ) ; k += 1 ) {
                                                jsonAddPoint( prt.AsArray[k] as DRAROVEL_JSONObject, result );
                                            }
                                        }
                                    }
                                }
                            }
                        } finally {
                            result.Unlock();
                        }
                    }
                }
            } finally {
                JSONObjectFindClose( ref json_it );
            }

            return result;
        }
    }
}
