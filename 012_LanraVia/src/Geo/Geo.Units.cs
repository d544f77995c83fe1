using System;
using System.Globalization;

namespace LanraVia.Geo
{
    public partial class Coordinate
    {
        /// <summary>Height above sea level in metres.</summary>
        public double Altitude;

        public Coordinate(double lat, double lon, Units.eUnits units) : this(lat, lon)
        {
            Units = units;
        }

        public Units.eUnits Units { get; } = Geo.Units.eUnits.CoordinateWgs84;
    }

    public static partial class Units
    {
        public enum eUnits
        {
            CoordinateWgs84
        }

        /// <summary>"lat,lon" with five decimals and a dot.</summary>
        public static string FormatLatLon5US(Coordinate coo)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00000},{1:0.00000}", coo.Lat, coo.Lon);
        }

        /// <summary>A file or memory size in B, KB, MB or GB.</summary>
        public static string FormatSizeMem(long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = bytes;
            int i = 0;
            for (; size >= 1024 && i < units.Length - 1; i++)
                size /= 1024;
            return string.Format(CultureInfo.InvariantCulture, i == 0 ? "{0:0} {1}" : "{0:0.0} {1}", size, units[i]);
        }

        /// <summary>A duration as h:mm:ss.</summary>
        public static string ToStringDuration(TimeSpan duration)
        {
            return string.Format("{0}:{1:00}:{2:00}", (int)duration.TotalHours, duration.Minutes, duration.Seconds);
        }
    }
}
