// Stand-in for the Proj4CSharp projection library, which is not served: a projection made from a
// proj.4 parameter string ("+proj=utm +zone=32 +datum=WGS84"); its coordinate system comes
// from ProjNET. Only WGS84 latlong, utm and merc. Not the real library.
using System;
using System.Collections.Generic;
using ProjNet.CoordinateSystems;

namespace Proj4CSharp
{
    public interface IProjection
    {
        string Projparams { get; }
    }

    public class Proj4CSharp
    {
        public const double DEG_TO_RAD = Math.PI / 180;
        public const double RAD_TO_DEG = 180 / Math.PI;
    }

    public class Proj4 : IProjection
    {
        public Proj4(string projparams)
        {
            Projparams = projparams;
            var p = new Dictionary<string, string>();
            foreach (var token in projparams.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = token.TrimStart('+').Split('=');
                p[kv[0]] = kv.Length > 1 ? kv[1] : "";
            }
            if (p.TryGetValue("datum", out string datum) && datum != "WGS84")
                throw new NotSupportedException("datum " + datum);
            p.TryGetValue("proj", out string proj);
            switch (proj)
            {
                case "latlong":
                case "longlat":
                    CoordinateSystem = GeographicCoordinateSystem.WGS84;
                    break;
                case "utm":
                    CoordinateSystem = ProjectedCoordinateSystem.WGS84_UTM(int.Parse(p["zone"]), !p.ContainsKey("south"));
                    break;
                case "merc":
                    CoordinateSystem = ProjectedCoordinateSystem.WebMercator;
                    break;
                default:
                    throw new NotSupportedException("projection " + proj);
            }
        }

        public string Projparams { get; }
        public CoordinateSystem CoordinateSystem { get; }
    }
}
