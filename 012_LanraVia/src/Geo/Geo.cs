/*
 * Holds latitude/longitude points and degree rectangles, and turns coordinates into display text.
 * Coordinatesystems keeps one process-wide current system, which Init sets. Units.ToStringCoo
 * reads that setting on every call, so after Init switches to UTM, each later call converts
 * through ToUtm and prints zone, band, easting and northing. With WGS84 it prints hemisphere
 * letters and six decimals.
 */
using System;
using System.Globalization;

namespace LanraVia.Geo
{
    public partial class Coordinate
    {
        public double Lat;
        public double Lon;

        public Coordinate() { }

        public Coordinate(double lat, double lon)
        {
            Lat = lat;
            Lon = lon;
        }

        public double Latitude => Lat;
        public double Longitude => Lon;
    }

    /// <summary>A rectangle in degrees (or in projected units where a projection fills it).</summary>
    public class LocationArea
    {
        public double North;
        public double South;
        public double East;
        public double West;

        public Coordinate Center => new Coordinate((North + South) / 2, (East + West) / 2);

        /// <summary>
        /// Width is taken as East minus West. WidthInMeter scales it by the metres in one degree at
        /// the equator and by the cosine of the middle latitude, e.g. a rectangle 1° wide centred
        /// on 60° gives 111319.49 × 0.5 ≈ 55660 m.
        /// </summary>
        public double WidthInDegree => East - West;

        /// <summary>Width along the middle latitude.</summary>
        public double WidthInMeter => WidthInDegree * Units.MeterPerDegree * Math.Cos(Center.Lat * Math.PI / 180);
    }

    public interface IMapProjection
    {
        string Id { get; }
        void LatLon2XY(double lat, double lon, out double x, out double y);
    }

    public static class Coordinatesystems
    {
        public static Units.eCoordinatesystem Current { get; private set; } = Units.eCoordinatesystem.WGS84;

        /// <summary>Sets the system coordinates are shown in.</summary>
        public static void Init(Units.eCoordinatesystem coordinatesystem)
        {
            Current = coordinatesystem;
        }

        /// <summary>WGS84 latitude/longitude to UTM (zone, latitude band, easting, northing in metres).</summary>
        public static void ToUtm(double lat, double lon, out int zone, out char band, out double easting, out double northing)
        {
            const double a = 6378137, f = 1 / 298.257223563, k0 = 0.9996;
            double e2 = f * (2 - f), e4 = e2 * e2, e6 = e4 * e2, ep2 = e2 / (1 - e2);
            // Zones are 6° wide, counted from 180°W: lon 13.4 gives floor(193.4 / 6) + 1 = 33,
            // whose central meridian lam0 is 15°. Lon 180 would give 61 and is held at 60.
            zone = (int)Math.Floor((lon + 180) / 6) + 1;
            if (zone > 60) zone = 60;
            // Bands are 8° tall, counted from 80°S. The index is clamped to 0..20 and the last
            // letter is doubled, so every latitude from 72° up reads X. For example, lat 52.5
            // gives index 16, which is U.
            band = "CDEFGHJKLMNPQRSTUVWXX"[Math.Max(0, Math.Min(20, (int)Math.Floor((lat + 80) / 8)))];
            double phi = lat * Math.PI / 180, lam0 = ((zone - 1) * 6 - 180 + 3) * Math.PI / 180;
            double n = a / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
            double t = Math.Tan(phi) * Math.Tan(phi), c = ep2 * Math.Cos(phi) * Math.Cos(phi);
            double A = Math.Cos(phi) * (lon * Math.PI / 180 - lam0);
            double m = a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * phi
                - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * phi)
                + (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * phi)
                - 35 * e6 / 3072 * Math.Sin(6 * phi));
            // Easting is offset by 500000 m so that points west of the central meridian stay
            // positive.
            easting = k0 * n * (A + (1 - t + c) * Math.Pow(A, 3) / 6 + (5 - 18 * t + t * t + 72 * c - 58 * ep2) * Math.Pow(A, 5) / 120) + 500000;
            northing = k0 * (m + n * Math.Tan(phi) * (A * A / 2 + (5 - t + 9 * c + 4 * c * c) * Math.Pow(A, 4) / 24
                + (61 - 58 * t + t * t + 600 * c - 330 * ep2) * Math.Pow(A, 6) / 720));
            // Southern latitudes get 10000000 m added so that their northing is not negative.
            if (lat < 0)
                northing += 10000000;
        }
    }

    public static partial class Units
    {
        public enum eCoordinatesystem
        {
            WGS84,
            UTM
        }

        public const double MeterPerDegree = 111319.49;

        /// <summary>A coordinate as text in the current coordinate system.</summary>
        public static string ToStringCoo(Coordinate coo)
        {
            if (Coordinatesystems.Current == eCoordinatesystem.UTM)
            {
                Coordinatesystems.ToUtm(coo.Lat, coo.Lon, out int zone, out char band, out double e, out double n);
                return string.Format(CultureInfo.InvariantCulture, "{0}{1} {2:0} {3:0}", zone, band, e, n);
            }
            return string.Format(CultureInfo.InvariantCulture, "{0}{1:0.000000} {2}{3:0.000000}",
                coo.Lat < 0 ? "S" : "N", Math.Abs(coo.Lat), coo.Lon < 0 ? "W" : "E", Math.Abs(coo.Lon));
        }
    }
}
