using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Itinero;
using LanraVia;
using LanraVia.Qmv;
using OsmSharp;
using OsmSharp.Streams;
using OsmSharp.Tags;
using QmvCompiler;
using Xunit;

namespace Tests.QmvCompilerPart
{
    /// <summary>Tests that need the working folder: the compiler loads its vehicles from "vehicles" there.</summary>
    [CollectionDefinition("WorkingFolder", DisableParallelization = true)]
    public class WorkingFolderCollection { }

    /// <summary>
    /// Tests in this collection change the process-wide current directory, so they must not run in
    /// parallel with each other.
    /// </summary>
    [Collection("WorkingFolder")]
    public class QmvCompilerTests
    {
        /// <summary>
        /// A fresh folder for each test instance keeps the fixed file names such as town.qmr from
        /// colliding between tests.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "qmvcompiler_" + Guid.NewGuid().ToString("N"));
        readonly List<Tuple<string, eReportStatus, int>> _reports = new List<Tuple<string, eReportStatus, int>>();

        public QmvCompilerTests()
        {
            Directory.CreateDirectory(_dir);
            // The compiler resolves "vehicles" against the current directory, which has to be the
            // folder of the test binaries.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Returning true lets the compiler go on; the cancel test below returns false to stop it.
        /// </summary>
        bool Report(string message, eReportStatus status, int percent)
        {
            _reports.Add(Tuple.Create(message, status, percent));
            return true;
        }

        /// <summary>A road extract: a residential street and a footway joined at node 2.</summary>
        string MakePbf()
        {
            string pbf = Path.Combine(_dir, "town.pbf");
            var geos = new List<OsmGeo>
            {
                new Node { Id = 1, Latitude = 48.000, Longitude = 11.000, Version = 1 },
                new Node { Id = 2, Latitude = 48.001, Longitude = 11.000, Version = 1 },
                new Node { Id = 3, Latitude = 48.002, Longitude = 11.000, Version = 1 },
                new Way { Id = 10, Nodes = new long[] { 1, 2 }, Tags = new TagsCollection(new Tag("highway", "residential"), new Tag("name", "Main Street")), Version = 1 },
                new Way { Id = 11, Nodes = new long[] { 2, 3 }, Tags = new TagsCollection(new Tag("highway", "footway")), Version = 1 },
            };
            foreach (var g in geos)
            {
                g.ChangeSetId = 1;
                g.TimeStamp = new DateTime(2020, 1, 1);
                g.UserId = 1;
                g.UserName = "test";
                g.Visible = true;
            }
            using (var fs = File.Create(pbf))
            {
                var target = new PBFOsmStreamTarget(fs);
                target.RegisterSource(geos);
                // Pull writes every element to the target, and Flush runs while the file stream is
                // still open so that buffered data reaches the file.
                target.Pull();
                target.Flush();
            }
            return pbf;
        }

        [Fact]
        public void CompilesAPbfIntoARoutingFileWithTheProfilesTheProjectAsksFor()
        {
            string qmr = Path.Combine(_dir, "town.qmr");
            var project = new Project { ContractCarFastest = true, ContractPedestrianFastest = true };

            // Node 2 joins the street and the footway, so a profile that may use both ways keeps
            // all three nodes.
            RoutableFromFile.CreateQmr(qmr, MakePbf(), project, Report);

            RouterDb db;
            using (var fs = File.OpenRead(qmr))
                db = RouterDb.Deserialize(fs);
            Assert.Equal(new[] { "car", "pedestrian" }, db.GetSupportedVehicles().Select(v => v.Name));
            Assert.Equal(3, db.VertexCount); // the footway came in for the pedestrian
            Assert.Equal(eReportStatus.Done, _reports.Last().Item2);
        }

        [Fact]
        public void BicycleFlagContractsTheBalancedProfileAndOverlandIsOnlyANotice()
        {
            string qmr = Path.Combine(_dir, "bike.qmr");
            var project = new Project { ContractBicycleFastest = true, ContractCarOverlandFastest = true };

            RoutableFromFile.CreateQmr(qmr, MakePbf(), project, Report);

            RouterDb db;
            using (var fs = File.OpenRead(qmr))
                db = RouterDb.Deserialize(fs);
            Assert.Single(db.GetSupportedVehicles());
            Assert.Equal(2, db.VertexCount); // bicycles may not use the footway
            // The overland flag adds no vehicle; it only produces a report starting with its own
            // name.
            Assert.Contains(_reports, r => r.Item1.StartsWith("ContractCarOverlandFastest"));
        }

        [Fact]
        public void OtherFileTypesGetTheCancelReport()
        {
            string qmr = Path.Combine(_dir, "town.qmr");
            // The .osm input is never created: a non-.pbf input ends with a CancelPlease report
            // and no output file, and nothing is thrown.
            RoutableFromFile.CreateQmr(qmr, Path.Combine(_dir, "town.osm"), new Project { ContractCarFastest = true }, Report);

            Assert.Equal(eReportStatus.CancelPlease, _reports.Last().Item2);
            Assert.False(File.Exists(qmr));
        }

        [Fact]
        public void NoVehicleOrACancelStopsBeforeTheFileIsWritten()
        {
            string qmr = Path.Combine(_dir, "town.qmr");
            string pbf = MakePbf();

            // The overland flag alone does not count as a vehicle type.
            var ex = Assert.Throws<Exception>(() => RoutableFromFile.CreateQmr(qmr, pbf, new Project { ContractCarOverlandFastest = true }, Report));
            Assert.Equal("please check at least one vehicle type", ex.Message);

            // This callback answers false only to "writing file", so the run is cancelled at that
            // step and the output file must not exist afterwards.
            ex = Assert.Throws<Exception>(() => RoutableFromFile.CreateQmr(qmr, pbf, new Project { ContractCarShortest = true },
                (m, s, p) => m != "writing file"));
            Assert.Equal("Cancelled", ex.Message);
            Assert.False(File.Exists(qmr));
        }

        [Fact]
        public void CreatesAPackageOfTheMapFilesOfOneName()
        {
            File.WriteAllBytes(Path.Combine(_dir, "town.qmv"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(_dir, "town.qmr"), new byte[] { 4, 5 });
            // An existing package of the same name is replaced, and it is not packed into the new
            // one.
            File.WriteAllText(Path.Combine(_dir, "town.qmp"), "old package");
            var bb = new BoundingBox { North = 48.1, South = 48.0, East = 11.1, West = 11.0 };

            PackageManager.CreateQmp(_dir, "town", bb, Report).GetAwaiter().GetResult();

            using (var zip = ZipFile.OpenRead(Path.Combine(_dir, "town.qmp")))
            {
                // The map goes first, then the routing file, and the package.xml index comes last.
                Assert.Equal(new[] { "town.qmv", "town.qmr", "package.xml" }, zip.Entries.Select(e => e.FullName));
                var ms = new MemoryStream();
                zip.GetEntry("town.qmr").Open().CopyTo(ms);
                Assert.Equal(new byte[] { 4, 5 }, ms.ToArray());
                var index = XDocument.Load(zip.GetEntry("package.xml").Open()).Root;
                Assert.Equal("48.1", index.Element("Area").Attribute("North").Value);
                Assert.Equal(new[] { "town.qmv", "town.qmr" }, index.Elements("File").Select(f => f.Value));
            }
            Assert.Equal(eReportStatus.Done, _reports.Last().Item2);
        }
    }
}
