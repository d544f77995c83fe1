// Stand-in for the OsmSharp UI renderer (OsmSharp.UI.Renderer.View2D and the 2D primitives):
// keeps the visible scene rectangle and the lines, points and images the layers produce. Not the real library.
using System.Drawing;
using OsmSharp.Math.Primitives;

namespace OsmSharp.UI.Renderer
{
    /// <summary>The visible part of the scene; LeftTop holds the smallest x and y, RightBottom the largest.</summary>
    public class View2D
    {
        public View2D(double centerX, double centerY, double pixelWidth, double pixelHeight, double zoomFactor)
        {
            ZoomFactor = zoomFactor;
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            LeftTop = new PointF2D(centerX - pixelWidth / zoomFactor / 2, centerY - pixelHeight / zoomFactor / 2);
            RightBottom = new PointF2D(centerX + pixelWidth / zoomFactor / 2, centerY + pixelHeight / zoomFactor / 2);
        }

        public PointF2D LeftTop { get; }
        public PointF2D RightBottom { get; }
        public double ZoomFactor { get; }
        public double PixelWidth { get; }
        public double PixelHeight { get; }

        /// <summary>Screen pixel (y down, north at the top) of a scene point.</summary>
        public PointF ToScreen(double x, double y) => new PointF((float)((x - LeftTop[0]) * ZoomFactor), (float)((RightBottom[1] - y) * ZoomFactor));

        public PointF2D FromScreen(double px, double py) => new PointF2D(LeftTop[0] + px / ZoomFactor, RightBottom[1] - py / ZoomFactor);
    }
}

namespace OsmSharp.UI.Renderer.Primitives
{
    public abstract class Primitive2D
    {
        public int Color { get; set; }
    }

    public class Line2D : Primitive2D
    {
        public double[] X { get; set; }
        public double[] Y { get; set; }
        public float Width { get; set; }
    }

    public class Point2D : Primitive2D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public float Size { get; set; }
    }

    public class Image2D : Primitive2D
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public byte[] ImageData { get; set; }
    }
}
