// Example of the routing helpers (013): picks a vehicle from a routing file (.qmr, given as the
// first argument) or from a router database with the default vehicles, and dumps a shapefile
// with TestShp when its data file is there.
using System;
using System.IO;
using System.Linq;
using Itinero;
using LanraviaItinero;
using LanraviaItinero.Qmv;

static class Program
{
    static void Main(string[] args)
    {
        RouterDb db;
        if (args.Length > 0)
        {
            using (var fs = File.OpenRead(args[0]))
                db = RouterDb.Deserialize(fs);
        }
        else
        {
            db = new RouterDb();
            db.AddSupportedVehicle(Itinero.Osm.Vehicles.Vehicle.Car);
            db.AddSupportedVehicle(Itinero.Osm.Vehicles.Vehicle.Bicycle);
        }
        foreach (var name in new[] { "car", "bicycle", "pedestrian" })
        {
            var vehicle = db.GetVehicle(name);
            Console.WriteLine("{0}: {1}", name, vehicle == null ? "not in the routing file" : string.Join(", ", vehicle.GetProfiles().Select(p => p.FullName)));
        }

        bool osx = Environment.OSVersion.Platform == PlatformID.Unix;
        try
        {
            CompilerTools.TestShp(osx);
        }
        catch (IOException ex)
        {
            Console.WriteLine("no land polygons to dump: " + ex.Message);
        }
    }
}
