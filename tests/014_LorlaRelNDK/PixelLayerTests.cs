using System;
using System.Drawing;
using System.Drawing.Imaging;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class PixelLayerTests
    {
        // A 10 x 5 grid over 0..100 x 0..50 (cells of 10 units), built in memory.
        private static DRAROVEL_LayerPixel grid()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 100, 50), 10, 5, true, 0);
            return lp;
        }

        [Fact]
        public void GridPutThenGetAndReadLine()
        {
            var lp = grid();
            var src = new float[5][];
            for (int r = 0; r < 5; r++) { src[r] = new float[10]; for (int c = 0; c < 10; c++) src[r][c] = r * 10 + c; }
            Assert.True(lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src));

            var line = new float[10];
            Assert.Equal(10, lp.ReadGridLine(ref line, 2, 0, 10));
            Assert.Equal(new float[] { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29 }, line);

            var back = new float[2][] { new float[3], new float[3] };
            Assert.True(lp.GetGrid(Ndk.GisExtent(20, 30, 50, 50), back));
            Assert.Equal(new float[] { 2, 3, 4 }, back[0]);
            Assert.Equal(new float[] { 12, 13, 14 }, back[1]);
            Assert.Equal(0, lp.MinHeight);
            Assert.Equal(49, lp.MaxHeight);
        }
    }
}
