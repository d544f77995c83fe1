// The GIS kit (014) in short: find a geographic system by its EPSG code, project a point with a projection
// of the kit's registry on that system's datum and back, and shift a point from one datum to WGS84.
// Usage: mono GisKitProjection.exe [longitude latitude]   (degrees; default 15 52)
using System;
using System.Globalization;
using LorlaRel.NDK;

namespace GisKitProjection
{
    internal static class Program
    {
        private static int Main(string[] _args)
        {
            const double d = Math.PI / 180;
            double lon = _args.Length > 1 ? double.Parse(_args[0], CultureInfo.InvariantCulture) : 15;
            double lat = _args.Length > 1 ? double.Parse(_args[1], CultureInfo.InvariantCulture) : 52;

            var wgs = (DRAROVEL_CSGeographicCoordinateSystem)DRAROVEL_CSFactory.ByEPSG(4326);
            Console.WriteLine("EPSG 4326: datum {0}, ellipsoid {1} (a = {2} m)", wgs.Datum.EPSG, wgs.Datum.Ellipsoid.EPSG, wgs.Datum.Ellipsoid.SemiMajor);

            foreach (int code in new[] { 9807, 9805, 810025, 810021 })
            {
                var prj = __Global.CSProjList().ByEPSG(code).CreateCopy();
                var p = DRAROVEL_CSProjParameters.Empty();
                p.CentralMeridian = lon * d;
                prj.Parameters = p;
                prj.Datum = wgs.Datum;
                var pt = new DRAROVEL_Point3D { X = (lon + 1) * d, Y = lat * d };
                prj.Project3D_Ref(ref pt);
                double x = pt.X, y = pt.Y;
                prj.Unproject3D_Ref(ref pt);
                Console.WriteLine("{0,-28} x = {1,14:F3}  y = {2,14:F3}  back: {3:F9} {4:F9}", prj.WKT, x, y, pt.X / d, pt.Y / d);
            }

            // ED50 to WGS84 by geocentric translation (-87, -98, -121 m on the International 1924 ellipsoid)
            var t = new DRAROVEL_CSTransformGeocentricTranslations(-1, "ED50 to WGS 84", 7022, 0, 0, -87, -98, -121, 0, 0, 0, 0, 0, 0, 0);
            var g = t.ToWGS3D(new DRAROVEL_Point3D { X = lon * d, Y = lat * d });
            Console.WriteLine("ED50 {0} {1} -> WGS84 {2:F7} {3:F7}", lon, lat, g.X / d, g.Y / d);
            return 0;
        }
    }
}
