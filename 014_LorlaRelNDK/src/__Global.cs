/*
 * Turns a binary geometry buffer into a shape object, and turns shape objects back into
 * hexadecimal text. GisCreateShapeFromShapeEx reads a UInt32 type word at offset 0 and derives two
 * flags from it: cx, which enables reading a z value per vertex, and cy, which enables reading an
 * m value. It then dispatches to one of four readers: a single point, a multipoint, an arc or
 * polygon with optional curve segments, or a multipatch with optional part descriptors, normals,
 * textures and materials. Each reader creates the shape and locks it with gisLockInternal. It
 * appends parts and vertices at byte offsets computed from counts read earlier in the same buffer,
 * then unlocks the shape before it is returned. The two export methods get a shape's bytes through
 * ExportToVAR or ExportToWKB and write each byte as two hex digits; they return an empty string
 * for a null shape or when any exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Permissions;
using LorlaRel.RTL;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Full turn in radians; type-5 curve segments are stroked from a start angle to that angle
        /// plus TWOPI, so each one covers a complete revolution.
        /// </summary>
        public const double TWOPI = 2 * Math.PI;

        #region import from shape

        /******************************************************************************
         * Create a shape from bytearray.
         ******************************************************************************/
        public static DRAROVEL_Shape GisCreateShapeFromShapeEx(
            DRAROVEL_Bytes _ptr
        )
        {
            // Returns null when _ptr is null, when the type word is 0, or when the type word
            // matches none of the four families tested below; otherwise it returns a filled,
            // unlocked shape. Every offset used below is a byte offset into _ptr.
            DRAROVEL_Shape result ;
            UInt32 endian     ;
            Boolean cx        ;
            Boolean cy        ;
            Int32 num_parts   ;
            Int32 num_points  ;
            Int32 part_size   ;
            Int32 start_x     ;
            Int32 start_z     ;
            Int32 start_m     ;
            Int32 start_y2    ;
            Int32 start_x1    ;
            Int32 pos         ;
            Int32 ii          ;
            Int32 i, j        ;
            Double x, y, z, m ;
            Int32 num_curves;
            Int32 num_patches;
            Int32 num_normals;
            Int32 num_materials;
            Int32 num_tex_coords;
            Int32 tex_coord_size;
            int fromCurveP;

            Boolean has_curves;
            Boolean has_materials;
            Boolean has_normals;
            Boolean has_textures;
            int iext;
            int ipatchtype;
            int start_z_descr;
            int end_pos;
            int material_size;
            int material_type;
            int material_off;
            int material_data;
            int part_off;
            int coord_off;

            DRAROVEL_Material mtl;

            // vprev holds the 2D position of the previously read vertex, including across part
            // boundaries, and serves as the start point of curve segments; vdst receives the
            // centre computed by GisArcFrom3Points.
            DRAROVEL_Point vprev = new DRAROVEL_Point();
            DRAROVEL_Point vdst = new DRAROVEL_Point();
            T_curve[] curves = null;
            // rradius, sradius and begAngle keep their values from one curve segment to the next;
            // they are written by GisArcFrom3Points, and rradius also by the Bezier branch.
            Double rradius = 0;
            Double sradius = 0;
            Double begAngle = 0;

            DRAROVEL_Point[] tmp_pts = null;

            // A single material object is reset and refilled for each material entry in the
            // multipatch branch.
            mtl = new DRAROVEL_Material();

            result = null;
            if (_ptr == null) return result;

            endian = _ptr.ReadUInt32(0);
            // A type word of 0 yields null, as does any value that none of the branches below
            // accepts.
            if (endian == 0) return result;

            // nonew with the two top-bit masks seeds cx and cy; the exact type codes tested in
            // each branch can also turn them on. Later, cx selects reading z and cy selects
            // reading m.
            cx = nonew(0x80000000, endian);
            cy = nonew(0x40000000, endian);

            // point
            if (endian == 0x01 ||
               endian == 0x09 ||
               endian == 0x0B ||
               endian == 0x15 ||
               (endian & 0xFF) == 0x34)
            {
                // Exact codes 0x09 and 0x0B add z, and 0x15 and 0x0B add m. The low-byte test for
                // 0x34 accepts type words that carry flag bits in their upper bytes; for those
                // words, only the nonew results decide cx and cy.
                cx = cx || endian == 0x0B || endian == 0x09;
                cy = cy || endian == 0x15 || endian == 0x0B;
                // dimensionFromFlags receives the final cx and cy, so both flags must be settled
                // before the shape is constructed.
                result = new DRAROVEL_ShapePoint(dimensionFromFlags(cx, cy));

                result.Lock(DRAROVEL_Lock.gisLockInternal);
                result.AddPart(); // 'core' cannot live without a part

                // Fixed layout after the 4-byte type word: x at 4, y at 12, then z at 20 when cx
                // is set. With both flags, start_m is 24, so m is read at 28; with cy alone,
                // start_m is 16 and m is read at 20, directly after y.
                start_x = 0;
                if (cx)
                    start_z = 16;
                else
                    start_z = 8;
                if (cy)
                    if (cx)
                        start_m = 24;   // x -> 8, y -> 8, z -> 8
                    else
                        start_m = 16;   // x -> 8, y -> 8,
                else
                    start_m = 0;

                x = _ptr.ReadDouble(start_x + 4);
                y = _ptr.ReadDouble(start_x + 12);
                if (cx)
                    z = _ptr.ReadDouble(start_z + 4);
                else
                    z = 0.0;

                if (cy)
                    if (cx)
                        m = _ptr.ReadDouble(start_m + 4);
                    else
                        m = _ptr.ReadDouble(start_m + 4);
                else
                    m = 0.0;

                // m is forced to 0.0 when it is NaN, so NaN never reaches the stored point.
                if (IsNan(m)) // simplified NaN handling
                    m = 0.0;

                // A 3D point is added whenever either flag is set, with z or m left at 0.0 when
                // its flag is off; otherwise only x and y are stored.
                if (cx || cy)
                    result.AddPoint3D(GisPoint3D(x, y, z, m));
                else
                    result.AddPoint(GisPoint(x, y));

                result.Unlock();
            }
            // multipoint
            else
                if (endian == 0x08 ||
                endian == 0x1C ||
                endian == 0x12 ||
                endian == 0x14 ||
                (endian & 0xFF) == 0x35)
            {
                // Exact codes 0x12 and 0x14 add z, and 0x1C and 0x12 add m.
                cx = cx || endian == 0x12 || endian == 0x14;
                cy = cy || endian == 0x1C || endian == 0x12;
                result = new DRAROVEL_ShapeMultiPoint(dimensionFromFlags(cx, cy));

                result.Lock(DRAROVEL_Lock.gisLockInternal);
                result.AddPart(); // 'core' cannot live without a part

                // The point count sits at offset 36; the xy pairs start at 40, 16 bytes per point.
                num_points = _ptr.ReadInt32(36);

                // start_x is reused here as the start of the z array: it skips the xy block plus
                // 16 more bytes. start_z then marks the m array, which follows the z array and
                // another 16 bytes when cx is set. With 3 points, xy spans 40..87, z starts at
                // 104, and m starts at 144, or at 104 when there is no z.
                start_x = 40 + 16 * num_points + 16;
                if (cx)
                    start_z = start_x + 8 * num_points + 16;
                else
                    start_z = 40 + 16 * num_points + 16;

                for (ii = 0; ii < num_points; ii++)
                {
                    // The z and m arrays are indexed 8 bytes per point from their starts, in step
                    // with the 16-byte xy stride.
                    x = _ptr.ReadDouble(40 + ii * 16);
                    y = _ptr.ReadDouble(40 + ii * 16 + 8);

                    if (cx)
                        z = _ptr.ReadDouble(start_x + ii * 8);
                    else
                        z = 0.0;

                    if (cy)
                        m = _ptr.ReadDouble(start_z + ii * 8);
                    else
                        m = 0.0;

                    if (IsNan(m)) // simplified NaN handling
                        m = 0.0;

                    if (cx || cy)
                        result.AddPoint3D(GisPoint3D(x, y, z, m));
                    else
                        result.AddPoint(GisPoint(x, y));
                }

                result.Unlock();
            }
            // arc or polygon
            else
                if (endian == 0x03 ||
                endian == 0x17 ||
                endian == 0x0D ||
                endian == 0x0A ||
                (endian & 0xFF) == 0x32 ||
                endian == 0x05 ||
                endian == 0x19 ||
                endian == 0x0F ||
                endian == 0x13 ||
                (endian & 0xFF) == 0x33
            )
            {
                // Codes 0x0D, 0x0A, 0x0F and 0x13 add z; codes 0x17, 0x0D, 0x19 and 0x0F add m.
                cx = cx || endian == 0x0D || endian == 0x0A || endian == 0x0F || endian == 0x13;
                cy = cy || endian == 0x17 || endian == 0x0D || endian == 0x19 || endian == 0x0F;

                // Curve records are parsed only when nonew returns true for mask 0x20000000 and
                // the type word.
                has_curves = nonew(0x20000000, endian);

                // Codes 0x03, 0x17, 0x0D, 0x0A and low byte 0x32 build an arc; every other code
                // accepted by this branch builds a polygon.
                if (endian == 0x03 || endian == 0x17 || endian == 0x0D || endian == 0x0A ||
                    (endian & 0xFF) == 0x32)
                    result = new DRAROVEL_ShapeArc(dimensionFromFlags(cx, cy));
                else
                    result = new DRAROVEL_ShapePolygon(dimensionFromFlags(cx, cy));

                // The lock is held while parts and points are appended; this branch unlocks only
                // after its last vertex has been added.
                result.Lock(DRAROVEL_Lock.gisLockInternal);

                // Header layout: part count at 36, point count at 40, then one Int32 start index
                // per part from offset 44.
                num_parts = _ptr.ReadInt32(36);
                num_points = _ptr.ReadInt32(40);

                // Offsets chain through the optional blocks: each z or m array is preceded by 16
                // bytes and takes 8 bytes per point, and pos ends after the last block present.
                // With 2 parts and 5 points, xy runs from 52 to 132, z starts at 148, m at 204,
                // and pos reaches 244 with both flags set.
                start_x = 44 + 4 * num_parts;
                pos = start_x + 16 * num_points;

                if (cx)
                {
                    start_z = pos + 16;
                    pos = pos + 16 + 8 * num_points;
                }
                else
                    start_z = 0;

                if (cy)
                {
                    start_m = pos + 16;
                    pos = pos + 16 + 8 * num_points;
                }
                else
                    start_m = 0;

                // The curve count follows the last coordinate block; fromCurveP then walks the
                // variable-length curve records that come after it.
                if (has_curves)
                {
                    num_curves = _ptr.ReadInt32(pos);
                    pos += 4;
                    fromCurveP = pos;
                }
                else
                {
                    fromCurveP = 0;
                    num_curves = 0;
                }

                if (has_curves)
                {
                    // Each record starts with the index of the segment's first point and a segment
                    // type. Only types 1, 4 and 5 read payload bytes (20, 32 and 44 respectively);
                    // any other type reads just the 8-byte header.
                    LorlaRel.RTL.__Global.SetLength(ref curves, num_curves);
                    for (i = 0; i < num_curves; i++)
                    {
                        curves[i].startPoint = _ptr.ReadInt32(fromCurveP);
                        fromCurveP += 4;
                        curves[i].segmentType = _ptr.ReadInt32(fromCurveP);
                        fromCurveP += 4;
                        switch (curves[i].segmentType)
                        {
                            // Type 1 payload: two doubles into v1 and v2, then an Int32 of bit
                            // flags.
                            case 1:
                                {
                                    curves[i].v1 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v2 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].bits = _ptr.ReadInt32(fromCurveP);
                                    fromCurveP += 4;
                                    break;
                                }

                            // Type 4 payload: four doubles, used later as the two inner control
                            // points (v1,v2) and (v3,v4).
                            case 4:
                                {
                                    curves[i].v1 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v2 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v3 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v4 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    break;
                                }

                            // Type 5 payload: five doubles and an Int32 of flags. They are used
                            // below as the centre (v1,v2), the negated v3, and v4 and v4*v5 in the
                            // stroke call.
                            case 5:
                                {
                                    curves[i].v1 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v2 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v3 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v4 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].v5 = _ptr.ReadDouble(fromCurveP);
                                    fromCurveP += 8;
                                    curves[i].bits = _ptr.ReadInt32(fromCurveP);
                                    fromCurveP += 4;
                                    break;
                                }
                        }
                    }
                } // curves

                // ic counts vertices across all parts so it can be compared with curve start
                // indices, which index the whole point array. Because ncur only moves forward,
                // curve records are matched only if they appear in ascending startPoint order.
                int ic = 0;
                var ncur = 0;   // next curbe to be processed
                var ispt = false;   // right at CurvePointer (begin of new segment)

                // Part sizes come from consecutive start indices, with the last part running to
                // num_points; with starts 0 and 3 and 5 points, the sizes are 3 and 2.
                for (i = 0; i < num_parts; i++)
                {
                    // The part is added before its vertices, so each vertex below lands in the
                    // current part.
                    result.AddPart();
                    if (i == num_parts - 1)
                        part_size = num_points - _ptr.ReadInt32(44 + i * 4);
                    else
                        part_size = _ptr.ReadInt32(44 + (i + 1) * 4) - _ptr.ReadInt32(44 + i * 4);

                    // j is the part's first global point index; vertex ii of the part is at index
                    // j + ii in the xy, z and m arrays.
                    j = _ptr.ReadInt32(44 + i * 4);
                    for (ii = 0; ii < part_size; ii++)
                    {
                        x = _ptr.ReadDouble(start_x + j * 16 + ii * 16);
                        y = _ptr.ReadDouble(start_x + j * 16 + ii * 16 + 8);

                        if (cx)
                            z = _ptr.ReadDouble(start_z + j * 8 + ii * 8);
                        else
                            z = 0.0;

                        if (cy)
                            m = _ptr.ReadDouble(start_m + j * 8 + ii * 8);
                        else
                            m = 0.0;

                        if (IsNan(m)) // simplified NaN handling
                            m = 0.0;

                        // A segment is applied at its end vertex, the point after startPoint, so
                        // vprev still holds its start. has_curves is tested first so that curves,
                        // which is null when there are no curves, is never accessed.
                        if (has_curves && (ncur <= curves.Length - 1) &&
                         (ic == (curves[ncur].startPoint + 1)))
                            ispt = true;   // got Curve Pointer

                        // When a segment ends at this vertex, the vertex is replaced by whatever
                        // the segment type produces instead of being added directly; a type
                        // outside 1, 4 and 5 adds nothing for this vertex.
                        if (ispt)
                        {
                            switch (curves[ncur].segmentType)
                            {
                                case 1:
                                    {
                                        // Bit 1, or bit 32 without bit 64, emits the end point as
                                        // a straight vertex. Bit 64 strokes an arc at the end
                                        // point. Bit 128 fits an arc through the previous point,
                                        // (v1,v2) and the end point. Otherwise a Bezier is
                                        // stroked, with bit 8 passed as longflag.
                                        var dirpresent = ((curves[ncur].bits & 1) == 1);
                                        var longflag = ((curves[ncur].bits & 8) == 8);

                                        var cwArc = ((curves[ncur].bits & 32) == 32);
                                        var cenArc = ((curves[ncur].bits & 64) == 64);
                                        var tanArc = ((curves[ncur].bits & 128) == 128);

                                        if (dirpresent)
                                        {
                                            if (cx || cy)
                                                result.AddPoint3D(GisPoint3D(x, y, z, m));
                                            else
                                                result.AddPoint(GisPoint(x, y));
                                        }
                                        else
                                            if (cwArc && cenArc == false) // first, CunningCW
                                        {
                                            if (cx || cy)
                                                result.AddPoint3D(GisPoint3D(x, y, z, m));
                                            else
                                                result.AddPoint(GisPoint(x, y));
                                        }
                                        else
                                                if (cenArc == true) // second, cuspcenter
                                            {
                                            // Uses whatever rradius was left by an earlier branch,
                                            // which is 0 if no branch has set it yet.
                                            result.StrokeArc(GisPoint3D(x, y, z, m), rradius, rradius,
                                                             curves[ncur].v1, curves[ncur].v2, 0.0, 45);
                                        }
                                        else
                                                        if (tanArc == true) // third, Cuspedge
                                        {

                                            // If GisArcFrom3Points fails for the three points, the
                                            // end point is added as a plain vertex instead.
                                            if (GisArcFrom3Points(vprev, GisPoint(curves[ncur].v1, curves[ncur].v2),
                                                    GisPoint(x, y), ref vdst, ref rradius, ref sradius, ref begAngle))
                                                result.StrokeArc(GisPoint3DFrom2D(vdst),
                                                    rradius, rradius, sradius, begAngle, 0, 45);
                                            else
                                                if (cx || cy)
                                                result.AddPoint3D(GisPoint3D(x, y, z, m));
                                            else
                                                result.AddPoint(GisPoint(x, y));
                                        }
                                        else // case (longflag)
                                        {
                                            // rradius becomes the distance from the previous point
                                            // to (v1,v2) and is passed to StrokeBesier together
                                            // with longflag.
                                            vdst = GisPoint(curves[ncur].v1, curves[ncur].v2);
                                            rradius = GisPoint2Point(vprev, vdst);
                                            StrokeBesier(result, vprev, GisPoint(x, y),
                                                GisPoint(curves[ncur].v1, curves[ncur].v2),
                                                longflag, rradius);
                                        }
                                        break;
                                    }
                                case 4:
                                    {
                                        // Control polygon: previous point, (v1,v2), (v3,v4), end
                                        // point. Adding 0.1 repeatedly leaves the tenth value just
                                        // under 1.0, so ten samples are added, the last at about
                                        // the end point. All of them are added as 2D points even
                                        // when z or m are present.
                                        LorlaRel.RTL.__Global.SetLength(ref tmp_pts, 4);

                                        tmp_pts[0] = vprev;
                                        tmp_pts[1] = GisPoint(curves[ncur].v1, curves[ncur].v2);
                                        tmp_pts[2] = GisPoint(curves[ncur].v3, curves[ncur].v4);
                                        tmp_pts[3] = GisPoint(x, y);
                                        // 4 points - cublic bezier polyline
                                        for (var u = 0.1; u <= 1.0; u += 0.1)
                                            result.AddPoint(GisGetPointFromSpline(u, tmp_pts));
                                        break;
                                    }
                                case 5:
                                    {
                                        double offset;

                                        // offset is minus the angle of the previous point as seen
                                        // from the centre (v1,v2). The stroke runs from offset to
                                        // offset+TWOPI, with v4 and v4*v5 in the positions where
                                        // the other StrokeArc calls pass one radius twice.
                                        offset = -1 * LorlaRel.RTL.__Global.ArcTan2(vprev.Y - curves[ncur].v2, vprev.X - curves[ncur].v1);
                                        result.StrokeArc(GisPoint3DFrom2D(GisPoint(curves[ncur].v1, curves[ncur].v2)),
                                                     curves[ncur].v4, curves[ncur].v4 * curves[ncur].v5, offset,
                                                     offset + TWOPI, -curves[ncur].v3, 90);
                                        break;
                                    }
                            }
                            // Reset so that the next vertex is treated as ordinary unless it ends
                            // the next curve record.
                            ispt = false;
                            ++ncur;
                        }
                        else
                                if (cx || cy)
                            result.AddPoint3D(GisPoint3D(x, y, z, m));   // not the Curve pointer
                        else
                            result.AddPoint(GisPoint(x, y));

                        // vprev is updated for every vertex, curved or not, and is not cleared
                        // between parts.
                        vprev = GisPoint(x, y);

                        ic = ic + 1;
                    }
                }

                result.Unlock();
            }
            // multipatch
            else
                        if (endian == 0x20 ||
                    endian == 0x1F ||
                    (endian & 0xFF) == 0x36)
                {
                    // Codes 0x20 and 0x1F set both z and m; for the low-byte 0x36 form, nonew
                    // alone decides them. The four content flags come from nonew with masks
                    // 0x10000000, 0x08000000, 0x04000000 and 0x01000000.
                    cx = cx || endian == 0x20 || endian == 0x1F;
                    cy = cy || endian == 0x20 || endian == 0x1F;

                    has_curves = nonew(0x10000000, endian);
                    has_normals = nonew(0x08000000, endian);
                    has_textures = nonew(0x04000000, endian);
                    has_materials = nonew(0x01000000, endian);

                    result = new DRAROVEL_ShapeMultiPatch(dimensionFromFlags(cx, cy));
                    result.Lock(DRAROVEL_Lock.gisLockInternal);

                    // After the part start table comes one Int32 type word per part, then the xy
                    // pairs, then an optional z block with a 16-byte lead.
                    num_parts = _ptr.ReadInt32(36);
                    num_points = _ptr.ReadInt32(40);

                    // check dimensions
                    start_z_descr = 44 + 4 * num_parts;
                    start_x = start_z_descr + 4 * num_parts;
                    pos = start_x + 16 * num_points;

                    if (cx)
                    {
                        start_z = pos + 16;
                        pos = pos + 16 + 8 * num_points;
                    }
                    else
                        start_z = 0;

                    // The Int32 read here, right after the z block, is stored as num_patches. When
                    // cy is set, the m block starts 20 bytes on, past that Int32 and 16 more
                    // bytes; otherwise only those 4 bytes are skipped.
                    num_patches = _ptr.ReadInt32(pos);

                    if (cy)
                    {
                        start_m = pos + 20;
                        pos = pos + 20 + 8 * num_points;
                    }
                    else
                    {
                        start_m = 0;
                        pos += 4;
                    }

                    // Each optional block below is preceded by an Int32 count that is read whether
                    // or not its flag is set; when the flag is off, only the count is skipped.
                    // Curve entries take 4 bytes each and normals take 12.
                    num_curves = _ptr.ReadInt32(pos);

                    // check for NURBS
                    if (has_curves)
                    {
                        start_x1 = pos + 4;
                        pos = pos + 4 + 4 * num_curves;
                    }
                    else
                    {
                        start_x1 = 0;
                        pos += 4;
                    }

                    num_normals = _ptr.ReadInt32(pos);

                    // normals
                    if (has_normals)
                    {
                        start_y2 = pos + 4;
                        pos = pos + 4 + 12 * num_normals;
                    }
                    else
                    {
                        start_y2 = 0;
                        pos += 4;
                    }

                    // textures
                    num_tex_coords = _ptr.ReadInt32(pos);

                    // Texture block layout: count, coordinate size, one Int32 offset per part,
                    // then count times size Single values. With 3 parts and 10 coordinates of size
                    // 2, the coordinates start 12 bytes after the part offsets and occupy 80
                    // bytes.
                    if (has_textures)
                    {
                        pos += 4;
                        tex_coord_size = _ptr.ReadInt32(pos);
                        pos += 4;
                        part_off = pos;
                        coord_off = pos + 4 * num_parts;
                        pos = coord_off + 4 * tex_coord_size * num_tex_coords;
                    }
                    else
                    {
                        part_off = 0;
                        coord_off = 0;
                        tex_coord_size = 0;
                        pos += 4;
                    };

                    // check for materials
                    num_materials = _ptr.ReadInt32(pos);

                    // Material block layout: count, compression type, then num_materials+1 Int32
                    // offsets, so entry i spans offset i up to offset i+1; material_data is the
                    // base those offsets are added to.
                    if (has_materials)
                    {
                        pos += 4;
                        material_type = _ptr.ReadInt32(pos);
                        pos += 4;
                        material_off = pos;
                        pos = pos + (num_materials + 1) * 4;
                        material_data = pos;
                    }
                    else
                    {
                        material_off = 0;
                        material_data = 0;
                        material_type = 0;
                    };

                    // load patch descriptors
                    (result as DRAROVEL_ShapeMultiPatch).HasPartDescriptors = true;
                    (result as DRAROVEL_ShapeMultiPatch).PartDescriptors.Resize(num_parts);
                    // Each part gets a part type from the low 4 bits of its type word, and a
                    // descriptor from bit fields 0-3, 4-9, 10-15 and 16-31; a word of 0x00010423
                    // gives 3, 2, 1 and 1.
                    for (i = 0; i < num_parts; i++)
                    {
                        result.AddPart();
                        if (i == num_parts - 1)
                            part_size = num_points - _ptr.ReadInt32(44 + i * 4);
                        else
                            part_size = _ptr.ReadInt32(44 + (i + 1) * 4) - _ptr.ReadInt32(44 + i * 4);
                        j = _ptr.ReadInt32(44 + i * 4);
                        ipatchtype = _ptr.ReadInt32(start_z_descr + i * 4);
                        // SetPartType receives only the low 4 bits; the remaining fields are kept
                        // only in the descriptor.
                        result.SetPartType(i, (DRAROVEL_PartType)(ipatchtype & 15));

                        (result as DRAROVEL_ShapeMultiPatch)
                            .PartDescriptors[i] =
                                GisPartDescriptor(
                                ipatchtype & 15,
                                (ipatchtype >> 4) & 63,
                                (ipatchtype >> 10) & 63,
                                (ipatchtype >> 16) & 65535
                            );

                        // Vertices are read exactly as in the arc and polygon branch, but without
                        // any curve processing.
                        for (ii = 0; ii < part_size; ii++)
                        {
                            x = _ptr.ReadDouble(start_x + j * 16 + ii * 16);
                            y = _ptr.ReadDouble(start_x + j * 16 + ii * 16 + 8);

                            if (cx)
                                z = _ptr.ReadDouble(start_z + j * 8 + ii * 8);
                            else
                                z = 0.0;

                            if (cy)
                                m = _ptr.ReadDouble(start_m + j * 8 + ii * 8);
                            else
                                m = 0.0;

                            if (IsNan(m)) // simplified NaN handling
                                m = 0.0;

                            if (cx || cy)
                                result.AddPointUnconditional3D(GisPoint3D(x, y, z, m));   //! do not use AddPoint here
                            else
                                result.AddPointUnconditional(GisPoint(x, y));
                        }
                    }

                    // normals
                    if (has_normals)
                    {
                        (result as DRAROVEL_ShapeMultiPatch).HasNormals = true;
                        (result as DRAROVEL_ShapeMultiPatch).Normals.Resize(num_normals);

                        // Each normal is three Single values at a 12-byte stride from start_y2.
                        for (i = 0; i < num_normals; i++)
                            (result as DRAROVEL_ShapeMultiPatch)
                                .Normals[i] =
                                    GisSingleVector(
                                    _ptr.ReadSingle(start_y2 + i * 12),
                                    _ptr.ReadSingle(start_y2 + i * 12 + 4),
                                    _ptr.ReadSingle(start_y2 + i * 12 + 8)
                                );
                    }
                    else
                        (result as DRAROVEL_ShapeMultiPatch).HasNormals = false;

                    // textures
                    if (has_textures)
                    {
                        (result as DRAROVEL_ShapeMultiPatch).HasTextures = true;
                        (result as DRAROVEL_ShapeMultiPatch).Textures.Resize(num_parts, num_tex_coords, tex_coord_size);
                        // parts offset
                        for (i = 0; i < num_parts; i++)
                            (result as DRAROVEL_ShapeMultiPatch)
                                .Textures.SetPartOffset(i, _ptr.ReadInt32(part_off + i * 4));

                        // textures offsets
                        for (i = 0; i < num_tex_coords * tex_coord_size; i++)
                            (result as DRAROVEL_ShapeMultiPatch)
                                .Textures.SetTextureCoord(i, _ptr.ReadSingle(coord_off + i * 4));
                    }
                    else
                        (result as DRAROVEL_ShapeMultiPatch).HasTextures = false;

                    // materials
                    if (has_materials)
                    {
                        (result as DRAROVEL_ShapeMultiPatch).HasMaterials = true;
                        (result as DRAROVEL_ShapeMultiPatch).Materials.Resize(num_materials);
                        // The shape-level compression type maps 3 to JPEG, 4 to JPEGPlus and
                        // anything else to none; each texture map record applies the same mapping
                        // to its own iext value.
                        switch (material_type)
                        {
                            case 3:
                                (result as DRAROVEL_ShapeMultiPatch).Materials.CompressionType =
                                    DRAROVEL_CompressionType.gisCompressionTypeJPEG;
                                break;

                            case 4:
                                (result as DRAROVEL_ShapeMultiPatch).Materials.CompressionType =
                                    DRAROVEL_CompressionType.gisCompressionTypeJPEGPlus;
                                break;

                            default:
                                (result as DRAROVEL_ShapeMultiPatch).Materials.CompressionType =
                                    DRAROVEL_CompressionType.gisCompressionTypeNone;
                                break;
                        }

                        // materials offsets
                        for (i = 0; i < num_materials; i++)
                        {
                            // pos and end_pos are offsets relative to material_data; the while
                            // loop consumes one tagged record at a time until it reaches the next
                            // entry's offset.
                            pos = _ptr.ReadInt32(material_off + i * 4);
                            end_pos = _ptr.ReadInt32(material_off + (i + 1) * 4);

                            // default values
                            mtl.CompressionType = DRAROVEL_CompressionType.gisCompressionTypeNone;
                            // Every field is reset before parsing, so tags absent from this entry
                            // keep their defaults instead of values from the previous entry.
                            mtl.HasColor = false;
                            mtl.Color = Color.Black;
                            mtl.HasEdgeColor = false;
                            mtl.EdgeColor = Color.Black;
                            mtl.HasEdgeWidth = false;
                            mtl.EdgeWidth = 0;
                            mtl.HasTransparency = false;
                            mtl.Transparency = 0;
                            mtl.HasShininess = false;
                            mtl.Shininess = 0;
                            mtl.HasTextureMap = false;
                            mtl.Bpp = 0;
                            mtl.Width = 0;
                            mtl.Height = 0;
                            mtl.Size = 0;
                            mtl.Buffer = null;
                            mtl.HasCullBackFaces = false;
                            mtl.SharedTextureIndex = 0;
                            mtl.HasSharedTexture = false;

                            while (pos < end_pos)
                            {
                                // material_size holds the record tag, not a size. Each case
                                // advances pos past its own payload; tags 6, 7, 8 and 11, and any
                                // unlisted tag, advance nothing beyond the tag byte.
                                material_size = _ptr.ReadByte(material_data + pos);
                                pos++;
                                switch (material_size)
                                {
                                    case 1: // color
                                        {
                                            // Three bytes are read as red, green and blue; the
                                            // three-argument Color.FromArgb makes the color fully
                                            // opaque.
                                            mtl.Color = Color.FromArgb(_ptr.ReadByte(material_data + pos),
                                                    _ptr.ReadByte(material_data + pos + 1),
                                                    _ptr.ReadByte(material_data + pos + 2));
                                            mtl.HasColor = true;
                                            pos += 3;
                                            break;
                                        }

                                    case 9: // edge Color
                                        {
                                            mtl.EdgeColor = Color.FromArgb(_ptr.ReadByte(material_data + pos),
                                                    _ptr.ReadByte(material_data + pos + 1),
                                                    _ptr.ReadByte(material_data + pos + 2));
                                            mtl.HasEdgeColor = true;
                                            pos += 3;
                                            break;
                                        }

                                    case 2: // Texture Map
                                        {
                                            // Texture record layout: a Bpp byte, Width and Height
                                            // words, a Size Int32 and a compression Int32,
                                            // followed by Size bytes copied into a buffer of that
                                            // length. In total pos moves 13 + Size bytes past the
                                            // tag.
                                            mtl.Bpp = _ptr.ReadByte(material_data + pos);
                                            pos++;
                                            mtl.Width = _ptr.ReadWord(material_data + pos);
                                            pos += 2;
                                            mtl.Height = _ptr.ReadWord(material_data + pos);
                                            pos += 2;
                                            mtl.Size = _ptr.ReadInt32(material_data + pos);
                                            pos += 4;

                                            iext = _ptr.ReadInt32(material_data + pos);
                                            switch (iext)
                                            {
                                                case 3:
                                                    mtl.CompressionType = DRAROVEL_CompressionType.gisCompressionTypeJPEG;
                                                    break;
                                                case 4:
                                                    mtl.CompressionType = DRAROVEL_CompressionType.gisCompressionTypeJPEGPlus;
                                                    break;
                                                default:
                                                    mtl.CompressionType = DRAROVEL_CompressionType.gisCompressionTypeNone;
                                                    break;
                                            }
                                            pos += 4;
                                            LorlaRel.RTL.__Global.SetLength(ref mtl.Buffer, mtl.Size);
                                            _ptr.CopyTo(mtl.Buffer, 0, material_data + pos, mtl.Size);
                                            mtl.HasTextureMap = true;
                                            pos += mtl.Size;
                                            break;
                                        }

                                    case 3: // transparency
                                        {
                                            // Transparency, shininess and edge width each take a
                                            // single byte of payload.
                                            mtl.Transparency = _ptr.ReadByte(material_data + pos);
                                            mtl.HasTransparency = true;
                                            pos++;
                                            break;
                                        }

                                    case 4: // gloss
                                        {
                                            mtl.Shininess = _ptr.ReadByte(material_data + pos);
                                            mtl.HasShininess = true;
                                            pos++;
                                            break;
                                        }

                                    case 10: // edge width
                                        {
                                            mtl.EdgeWidth = _ptr.ReadByte(material_data + pos);
                                            mtl.HasEdgeWidth = true;
                                            pos++;
                                            break;
                                        }

                                    case 5:
                                        {
                                            // The shared texture index is an Int32 with no further
                                            // payload.
                                            mtl.SharedTextureIndex = _ptr.ReadInt32(material_data + pos);
                                            mtl.HasSharedTexture = true;
                                            pos += 4;
                                            break;
                                        }

                                    case 6:
                                        {
                                            // Tag 6 is a flag on its own and consumes no payload
                                            // bytes.
                                            mtl.HasCullBackFaces = true;
                                            break;
                                        }

                                    case 7:
                                    case 8:
                                        {
                                            break;
                                        }

                                    case 11:
                                        {
                                            break;
                                        }
                                }; // switch
                            }; // while

                            (result as DRAROVEL_ShapeMultiPatch).Materials[i] = mtl;
                        }
                    }
                    else
                        (result as DRAROVEL_ShapeMultiPatch).HasMaterials = false;

                    // The shape is unlocked only after its descriptors, normals, textures and
                    // materials have all been set.
                    result.Unlock();
                }

            // Null when no branch matched the type word.
            return result;
        }

        #endregion

        #region export to hex

        /// <summary>
        /// Collect shape as hex-string.
        /// </summary>
        /// <param name="_shp">
        /// source shape
        /// </param>
        /// <returns>
        /// Shape as hex-string.
        /// </returns>
        public static String GisExportGeometry2Hex(DRAROVEL_Shape _shp)
        {
            // Gets the shape's bytes through ExportToVAR, then converts items 0 through the
            // array's upper bound, inclusive, with IntToHex to two digits each. A byte value of 1
            // becomes 01, so n bytes give a string of 2n characters.
            Object data = null;
            Object varArr;
            String sChar;
            String sResult = "";
            if (_shp == null)
                return sResult;

            // Any exception from the export or the conversion discards the partial text; the
            // result is then the same empty string returned for a null shape.
            try {
                _shp.ExportToVAR(ref data);
                varArr = data;
                // VarArrayHighBound on dimension 1 returns the last valid index, which is why the
                // loop uses <=.
                for (var i = 0; i <= LorlaRel.RTL.__Global.VarArrayHighBound(varArr, 1); i++)
                {
                    sChar = LorlaRel.RTL.__Global.IntToHex(
                        VarToInt32(LorlaRel.RTL.__Global.VarArrayGetItem(varArr, i)), 2
                    );
                    // add character
                    sResult = sResult + sChar;
                }

                // Set to Unassigned to drop the reference to the variant array.
                varArr = LorlaRel.RTL.__Global.Unassigned(); //free array

            }
            catch (Exception)
            {
                sResult = "";
                varArr = LorlaRel.RTL.__Global.Unassigned();
            }
            return sResult;
        }

        /// <summary>
        /// Collect shape as WKB hex-string.
        /// </summary>
        /// <param name="_shp">
        /// source shape
        /// </param>
        /// <returns>
        /// Shape as hex-string.
        /// </returns>
        public static String GisExportWKB2Hex(DRAROVEL_Shape _shp)
        {
            // Same procedure as GisExportGeometry2Hex, except that the bytes come from
            // ExportToWKB.
            Object data = null;
            Object varArr;
            String sChar;
            String sResult = "";
            if (_shp == null)
                return sResult;

            // A null shape and a failed export both produce an empty string.
            try {
                _shp.ExportToWKB(ref data);
                varArr = data;
                for (var i = 0; i <= LorlaRel.RTL.__Global.VarArrayHighBound(varArr, 1); i++)
                {
                    sChar = LorlaRel.RTL.__Global.IntToHex(
                        VarToInt32(LorlaRel.RTL.__Global.VarArrayGetItem(varArr, i)), 2
                    );
                    // add character
                    sResult = sResult + sChar;
                }

                varArr = LorlaRel.RTL.__Global.Unassigned(); //free array

            }
            catch (Exception)
            {
                sResult = "";
                varArr = LorlaRel.RTL.__Global.Unassigned();
            }
            return sResult;
        }

        #endregion
    }
}

#pragma warning restore 1591
