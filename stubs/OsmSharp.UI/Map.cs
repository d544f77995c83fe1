// Stand-in for the OsmSharp UI map model (OsmSharp.UI.Map.Map, Layer, LayerPrimitives): the
// projection and the layers, each keeping the primitives it shows for the current view. Not the real library.
using System.Collections.Generic;
using System.Linq;
using OsmSharp.Math.Geo;
using OsmSharp.Math.Geo.Projections;
using OsmSharp.UI.Renderer;
using OsmSharp.UI.Renderer.Primitives;

namespace OsmSharp.UI.Map
{
    public class Map
    {
        public Map() : this(new WebMercator()) { }
        public Map(IProjection projection) { Projection = projection; }

        public IProjection Projection { get; }
        public List<Layers.Layer> Layers { get; } = new List<Layers.Layer>();

        /// <summary>Raised when a layer's primitives change.</summary>
        public event System.Action MapChanged;

        public void AddLayer(Layers.Layer layer)
        {
            Layers.Add(layer);
            layer.LayerChanged += () => MapChanged?.Invoke();
        }

        /// <summary>Lets every layer update its primitives for a new view.</summary>
        public void ViewChanged(float zoom, GeoCoordinate center, View2D view)
        {
            foreach (var layer in Layers)
                layer.ViewChanged(this, zoom, center, view);
        }
    }
}

namespace OsmSharp.UI.Map.Layers
{
    public abstract class Layer
    {
        public List<Primitive2D> Primitives { get; } = new List<Primitive2D>();

        public event System.Action LayerChanged;
        protected void RaiseLayerChanged() => LayerChanged?.Invoke();

        protected internal virtual void ViewChanged(Map map, float zoom, GeoCoordinate center, View2D view) { }
    }

    public class LayerPrimitives : Layer
    {
        readonly IProjection _projection;
        public LayerPrimitives(IProjection projection) { _projection = projection; }

        public void AddPolyline(GeoCoordinate[] points, float width, int color)
        {
            Primitives.Add(new Line2D
            {
                X = points.Select(p => _projection.LongitudeToX(p.Longitude)).ToArray(),
                Y = points.Select(p => _projection.LatitudeToY(p.Latitude)).ToArray(),
                Width = width,
                Color = color
            });
            RaiseLayerChanged();
        }

        public void AddPoint(GeoCoordinate point, float size, int color)
        {
            Primitives.Add(new Point2D { X = _projection.LongitudeToX(point.Longitude), Y = _projection.LatitudeToY(point.Latitude), Size = size, Color = color });
            RaiseLayerChanged();
        }

        public void Clear()
        {
            Primitives.Clear();
            RaiseLayerChanged();
        }
    }
}
