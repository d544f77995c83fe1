/*
 * Exercises the pixel layer in two forms. A grid layer holds float heights: Build sets it up in
 * memory, PutGrid fills it, and ReadGridLine, GetGrid and ReadGridValue read it back. An image
 * layer is filled by PutBitmap and read by GetBitmap. Ramps turn heights into altitude zones that
 * colour the grid when it is rendered. Each test that calls GetBitmap first gives the layer a
 * viewer and opens it. Each Paint test sets up a viewer with a coordinate system, zoom, viewport,
 * visible extent and canvas, adds the layer, puts the image, then calls Open,
 * RecalcProjectedExtent and Paint in that order. The helpers build a fresh layer on each call, so
 * no test shares state with another.
 */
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
            // The true flag gives a grid layer: a layer built with false is refused by PutGrid in
            // PutGridAndGetBitmapRefuseWhatTheyCannotPlace.
            lp.Build(null, Ndk.GisExtent(0, 0, 100, 50), 10, 5, true, 0);
            return lp;
        }

        [Fact]
        public void GridPutThenGetAndReadLine()
        {
            // Cell (r, c) holds r * 10 + c, so each value names its own row and column.
            var lp = grid();
            var src = new float[5][];
            for (int r = 0; r < 5; r++) { src[r] = new float[10]; for (int c = 0; c < 10; c++) src[r][c] = r * 10 + c; }
            Assert.True(lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src));

            var line = new float[10];
            // Row 2 from column 0, ten cells: the call returns the count read, and the values are
            // 20 to 29.
            Assert.Equal(10, lp.ReadGridLine(ref line, 2, 0, 10));
            Assert.Equal(new float[] { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29 }, line);

            var back = new float[2][] { new float[3], new float[3] };
            // X 20..50 spans columns 2 to 4. Y 30..50 is the top two rows, because row 0 lies at Y
            // 40..50. So the first row back is 2, 3, 4 and the second is 12, 13, 14.
            Assert.True(lp.GetGrid(Ndk.GisExtent(20, 30, 50, 50), back));
            Assert.Equal(new float[] { 2, 3, 4 }, back[0]);
            Assert.Equal(new float[] { 12, 13, 14 }, back[1]);
            Assert.Equal(0, lp.MinHeight);
            // The range is taken from the stored values: the smallest is 0 at (0, 0) and the
            // largest is 4 * 10 + 9 = 49.
            Assert.Equal(49, lp.MaxHeight);
        }

        // CopyRect (a grid is stored [x][y]) copies a non-square grid whole, its last row and column too
        [Fact]
        public void GridCopyRectCopiesEveryCell()
        {
            var src = new DRAROVEL_GridClass(3, 2);
            // The fill 10 * x + y makes every cell distinct, so a cell copied to the wrong place
            // or skipped would break the equality.
            for (int x = 0; x < 3; x++) for (int y = 0; y < 2; y++) src.Grid[x][y] = 10 * x + y;
            var dst = new DRAROVEL_GridClass(3, 2);
            dst.CopyRect(new Rectangle(0, 0, 3, 2), src.Grid, new Rectangle(0, 0, 3, 2));
            Assert.Equal(src.Grid, dst.Grid);
        }

        // The range takes both ends whatever the order of the values (here falling from 49 to 0).
        [Fact]
        public void GridRangeTakesBothEndsOfFallingValues()
        {
            var lp = grid();
            var src = new float[5][];
            // The first cell is now 49 and the last is 0, the reverse of
            // GridPutThenGetAndReadLine.
            for (int r = 0; r < 5; r++) { src[r] = new float[10]; for (int c = 0; c < 10; c++) src[r][c] = 49 - (r * 10 + c); }
            Assert.True(lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src));
            Assert.Equal(0, lp.MinHeight);
            Assert.Equal(49, lp.MaxHeight);
        }

        // A height of 0 is taken from the extent: 50 units at 10 units a column give 5 rows.
        [Fact]
        public void BuildWithoutAHeightTakesItFromTheExtent()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 100, 50), 10, 0, true, 0);
            Assert.Equal(5, lp.BitHeight);
            var src = new float[5][];
            for (int r = 0; r < 5; r++) { src[r] = new float[10]; for (int c = 0; c < 10; c++) src[r][c] = r; }
            Assert.True(lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src));
            var line = new float[10];
            // Every cell in row 4 holds 4, so line[9] checks that the last column of the last row
            // was stored.
            Assert.Equal(10, lp.ReadGridLine(ref line, 4, 0, 10));
            Assert.Equal(4, line[9]);
        }

        // A grid made by InitializeGrid takes and gives back single values.
        [Fact]
        public void InitializedGridWritesAndReadsAValue()
        {
            var lp = new DRAROVEL_LayerPixel();
            // The -9999 passed here is what an unwritten cell reads back, as the assertion on (0,
            // 0) shows.
            lp.InitializeGrid(4, 3, 0, 10, -9999, Ndk.GisExtent(0, 0, 40, 30));
            lp.WriteGridValue(2, 3, 7.5f);
            Assert.Equal(7.5f, lp.ReadGridValue(2, 3));
            Assert.Equal(-9999f, lp.ReadGridValue(0, 0));
        }

        // Cells counted in a window: the whole grid, then its upper part (rows 0 to 2, the window ending mid-row 2).
        [Fact]
        public void CountPixelsCountsTheCellsOfTheWindow()
        {
            var lp = grid();
            var src = new float[5][];
            for (int r = 0; r < 5; r++) { src[r] = new float[10]; for (int c = 0; c < 10; c++) src[r][c] = 1; }
            lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src);
            // Every cell holds 1. Over the whole extent all 10 x 5 = 50 cells count.
            Assert.Equal(50, lp.CountPixels(new double[] { 0 }, new double[] { 2 }, Ndk.GisExtent(0, 0, 100, 50)));
            // Y 25..50 touches rows 0, 1 and 2. The cut at X 95 still counts column 9 (X 90..100),
            // giving 3 rows x 10 columns = 30.
            Assert.Equal(30, lp.CountPixels(new double[] { 0 }, new double[] { 2 }, Ndk.GisExtent(0, 25, 95, 50)));
        }

        private static DRAROVEL_LayerPixel filledGrid()
        {
            var lp = grid();
            var src = new float[5][];
            // Each row holds 0, 10, ..., 90 across its columns, so a pixel's colour depends only
            // on its column.
            for (int r = 0; r < 5; r++) { src[r] = new float[10]; for (int c = 0; c < 10; c++) src[r][c] = c * 10; }
            lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src);
            return lp;
        }

        [Fact]
        public void RampColoursTheGridInGetBitmap()
        {
            var lp = filledGrid();
            // The assertions below need column 0 (value 0) to come out pure red and column 9
            // (value 90) pure blue. Every row is alike, so row 2 stands for all of them.
            lp.GenerateRamp(0x0000FF, 0x00FF00, 0xFF0000, 0, 45, 90, true, 45, 45, null, true);
            Assert.True(lp.Params.Pixel.AltitudeMapZones.Count > 0);
            lp.Viewer = new DRAROVEL_Viewer();
            lp.Open();
            using (var bmp = new Bitmap(10, 5, PixelFormat.Format24bppRgb))
            {
                Assert.True(lp.GetBitmap(Ndk.GisExtent(0, 0, 100, 50), bmp));
                Color a = bmp.GetPixel(0, 2), b = bmp.GetPixel(9, 2);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), a.ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), b.ToArgb());
            }
        }

        [Fact]
        public void BitmapPutThenGetBack()
        {
            var lp = new DRAROVEL_LayerPixel();
            // A 4 x 2 image layer over 40 x 20, with cells of 10 units; false makes it an image,
            // not a grid.
            lp.Build(null, Ndk.GisExtent(0, 0, 40, 20), 4, 2, false, 0);
            lp.Viewer = new DRAROVEL_Viewer();
            lp.Open();
            using (var src = new Bitmap(2, 2, PixelFormat.Format24bppRgb))
            using (var dst = new Bitmap(4, 2, PixelFormat.Format24bppRgb))
            {
                src.SetPixel(0, 0, Color.FromArgb(200, 10, 20)); src.SetPixel(1, 0, Color.FromArgb(10, 200, 20));
                src.SetPixel(0, 1, Color.FromArgb(10, 20, 200)); src.SetPixel(1, 1, Color.FromArgb(100, 100, 100));
                // The 2 x 2 image covers X 20..40, so its pixels land in columns 2 and 3 of both
                // rows, as the reads at (2, 0) to (3, 1) check.
                Assert.True(lp.PutBitmap(Ndk.GisExtent(20, 0, 40, 20), src));
                Assert.True(lp.GetBitmap(Ndk.GisExtent(0, 0, 40, 20), dst));
                Assert.Equal(Color.FromArgb(200, 10, 20).ToArgb(), dst.GetPixel(2, 0).ToArgb());
                Assert.Equal(Color.FromArgb(10, 200, 20).ToArgb(), dst.GetPixel(3, 0).ToArgb());
                Assert.Equal(Color.FromArgb(10, 20, 200).ToArgb(), dst.GetPixel(2, 1).ToArgb());
                Assert.Equal(Color.FromArgb(100, 100, 100).ToArgb(), dst.GetPixel(3, 1).ToArgb());
                var native = new double[3];
                // The pixel put as 200, 10, 20 comes back as 20, 10, 200: the native channels run
                // in the reverse order.
                Assert.True(lp.getNativeValue(new Point(2, 0), native));
                Assert.Equal(new double[] { 20, 10, 200 }, native);
            }
        }

        // Grey scale weighs the channels 0.35, 0.45 and 0.2: 200, 10, 20 paints 70 + 4 + 4 = 78.
        [Fact]
        public void GrayScalePaintsTheWeightedGreyOfEachPixel()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 40, 20), 4, 2, false, 0);
            using (var src = new Bitmap(4, 2, PixelFormat.Format24bppRgb))
            using (var screen = new Bitmap(80, 40, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(src)) g.Clear(Color.FromArgb(200, 10, 20));
                // Zoom 2 gives 2 screen pixels per map unit, so the 80 x 40 screen covers 40 x 20
                // units. The viewport (0, 20) is the map point at the screen's top-left.
                var v = new DRAROVEL_Viewer { CS = new DRAROVEL_CSCoordinateSystem(), Zoom = 2, Viewport = Ndk.GisPoint(0, 20), VisibleExtent = Ndk.GisExtent(0, 0, 40, 20) };
                v.Canvas = new DRAROVEL_ViewerCanvas(screen);
                lp.Viewer = v;
                v.Items.Add(lp);
                lp.PutBitmap(Ndk.GisExtent(0, 0, 40, 20), src);
                // Grey scale is set before Open and Paint so that the painted image uses it.
                lp.Params.Pixel.GrayScale = true;
                lp.Open();
                lp.RecalcProjectedExtent();
                lp.Paint();
                // Screen (40, 10) is map (20, 15), inside the single-coloured image, so it shows
                // the weighted grey 78.
                Assert.Equal(Color.FromArgb(78, 78, 78).ToArgb(), screen.GetPixel(40, 10).ToArgb());
            }
        }

        [Fact]
        public void HistogramCountsTheColoursOfTheImage()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 40, 20), 4, 2, false, 0);
            lp.Viewer = new DRAROVEL_Viewer();
            lp.Open();
            using (var src = new Bitmap(4, 2, PixelFormat.Format24bppRgb))
            using (var dst = new Bitmap(4, 2, PixelFormat.Format24bppRgb))
            {
                // Row 0 is 200, 50, 10 and row 1 is 100, 50, 20, four pixels each. Green is 50 in
                // all eight.
                for (int x = 0; x < 4; x++) { src.SetPixel(x, 0, Color.FromArgb(200, 50, 10)); src.SetPixel(x, 1, Color.FromArgb(100, 50, 20)); }
                lp.PutBitmap(Ndk.GisExtent(0, 0, 40, 20), src);
                // The histogram flag is set before GetBitmap, which fills hisRed, hisGreen and
                // hisBlue. The counts are read after the bitmaps are disposed.
                lp.Params.Pixel.Histogram = true;
                Assert.True(lp.GetBitmap(Ndk.GisExtent(0, 0, 40, 20), dst));
            }
            Assert.Equal(4, lp.hisRed[200]);
            Assert.Equal(4, lp.hisRed[100]);
            Assert.Equal(8, lp.hisGreen[50]);
            Assert.Equal(4, lp.hisBlue[10]);
            Assert.Equal(4, lp.hisBlue[20]);
        }

        // One grey zone over the grid; hillshade lightens a rising slope and darkens flat ground.
        [Fact]
        public void HillshadeShadesTheRampBySlope()
        {
            // Each call builds its own layer, so the shadow flag is the only difference between
            // the two results.
            Func<bool, Color[]> row = shadow =>
            {
                var lp = grid();
                var src = new float[5][];
                // Columns 0 to 4 are flat at 0; columns 5 to 9 rise by 10 a column.
                for (int r = 0; r < 5; r++) src[r] = new float[] { 0, 0, 0, 0, 0, 10, 20, 30, 40, 50 };
                lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), src);
                // A single zone over 0..60 paints every cell grey 128 (0x80) before any shading.
                lp.Params.Pixel.AltitudeMapZones.Add("0..60, color=RGB:808080");
                lp.Params.Pixel.GridShadow = shadow;
                lp.Viewer = new DRAROVEL_Viewer();
                lp.Open();
                using (var bmp = new Bitmap(10, 5, PixelFormat.Format24bppRgb))
                {
                    Assert.True(lp.GetBitmap(Ndk.GisExtent(0, 0, 100, 50), bmp));
                    // Column 3 lies on the flat ground and column 8 on the slope.
                    return new[] { bmp.GetPixel(3, 2), bmp.GetPixel(8, 2) };
                }
            };
            Color[] plain = row(false), shaded = row(true);
            Assert.Equal(128, plain[0].R);
            Assert.Equal(128, plain[1].R);
            Assert.True(shaded[0].R < 128);
            Assert.True(shaded[1].R > 128);
        }

        // A ramp from colour-map points (percent of the range, 0xRRGGBB) spread over 0..90.
        [Fact]
        public void RampFromColourMapPoints()
        {
            var lp = filledGrid();
            // The points sit at 0 % and 100 % of the range 0..90. The zone count above 2 shows
            // zones built between them, not just one per point.
            lp.GenerateRampEx(0, 90, new[] { new DRAROVEL_ColorMap(0, 0xFF0000), new DRAROVEL_ColorMap(100, 0x0000FF) }, null);
            Assert.True(lp.Params.Pixel.AltitudeMapZones.Count > 2);
            lp.Viewer = new DRAROVEL_Viewer();
            lp.Open();
            using (var bmp = new Bitmap(10, 5, PixelFormat.Format24bppRgb))
            {
                Assert.True(lp.GetBitmap(Ndk.GisExtent(0, 0, 100, 50), bmp));
                Color a = bmp.GetPixel(0, 0), m = bmp.GetPixel(5, 0), b = bmp.GetPixel(9, 0);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), a.ToArgb());
                // Column 5 holds 50, partway along the ramp, so it mixes red and blue without
                // reaching either end.
                Assert.True(m.R > 0 && m.B > 0 && m.R < 255 && m.B < 255);
                Assert.Equal(255, b.B);
                Assert.True(b.R < 30);
            }
        }

        // The layer drawn by the viewer onto a bitmap canvas: 2 pixels a map unit.
        [Fact]
        public void DrawPaintsTheImageOnTheViewersCanvas()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 40, 20), 4, 2, false, 0);
            using (var src = new Bitmap(4, 2, PixelFormat.Format24bppRgb))
            using (var screen = new Bitmap(80, 40, PixelFormat.Format24bppRgb))
            {
                for (int x = 0; x < 4; x++) { src.SetPixel(x, 0, Color.FromArgb(200, 50, 10)); src.SetPixel(x, 1, Color.FromArgb(10, 50, 200)); }
                // The 80 x 40 screen covers the layer whole. Screen Y 10 is map Y 15 (row 0) and
                // screen Y 30 is map Y 5 (row 1), each row taking its own colour.
                var v = new DRAROVEL_Viewer { CS = new DRAROVEL_CSCoordinateSystem(), Zoom = 2, Viewport = Ndk.GisPoint(0, 20), VisibleExtent = Ndk.GisExtent(0, 0, 40, 20) };
                v.Canvas = new DRAROVEL_ViewerCanvas(screen);
                lp.Viewer = v;
                v.Items.Add(lp);
                lp.PutBitmap(Ndk.GisExtent(0, 0, 40, 20), src);
                lp.Open();
                lp.RecalcProjectedExtent();
                lp.Paint();
                Assert.Equal(Color.FromArgb(200, 50, 10).ToArgb(), screen.GetPixel(40, 10).ToArgb());
                Assert.Equal(Color.FromArgb(10, 50, 200).ToArgb(), screen.GetPixel(40, 30).ToArgb());
            }
        }

        // A window that cuts the right and bottom cells mid-cell (10 x 8 cells of 10 units, 1 pixel a unit):
        // every cell stays 10 pixels and in its place.
        [Fact]
        public void DrawKeepsTheCellSizeWhenTheWindowCutsTheLayer()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 100, 80), 10, 8, false, 0);
            using (var src = new Bitmap(10, 8, PixelFormat.Format24bppRgb))
            using (var screen = new Bitmap(96, 76, PixelFormat.Format24bppRgb))
            {
                // Cell (x, y) gets red 20 * x and green 20 * y, so a screen pixel's colour names
                // the cell it came from.
                for (int x = 0; x < 10; x++) for (int y = 0; y < 8; y++) src.SetPixel(x, y, Color.FromArgb(20 * x, 20 * y, 7));
                // Zoom 1 with the viewport at (0, 80): screen (sx, sy) is map (sx, 80 - sy). The
                // 96 x 76 screen ends inside column 9 and row 7.
                var v = new DRAROVEL_Viewer { CS = new DRAROVEL_CSCoordinateSystem(), Zoom = 1, Viewport = Ndk.GisPoint(0, 80), VisibleExtent = Ndk.GisExtent(0, 4, 96, 80) };
                v.Canvas = new DRAROVEL_ViewerCanvas(screen);
                lp.Viewer = v;
                v.Items.Add(lp);
                lp.PutBitmap(Ndk.GisExtent(0, 0, 100, 80), src);
                lp.Open();
                lp.RecalcProjectedExtent();
                lp.Paint();
                // Screen (89, 69) is map (89, 11): column 8 and row 6 (Y 10..20), so the colour is
                // 160, 120.
                Assert.Equal(Color.FromArgb(160, 120, 7).ToArgb(), screen.GetPixel(89, 69).ToArgb());
                // Screen (95, 75) is map (95, 5): column 9 and row 7, cut by the window, so the
                // colour is 180, 140.
                Assert.Equal(Color.FromArgb(180, 140, 7).ToArgb(), screen.GetPixel(95, 75).ToArgb());
            }
        }

        // Zoomed in (2 pixels a unit) on a window that starts mid-cell (X 15, Y 65): the last cells drawn on the
        // right and at the bottom are still their own.
        [Fact]
        public void DrawZoomedInFromMidCellKeepsTheLastCellsInPlace()
        {
            var lp = new DRAROVEL_LayerPixel();
            lp.Build(null, Ndk.GisExtent(0, 0, 100, 80), 10, 8, false, 0);
            using (var src = new Bitmap(10, 8, PixelFormat.Format24bppRgb))
            using (var screen = new Bitmap(100, 80, PixelFormat.Format24bppRgb))
            {
                for (int x = 0; x < 10; x++) for (int y = 0; y < 8; y++) src.SetPixel(x, y, Color.FromArgb(20 * x + 10, 20 * y + 10, 7));
                // At 2 pixels a unit, the 100 x 80 screen spans X 15..65 and Y 25..65 of the map.
                var v = new DRAROVEL_Viewer { CS = new DRAROVEL_CSCoordinateSystem(), Zoom = 2, Viewport = Ndk.GisPoint(15, 65), VisibleExtent = Ndk.GisExtent(15, 25, 65, 65) };
                v.Canvas = new DRAROVEL_ViewerCanvas(screen);
                lp.Viewer = v;
                v.Items.Add(lp);
                lp.PutBitmap(Ndk.GisExtent(0, 0, 100, 80), src);
                lp.Open();
                lp.RecalcProjectedExtent();
                lp.Paint();
                // Screen (0, 0) is map (15, 65): column 1 and row 1 (Y 60..70), so the colour is
                // 20 + 10 = 30 for both red and green.
                Assert.Equal(Color.FromArgb(30, 30, 7).ToArgb(), screen.GetPixel(0, 0).ToArgb());
                // Screen (95, 75) is map (62.5, 27.5): column 6 and row 5 (Y 20..30), so the
                // colour is 130, 110.
                Assert.Equal(Color.FromArgb(130, 110, 7).ToArgb(), screen.GetPixel(95, 75).ToArgb());
            }
        }

        // PutGrid needs a grid layer, a real extent overlapping the layer and a non-empty grid; GetBitmap of
        // an extent off the layer leaves the bitmap as it was (only a reprojected read reports failure).
        [Fact]
        public void PutGridAndGetBitmapRefuseWhatTheyCannotPlace()
        {
            var one = new[] { new float[] { 1 } };
            var bmpLayer = new DRAROVEL_LayerPixel();
            bmpLayer.Build(null, Ndk.GisExtent(0, 0, 10, 10), 2, 2, false, 0);
            // Built with false, this layer holds an image, and PutGrid returns false for it.
            Assert.False(bmpLayer.PutGrid(Ndk.GisExtent(0, 0, 10, 10), one));

            var lp = grid();
            // This extent lies wholly outside the layer's 0..100 x 0..50.
            Assert.False(lp.PutGrid(Ndk.GisExtent(200, 200, 300, 300), one));
            // Zero width (X 0..0) is refused even though the extent touches the layer.
            Assert.False(lp.PutGrid(Ndk.GisExtent(0, 0, 0, 50), one));
            // A grid whose only row is empty is refused.
            Assert.False(lp.PutGrid(Ndk.GisExtent(0, 0, 100, 50), new[] { new float[0] }));

            lp.Viewer = new DRAROVEL_Viewer();
            lp.Open();
            using (var bmp = new Bitmap(2, 2, PixelFormat.Format24bppRgb))
            {
                bmp.SetPixel(0, 0, Color.Lime);
                // The return value is not asserted here. Only the pixel set beforehand is checked,
                // and it stays Lime.
                lp.GetBitmap(Ndk.GisExtent(500, 500, 600, 600), bmp);
                Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            }
        }

        // Lanczos resampling keeps a uniform colour.
        [Fact]
        public void ScaleBitmapResamplesAnImage()
        {
            // ScaleBitmap needs no Build, Viewer or Open here; it works on the two bitmaps alone.
            var lp = new DRAROVEL_LayerPixel();
            using (var src = new Bitmap(4, 4, PixelFormat.Format24bppRgb))
            using (var dst = new Bitmap(10, 10, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(src)) g.Clear(Color.FromArgb(30, 120, 210));
                lp.ScaleBitmap(src, dst);
                // The centre pixel and the corner pixel (9, 0) both keep the exact source colour
                // after scaling 4 x 4 up to 10 x 10.
                Assert.Equal(Color.FromArgb(30, 120, 210).ToArgb(), dst.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.FromArgb(30, 120, 210).ToArgb(), dst.GetPixel(9, 0).ToArgb());
            }
        }
    }
}
