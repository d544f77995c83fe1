// Stand-in for the OsmSharp Windows Forms map control (OsmSharp.WinForms.UI.MapControl): keeps
// the map, centre and zoom, hands the view to the layers, paints their primitives plainly and
// raises the map mouse and move events. Not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OsmSharp.Math.Geo;
using OsmSharp.UI;
using OsmSharp.UI.Renderer;
using OsmSharp.UI.Renderer.Primitives;
using OsmSharp.Units.Angle;

namespace OsmSharp.WinForms.UI
{
    public class MapControlEventArgs : EventArgs
    {
        public MapControlEventArgs(MouseButtons button, GeoCoordinate position)
        {
            Button = button;
            Position = position;
        }
        public MouseButtons Button { get; }
        public GeoCoordinate Position { get; }
    }

    public static class Native
    {
        public static bool Initialized { get; private set; }
        /// <summary>The real library loads native renderers here; this plain one needs none.</summary>
        public static void Initialize() => Initialized = true;
    }

    public class MapControl : Control, IMapView
    {
        public delegate void MapMouseEventDelegate(MapControlEventArgs e);

        public event MapMouseEventDelegate MapMouseClick;
        public event MapMouseEventDelegate MapMouseMove;
        public event MapViewDelegates.MapMoveDelegate MapMove;

        Point? _drag;
        readonly Dictionary<byte[], Image> _images = new Dictionary<byte[], Image>();

        public MapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        OsmSharp.UI.Map.Map _map;
        /// <summary>The control repaints when a layer of the map changes.</summary>
        public OsmSharp.UI.Map.Map Map
        {
            get => _map;
            set
            {
                _map = value;
                _map.MapChanged += Invalidate;
            }
        }
        public bool MapAllowPan { get; set; }
        public bool MapAllowTilt { get; set; }
        public bool MapAllowZoom { get; set; }
        public GeoCoordinateBox MapBoundingBox { get; set; }
        public GeoCoordinate MapCenter { get; set; }
        public float MapMaxZoomLevel { get; set; }
        public float MapMinZoomLevel { get; set; }
        public Degree MapTilt { get; set; }
        public float MapZoom { get; set; }

        public int CurrentWidth => Width;
        public int CurrentHeight => Height;

        public View2D CurrentView
        {
            get
            {
                if (Map == null || MapCenter == null)
                    return null;
                return new View2D(Map.Projection.LongitudeToX(MapCenter.Longitude), Map.Projection.LatitudeToY(MapCenter.Latitude),
                    Width, Height, Map.Projection.ToZoomFactor(MapZoom));
            }
        }

        /// <summary>The layers update their primitives for the current view, then the control repaints.</summary>
        public void NotifyMapViewChanged()
        {
            var view = CurrentView;
            if (view != null)
                Map.ViewChanged(MapZoom, MapCenter, view);
            Invalidate();
        }

        GeoCoordinate ToGeo(Point p)
        {
            var scene = CurrentView.FromScreen(p.X, p.Y);
            return new GeoCoordinate(Map.Projection.YToLatitude(scene[1]), Map.Projection.XToLongitude(scene[0]));
        }

        void Moved()
        {
            NotifyMapViewChanged();
            MapMove?.Invoke(this, MapZoom, MapTilt, MapCenter);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _drag = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _drag = null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (CurrentView == null)
                return;
            if (_drag.HasValue && e.Button != MouseButtons.None && MapAllowPan)
            {
                var view = CurrentView;
                double dx = (e.X - _drag.Value.X) / view.ZoomFactor, dy = (e.Y - _drag.Value.Y) / view.ZoomFactor;
                double x = Map.Projection.LongitudeToX(MapCenter.Longitude) - dx, y = Map.Projection.LatitudeToY(MapCenter.Latitude) + dy;
                MapCenter = new GeoCoordinate(Map.Projection.YToLatitude(y), Map.Projection.XToLongitude(x));
                _drag = e.Location;
                Moved();
            }
            MapMouseMove?.Invoke(new MapControlEventArgs(e.Button, ToGeo(e.Location)));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CurrentView != null)
                MapMouseClick?.Invoke(new MapControlEventArgs(e.Button, ToGeo(e.Location)));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!MapAllowZoom || CurrentView == null)
                return;
            float zoom = MapZoom + System.Math.Sign(e.Delta) * 0.5f;
            MapZoom = System.Math.Max(System.Math.Min(MapMinZoomLevel, MapMaxZoomLevel), System.Math.Min(System.Math.Max(MapMinZoomLevel, MapMaxZoomLevel), zoom));
            Moved();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            NotifyMapViewChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var view = CurrentView;
            if (view == null)
                return;
            var g = e.Graphics;
            foreach (var layer in Map.Layers)
                foreach (var primitive in layer.Primitives)
                {
                    var color = Color.FromArgb(primitive.Color);
                    if (primitive is Image2D img)
                    {
                        if (!_images.TryGetValue(img.ImageData, out var image))
                            _images[img.ImageData] = image = Image.FromStream(new MemoryStream(img.ImageData));
                        var lt = view.ToScreen(img.Left, img.Top);
                        var rb = view.ToScreen(img.Right, img.Bottom);
                        g.DrawImage(image, lt.X, lt.Y, rb.X - lt.X, rb.Y - lt.Y);
                    }
                    else if (primitive is Line2D line && line.X.Length > 1)
                    {
                        var pts = new PointF[line.X.Length];
                        for (int i = 0; i < pts.Length; i++)
                            pts[i] = view.ToScreen(line.X[i], line.Y[i]);
                        using (var pen = new Pen(color, System.Math.Max(1, line.Width)))
                            g.DrawLines(pen, pts);
                    }
                    else if (primitive is Point2D p)
                    {
                        var c = view.ToScreen(p.X, p.Y);
                        using (var brush = new SolidBrush(color))
                            g.FillEllipse(brush, c.X - p.Size / 2, c.Y - p.Size / 2, p.Size, p.Size);
                    }
                }
        }
    }
}
