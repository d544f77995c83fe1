/*
 * Exercises the LanraVia library through xUnit facts covering user module unlocking, style size
 * conversions and style objects, folder symbol sets, POI group selection and filtering, projection
 * helpers and datum conversion, KML import, and elevation lookups. The test classes do not depend
 * on each other. The elevation facts share one helper, Serve, which answers exactly one request
 * from a local HTTP listener and then stops it. Each elevation fact calls Serve first and then
 * points BingElevation.Server at it. The symbol set fact sets the static Rootfolder.Folder and the
 * elevation facts set the static BingElevation.Server, so both change state for the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LanraVia;
using LanraVia.Db;
using LanraVia.Db.Style;
using LanraVia.Files;
using LanraVia.Geo;
using LanraVia.Maps.Projection;
using LanraVia.Qmv;
using LanraVia.User;
using LanraVia.Xml;
using Xunit;

namespace Tests.LanraViaPart
{
    /// <summary>
    /// Both facts build a Manager from default user data made with "secret"; only the password
    /// passed as the third argument differs.
    /// </summary>
    public class UserTests
    {
        [Fact]
        public void ADefaultUserUnlocksNoModule()
        {
            var manager = new Manager("user.ini", Manager.GetDefaultUserdata("secret"), "secret");

            // Default user data unlocks nothing, so even the LANRAVIA module reports as locked.
            Assert.False(manager.IsModuleUnlocked("LANRAVIA"));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            var wrong = new Manager("user.ini", Manager.GetDefaultUserdata("secret"), "pw");
            // The constructor runs outside the assertion and does not throw, so a mismatched
            // password is only refused once a module is queried.
            Assert.ThrowsAny<Exception>(() => wrong.IsModuleUnlocked("NAVI"));
        }
    }

    /// <summary>
    /// Checks the conversions between style sizes and pixel or font sizes, and the style objects
    /// that marks derive from their colours and sizes.
    /// </summary>
    public class StyleTests
    {
        [Fact]
        public void StyleSizesScaleFromTheirHundredPercentBase()
        {
            // The asserted pairs fit one linear base per kind, where a style size of 100 is 24
            // symbol pixels, 6 line pixels and a font size of 12. So 50 gives 12 px and 6, and 150
            // gives 9 px.
            Assert.Equal(12f, 50.StyleSizeToSymbolPixel());
            // Converting back yields an int: 10 px is 41.67 percent of 24, and the expected 41
            // shows the fraction is dropped rather than rounded.
            Assert.Equal(41, 10f.SymbolPixelToStyleSize());
            Assert.Equal(9f, 150.StyleSizeToLinePixel());
            Assert.Equal(50, 3f.LinePixelToStyleSize());
            Assert.Equal(6f, 50.StyleSizeToFont());
            Assert.Equal(200, 24f.FontToStyleSize());
        }

        [Fact]
        public void LineStylesAreLeftOutForNoWidthAHiddenColourOrTheLabelFlag()
        {
            var mark = new Waypoint { Color1 = HelperX.Rgb2Color(255, 0, 0), Color2 = HelperX.Rgb2Color(0, 0, 255), Size1 = 100, Size2 = 50 };

            var inner = mark.ToInnerLineStyle(2);
            Assert.Equal(12f, inner.Size);
            Assert.Equal(100, inner.Draworder);
            // The outline takes its colour from Color2, and both line styles come out at 12 pixels
            // for these sizes.
            var outline = mark.ToOutlineLineStyle();
            Assert.Equal(mark.Color2, outline.Color);
            Assert.Equal(12f, outline.Size);
            Assert.Equal(6f, mark.ToLineLabelStyle().Size);

            // Setting use slot 2 to false with the same colour hides the second colour, which
            // removes the outline but still leaves an inner line.
            mark.SetColorAndUSe(2, Tuple.Create(false, mark.Color2));
            Assert.Null(mark.ToOutlineLineStyle());
            Assert.NotNull(mark.ToInnerLineStyle());
            // Flag style 2 removes the line label.
            mark.Flagstyle = 2;
            Assert.Null(mark.ToLineLabelStyle());
            // With Size1 at zero the line has no width, and then no inner line style is made
            // either.
            mark.Size1 = 0;
            Assert.Null(mark.ToInnerLineStyle());
        }

        [Fact]
        public void StyleKeysCopiesAndComparisons()
        {
            // The key's tail shows Color1 0x10 as the four hex digits 0010, Size1 100 as hex 64
            // and Flagstyle 1 as 01, with two boolean parts between them.
            var a = new MarkStyle { Color1 = 0x10, Size1 = 100, Flagstyle = 1, Symbol = "flag" };
            string key = a.GetStyleToString();
            Assert.EndsWith("_0010_False_False_64_01", key);

            var b = new MarkStyle();
            // The copy compares as the same style but holds its own MarkStyleEx object rather than
            // sharing the source's.
            a.CopyStyleToStyle(b);
            Assert.True(a.IsSame(b));
            Assert.NotSame(a.MarkStyleEx, b.MarkStyleEx);
            // Size2 is not part of the IsSame comparison, since changing it on the copy still
            // compares equal.
            b.Size2 = 7;
            Assert.True(a.IsSame(b));
            // After ClearStyle the copy reports empty and no longer matches the original.
            b.ClearStyle();
            Assert.True(b.IsEmpty());
            Assert.False(a.IsSame(b));
        }

        [Fact]
        public void DefaultStylesFillWhatTheUserDidNotChoose()
        {
            // Defaults depend on whether an Id is set: a new mark gets near-black and Size2 100,
            // while one with Id 5 gets red and the g16a_square symbol.
            var fresh = new Waypoint();
            fresh.SetDefaultStyle(true);
            Assert.Equal(HelperX.Argb2Color(255, 10, 10, 10), fresh.Color1);
            Assert.Equal(100, fresh.Size2);

            var stored = new Waypoint { Id = 5 };
            stored.SetDefaultStyle(true);
            Assert.Equal(HelperX.Argb2Color(255, 255, 0, 0), stored.Color1);
            Assert.Equal("g16a_square", stored.Symbol);

            // With a symbol already chosen and false passed, the flag style becomes 1 and Color1
            // stays 0.
            var withSymbol = new Waypoint { Id = 6, Symbol = "pin" };
            withSymbol.SetDefaultStyle(false);
            Assert.Equal(1, withSymbol.Flagstyle);
            Assert.Equal(0, withSymbol.Color1);
        }
    }

    public class FolderSymbolSetTests
    {
        [Fact]
        public void ASymbolSetHoldsTheImagesOfAFolderAndItsSubfolders()
        {
            // A fresh, uniquely named folder under the temp path keeps runs from seeing each
            // other's files.
            string dir = Path.Combine(Path.GetTempPath(), "symbols_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllBytes(Path.Combine(dir, "b.png"), new byte[1]);
            File.WriteAllBytes(Path.Combine(dir, "sub", "a.jpg"), new byte[1]);
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "");
            Rootfolder.Folder = dir;

            var set = new FolderSymbolSet(dir);

            // Only the png and jpg count, names lose their extension, and the top folder's b comes
            // before the subfolder's a.
            Assert.Equal(new[] { "b", "a" }, set.Symbols.Select(s => s.Name));
            Assert.Equal("qvm://sub/a.jpg", set.Symbols[1].File);
            // A file added after Symbols was first read does not appear, so the list is built once
            // and then kept.
            File.WriteAllBytes(Path.Combine(dir, "c.png"), new byte[1]);
            Assert.Equal(2, set.Symbols.Count);
            // A folder that does not exist makes reading Symbols throw DirectoryNotFoundException.
            Assert.Throws<DirectoryNotFoundException>(() => new FolderSymbolSet(Path.Combine(dir, "none")).Symbols);
        }
    }

    public class PoiGroupTests
    {
        [Fact]
        public void GroupsForSelectionParsingAndWhichPoisShow()
        {
            // Without the flag the selection list holds neither None nor All and ends with
            // AllOthers; passing true brings All back in.
            var groups = Pois.GetForSelection(false);
            Assert.DoesNotContain(Pois.PoiGroup.None, groups);
            Assert.DoesNotContain(Pois.PoiGroup.All, groups);
            Assert.Equal(Pois.PoiGroup.AllOthers, groups.Last());
            Assert.Contains(Pois.PoiGroup.All, Pois.GetForSelection(true));
            // The display string shows the group name with its underscore replaced by a space.
            Assert.Equal("Eating Drinking", Pois.GetForSelectionString(new List<Pois.PoiGroup> { Pois.PoiGroup.Eating_Drinking }).Single());
            Assert.Equal(Pois.PoiGroup.Camping, Pois.Parse("Camping"));
            // An unknown group name parses to None instead of throwing.
            Assert.Equal(Pois.PoiGroup.None, Pois.Parse("Beach"));

            // A POI at zoom 15 is hidden at display zoom 14 and shown at 15. A style id filter
            // holding its StyleId lets it through without any zoom, and an empty filter hides it
            // even at zoom 20.
            var poi = new Poi { StyleId = 3, Z = 15 };
            Assert.False(Pois.UsePoi(poi, new Pois.CurrentlyVisiblePois { DisplayZoom = 14 }));
            Assert.True(Pois.UsePoi(poi, new Pois.CurrentlyVisiblePois { DisplayZoom = 15 }));
            Assert.True(Pois.UsePoi(poi, new Pois.CurrentlyVisiblePois { StyleIdsFilter = new HashSet<int> { 3 } }));
            Assert.False(Pois.UsePoi(poi, new Pois.CurrentlyVisiblePois { StyleIdsFilter = new HashSet<int>(), DisplayZoom = 20 }));
        }
    }

    public class ProjectionTests
    {
        /// <summary>
        /// Multiplies both angles by ten, so projected values can be read straight off the input
        /// degrees.
        /// </summary>
        class Scaled : IMapProjection
        {
            public string Id => "scaled";
            public void LatLon2XY(double lat, double lon, out double x, out double y)
            {
                x = lon * 10;
                y = lat * 10;
            }
        }

        [Fact]
        public void ProjectionToolsAndTheLatLongConversion()
        {
            var p = new Scaled();
            // ProjectedArea runs each edge through LatLon2XY: north 48 becomes 480 and west 11
            // becomes 110.
            var area = p.ProjectedArea(new LocationArea { North = 48, South = 47, East = 12, West = 11 });
            Assert.Equal(new[] { 480.0, 470, 120, 110 }, new[] { area.North, area.South, area.East, area.West });
            // IsSame holds for another instance of the same class and fails for null.
            Assert.True(p.IsSame(new Scaled()));
            Assert.False(p.IsSame(null));

            // With a latlong definition the conversion yields radians, with x taken from
            // longitude: 90 degrees is pi/2 and 45 is pi/4. XY2LatLon turns them back into
            // degrees.
            var dc = new DatumConversion("+proj=latlong +datum=WGS84");
            dc.LatLon2XY(45, 90, out double x, out double y);
            Assert.Equal(Math.PI / 2, x, 12);
            Assert.Equal(Math.PI / 4, y, 12);
            dc.XY2LatLon(x, y, out double lat, out double lon);
            Assert.Equal(45, lat, 9);
            Assert.Equal(90, lon, 9);

            // CreateProj4 returns the same object for an identical definition string and a
            // different one when the zone changes, so conversions are kept by their text.
            var utm = DatumConversion.CreateProj4("+proj=utm +zone=32 +datum=WGS84");
            Assert.Same(utm, DatumConversion.CreateProj4("+proj=utm +zone=32 +datum=WGS84"));
            Assert.NotSame(utm, DatumConversion.CreateProj4("+proj=utm +zone=33 +datum=WGS84"));
        }
    }

    public class KmlTcxTests
    {
        [Fact]
        public void KmlPlacemarksWithAPointBecomeWaypoints()
        {
            // Only the placemark with a Point becomes a mark, and the LineString is not among
            // Marks. Coordinates are lon,lat,alt, so 11.5,47.25 gives Lon 11.5 and Lat 47.25.
            string kml = "<kml xmlns=\"http://earth.google.com/kml/2.1\"><Document><name>trip</name>"
                + "<Placemark><name>Hut</name><description>bunks</description><Point><coordinates>11.5,47.25,1800</coordinates></Point></Placemark>"
                + "<Placemark><name>Path</name><LineString><coordinates>11,47 12,48</coordinates></LineString></Placemark>"
                + "</Document></kml>";

            var km = new KmlManager(new MemoryStream(Encoding.UTF8.GetBytes(kml)));

            var wp = (Waypoint)km.Marks.Single();
            Assert.Equal("Hut", wp.Name);
            Assert.Equal("bunks", wp.Description);
            Assert.Equal(47.25, wp.Position.Lat);
            Assert.Equal(11.5, wp.Position.Lon);
            // The string constructor takes the KML text itself and yields the same mark as the
            // stream.
            Assert.Equal("Hut", ((Waypoint)new KmlManager(kml).Marks.Single()).Name);
        }
    }

    public class BingElevationTests
    {
        /// <summary>Answers one request on this machine with the status and body given; returns the request's query.</summary>
        static Task<string> Serve(out string server, int status, string body)
        {
            // Port 0 lets the system pick a free port, which is read and released at once so
            // HttpListener can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = "http://127.0.0.1:" + port;
            var listener = new HttpListener();
            listener.Prefixes.Add(server + "/");
            listener.Start();
            // The task blocks in GetContext until one request arrives, answers it, stops the
            // listener and hands back the path and query the client sent.
            return Task.Run(() =>
            {
                var ctx = listener.GetContext();
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = status;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                listener.Stop();
                return ctx.Request.Url.PathAndQuery;
            });
        }

        [Fact]
        public void ElevationsComeFromTheServerTheSettingNames()
        {
            // The body holds one resource set whose elevations list pairs with the requested
            // points in order.
            var request = Serve(out string server, 200, "{\"resourceSets\":[{\"resources\":[{\"elevations\":[512,1230]}]}],\"statusCode\":200}");
            BingElevation.Server = server;
            var a = new Coordinate(47.1, 11.2);
            var b = new Coordinate(47.3, 11.4);

            // GetElevation writes each elevation into the matching Coordinate's Altitude and
            // reports success with true.
            Assert.True(BingElevation.GetElevation(a, b).GetAwaiter().GetResult());

            Assert.Equal(512, a.Altitude);
            Assert.Equal(1230, b.Altitude);
            // The query lists each point as lat,lon with five decimals, in argument order,
            // followed by the key.
            Assert.StartsWith("/REST/v1/Elevation/List?points=47.10000,11.20000,47.30000,11.40000&key=", request.Result);
        }

        [Fact]
        public void AServerErrorLeavesTheAltitudes()
        {
            // With status 500 the call returns false and the altitude already set is left as it
            // was.
            var request = Serve(out string server, 500, "error");
            BingElevation.Server = server;
            var a = new Coordinate(47.1, 11.2) { Altitude = 7 };

            Assert.False(BingElevation.GetElevation(a).GetAwaiter().GetResult());
            Assert.Equal(7, a.Altitude);
            // Waiting ensures the listener has answered and stopped before the fact ends.
            request.Wait();
        }
    }
}
