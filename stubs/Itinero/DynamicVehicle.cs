// Stand-in for the Itinero routing engine (Itinero.Profiles.DynamicVehicle): a vehicle read from a
// Lua profile script. It reads the script's name, its speed_profile table (highway = km/h) and the
// names in its profiles table; it runs no Lua. Not the real library.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Itinero.Profiles
{
    public class DynamicVehicle : Vehicle
    {
        DynamicVehicle(string name, IDictionary<string, float> speeds, string[] extraTimeProfiles)
            : base(name, speeds, extraTimeProfiles)
        {
        }

        public static DynamicVehicle LoadFromStream(Stream stream)
        {
            string script = new StreamReader(stream).ReadToEnd();
            var name = Regex.Match(script, @"^\s*name\s*=\s*""([^""]*)""", RegexOptions.Multiline);
            if (!name.Success)
                throw new InvalidDataException("vehicle script without a name");
            var speeds = new Dictionary<string, float>();
            var table = Regex.Match(script, @"speed_profile\s*=\s*\{([^}]*)\}");
            foreach (Match m in Regex.Matches(table.Groups[1].Value, @"\[?""?(\w+)""?\]?\s*=\s*([0-9.]+)"))
                speeds[m.Groups[1].Value] = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            var profiles = Regex.Match(script, @"profiles\s*=\s*\{(.*)\}", RegexOptions.Singleline);
            var extra = Regex.Matches(profiles.Groups[1].Value, @"name\s*=\s*""(\w*)""").Cast<Match>()
                .Select(m => m.Groups[1].Value).Where(n => n != "" && n != "fastest" && n != "shortest").ToArray();
            return new DynamicVehicle(name.Groups[1].Value, speeds, extra);
        }
    }
}
