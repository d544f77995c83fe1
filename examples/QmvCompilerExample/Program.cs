// Example of the map compiler (010): compiles a road extract (.pbf; a small one is made when none
// is given) into a routing file (.qmr) and packs it into a .qmp package.
using System;
using System.IO;
using LanraVia;
using LanraVia.Qmv;
using OsmSharp;
using OsmSharp.Streams;
using OsmSharp.Tags;
using QmvCompiler;

static class Program
{
    static int Main(string[] args)
    {
        // The compiler loads its vehicle profiles from "vehicles" in the working folder.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        // Both outputs land in this one temp folder: CreateQmr writes the .qmr here, and CreateQmp
        // is given the same folder and base name.
        string dir = Path.Combine(Path.GetTempPath(), "qmvcompiler_example");
        Directory.CreateDirectory(dir);
        // GetFullPath runs after the working folder was changed, so a relative argument is
        // resolved against the program's folder, not the folder the program was started from.
        string pbf = args.Length > 0 ? Path.GetFullPath(args[0]) : MakeExtract(Path.Combine(dir, "example.pbf"));
        // The extract's base name names both outputs, for example example.pbf gives example.qmr
        // and example.qmp.
        string name = Path.GetFileNameWithoutExtension(pbf);
        // Each progress report is printed as status, percent padded to three places, and message;
        // the callback returns true on every call.
        ReportProgressDelegate report = (message, status, percent) =>
        {
            Console.WriteLine("{0,-8} {1,3}% {2}", status, percent, message);
            return true;
        };

        var project = new Project { ContractCarFastest = true, ContractCarShortest = true, ContractBicycleFastest = true, ContractPedestrianFastest = true };
        RoutableFromFile.CreateQmr(Path.Combine(dir, name + ".qmr"), pbf, project, report);
        // The box spans 48.0 to 48.01 north and 11.0 to 11.01 east, the area the nodes of
        // MakeExtract lie in.
        var bb = new BoundingBox { North = 48.01, South = 48.0, East = 11.01, West = 11.0 };
        // GetAwaiter().GetResult() blocks until the package is written and rethrows a failure
        // directly rather than wrapped in an AggregateException.
        PackageManager.CreateQmp(dir, name, bb, report).GetAwaiter().GetResult();
        Console.WriteLine("package: " + Path.Combine(dir, name + ".qmp"));
        return 0;
    }

    /// <summary>
    /// Writes three nodes and two ways that share node 2, a named residential street and a
    /// cycleway, then returns the path it was given.
    /// </summary>
    static string MakeExtract(string pbf)
    {
        var geos = new OsmGeo[]
        {
            new Node { Id = 1, Latitude = 48.000, Longitude = 11.000 },
            new Node { Id = 2, Latitude = 48.005, Longitude = 11.005 },
            new Node { Id = 3, Latitude = 48.010, Longitude = 11.005 },
            new Way { Id = 10, Nodes = new long[] { 1, 2 }, Tags = new TagsCollection(new Tag("highway", "residential"), new Tag("name", "Main Street")) },
            new Way { Id = 11, Nodes = new long[] { 2, 3 }, Tags = new TagsCollection(new Tag("highway", "cycleway")) },
        };
        foreach (var g in geos)
        {
            g.Version = 1;
            g.ChangeSetId = 1;
            g.TimeStamp = DateTime.UtcNow;
            g.UserId = 1;
            g.UserName = "example";
            g.Visible = true;
        }
        using (var fs = File.Create(pbf))
        {
            // The using block closes the file after Pull has written the registered objects, so it
            // is complete before the path is returned.
            var target = new PBFOsmStreamTarget(fs);
            target.RegisterSource(geos);
            target.Pull();
        }
        return pbf;
    }
}
