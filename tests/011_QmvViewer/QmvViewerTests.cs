using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanraVia.Qmv;
using OsmSharp.UI.Map.Layers;
using OsmSharp.UI.Renderer.Primitives;
using OsmSharp.WinForms.UI;
using Xunit;
using static Tests.QmvViewer.QmvFiles;

namespace Tests.QmvViewer
{
    public class QmvViewerTests
    {
        static MapControl Map(global::QmvViewer.frmMain f) => Get<MapControl>(f, "mapControl1");
        static string Status(global::QmvViewer.frmMain f) => Get<RichTextBox>(f, "richTextBox1").Text;
        static LayerMultiQmv Layer(global::QmvViewer.frmMain f) => Get<LayerMultiQmv>(f, "_layerMultiQmv");

        /// <summary>
        /// The click handler is called directly with a geo coordinate, so the clicks do not depend
        /// on the window size or on the map view.
        /// </summary>
        static void Click(global::QmvViewer.frmMain f, double lat, double lon) =>
            Call(f, "mapControl1_MapMouseClick", new MapControlEventArgs(MouseButtons.Left, new OsmSharp.Math.Geo.GeoCoordinate(lat, lon)));

        [Fact]
        public void OpensARoutingFile()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile1", Qmr);
                Assert.Equal(Qmr, Get<TextBox>(f, "txtInputFile1").Text);
                // The counts come from the four nodes and three ways of the fixture's OSM data.
                Assert.StartsWith("town.qmr loaded with Itinero (4 vertices, 3 edges; car, pedestrian)", Status(f));
                var profiles = Get<ComboBox>(f, "cmbRoutingProfile").Items.Cast<object>().Select(p => p.ToString()).ToList();
                // Each vehicle gives a fastest and a shortest profile, in that order.
                Assert.Equal(new[] { "car.fastest", "car.shortest", "pedestrian.fastest", "pedestrian.shortest" }, profiles);
            });
        }

        [Fact]
        public void OpensAMapWithTheRoutingFileBesideItAndATilePackage()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                // Opening a map also loads the routing file of the same name beside it.
                Assert.Equal(Qmr, Get<TextBox>(f, "txtInputFile1").Text);
                Assert.Equal(4, Get<ComboBox>(f, "cmbRoutingProfile").Items.Count);
                Assert.Equal(new[] { "day", "night" }, (System.Collections.Generic.List<string>)Get<ComboBox>(f, "cmbThemes").DataSource);
                // 48.01 is the middle of the map's area, 48.0 to 48.02.
                Assert.Equal(48.01, Map(f).MapCenter.Latitude, 6);
                Assert.Equal(4, Map(f).MapZoom);
                Assert.True(Get<GroupBox>(f, "groupBoxTest").Enabled);
                Assert.Equal(3, Layer(f).Primitives.Count); // Main Street and two POIs; the track's style is unknown in "day"

                // The same button takes a tile package and adds it as a tile layer.
                ChooseFile(f, "btnFile2", Qmz);
                var tiles = Map(f).Map.Layers.OfType<LayerTileQmz>().Single();
                Assert.Single(tiles.Primitives.OfType<Image2D>());
                Assert.Equal("Loaded!", Status(f));
            });
        }

        [Fact]
        public void PlansARoute()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile1", Qmr);
                Get<CheckBox>(f, "chkRoute").Checked = true;
                Click(f, 48.0001, 11.0001);
                Assert.Equal("clicked rwp 1: rwp_0", Status(f));
                Click(f, 48.0199, 11.0199);
                // Nodes 1–2 and 2–3 are 1338 m each, so the route is 2676 m, shown as 2.7 km.
                Assert.StartsWith("car.fastest: 2.7 km", Status(f));
                Assert.True(Status(f).Contains("Follow Main Street for 1338 m" + Environment.NewLine + "Follow Side Road for 1338 m" + Environment.NewLine + "Arrive"), Status(f));
                var route = Get<LayerPrimitives>(f, "_routeLayer");
                // The three points of the line are nodes 1, 2 and 3.
                Assert.Equal(3, route.Primitives.OfType<Line2D>().Single().X.Length);

                // Index 2 is pedestrian.fastest in the order checked in OpensARoutingFile.
                Get<ComboBox>(f, "cmbRoutingProfile").SelectedIndex = 2;
                Assert.StartsWith("pedestrian.fastest: 2.7 km, 00:32:", Status(f));
                Get<Button>(f, "btnRecalcRoute").PerformClick();
                Assert.StartsWith("pedestrian.fastest", Status(f));

                // a waypoint far from every road: the waypoints and the resolved ones are drawn instead
                Click(f, 50, 15);
                Assert.Equal("no road found near rwp_2", Status(f).Trim());
                Assert.Equal(2, route.Primitives.OfType<Point2D>().Count());

                Get<CheckBox>(f, "chkRoute").Checked = false;
                Assert.Empty(route.Primitives);
                Assert.Equal("route cleared", Status(f));
            });
        }

        [Fact]
        public void ARouteIsDrawnAsSoonAsItIsCalculated()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile1", Qmr);
                Get<CheckBox>(f, "chkRoute").Checked = true;
                Click(f, 48.0001, 11.0001);
                int redraws = 0;
                // The handler is attached after the first waypoint, so only redraws from the
                // calculated route are counted.
                Map(f).Invalidated += (s, e) => redraws++;
                Click(f, 48.0199, 11.0199);
                Assert.NotEqual(0, redraws);
            });
        }

        [Fact]
        public void IdentifiesTheNearestPoiOrLine()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                Click(f, 48.0101, 11.0101);
                Assert.Equal("geo:48.01,11.01 Label=Shell  Id=1  Styleid=2  amenity=fuel", Status(f));
                Map(f).MapZoom = 14; // ten pixels are now less than the way to the POI
                Click(f, 48.005, 11.0198);
                // The shown geo: position is the first point of the track, not the click.
                Assert.Equal("geo:48.005,11 Label=Field Track  Id=2  Styleid=4  highway=track (style unknown)", Status(f));
                Click(f, 10, 10);
                Assert.StartsWith("1 lines, 2 pois in 1 maps", Status(f)); // no hit: the status of the last load
            });
        }

        [Theory]
        [InlineData(0, "Street", "Total hits: 1\nMain Street\n")]
        [InlineData(1, "e", "Total hits: 2\nShell\nHotel Post\n")]
        [InlineData(2, "breakfast", "Total hits: 1\nrooms and breakfast\n")]
        public void SearchesLabelsAndPoiInfo(int kind, string text, string hits)
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                Get<TextBox>(f, "txtFind").Text = text;
                Get<ComboBox>(f, "cmbFind").SelectedIndex = kind;
                Get<Button>(f, "btnFind").PerformClick();
                // "\r" is removed so that the expected text holds for both kinds of line ending.
                Assert.Equal(hits, Status(f).Replace("\r", ""));
            });
        }

        [Fact]
        public void SwitchesExportsAndReloadsTheRenderTheme()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                var themes = Get<ComboBox>(f, "cmbThemes");
                themes.SelectedIndex = 1;
                Assert.StartsWith("Rendertheme \"night\" loaded", Status(f));
                Assert.Equal(2, Layer(f).Primitives.Count); // both roads, no POI rules

                Get<Button>(f, "btnEditXml").PerformClick();
                // The exported file is named <map>_<theme>.xml and is placed beside the map.
                string file = Path.Combine(Dir, "town_night.xml");
                Assert.Contains(file, Status(f));
                // Narrowing the rule to primary leaves Main Street as the only primitive.
                File.WriteAllText(file, File.ReadAllText(file).Replace("v=\"*\"", "v=\"primary\""));
                Get<Button>(f, "btnStyle").PerformClick();
                Assert.StartsWith("Rendertheme \"night\" loaded", Status(f));
                Assert.Single(Layer(f).Primitives);

                File.Delete(file);
                Get<Button>(f, "btnStyle").PerformClick();
                Assert.Equal("Rendertheme-file not found: " + file, Status(f));
            });
        }

        [Fact]
        public void ZoomsAndShowsTheStatusLine()
        {
            WithForm(f =>
            {
                var map = Map(f);
                map.MapCenter = new OsmSharp.Math.Geo.GeoCoordinate(0, 0);
                map.MapZoom = 12.4f;
                // Zooming in from 12.4 goes to the next whole level, 13.
                Get<Button>(f, "btnZoomIn").PerformClick();
                Assert.Equal(13, map.MapZoom);
                // At 0,0 the UTM zone is 31N, whose central meridian is at 3°E, which gives an
                // easting of 166021 and a northing of 0.
                Assert.Equal("Zoom 13.00  Center 31N 166021 0 ", Get<Label>(f, "lblZoom").Text);
                Get<Button>(f, "btnZoomOut").PerformClick();
                Get<Button>(f, "btnZoomOut").PerformClick();
                Assert.Equal(11, map.MapZoom);
                map.MapZoom = 20;
                // Zoom 20 is the upper limit, so zooming in again keeps it at 20.
                Get<Button>(f, "btnZoomIn").PerformClick();
                Assert.Equal(20, map.MapZoom);
            });
        }

        [Fact]
        public void TestSettingsChangeWhatIsLoadedAndDrawn()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                var layer = Layer(f);
                // With unknown styles drawn, the field track is added: two lines and two POIs.
                Get<CheckBox>(f, "chkRenderUnknown").Checked = true;
                Assert.Equal(4, layer.Primitives.Count);
                Get<NumericUpDown>(f, "nudLinewitdhFactor").Value = 2;
                // A stroke width of 3 times a factor of 2 gives 6.
                Assert.Equal(6, layer.Primitives.OfType<Line2D>().First().Width);
                // A limit of 0 elements per style draws nothing.
                Get<NumericUpDown>(f, "nudMaxElementsStyle").Value = 0;
                Assert.Empty(layer.Primitives);
                Get<NumericUpDown>(f, "nudMaxElementsStyle").Value = 1000;

                Get<CheckBox>(f, "chkDontRender").Checked = true;
                Assert.Equal(4, layer.Primitives.Count); // the picture stays until the view changes
                Get<Button>(f, "btnZoomIn").PerformClick();
                Assert.Empty(layer.Primitives);
                Get<Button>(f, "btnZoomOut").PerformClick();
                Get<CheckBox>(f, "chkDontRender").Checked = false;
                // With loading from the database switched off, the elements already loaded are
                // kept although the zoom offset changes.
                Get<CheckBox>(f, "chkDontLoadfromDb").Checked = true;
                Get<NumericUpDown>(f, "nudZoomOffsetLine").Value = -5;
                Assert.Equal(4, layer.Primitives.Count);
                Get<CheckBox>(f, "chkDontLoadfromDb").Checked = false;
                Assert.Empty(layer.Primitives); // zoom 4 - 5 shows nothing of z 0
            });
        }

        [Fact]
        public void PoiGroupFilterAndStyleCounts()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                var pois = Get<ComboBox>(f, "cmbPois");
                pois.SelectedItem = "Petrol";
                // "Petrol" keeps the fuel POI and Main Street, and "None" leaves only the line.
                Assert.Equal(2, Layer(f).Primitives.Count);
                pois.SelectedItem = "None";
                Assert.Single(Layer(f).Primitives);

                Get<Button>(f, "btnCounts").PerformClick();
                // The last count line belongs to the line style.
                Assert.EndsWith("town style 1 highway=primary: 1", Status(f).Trim());
            });
        }

        [Fact]
        public void APoiGroupShowsEachMapsOwnStyles()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile2", Qmv);
                ChooseFile(f, "btnFile2", North);
                Get<ComboBox>(f, "cmbPois").SelectedItem = "Petrol";
                Get<Button>(f, "btnCounts").PerformClick();
                // The count uses north's own fuel style, 3, not town's 2.
                Assert.EndsWith("north style 3 amenity=fuel: 1", Status(f).Trim());
            });
        }

        [Fact]
        public void BadFilesLeaveWhatWasLoaded()
        {
            WithForm(f =>
            {
                ChooseFile(f, "btnFile1", Qmr);
                var navi = Get<LanraVia.Navi.INavi>(f, "_naviOsmSharp");
                // A map file in the routing slot fails with a message box captioned with the
                // form's title, and the loaded router is kept.
                Assert.Equal(f.Text, ChooseFile(f, "btnFile1", Qmv)); // the error message box
                Assert.Same(navi, Get<LanraVia.Navi.INavi>(f, "_naviOsmSharp"));
                Assert.Equal(4, Get<ComboBox>(f, "cmbRoutingProfile").Items.Count);

                // Setting the path directly and calling LoadMaps skips the file dialog.
                Get<TextBox>(f, "txtInputFile2").Text = EmptyQmz;
                Call(f, "LoadMaps");
                Assert.Equal("no tiles in " + EmptyQmz, Status(f));
                Assert.Empty(Map(f).Map.Layers);
            });
        }

        [Fact]
        public void PoiGroupsSelectStylesByTheirTags()
        {
            var map = new VectorMap(new SQLite.SQLiteConnectionEx(Qmv, false));
            map.OpenForRead();
            Assert.Equal(new[] { 3 }, Pois.GetStylePoiFilter(Pois.PoiGroup.Accommodation, map));
            Assert.Equal(new[] { 2 }, Pois.GetStylePoiFilter(Pois.PoiGroup.Amenity, map)); // l_roads styles are never POIs
            // Parking's only candidate, style 5, is an l_roads style, so the result is empty.
            Assert.Empty(Pois.GetStylePoiFilter(Pois.PoiGroup.Parking, map));
            // AllOthers takes the styles that fall into no group; their order is not fixed, so
            // they are sorted before comparing.
            Assert.Equal(new[] { 1, 4 }, Pois.GetStylePoiFilter(Pois.PoiGroup.AllOthers, map).OrderBy(x => x));
            // All gives null instead of a list of style ids.
            Assert.Null(Pois.GetStylePoiFilter(Pois.PoiGroup.All, map));
            Assert.ThrowsAny<System.Data.Common.DbException>(() => new VectorMap(new SQLite.SQLiteConnectionEx(Path.Combine(Dir, "missing.qmv"), false)).OpenForRead());
        }
    }
}
