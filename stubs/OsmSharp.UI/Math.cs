// Stand-in for the OsmSharp UI-era core types (OsmSharp.Math.Geo.GeoCoordinate, GeoCoordinateBox,
// PointF2D, the web-mercator projection, OsmSharp.Units.Angle.Degree, SimpleColor); the served
// OsmSharp 7 package no longer holds them. Not the real library.
using System;

namespace OsmSharp.Math.Geo
{
    public class GeoCoordinate
    {
        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => Latitude + "," + Longitude;
    }

    public class GeoCoordinateBox
    {
        public GeoCoordinateBox(GeoCoordinate a, GeoCoordinate b) { Corner1 = a; Corner2 = b; }
        public GeoCoordinate Corner1 { get; }
        public GeoCoordinate Corner2 { get; }
    }
}

namespace OsmSharp.Math.Geo.Projections
{
    public interface IProjection
    {
        double LongitudeToX(double longitude);
        double LatitudeToY(double latitude);
        double XToLongitude(double x);
        double YToLatitude(double y);
        /// <summary>Scene units to pixels at a zoom level.</summary>
        double ToZoomFactor(double zoom);
    }

    /// <summary>Web mercator with the world in 0..1 on both axes, y growing northwards.</summary>
    public class WebMercator : IProjection
    {
        public double LongitudeToX(double longitude) => (longitude + 180) / 360;
        public double LatitudeToY(double latitude) => 0.5 + System.Math.Log(System.Math.Tan(System.Math.PI / 4 + latitude * System.Math.PI / 360)) / (2 * System.Math.PI);
        public double XToLongitude(double x) => x * 360 - 180;
        public double YToLatitude(double y) => (2 * System.Math.Atan(System.Math.Exp((y - 0.5) * 2 * System.Math.PI)) - System.Math.PI / 2) * 180 / System.Math.PI;
        public double ToZoomFactor(double zoom) => 256 * System.Math.Pow(2, zoom);
    }
}

namespace OsmSharp.Math.Primitives
{
    public class PointF2D
    {
        readonly double[] _values;
        public PointF2D(double x, double y) { _values = new[] { x, y }; }
        public double this[int index] => _values[index];
    }
}

namespace OsmSharp.Units.Angle
{
    public class Degree
    {
        public Degree(double value) { Value = value; }
        public double Value { get; }
    }
}

namespace OsmSharp.UI
{
    public class SimpleColor
    {
        public int Value { get; set; }
        public static SimpleColor FromArgb(int a, int r, int g, int b) => new SimpleColor { Value = (a << 24) | (r << 16) | (g << 8) | b };
    }

    public interface IMapView
    {
        OsmSharp.Math.Geo.GeoCoordinate MapCenter { get; set; }
        float MapZoom { get; set; }
    }

    public static class MapViewDelegates
    {
        public delegate void MapMoveDelegate(IMapView mapView, float newZoom, OsmSharp.Units.Angle.Degree newTilt, OsmSharp.Math.Geo.GeoCoordinate newCenter);
    }
}
