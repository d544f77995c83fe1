/*
 * Builds geometry bytes and text by hand or through the library's export calls, reads them back
 * through the __Global factory functions, and checks the shape class, dimension, parts, points and
 * extent that come out. ESRI shape records go through GisCreateShapeFromShapeEx, WKB goes through
 * GisCreateShapeFromWKB and GeoJSON goes through GisCreateShapeFromJSON. The export tests read
 * their own output back, so a change on either the writing or the reading side shows up as a
 * mismatch. A null buffer, a shape type of zero and an unknown WKB type are checked as well.
 */
using System;
using System.IO;
using System.Linq;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class ShapeConversionTests
    {
        /// <summary>
        /// Turns each pair of hex digits into one byte, in order; an odd trailing digit is dropped
        /// by the integer division, and a non-hex digit makes Convert.ToByte throw.
        /// </summary>
        private static byte[] FromHex(string _hex)
        {
            return Enumerable.Range(0, _hex.Length / 2).Select(i => Convert.ToByte(_hex.Substring(i * 2, 2), 16)).ToArray();
        }

        [Fact]
        public void EsriPolylineBytesMakeAnArcWithItsParts()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // The record follows the ESRI shape layout: the type, then the bounding box as xmin,
            // ymin, xmax, ymax, the part and point counts, each part's first point index, and then
            // the X, Y pairs.
            w.Write(3);                                      // polyline
            w.Write(0.0); w.Write(0.0); w.Write(5.0); w.Write(4.0);
            w.Write(2); w.Write(4);                          // parts, points
            // Part 0 starts at point 0 and part 1 at point 2, so part 1 holds (1,1) and (1,4);
            // that is why its size is 2 and its point 1 is (1,4).
            w.Write(0); w.Write(2);
            foreach (var v in new[] { 0.0, 0.0, 5.0, 0.0, 1.0, 1.0, 1.0, 4.0 }) w.Write(v);

            DRAROVEL_Shape shp = Ndk.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes(ms.ToArray(), 0));

            Assert.IsType<DRAROVEL_ShapeArc>(shp);
            Assert.Equal(2, shp.GetNumParts());
            Assert.Equal(2, shp.GetPartSize(1));
            Assert.Equal(Ndk.GisPoint(1, 4), shp.GetPoint(1, 1));
            // The written box and the points agree (X 0..5, Y 0..4), so this holds whether the
            // extent is read from the record or recomputed from the points.
            Assert.Equal(Ndk.GisExtent(0, 0, 5, 4), shp.Extent);
        }

        [Fact]
        public void GeometryHexReadsBackAsTheSameShapeWithZAndM()
        {
            var shp = new DRAROVEL_ShapePolygon(DRAROVEL_DimensionType.gisDimensionTypeZM);
            shp.AddPart();
            // The first point is repeated last to close the ring, so the part holds four points;
            // the fourth argument of GisPoint3D is the M value that is read back below.
            shp.AddPoint3D(Ndk.GisPoint3D(0, 0, 1, 7));
            shp.AddPoint3D(Ndk.GisPoint3D(3, 0, 2, 8));
            shp.AddPoint3D(Ndk.GisPoint3D(3, 3, 3, 9));
            shp.AddPoint3D(Ndk.GisPoint3D(0, 0, 1, 7));

            // The hex is turned back into bytes with FromHex and fed to the ESRI reader, so the
            // export is checked only through what that reader gets back.
            string hex = Ndk.GisExportGeometry2Hex(shp);
            DRAROVEL_Shape back = Ndk.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes(FromHex(hex), 0));

            // The record begins with its shape type as a little-endian int; 15 is the ESRI
            // PolygonZ type, whose records also carry M, which matches the ZM dimension read back.
            Assert.StartsWith("0F000000", hex);
            Assert.IsType<DRAROVEL_ShapePolygon>(back);
            Assert.Equal(DRAROVEL_DimensionType.gisDimensionTypeZM, back.Dimension);
            Assert.Equal(4, back.GetPartSize(0));
            Assert.Equal(3, back.GetPoint3D(0, 2).Z);
            Assert.Equal(8, back.GetPoint3D(0, 1).M);
        }

        [Fact]
        public void PointIsWrittenAsLittleEndianWkbHex()
        {
            var shp = new DRAROVEL_ShapePoint();
            shp.AddPoint(Ndk.GisPoint(1, 2));
            // The hex holds the WKB byte-order flag for little-endian, then the point type as a
            // little-endian int, then X and Y (1 and 2) as little-endian doubles.
            Assert.Equal("0101000000000000000000F03F0000000000000040", Ndk.GisExportWKB2Hex(shp));
        }

        [Fact]
        public void NoBytesOrATypeOfZeroGiveNoShape()
        {
            // Eight zero bytes start with a shape type of 0, the ESRI null shape, and that gives
            // null just as a null buffer does.
            Assert.Null(Ndk.GisCreateShapeFromShapeEx(null));
            Assert.Null(Ndk.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes(new byte[8], 0)));
        }
    }
}

namespace Tests.LorlaRelNDK
{
    public class WkbGeoJsonTests
    {
        /// <summary>
        /// Each part must be a boxed byte, uint or double. Bytes pass unchanged; the others go
        /// through BitConverter and are reversed, which gives big-endian only on a little-endian
        /// machine. Any other boxed type, such as an int literal, fails the cast to double.
        /// </summary>
        private static byte[] BigEndian(params object[] _parts)
        {
            var ms = new MemoryStream();
            foreach (var p in _parts)
            {
                byte[] b = p is byte ? new[] { (byte)p } : p is uint ? BitConverter.GetBytes((uint)p) : BitConverter.GetBytes((double)p);
                if (!(p is byte)) Array.Reverse(b);
                ms.Write(b, 0, b.Length);
            }
            return ms.ToArray();
        }

        [Fact]
        public void BigEndianLineStringZIsReadAsA3DArc()
        {
            // Byte 0 marks big-endian, 1002 is the ISO WKB LineString Z type and 2 is the point
            // count, so the doubles form (1,2,3) and (4,5,6); point 1 is the second triple.
            byte[] wkb = BigEndian((byte)0, 1002u, 2u, 1.0, 2.0, 3.0, 4.0, 5.0, 6.0);
            DRAROVEL_Shape shp = Ndk.GisCreateShapeFromWKB(wkb);
            Assert.IsType<DRAROVEL_ShapeArc>(shp);
            Assert.Equal(DRAROVEL_DimensionType.gisDimensionTypeZ, shp.Dimension);
            Assert.Equal(Ndk.GisPoint3D(4, 5, 6), shp.GetPoint3D(0, 1));
        }

        [Fact]
        public void WrittenWkbOfAPolygonWithAHoleReadsBackWithBothRings()
        {
            var shp = new DRAROVEL_ShapePolygon();
            // The outer ring has five points, closed at (0,0); the hole has four, closed at (2,2),
            // which is the part size checked for part 1. The extent comes from the outer ring
            // alone.
            foreach (var ring in new[] { new[] { 0.0, 0, 10, 0, 10, 10, 0, 10, 0, 0 }, new[] { 2.0, 2, 2, 4, 4, 4, 2, 2 } })
            {
                shp.AddPart();
                for (int i = 0; i < ring.Length; i += 2) shp.AddPoint(Ndk.GisPoint(ring[i], ring[i + 1]));
            }
            object data = null;
            // The WKB comes back through the ref object and is cast to byte[] for reading.
            shp.ExportToWKB(ref data);

            DRAROVEL_Shape back = Ndk.GisCreateShapeFromWKB((byte[])data);
            Assert.IsType<DRAROVEL_ShapePolygon>(back);
            Assert.Equal(2, back.GetNumParts());
            Assert.Equal(4, back.GetPartSize(1));
            Assert.Equal(Ndk.GisExtent(0, 0, 10, 10), back.Extent);
        }

        [Fact]
        public void UnknownWkbTypeIsRefused()
        {
            // Byte 1 marks little-endian and the next four bytes give type 99, which no WKB
            // geometry has; the reader throws rather than returning null.
            Assert.Throws<EGIS_Exception>(() => Ndk.GisCreateShapeFromWKB(new byte[] { 1, 99, 0, 0, 0, 0, 0, 0, 0 }));
        }

        [Fact]
        public void GeoJsonGeometriesAreReadByTheirOwnType()
        {
            // A LineString and a MultiLineString both become arcs, and a Polygon and a
            // MultiPolygon both become polygons, with the Multi forms held as extra parts of one
            // shape. A position without a third value reads with Z 0, while the Point keeps its Z
            // of 9.
            DRAROVEL_Shape line = Ndk.GisCreateShapeFromJSON("{\"type\":\"LineString\",\"coordinates\":[[1,2],[3,4],[5,6]]}");
            DRAROVEL_Shape poly = Ndk.GisCreateShapeFromJSON("{\"type\":\"Polygon\",\"coordinates\":[[[0,0],[4,0],[4,4],[0,0]]]}");
            DRAROVEL_Shape lines = Ndk.GisCreateShapeFromJSON("{\"type\":\"MultiLineString\",\"coordinates\":[[[1,2],[3,4]],[[5,6],[7,8],[9,10]]]}");
            DRAROVEL_Shape multi = Ndk.GisCreateShapeFromJSON("{\"type\":\"MultiPolygon\",\"coordinates\":[[[[0,0],[1,0],[1,1],[0,0]]],[[[5,5],[6,5],[6,6],[5,5]]]]}");
            DRAROVEL_Shape pt = Ndk.GisCreateShapeFromJSON("{\"type\":\"Point\",\"coordinates\":[7.5,8.5,9]}");

            Assert.IsType<DRAROVEL_ShapeArc>(line);
            Assert.Equal(3, line.GetPartSize(0));
            Assert.IsType<DRAROVEL_ShapeArc>(lines);
            Assert.Equal(2, lines.GetNumParts());
            Assert.Equal(Ndk.GisPoint3D(9, 10, 0), lines.GetPoint3D(1, 2));
            Assert.IsType<DRAROVEL_ShapePolygon>(poly);
            Assert.Equal(1, poly.GetNumParts());
            Assert.IsType<DRAROVEL_ShapePolygon>(multi);
            Assert.Equal(2, multi.GetNumParts());
            Assert.Equal(Ndk.GisPoint3D(7.5, 8.5, 9), pt.GetPoint3D(0, 0));
        }
    }
}
