/*
 * Sorts map points of interest into flag-valued groups and turns each group into a set of style
 * ids for a given vector map. Init lazily builds static keyword lists per group. GetStylePoiFilter
 * splits a group's comma-separated keywords and asks the VectorMap for styles whose tags contain
 * them, skipping styles that contain any string in _poiFilerMustNotContain. It caches the
 * resulting id set. UsePoi then checks a single Poi against a CurrentlyVisiblePois: it tests
 * membership in the style-id set when one is present and compares zoom levels otherwise.
 */
using LanraVia.Portal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanraVia.Qmv
{
    public class Pois
    {
        /// <summary>
        /// Each named member is a single bit, so values can be combined. AllOthers at 1 &lt;&lt; 31
        /// sets the sign bit, which makes its underlying int negative.
        /// </summary>
        [Flags]
        public enum PoiGroup
        {
            None = 0,
            Camping = 1 << 2,
            Accommodation = 1 << 3,
            Eating_Drinking = 1 << 4,
            Health = 1 << 5,
            Money = 1 << 6,
            Public_Transport = 1 << 7,
            Shopping = 1 << 8,
            Toilet = 1 << 9,
            Parking = 1 << 10,
            Police = 1 << 11,
            E_Charging = 1 << 12,
            Natural = 1 << 13,
            Amenity = 1 << 14,
            Leisure = 1 << 15,
            Tourism = 1 << 16,
            Historic = 1 << 17,
            Religion = 1 << 18,
            Military = 1 << 20,
            Petrol = 1 << 21,
            Places = 1 << 22,

            All = 1 << 30,
            AllOthers = 1 << 31            
        }

        /// <summary>
        /// Enum.GetValues orders values by unsigned magnitude, so the list runs Camping through
        /// Places, then All, then AllOthers. None is always dropped, and AllOthers is always kept.
        /// </summary>
        public static List<PoiGroup> GetForSelection(bool including_all)
        {
            List<PoiGroup> result = new List<PoiGroup>((PoiGroup[])Enum.GetValues(typeof(PoiGroup)));
            result.Remove(PoiGroup.None);
            
            if (!including_all )
                result.Remove(PoiGroup.All);
            

            return result;
        }

        /// <summary>
        /// Output strings stay index-aligned with the input list, so a selected string index maps
        /// back to the same PoiGroup.
        /// </summary>
        public static List<string> GetForSelectionString(List<PoiGroup> poigroups)
        {
            List<string> result = new List<string>();
            foreach (PoiGroup poigroup in poigroups)
                result.Add(Localization.LocalizedStrings.LocalizeEnum(poigroup));
            return result;
        }

        /// <summary>
        /// A new list is built on every call. All, Amenity and AllOthers share the same second
        /// argument, and only four entries pass true as the third.
        /// </summary>
        public static List<Category> GetCategories()
        {
            return new List<Category>() {
                new Category(PoiGroup.All, "osm16_poi"),
                new Category(PoiGroup.Places, "place=town", true),
                new Category(PoiGroup.Petrol, "amenity=fuel", true),
                new Category(PoiGroup.Accommodation, "tourism=hotel", true),
                new Category(PoiGroup.Camping, "tourism=camp_site"),
                new Category(PoiGroup.Eating_Drinking, "amenity=restaurant"),
                new Category(PoiGroup.Money, "amenity=bank"),
                new Category(PoiGroup.Health, "amenity=hospital"),
                new Category(PoiGroup.Religion, "amenity=place_of_worship,religion=christian"),
                new Category(PoiGroup.Shopping, "shop=supermarket", true),
                new Category(PoiGroup.E_Charging, "amenity=charging_station"),
                new Category(PoiGroup.Public_Transport, "amenity=bus_station"),
                new Category(PoiGroup.Toilet, "amenity=toilets"),
                new Category(PoiGroup.Parking, "amenity=parking"),
                new Category(PoiGroup.Police, "amenity=police"),
                new Category(PoiGroup.Natural, "natural=peak"),
                new Category(PoiGroup.Amenity, "osm16_poi"),
                new Category(PoiGroup.Leisure, "leisure=playground"),
                new Category(PoiGroup.Tourism, "tourism=information"),
                new Category(PoiGroup.Historic, "historic=memorial"),
                new Category(PoiGroup.Military, "military=bunker"),
                new Category(PoiGroup.AllOthers, "osm16_poi")
            };
        }

        /// <summary>
        /// Enum.TryParse is case-sensitive here and also accepts numeric or comma-joined names. Any
        /// text it rejects, including null, yields None.
        /// </summary>
        public static PoiGroup Parse(string poigroup)
        {
            PoiGroup result;
            if ( Enum.TryParse<PoiGroup>(poigroup, out result) )
                return result;
            else
                return PoiGroup.None;
        }

        //we simply search for some reasonable keywords in the tags
        //every vmap has different tags. even each region has different tag names
        static Dictionary<PoiGroup, string> _poiGroupKeys = null;       

        /// <summary>
        /// Keyed by keyword string, map and invert flag, so the same keywords on a different map or
        /// with the opposite invert flag are looked up and cached separately.
        /// </summary>
        static Dictionary<(string, VectorMap, bool), HashSet<int>> _poiFilterIdsCache = null;

        static string[] _poiFilerMustNotContain;

        /// <summary>
        /// The null check on _poiGroupKeys makes the body run once. The cache is created in the
        /// same block, so every public entry point calls Init before touching either dictionary.
        /// </summary>
        static void Init()
        {            
            if (_poiGroupKeys == null)
            {
                _poiFilterIdsCache = new Dictionary<(string, VectorMap, bool), HashSet<int>>();
                
                _poiGroupKeys = new Dictionary<PoiGroup, string>();
                                
                // Keywords are comma-separated and may repeat across groups. For example,
                // emergency is listed under both Health and Police.
                _poiGroupKeys.Add(PoiGroup.Petrol, "amenity=fuel,petrol,diesel,gas");
                _poiGroupKeys.Add(PoiGroup.Camping, "camp,hut");
                _poiGroupKeys.Add(PoiGroup.Accommodation, "hotel,hostel,motel,lodge,ressort,resort,guest,chalet,bed,breakfast");
                _poiGroupKeys.Add(PoiGroup.Health, "hospital,pharma,emergency,rescue,doctor,medical,clinic,dentist");
                _poiGroupKeys.Add(PoiGroup.Money, "bank,atm,bureau_de_change");
                _poiGroupKeys.Add(PoiGroup.Eating_Drinking, "restaurant,bistro,food,cafe,coffee,amenity=bar,drinking,biergarten,amenity=pub");
                _poiGroupKeys.Add(PoiGroup.Public_Transport, "railway,aerodrome,airport,bus_stop,bus_station,tram_stop,light_rail,tram,subway,ferry_terminal");
                _poiGroupKeys.Add(PoiGroup.Shopping, "shop,grocery,bakery,butchery");
                _poiGroupKeys.Add(PoiGroup.Toilet, "ablutions,abattoir,wc,toilet");
                _poiGroupKeys.Add(PoiGroup.Parking, "parking");
                _poiGroupKeys.Add(PoiGroup.Police, "police,control,emergency,customs,immigration,border,security,ranger");
                _poiGroupKeys.Add(PoiGroup.E_Charging, "charging");

                // Entries ending in "=" name only a tag key, so any value of that key counts.
                _poiGroupKeys.Add(PoiGroup.Natural, "natural=");
                _poiGroupKeys.Add(PoiGroup.Amenity, "amenity=");
                _poiGroupKeys.Add(PoiGroup.Leisure, "leisure=");
                _poiGroupKeys.Add(PoiGroup.Tourism, "tourism=");
                _poiGroupKeys.Add(PoiGroup.Historic, "historic=");
                _poiGroupKeys.Add(PoiGroup.Religion, "religion=,place_of_worship,cemetery");
                _poiGroupKeys.Add(PoiGroup.Military, "military=");
                _poiGroupKeys.Add(PoiGroup.Places, "place=");

                // The join runs before AllOthers, All and None are added, so it covers only the
                // named groups and holds no null. The result looks like
                // "amenity=fuel,petrol,...,place=" and is later used with invert set.
                string allothers = string.Join(",", _poiGroupKeys.Values);
                _poiGroupKeys.Add(PoiGroup.AllOthers, allothers);
                // All and None map to null, which GetStylePoiFilter(string) turns into an empty
                // set.
                _poiGroupKeys.Add(PoiGroup.All, null);
                _poiGroupKeys.Add(PoiGroup.None, null);

                _poiFilerMustNotContain = new string[] { "l_roads=" };
            }            

        }

        /// <summary>
        /// A combined flag value such as Camping | Toilet has no entry, so the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static string GetKeys(PoiGroup poigroup)
        {
            Init();
            return _poiGroupKeys[poigroup];
        }
       
        public static HashSet<int> GetStylePoiFilter( PoiGroup poigroup, VectorMap vmap)
        {            
            // Returns null before Init runs. UsePoi reads a null filter as "no style filter" and
            // falls back to the zoom test.
            if (poigroup == PoiGroup.All)
                return null;

            Init();

            string tagstring = _poiGroupKeys[poigroup];
            // Only AllOthers is inverted, so it selects styles outside every named group's
            // keywords.
            bool invert = (poigroup == PoiGroup.AllOthers);
            return GetStylePoiFilter(tagstring, vmap, invert);
        }

        /// <summary>
        /// A null or empty tagstring returns a fresh empty set and is never cached. A cached set is
        /// returned as the same instance on every call for its key.
        /// </summary>
        public static HashSet<int> GetStylePoiFilter(string tagstring, VectorMap vmap, bool invert = false)
        {
            Init();

            if (string.IsNullOrEmpty(tagstring))
                return new HashSet<int>();

            var key = (tagstring, vmap, invert);
            if (!_poiFilterIdsCache.ContainsKey(key))
            {
                HashSet<int> poifilter = new HashSet<int>();

                //Feature ids which tags match the pois tags
                string[] tags = tagstring.Split(',');
                // Passes _poiFilerMustNotContain so matching styles that contain "l_roads=" are
                // left out.
                List<StyleTags> stylematches = vmap.GetStylesContainingTags(tags, _poiFilerMustNotContain, invert);
                foreach (StyleTags stt in stylematches)
                    poifilter.Add(stt.Id);

                _poiFilterIdsCache.Add(key, poifilter);
            }

            return _poiFilterIdsCache[key];

        }

        public class CurrentlyVisiblePois
        {
            /// <summary>
            /// A null set gives null from ?.Count, and null &gt; 0 is false. Both null and an empty
            /// set therefore report no filter.
            /// </summary>
            public bool HasPoiFilter
            {
                get
                {
                    if (StyleIdsFilter?.Count > 0)
                        return true;

                    return false;
                }
            }
            public HashSet<int> StyleIdsFilter { set; get; }
            public float QueryZoom { set; get; }
            public float DisplayZoom { set; get; }
        }
        
        /// <summary>
        /// With a non-null filter, only style membership counts and zoom is ignored. An empty set,
        /// as produced for None, rejects every poi. QueryZoom is not read here.
        /// </summary>
        public static bool UsePoi(Poi poi, CurrentlyVisiblePois current)
        {
            if (current.StyleIdsFilter == null)
            {
                // With no filter, a poi shows once the display zoom reaches its level. For
                // example, DisplayZoom 14 against poi.Z 15 gives false, and 15 gives true.
                return current.DisplayZoom >= poi.Z;
            }

            if (current.StyleIdsFilter.Contains(poi.StyleId))
            {
                return true;
            }

            return false;
        }
        
    }
}
