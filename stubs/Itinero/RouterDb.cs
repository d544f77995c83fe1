// Stand-in for the Itinero routing engine (Itinero.RouterDb): a road network of vertices and
// edges with the vehicles loaded into it, stored in a plain binary form. Not the real library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Itinero.Profiles;

namespace Itinero
{
    public class Edge
    {
        public uint From, To;
        public float Distance;
        public string Highway, Name;
    }

    public class RouterDb
    {
        internal readonly List<float[]> Vertices = new List<float[]>();
        internal readonly List<Edge> Edges = new List<Edge>();
        readonly List<Vehicle> _vehicles = new List<Vehicle>();
        readonly HashSet<string> _contracted = new HashSet<string>();

        /// <summary>
        /// The maxEdgeDistance argument is ignored in this stub, and edges are kept at whatever
        /// length they are added; Itinero itself uses it as the longest an edge may be, splitting
        /// longer ones.
        /// </summary>
        public RouterDb(int maxEdgeDistance = 5000) { }

        public int VertexCount => Vertices.Count;
        public int EdgeCount => Edges.Count;

        public uint AddVertex(float latitude, float longitude)
        {
            Vertices.Add(new[] { latitude, longitude });
            return (uint)(Vertices.Count - 1);
        }

        public void AddEdge(uint from, uint to, string highway, string name)
        {
            var a = Vertices[(int)from];
            var b = Vertices[(int)to];
            Edges.Add(new Edge { From = from, To = to, Highway = highway, Name = name, Distance = (float)Distance(a[0], a[1], b[0], b[1]) });
        }

        public void AddSupportedVehicle(Vehicle vehicle)
        {
            if (!_vehicles.Any(x => x.Name == vehicle.Name))
                _vehicles.Add(vehicle);
        }

        public IEnumerable<Vehicle> GetSupportedVehicles() => _vehicles;

        /// <summary>Marks a profile as prepared; the router searches every profile the same way.</summary>
        public void AddContracted(Profile profile, bool augmented = false)
        {
            if (!_vehicles.Contains(profile.Parent))
                throw new ArgumentException("vehicle " + profile.Parent.Name + " not loaded");
            // Only the profile's full name is recorded, and the augmented flag is ignored.
            // Itinero's own AddContracted builds a contracted graph for the profile at this point.
            _contracted.Add(profile.FullName);
        }

        internal static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double r = Math.PI / 180;
            double dlat = (lat2 - lat1) * r, dlon = (lon2 - lon1) * r;
            double h = Math.Sin(dlat / 2) * Math.Sin(dlat / 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Sin(dlon / 2) * Math.Sin(dlon / 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        const string Magic = "QMR-STANDIN-1";

        public long Serialize(Stream stream)
        {
            var w = new BinaryWriter(stream);
            long start = stream.Position;
            w.Write(Magic);
            w.Write(_vehicles.Count);
            foreach (var v in _vehicles)
            {
                w.Write(v.Name);
                var extra = v.GetProfiles().Select(p => p.Name).Where(n => n != "fastest" && n != "shortest").ToArray();
                w.Write(extra.Length);
                foreach (var e in extra)
                    w.Write(e);
                w.Write(v.Speeds.Count);
                foreach (var kv in v.Speeds)
                {
                    w.Write(kv.Key);
                    w.Write(kv.Value);
                }
            }
            w.Write(_contracted.Count);
            foreach (var c in _contracted)
                w.Write(c);
            w.Write(Vertices.Count);
            foreach (var v in Vertices)
            {
                w.Write(v[0]);
                w.Write(v[1]);
            }
            w.Write(Edges.Count);
            foreach (var e in Edges)
            {
                w.Write(e.From);
                w.Write(e.To);
                w.Write(e.Distance);
                w.Write(e.Highway ?? "");
                w.Write(e.Name ?? "");
            }
            w.Flush();
            return stream.Position - start;
        }

        public static RouterDb Deserialize(Stream stream)
        {
            var r = new BinaryReader(stream);
            // Only streams written by this stub's Serialize start with this header, so a database
            // file written by Itinero itself is rejected here.
            if (r.ReadString() != Magic)
                throw new InvalidDataException("not a routing database");
            var db = new RouterDb();
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                string name = r.ReadString();
                var extra = new string[r.ReadInt32()];
                for (int i = 0; i < extra.Length; i++)
                    extra[i] = r.ReadString();
                var speeds = new Dictionary<string, float>();
                for (int i = r.ReadInt32(); i > 0; i--)
                    speeds[r.ReadString()] = r.ReadSingle();
                db._vehicles.Add(new Vehicle(name, speeds, extra));
            }
            for (int n = r.ReadInt32(); n > 0; n--)
                db._contracted.Add(r.ReadString());
            for (int n = r.ReadInt32(); n > 0; n--)
                db.Vertices.Add(new[] { r.ReadSingle(), r.ReadSingle() });
            for (int n = r.ReadInt32(); n > 0; n--)
                db.Edges.Add(new Edge { From = r.ReadUInt32(), To = r.ReadUInt32(), Distance = r.ReadSingle(), Highway = r.ReadString(), Name = r.ReadString() });
            return db;
        }
    }
}

namespace Itinero.IO.Osm
{
    using OsmSharp;
    using OsmSharp.Streams;

    public static class RouterDbExtensions
    {
        /// <summary>Adds the highways of an OSM stream (XML, or PBF) that any of the vehicles may use.</summary>
        public static void LoadOsmData(this RouterDb db, Stream data, bool isPbf, bool processRelations, params Vehicle[] vehicles)
        {
            foreach (var v in vehicles)
                db.AddSupportedVehicle(v);
            OsmStreamSource source = isPbf ? (OsmStreamSource)new PBFOsmStreamSource(data) : new XmlOsmStreamSource(data);
            var nodes = new Dictionary<long, float[]>();
            var vertices = new Dictionary<long, uint>();
            foreach (var geo in source)
            {
                if (geo is Node node && node.Id.HasValue && node.Latitude.HasValue && node.Longitude.HasValue)
                    nodes[node.Id.Value] = new[] { (float)node.Latitude.Value, (float)node.Longitude.Value };
                else if (geo is Way way && way.Nodes != null && way.Tags != null && way.Tags.TryGetValue("highway", out string highway)
                         && vehicles.Any(v => v.Speed(highway) > 0))
                {
                    way.Tags.TryGetValue("name", out string name);
                    uint? last = null;
                    foreach (var id in way.Nodes)
                    {
                        if (!nodes.TryGetValue(id, out float[] c))
                            continue;
                        if (!vertices.TryGetValue(id, out uint vertex))
                            vertices[id] = vertex = db.AddVertex(c[0], c[1]);
                        if (last.HasValue)
                            db.AddEdge(last.Value, vertex, highway, name);
                        last = vertex;
                    }
                }
            }
        }
    }
}
