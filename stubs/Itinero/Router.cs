// Stand-in for the Itinero routing engine (Itinero.Router, RouterPoint, Route, Result and route
// instructions): nearest-vertex resolving and a Dijkstra search over the RouterDb. Not the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using Itinero.Profiles;

namespace Itinero
{
    public class Result<T>
    {
        public Result(T value) { Value = value; }
        public Result(string error) { IsError = true; ErrorMessage = error; }
        public T Value { get; }
        public bool IsError { get; }
        public string ErrorMessage { get; }
    }

    public class RouterPoint
    {
        public RouterPoint(float latitude, float longitude, uint vertexId)
        {
            Latitude = latitude;
            Longitude = longitude;
            VertexId = vertexId;
        }
        public float Latitude { get; }
        public float Longitude { get; }
        public uint VertexId { get; }
    }

    public struct Coordinate
    {
        public Coordinate(float latitude, float longitude) { Latitude = latitude; Longitude = longitude; }
        public float Latitude { get; }
        public float Longitude { get; }
    }

    public class Instruction
    {
        public Instruction(string type, int shape, string text) { Type = type; Shape = shape; Text = text; }
        public string Type { get; }
        public int Shape { get; }
        public string Text { get; }
        public override string ToString() => Text;
    }

    public class Route
    {
        public Coordinate[] Shape { get; internal set; }
        public float TotalDistance { get; internal set; }
        public float TotalTime { get; internal set; }
        public string Profile { get; internal set; }
        internal List<Edge> EdgeList = new List<Edge>();

        /// <summary>One instruction per run of edges with the same name, between start and arrival.</summary>
        public IList<Instruction> GenerateInstructions(RouterDb db)
        {
            var result = new List<Instruction> { new Instruction("start", 0, "Start") };
            int shape = 0;
            for (int i = 0; i < EdgeList.Count;)
            {
                string name = EdgeList[i].Name;
                float d = 0;
                int j = i;
                for (; j < EdgeList.Count && EdgeList[j].Name == name; j++)
                    d += EdgeList[j].Distance;
                result.Add(new Instruction("follow", shape, string.Format("Follow {0} for {1:0} m", string.IsNullOrEmpty(name) ? EdgeList[i].Highway : name, d)));
                shape += j - i;
                i = j;
            }
            result.Add(new Instruction("stop", shape, "Arrive"));
            return result;
        }
    }

    public class Router
    {
        readonly RouterDb _db;
        public Router(RouterDb db) { _db = db; }
        public RouterDb Db => _db;

        /// <summary>
        /// Itinero resolves a location onto the nearest edge with an offset along it; this stub
        /// picks the nearest end vertex of an edge the profile may use, so the returned coordinates
        /// are that vertex's.
        /// </summary>
        public Result<RouterPoint> TryResolve(Profile profile, float latitude, float longitude, float searchDistanceInMeter = 50)
        {
            uint best = 0;
            double bestd = double.MaxValue;
            foreach (var e in _db.Edges)
            {
                if (profile.Weight(e.Highway, e.Distance) == null)
                    continue;
                foreach (var v in new[] { e.From, e.To })
                {
                    var c = _db.Vertices[(int)v];
                    double d = RouterDb.Distance(latitude, longitude, c[0], c[1]);
                    if (d < bestd)
                    {
                        bestd = d;
                        best = v;
                    }
                }
            }
            if (bestd > searchDistanceInMeter)
                return new Result<RouterPoint>("Could not resolve point at [" + latitude + ", " + longitude + "]");
            var bc = _db.Vertices[(int)best];
            return new Result<RouterPoint>(new RouterPoint(bc[0], bc[1], best));
        }

        /// <summary>
        /// Itinero respects edge direction and oneway and uses contracted data when loaded; this
        /// stub searches the whole edge list and treats every usable edge as two-way.
        /// </summary>
        public Result<Route> TryCalculate(Profile profile, params RouterPoint[] locations)
        {
            var route = new Route { Profile = profile.FullName };
            var path = new List<uint> { locations[0].VertexId };
            for (int i = 1; i < locations.Length; i++)
            {
                var part = Search(profile, locations[i - 1].VertexId, locations[i].VertexId, route.EdgeList);
                if (part == null)
                    return new Result<Route>("Route not found between location " + (i - 1) + " and " + i);
                path.AddRange(part);
            }
            route.Shape = path.Select(v => new Coordinate(_db.Vertices[(int)v][0], _db.Vertices[(int)v][1])).ToArray();
            route.TotalDistance = route.EdgeList.Sum(e => e.Distance);
            route.TotalTime = route.EdgeList.Sum(e => e.Distance / (profile.Parent.Speed(e.Highway) / 3.6f));
            return new Result<Route>(route);
        }

        List<uint> Search(Profile profile, uint from, uint to, List<Edge> edges)
        {
            var dist = new Dictionary<uint, float> { [from] = 0 };
            var prev = new Dictionary<uint, Edge>();
            var done = new HashSet<uint>();
            var adj = new Dictionary<uint, List<Edge>>();
            foreach (var e in _db.Edges)
            {
                if (profile.Weight(e.Highway, e.Distance) == null)
                    continue;
                foreach (var v in new[] { e.From, e.To })
                {
                    if (!adj.TryGetValue(v, out var l))
                        adj[v] = l = new List<Edge>();
                    l.Add(e);
                }
            }
            while (true)
            {
                uint cur = 0;
                float best = float.MaxValue;
                foreach (var kv in dist)
                    if (!done.Contains(kv.Key) && kv.Value < best) { best = kv.Value; cur = kv.Key; }
                if (best == float.MaxValue)
                    return null;
                if (cur == to)
                    break;
                done.Add(cur);
                if (!adj.TryGetValue(cur, out var list))
                    continue;
                foreach (var e in list)
                {
                    uint next = e.From == cur ? e.To : e.From;
                    float w = best + profile.Weight(e.Highway, e.Distance).Value;
                    if (!dist.TryGetValue(next, out float old) || w < old)
                    {
                        dist[next] = w;
                        prev[next] = e;
                    }
                }
            }
            var path = new List<uint>();
            var routeEdges = new List<Edge>();
            for (uint v = to; v != from;)
            {
                var e = prev[v];
                path.Insert(0, v);
                routeEdges.Insert(0, e);
                v = e.From == v ? e.To : e.From;
            }
            edges.AddRange(routeEdges);
            return path;
        }
    }
}
