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
        private static byte[] FromHex(string _hex)
        {
            return Enumerable.Range(0, _hex.Length / 2).Select(i => Convert.ToByte(_hex.Substring(i * 2, 2), 16)).ToArray();
        }

        [Fact]
        public void EsriPolylineBytesMakeAnArcWithItsParts()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(3);                                      // polyline
            w.Write(0.0); w.Write(0.0); w.Write(5.0); w.Write(4.0);
            w.Write(2); w.Write(4);                          // parts, points
            w.Write(0); w.Write(2);
            foreach (var v in new[] { 0.0, 0.0, 5.0, 0.0, 1.0, 1.0, 1.0, 4.0 }) w.Write(v);

            DRAROVEL_Shape shp = Ndk.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes(ms.ToArray(), 0));

            Assert.IsType<DRAROVEL_ShapeArc>(shp);
            Assert.Equal(2, shp.GetNumParts());
            Assert.Equal(2, shp.GetPartSize(1));
            Assert.Equal(Ndk.GisPoint(1, 4), shp.GetPoint(1, 1));
            Assert.Equal(Ndk.GisExtent(0, 0, 5, 4), shp.Extent);
        }

        [Fact]
        public void GeometryHexReadsBackAsTheSameShapeWithZAndM()
        {
            var shp = new DRAROVEL_ShapePolygon(DRAROVEL_DimensionType.gisDimensionTypeZM);
            shp.AddPart();
            shp.AddPoint3D(Ndk.GisPoint3D(0, 0, 1, 7));
            shp.AddPoint3D(Ndk.GisPoint3D(3, 0, 2, 8));
            shp.AddPoint3D(Ndk.GisPoint3D(3, 3, 3, 9));
            shp.AddPoint3D(Ndk.GisPoint3D(0, 0, 1, 7));

            string hex = Ndk.GisExportGeometry2Hex(shp);
            DRAROVEL_Shape back = Ndk.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes(FromHex(hex), 0));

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
            Assert.Equal("0101000000000000000000F03F0000000000000040", Ndk.GisExportWKB2Hex(shp));
        }

        [Fact]
        public void NoBytesOrATypeOfZeroGiveNoShape()
        {
            Assert.Null(Ndk.GisCreateShapeFromShapeEx(null));
            Assert.Null(Ndk.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes(new byte[8], 0)));
        }
    }
}
