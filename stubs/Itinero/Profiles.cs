// Stand-in for the Itinero routing engine (Itinero.Profiles): vehicles with a speed per highway
// type and their profiles (fastest by travel time, shortest by distance). Not the real library.
using System.Collections.Generic;
using System.Linq;

namespace Itinero.Profiles
{
    public enum ProfileMetric { TimeInSeconds, DistanceInMeters }

    public class Profile
    {
        public Profile(Vehicle parent, string name, ProfileMetric metric)
        {
            Parent = parent;
            Name = name;
            Metric = metric;
        }

        public Vehicle Parent { get; }
        public string Name { get; }
        public ProfileMetric Metric { get; }
        public string FullName => Parent.Name + "." + Name;

        /// <summary>Weight of an edge, or null when the vehicle may not use it.</summary>
        public float? Weight(string highway, float distance)
        {
            float speed = Parent.Speed(highway);
            if (speed <= 0)
                return null;
            return Metric == ProfileMetric.DistanceInMeters ? distance : distance / (speed / 3.6f);
        }

        public override string ToString() => FullName;
    }

    public class Vehicle
    {
        readonly List<Profile> _profiles = new List<Profile>();

        /// <param name="speeds">km/h per OSM highway value; a missing value means no access.</param>
        public Vehicle(string name, IDictionary<string, float> speeds, params string[] extraTimeProfiles)
        {
            Name = name;
            Speeds = new Dictionary<string, float>(speeds);
            _profiles.Add(new Profile(this, "fastest", ProfileMetric.TimeInSeconds));
            _profiles.Add(new Profile(this, "shortest", ProfileMetric.DistanceInMeters));
            foreach (var p in extraTimeProfiles)
                _profiles.Add(new Profile(this, p, ProfileMetric.TimeInSeconds));
        }

        public string Name { get; }
        public Dictionary<string, float> Speeds { get; }

        public float Speed(string highway) => highway != null && Speeds.TryGetValue(highway, out float s) ? s : 0;
        public Profile Fastest() => Profile("fastest");
        public Profile Shortest() => Profile("shortest");
        public Profile Profile(string name) => _profiles.FirstOrDefault(x => x.Name == name);
        public Profile[] GetProfiles() => _profiles.ToArray();
    }
}

namespace Itinero.Osm.Vehicles
{
    using Itinero.Profiles;

    /// <summary>The default OSM vehicles.</summary>
    public static class Vehicle
    {
        static Dictionary<string, float> Speeds(params object[] kv)
        {
            var d = new Dictionary<string, float>();
            for (int i = 0; i < kv.Length; i += 2)
                d[(string)kv[i]] = System.Convert.ToSingle(kv[i + 1]);
            return d;
        }

        /// <summary>
        /// Itinero's own car and bicycle come from Lua profiles that also read access and oneway
        /// tags; here each is only a fixed table of highway value to km/h.
        /// </summary>
        public static readonly Profiles.Vehicle Car = new Profiles.Vehicle("car", Speeds(
            "motorway", 120, "motorway_link", 80, "trunk", 100, "trunk_link", 70, "primary", 90, "primary_link", 60,
            "secondary", 70, "secondary_link", 50, "tertiary", 60, "tertiary_link", 40, "unclassified", 50,
            "residential", 30, "living_street", 10, "service", 20, "road", 30, "track", 15));

        public static readonly Profiles.Vehicle Bicycle = new Profiles.Vehicle("bicycle", Speeds(
            "primary", 15, "primary_link", 15, "secondary", 15, "secondary_link", 15, "tertiary", 15, "tertiary_link", 15,
            "unclassified", 15, "residential", 15, "living_street", 15, "service", 15, "road", 15, "track", 12,
            "cycleway", 18, "path", 12), "balanced");
    }
}
