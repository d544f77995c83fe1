/*
 * Reads a .qmv vector map stored in SQLite. OpenForRead loads the areas into Map and the styles
 * table into a dictionary; GetStyle and GetStylesContainingTags read that dictionary, so
 * OpenForRead must run before them. POI and line queries build their SQL from a WHERE fragment
 * plus positional @p parameters, and return rows in id order. The nearest-item searches first
 * query a square box around the point, then measure squared distances in degrees with longitude
 * scaled by the cosine of the latitude. Render themes are kept as XML text in the renderthemes
 * table, and can be read, exported to a stream or imported from one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using LanraVia.Geo;
using Mono.Data.Sqlite;
using SQLite;

namespace LanraVia.Qmv
{
    /// <summary>A .qmv vector map (SQLite, schema in VectorMap.sql).</summary>
    public class VectorMap
    {
        readonly SQLiteConnectionEx _db;
        /// <summary>
        /// This is null until OpenForRead runs. Before that, GetStyle and GetStylesContainingTags
        /// throw.
        /// </summary>
        Dictionary<int, StyleTags> _styles;

        public VectorMap(SQLiteConnectionEx db)
        {
            _db = db;
            // The map name is the file name without its extension: "maps/alps.qmv" gives "alps".
            Map = new QmvMap { Name = Path.GetFileNameWithoutExtension(db.DatabasePath) };
        }

        public QmvMap Map { get; }
        public string Filename => _db.DatabasePath;

        /// <summary>Opens the file and reads its areas and styles.</summary>
        public void OpenForRead()
        {
            // Clearing first means a second call to OpenForRead replaces the areas instead of
            // appending to them.
            Map.Areas.Clear();
            using (var r = _db.CreateCommand("SELECT north, south, east, west FROM areas ORDER BY id").ExecuteReader())
                while (r.Read())
                    Map.Areas.Add(new LocationArea { North = r.GetDouble(0), South = r.GetDouble(1), East = r.GetDouble(2), West = r.GetDouble(3) });
            _styles = new Dictionary<int, StyleTags>();
            // If two rows had the same id, the later one would replace the earlier one in the
            // dictionary.
            using (var r = _db.CreateCommand("SELECT id, tags FROM styles").ExecuteReader())
                while (r.Read())
                    _styles[r.GetInt32(0)] = new StyleTags { Id = r.GetInt32(0), Tags = r.GetString(1) };
        }

        public StyleTags GetStyle(int styleid)
        {
            // An unknown id gets a fresh style with empty tags, which is not added to the
            // dictionary.
            return _styles.TryGetValue(styleid, out var st) ? st : new StyleTags { Id = styleid, Tags = "" };
        }

        /// <summary>Styles whose tags contain one of the keys (with invert: none of them); styles containing a mustnot key are left out.</summary>
        public List<StyleTags> GetStylesContainingTags(string[] tags, string[] mustnot, bool invert)
        {
            // Matching is by substring. Example: tags {"amenity="} with mustnot {"parking"} keeps
            // "amenity=cafe" but drops "amenity=parking" and "shop=bakery". With invert set, only
            // "shop=bakery" is kept.
            return _styles.Values.Where(s => !(mustnot ?? new string[0]).Any(m => s.Tags.Contains(m))
                                              && tags.Any(t => s.Tags.Contains(t)) != invert).ToList();
        }

        /// <summary>
        /// The column order is that of the SELECT in QueryPois. Null label or info columns stay
        /// null.
        /// </summary>
        static Poi ReadPoi(SqliteDataReader r) => new Poi
        {
            Id = r.GetInt64(0), StyleId = r.GetInt32(1), Z = r.GetInt32(2), Lat = r.GetDouble(3), Lon = r.GetDouble(4),
            Label = r.IsDBNull(5) ? null : r.GetString(5), Info = r.IsDBNull(6) ? null : r.GetString(6)
        };

        static Line ReadLine(SqliteDataReader r)
        {
            var line = new Line { Id = r.GetInt64(0), StyleId = r.GetInt32(1), Z = r.GetInt32(2), Label = r.IsDBNull(4) ? null : r.GetString(4) };
            // Coordinates are stored as space-separated "lat,lon" pairs in the invariant culture,
            // so "47.1,11.2 47.2,11.3" gives two points.
            foreach (var p in r.GetString(3).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var ll = p.Split(',');
                line.Coords.Add(new Coordinate(double.Parse(ll[0], CultureInfo.InvariantCulture), double.Parse(ll[1], CultureInfo.InvariantCulture)));
            }
            return line;
        }

        List<Poi> QueryPois(string where, params object[] args)
        {
            var result = new List<Poi>();
            // The where text becomes part of the SQL, while the values are bound only as @p0, @p1,
            // … by CreateCommand.
            using (var r = _db.CreateCommand("SELECT id, styleid, z, lat, lon, label, info FROM pois WHERE " + where + " ORDER BY id", args).ExecuteReader())
                while (r.Read())
                    result.Add(ReadPoi(r));
            return result;
        }

        List<Line> QueryLines(string where, params object[] args)
        {
            var result = new List<Line>();
            using (var r = _db.CreateCommand("SELECT id, styleid, z, coords, label FROM lines WHERE " + where + " ORDER BY id", args).ExecuteReader())
                while (r.Read())
                    result.Add(ReadLine(r));
            return result;
        }

        /// <summary>POIs in the area that show at the zoom level and pass the map's POI group filter.</summary>
        public List<Poi> GetPois(LocationArea area, float zoom)
        {
            // The filter is rebuilt on each call from the map's visible POI groups, with the given
            // zoom used both for the query and for display.
            var visible = new Pois.CurrentlyVisiblePois
            {
                StyleIdsFilter = Pois.GetStylePoiFilter((Pois.PoiGroup)Map.Vecmapsettings.PoiGroupsVisible, this),
                QueryZoom = zoom,
                DisplayZoom = zoom
            };
            // BETWEEN includes its ends, so POIs lying exactly on the area's edge are returned.
            return QueryPois("lat BETWEEN @p0 AND @p1 AND lon BETWEEN @p2 AND @p3", area.South, area.North, area.West, area.East)
                .Where(p => Pois.UsePoi(p, visible)).ToList();
        }

        /// <summary>Lines crossing the area that show at the zoom level.</summary>
        public List<Line> GetLines(LocationArea area, float zoom)
        {
            // A line is returned when its stored box overlaps the area and its z is not above the
            // zoom. Example: a line spanning latitudes 10 to 12 overlaps an area spanning 11 to
            // 13, because 10 ≤ 13 and 12 ≥ 11.
            return QueryLines("z <= @p0 AND south <= @p1 AND north >= @p2 AND west <= @p3 AND east >= @p4", zoom, area.North, area.South, area.East, area.West);
        }

        /// <summary>
        /// Builds a square of ± resolution degrees around the point, which the callers use as a
        /// coarse database filter.
        /// </summary>
        static LocationArea Around(double lat, double lon, double resolution) =>
            new LocationArea { North = lat + resolution, South = lat - resolution, East = lon + resolution, West = lon - resolution };

        /// <summary>
        /// This is a squared distance in degrees, with longitude shrunk by cos(lat). At latitude 60
        /// the factor is 0.5, so 0.2° of longitude counts like 0.1° of latitude. Callers compare
        /// against resolution² and never take a square root.
        /// </summary>
        static double Dist2(double lat, double lon, double lat2, double lon2)
        {
            double k = Math.Cos(lat * Math.PI / 180);
            return (lat - lat2) * (lat - lat2) + (lon - lon2) * k * (lon - lon2) * k;
        }

        /// <summary>The visible POI nearest to the point, within resolution degrees; null if none.</summary>
        public Task<Poi> GetClosestPoiAsync(double lat, double lon, float zoom, double resolution)
        {
            // The box's corners lie outside the circle of radius resolution, so POIs there are
            // dropped before the nearest one is chosen.
            var poi = GetPois(Around(lat, lon, resolution), zoom)
                .Where(p => Dist2(lat, lon, p.Lat, p.Lon) <= resolution * resolution)
                .OrderBy(p => Dist2(lat, lon, p.Lat, p.Lon)).FirstOrDefault();
            return Task.FromResult(poi);
        }

        /// <summary>The line nearest to the point, within resolution degrees, of the given styles (null: all); null if none.</summary>
        public Task<Line> GetClosestLineAsync(double lat, double lon, float zoom, double resolution, HashSet<int> styleids)
        {
            Line best = null;
            // Starting at resolution² limits the result to lines within the radius. With <=, a
            // later line at an equal distance replaces an earlier one.
            double bestd = resolution * resolution;
            foreach (var line in GetLines(Around(lat, lon, resolution), zoom))
            {
                if (styleids != null && !styleids.Contains(line.StyleId))
                    continue;
                // A line with fewer than two points has no segment and is never chosen.
                for (int i = 1; i < line.Coords.Count; i++)
                {
                    double d = SegmentDist2(lat, lon, line.Coords[i - 1], line.Coords[i]);
                    if (d <= bestd)
                    {
                        bestd = d;
                        best = line;
                    }
                }
            }
            return Task.FromResult(best);
        }

        static double SegmentDist2(double lat, double lon, Coordinate a, Coordinate b)
        {
            double k = Math.Cos(lat * Math.PI / 180);
            double ax = (a.Lon - lon) * k, ay = a.Lat - lat, bx = (b.Lon - lon) * k, by = b.Lat - lat;
            double dx = bx - ax, dy = by - ay, len = dx * dx + dy * dy;
            // t is the position of the nearest point along the segment, clamped to 0..1 so that
            // the result never falls beyond an end. A zero-length segment uses a. Example:
            // a=(-1,1), b=(1,1) relative to the point gives t=0.5, nearest point (0,1), distance²
            // 1.
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, -(ax * dx + ay * dy) / len));
            double x = ax + t * dx, y = ay + t * dy;
            return x * x + y * y;
        }

        /// <summary>A geo URI of the item (RFC 5870): the POI, or the first point of the line.</summary>
        public string GetUrlItem(VectorItem item)
        {
            // A line with no points falls back to a default Coordinate. Any item that is neither a
            // Poi nor a Line makes the cast throw.
            var c = item is Poi p ? new Coordinate(p.Lat, p.Lon) : ((Line)item).Coords.FirstOrDefault() ?? new Coordinate();
            // At most six decimals, with trailing zeros dropped: 47.5 gives "47.5", and 47.1234567
            // gives "47.123457".
            return string.Format(CultureInfo.InvariantCulture, "geo:{0:0.######},{1:0.######}", c.Lat, c.Lon);
        }

        /// <summary>
        /// The search text is bound as a parameter, but any % or _ inside it still act as LIKE
        /// wildcards. SQLite's LIKE ignores ASCII case.
        /// </summary>
        public List<Line> GetLinesByLabel(string text) => QueryLines("label LIKE '%' || @p0 || '%'", text);
        public List<Poi> GetPoisByLabel(string text) => QueryPois("label LIKE '%' || @p0 || '%'", text);
        public List<Poi> GetPoisByInfo(string text) => QueryPois("info LIKE '%' || @p0 || '%'", text);

        public List<string> GetRenderThemeNames()
        {
            var result = new List<string>();
            using (var r = _db.CreateCommand("SELECT name FROM renderthemes ORDER BY name").ExecuteReader())
                while (r.Read())
                    result.Add(r.GetString(0));
            return result;
        }

        public RenderTheme GetRenderTheme(string name)
        {
            var xml = _db.CreateCommand("SELECT xml FROM renderthemes WHERE name = @p0", name).ExecuteScalar() as string;
            // Returns null when no theme has that name. Stored XML that is not well formed makes
            // Parse throw.
            return xml == null ? null : new RenderTheme(name, XDocument.Parse(xml));
        }

        /// <summary>The file beside the map that a render theme is exported to for editing.</summary>
        public string GetFilenameForEditingRenderTheme(string name)
        {
            // The file is named after the map and the theme: map "alps" in /data with theme
            // "summer" gives /data/alps_summer.xml. A relative map path is resolved against the
            // current directory.
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Filename)), Map.Name + "_" + name + ".xml");
        }

        public void ExportRenderTheme(Stream stream, string name)
        {
            var xml = _db.CreateCommand("SELECT xml FROM renderthemes WHERE name = @p0", name).ExecuteScalar() as string;
            if (xml == null)
                throw new ArgumentException("Rendertheme not found: " + name);
            // The XML is written as UTF-8 without a byte order mark, at the stream's current
            // position. The stream is left open.
            var bytes = new UTF8Encoding(false).GetBytes(xml);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Stores the theme XML the stream holds (read from its start) under the name.</summary>
        public void ImportRenderTheme(Stream stream, string name)
        {
            // A stream that cannot seek is read from its current position.
            if (stream.CanSeek)
                stream.Position = 0;
            string xml = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            // The XML is parsed only to check it: invalid XML throws before anything is stored.
            XDocument.Parse(xml);
            // An existing theme with the same name is overwritten.
            _db.CreateCommand("INSERT OR REPLACE INTO renderthemes (name, xml) VALUES (@p0, @p1)", name, xml).ExecuteNonQuery();
        }
    }
}
