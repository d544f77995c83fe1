/*
 * Checks two LanraviaItinero helpers: looking up a vehicle on an Itinero RouterDb by name, and
 * CompilerTools.TestShp, which prints the first shapes of a shapefile to the console. The TestShp
 * fact writes a twelve-feature shapefile with NetTopologySuite to the fixed path that TestShp
 * reads. It captures Console output while TestShp runs and restores the console in a finally
 * block. It belongs to the WorkingFolder collection because it changes the current directory.
 */
using System;
using System.IO;
using System.Linq;
using Itinero;
using LanraviaItinero;
using LanraviaItinero.Qmv;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;
using Cars = Itinero.Osm.Vehicles.Vehicle;
using Coordinate = NetTopologySuite.Geometries.Coordinate;

namespace Tests.LanraviaItineroPart
{
    public class ItineroExtensionsTests
    {
        [Fact]
        public void GetVehiclePicksALoadedVehicleByItsExactName()
        {
            var db = new RouterDb();
            db.AddSupportedVehicle(Cars.Car);

            // Names are compared exactly: car finds the added vehicle, while Car in upper case and
            // the unloaded bicycle give null.
            Assert.Same(Cars.Car, db.GetVehicle("car"));
            Assert.Null(db.GetVehicle("Car"));
            Assert.Null(db.GetVehicle("bicycle"));
        }
    }

    [Collection("WorkingFolder")]
    public class CompilerToolsTests
    {
        [Fact]
        public void TestShpDumpsTheFirstTenShapes()
        {
            // The Windows path of TestShp names a file in the working folder on this system.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string shp = "d:\\LANRAVIA_Data\\Renderthemes\\QmvCompilerRtTm\\land_polygons\\simplified_land_polygons.shp";
            var gf = new GeometryFactory();
            // Each feature is a closed triangle over x from i to i+1, and twelve of them show that
            // the dump stops after ten.
            var features = Enumerable.Range(0, 12).Select(i => new Feature(
                gf.CreatePolygon(new[] { new Coordinate(i, 0), new Coordinate(i + 1, 0), new Coordinate(i + 1, 1), new Coordinate(i, 0) }),
                new AttributesTable { { "FID", i } })).ToList();
            Shapefile.WriteAllFeatures(features, shp);

            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                CompilerTools.TestShp(false);
            }
            finally
            {
                Console.SetOut(console);
            }

            var lines = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(10, lines.Length);
            // Each line gives the index, the geometry type, the point count, the envelope as minX
            // minY maxX maxY and the attributes; the polygon comes back as a MultiPolygon.
            Assert.Equal("0: MultiPolygon 4 points [0 0 1 1] FID=0", lines[0].TrimEnd());
            Assert.StartsWith("9: MultiPolygon", lines[9]);
        }
    }
}
