/*
 * Drives a map and routing viewer form around an OsmSharp map control that is created in code and
 * placed inside the designer's map panel. Opening a .qmv file adds it to one shared multi-map
 * layer, and a routing file with the same base name is loaded with it when one exists. .qmz files
 * and http addresses each get their own tile layer instead. In route mode, map clicks collect
 * waypoints and hand them to the navigator, whose StatusAction callback draws the result on a
 * lazily created primitives layer. Outside route mode, a click selects the nearest poi or line,
 * and the test controls push settings into every loaded map and then force a redraw.
 */
using OsmSharp.Math.Primitives;
using OsmSharp.UI;
using OsmSharp.UI.Map;
using LanraVia;
using LanraVia.Geo;
using LanraVia.Navi;
using LanraVia.Navi.Profiles;
using LanraVia.Qmv;
using static LanraVia.Qmv.Pois;
using LanraVia.Tiles;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace QmvViewer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Built once by CreateMap and docked into panelMap; most handlers assume it exists, so the
        /// constructor must call CreateMap before any event can fire.
        /// </summary>
        OsmSharp.WinForms.UI.MapControl mapControl1;
        /// <summary>
        /// Single layer shared by all opened .qmv files, created on the first one; later files are
        /// only added to it, so it is added to the map just once.
        /// </summary>
        OsmSharp.UI.Map.Layers.LayerMultiQmv _layerMultiQmv;
        /// <summary>
        /// Set by LoadRouting; if loading throws, the assignment never happens and any previously
        /// loaded navigator stays in place.
        /// </summary>
        LanraVia.Navi.INavi _naviOsmSharp;
        /// <summary>
        /// Waypoints clicked in route mode; it stays null until ClearRoute runs, which happens
        /// whenever the route-mode checkbox is toggled.
        /// </summary>
        List<LanraVia.Db.RouteWaypoint> _rwps;
        /// <summary>
        /// Set when the mouse moves with a button held, so the click that ends a pan is swallowed
        /// instead of being taken as a selection or a waypoint.
        /// </summary>
        bool _noMapClick;
        /// <summary>
        /// Created the first time a routing result arrives, with a WebMercator projection, and then
        /// reused and cleared for later results.
        /// </summary>
        OsmSharp.UI.Map.Layers.LayerPrimitives _routeLayer;
        /// <summary>
        /// Directory of the last opened map; both file dialogs start there.
        /// </summary>
        private string _qmvRoot="";
        public frmMain()
        {
            // Must run first, because CreateMap adds the map control to panelMap and the marker
            // label that the designer creates.
            InitializeComponent();

            Text = "DrasaZa Map- and Routing Viewer (" + Application.ProductVersion + ")";
            txtInputFile1.Text = "";
            txtInputFile2.Text = "";

            CreateMap();

            richTextBox1.LinkClicked += RichTextBox1_LinkClicked;

            // The poi filter offers the PoiGroup enum names; CmbPois_SelectedIndexChanged parses
            // the chosen name back into the enum.
            cmbPois.Items.AddRange(Enum.GetNames(typeof(PoiGroup)));

            cmbPois.SelectedIndexChanged += CmbPois_SelectedIndexChanged;

            cmbRoutingProfile.SelectedIndexChanged += CmbRoutingProfile_SelectedIndexChanged;

            // Selects UTM as the coordinate system of the geo helpers before any coordinate is
            // formatted.
            LanraVia.Geo.Coordinatesystems.Init(LanraVia.Geo.Units.eCoordinatesystem.UTM);

        }

        private void btnFile1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog()
            {
                InitialDirectory = _qmvRoot,
                Filter = "QV-Routing (*.qmr)|*.qmr",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            // The routing file is loaded only when the dialog is confirmed; cancelling leaves the
            // current navigator unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtInputFile1.Text = openFileDialog1.FileName;
                LoadRouting(txtInputFile1.Text);
            }
        }

        /// <summary>
        /// Changing the profile recalculates at once, so the current waypoints are routed again
        /// with the new profile.
        /// </summary>
        private void CmbRoutingProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalcRoute();
        }

        private void btnRecalcRoute_Click(object sender, EventArgs e)
        {
            CalcRoute();
        }
        /// <summary>
        /// Needs a navigator and at least two waypoints, because a route needs a start and an end;
        /// the result does not come back here but through the navigator's StatusAction callback set
        /// in LoadRouting.
        /// </summary>
        private void CalcRoute()
        {
            if (_rwps != null && _rwps.Count > 1)
            {
                _naviOsmSharp.CalcRoute(_rwps, (Profile)cmbRoutingProfile.SelectedItem);
            }

        }

        private void LoadRouting(string path)
        {

            try
            {
                // Failure to open the routing database is shown in a message box and ends the
                // method before the callback and the profile list are touched.
                _naviOsmSharp = LanraVia.Navi.QmrHelper.CreateQmrNavi(path, null, null);
                ReportProgress(System.IO.Path.GetFileName(path) + " loaded with " + _naviOsmSharp, eReportStatus.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(LanraVia.Localization.AppResources.ErrorLoadingRoutingDb, ex.Message, path), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Single callback for every routing status. A busy status clears the old drawing,
            // success draws the computed track and lists the directions, and failure draws the raw
            // waypoint polyline with red dots where points were resolved.
            _naviOsmSharp.StatusAction = (result) =>
            {


                // Overwrites the status box with the summary; on success the directions are
                // appended below it afterwards.
                ReportProgress(result.ResultSummary, eReportStatus.OK);

                if (result.IsBusy)
                {
                    // While a calculation runs, the previous route is removed so a stale track is
                    // not shown next to the new one.
                    if (_routeLayer != null)
                        _routeLayer.Clear();
                    return;
                }

                if (result.ResultOk)
                {
                    if (_naviOsmSharp.ResultDirectons != null)
                    {
                        if (_routeLayer == null)
                        {
                            _routeLayer = new OsmSharp.UI.Map.Layers.LayerPrimitives(new OsmSharp.Math.Geo.Projections.WebMercator());
                            mapControl1.Map.AddLayer(_routeLayer);
                        }

                        List<OsmSharp.Math.Geo.GeoCoordinate> ocoords = new List<OsmSharp.Math.Geo.GeoCoordinate>();
                        foreach (var item in _naviOsmSharp.ResultTrack)
                        {
                            ocoords.Add(new OsmSharp.Math.Geo.GeoCoordinate(item.Lat, item.Lon));
                        }

                        // Track drawn 25 wide in semi-transparent green (alpha 200).
                        _routeLayer.AddPolyline(ocoords.ToArray(), 25, OsmSharp.UI.SimpleColor.FromArgb(200, 0, 222, 0).Value);

                        string txt = "";
                        foreach (var item in _naviOsmSharp.ResultDirectons)
                        {
                            HelperX.AddToString(ref txt, Environment.NewLine, item.ToString());
                        }
                        // Appended rather than assigned, so the summary written just above stays
                        // visible on top.
                        richTextBox1.Text += Environment.NewLine + txt;
                    }


                }
                else
                {
                    if (_routeLayer == null)
                    {
                        _routeLayer = new OsmSharp.UI.Map.Layers.LayerPrimitives(new OsmSharp.Math.Geo.Projections.WebMercator());
                        mapControl1.Map.AddLayer(_routeLayer);
                    }

                    List<OsmSharp.Math.Geo.GeoCoordinate> ocoords = new List<OsmSharp.Math.Geo.GeoCoordinate>();
                    // Without a route, straight segments join the clicked waypoints in click
                    // order, which shows where the user clicked.
                    foreach (var item in _rwps)
                    {
                        ocoords.Add(new OsmSharp.Math.Geo.GeoCoordinate(item.Lat, item.Lon));
                    }

                    _routeLayer.AddPolyline(ocoords.ToArray(), 25, OsmSharp.UI.SimpleColor.FromArgb(200, 0, 222, 0).Value);

                        // Only this navigator type exposes ResolvedPoints; null entries are
                        // skipped, so only the waypoints that could be placed get a red dot.
                        foreach (var item in (_naviOsmSharp as NaviItinero).ResolvedPoints)
                        {
                            if (item != null)
                                _routeLayer.AddPoint(new OsmSharp.Math.Geo.GeoCoordinate(item.Latitude, item.Longitude), 10, OsmSharp.UI.SimpleColor.FromArgb(200, 255, 0, 0).Value);
                        }

                }

            };

            // Profiles are refilled for each loaded routing file. Setting SelectedIndex to 0
            // raises SelectedIndexChanged, which already triggers CalcRoute for any existing
            // waypoints.
            cmbRoutingProfile.Items.Clear();
            var profiles = _naviOsmSharp.GetSupportedProfiles();
            if (profiles?.Count > 0)
            {
                foreach (var item in profiles)
                {
                    cmbRoutingProfile.Items.Add(item);
                }
                cmbRoutingProfile.SelectedIndex =  0;
            }


        }

        private void chkRoute_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking route mode starts a new empty waypoint list either way.
            ClearRoute();
        }

        private void ClearRoute()
        {
            // The list is always replaced, even when no route was drawn yet; this is what makes
            // _rwps usable for the click handler.
            _rwps = new List<LanraVia.Db.RouteWaypoint>();
            if (_routeLayer != null)
            {
                _routeLayer.Clear();
                mapControl1.NotifyMapViewChanged();
                richTextBox1.Text = "route cleared";
            }
        }

        private void btnFile2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog()
            {
                InitialDirectory = _qmvRoot,
                Filter = "QV-Vector Map (*.qmv)|*.qmv|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtInputFile2.Text = openFileDialog1.FileName;
                // Remembered before loading so both dialogs start in this folder next time.
                _qmvRoot = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                LoadMaps();

                // A routing file beside the map loads with it automatically, e.g.
                // C:\maps\region.qmv pairs with C:\maps\region.qmr.
                if (txtInputFile2.Text.ToLower().EndsWith(".qmv"))
                {
                    string qmr = Path.ChangeExtension(txtInputFile2.Text, ".qmr");
                    if (File.Exists(qmr))
                    {
                        txtInputFile1.Text = qmr;
                        LoadRouting(qmr);
                    }
                }
            }
        }
        void LoadMaps()
        {
            try
            {
                // AddMap returns null when the new .qmv joined the existing multi layer; then only
                // a refresh is needed, since that layer is already on the map.
                var layer = AddMap(txtInputFile2.Text);
                if (layer != null)
                    mapControl1.Map.AddLayer(layer);
                else
                    _layerMultiQmv.NeedRefresh();
                mapControl1.NotifyMapViewChanged();
                mapControl1.Focus();
            }
            catch (Exception ex)
            {
                ReportProgress(ex.Message, eReportStatus.Error);
            }
        }

        void CreateMap()
        {
            // Guard so a second call cannot create a second control or subscribe the handlers
            // twice.
            if (mapControl1 == null)
            {
                this.mapControl1 = new OsmSharp.WinForms.UI.MapControl()
                {
                    Dock = DockStyle.Fill,
                    Location = new System.Drawing.Point(0, 0),
                    Map = new OsmSharp.UI.Map.Map(),
                    MapAllowPan = true,
                    MapAllowTilt = false,
                    MapAllowZoom = true,
                    MapBoundingBox = null,
                    MapCenter = new OsmSharp.Math.Geo.GeoCoordinate(0, 0),
                    MapMaxZoomLevel = 0F,
                    MapMinZoomLevel = 19F,
                    MapTilt = null,
                    MapZoom = 12F,
                    Name = "mapControl1",
                    Size = new Size(336, 224),
                    TabIndex = 5,
                };
                panelMap.Controls.Add(this.mapControl1);
                this.mapControl1.MapMouseClick += new OsmSharp.WinForms.UI.MapControl.MapMouseEventDelegate(this.mapControl1_MapMouseClick);
                this.mapControl1.MapMouseMove += new OsmSharp.WinForms.UI.MapControl.MapMouseEventDelegate(this.mapControl1_MapMouseMove);
                this.mapControl1.MapMove += new OsmSharp.UI.MapViewDelegates.MapMoveDelegate(this.mapControl1_MapMove);


                this.mapControl1.Resize += MapControl1_Resize;

                // Places the centre marker once now, because Resize only fires on later size
                // changes.
                MapControl1_Resize(null, null);
                OsmSharp.WinForms.UI.Native.Initialize();
            }

        }

        /// <summary>
        /// Keeps the small red marker label centred over the map. With a map 874 px wide and a 7 px
        /// marker, Left = 437 - 3 = 434, using integer division.
        /// </summary>
        private void MapControl1_Resize(object sender, EventArgs e)
        {
            lblCenter.Left = mapControl1.Width / 2 - lblCenter.Width / 2;
            lblCenter.Top = mapControl1.Height / 2 - lblCenter.Height / 2;
        }

        /// <summary>
        /// Builds a layer for a map path or address and returns the layer the caller must add to
        /// the map. It returns null when the file was merged into the existing multi layer, when
        /// the path is empty, or when the type is not supported.
        /// </summary>
        OsmSharp.UI.Map.Layers.Layer AddMap(string file)
        {
            if (string.IsNullOrEmpty(file))
                return null;

            ReportProgress("Loading....", eReportStatus.Busy);
            // The test controls become usable once any map was opened; their handlers rely on
            // _layerMultiQmv.
            groupBoxTest.Enabled = true;


            OsmSharp.UI.Map.Layers.Layer _mapLayer = null;

            var _currentMap = new LanraVia.Db.MapItem() { Url = file, Name = System.IO.Path.GetFileNameWithoutExtension(file) };

            // Addresses starting with http, in any case, are served as tiles rather than opened as
            // local files.
            if (file.StartsWith("http", StringComparison.CurrentCultureIgnoreCase))
            {
                _mapLayer = new OsmSharp.UI.Map.Layers.LayerTileQweb(_currentMap, null, () => true, ReportProgress, "de", 80);
            }
            else
            {
                // Paths containing .pbf create no layer here, so the method returns null for them.
                if (!_currentMap.Url.Contains(".pbf"))
                {
                    if (_currentMap.Url.EndsWith(".qmv"))
                    {
                        var qmv = new VectorMap(new SQLite.SQLiteConnectionEx(_currentMap.Url, false));
                        qmv.OpenForRead();

                        // Only the first .qmv creates the multi layer and returns it; later files
                        // pass a null layer to AddQmv and make the method return null.
                        if (_layerMultiQmv == null)
                        {
                            _layerMultiQmv = new OsmSharp.UI.Map.Layers.LayerMultiQmv(this.ReportProgress, 1f);
                            _mapLayer = _layerMultiQmv;
                        }
                        _layerMultiQmv.AddQmv(qmv, _mapLayer);

                        // The handler is detached while the theme list is rebound, so resetting
                        // DataSource and selecting index 0 does not load a theme midway; it is
                        // reattached afterwards.
                        cmbThemes.SelectedIndexChanged -= CmbThemes_SelectedIndexChanged;
                        cmbThemes.DataSource = null;
                        cmbThemes.DataSource = _layerMultiQmv.GetAllRenderThemeNamesDistinct();
                        cmbThemes.SelectedIndex = 0;
                        cmbThemes.SelectedIndexChanged += CmbThemes_SelectedIndexChanged;

                        // A centre latitude of 0 is taken as "not yet positioned", since CreateMap
                        // starts at (0,0); the first map then centres the view on its first area
                        // at zoom 4.
                        if (mapControl1.MapCenter.Latitude == 0)
                        {
                            var center = qmv.Map.Area(0).Center;
                            mapControl1.MapCenter = new OsmSharp.Math.Geo.GeoCoordinate(center.Latitude, center.Longitude);
                            mapControl1.MapZoom = 4;
                        }

                        btnEditXml.Enabled = true;
                        btnStyle.Enabled = true;
                    }
                    else if (_currentMap.Url.EndsWith(".qmz", StringComparison.CurrentCultureIgnoreCase))
                    {

                        // Tile packages are read through a read-only FileStream handed to the
                        // manager.
                        var _tmanager = new QmzManager(new FileStream(_currentMap.Url, FileMode.Open, FileAccess.Read), _currentMap, null, ReportProgress);

                        _mapLayer = new OsmSharp.UI.Map.Layers.LayerTileQmz(_currentMap, _tmanager);

                    }
                    else
                    {
                        ReportProgress("map not supported: " + _currentMap.Url, eReportStatus.Finished);
                        return null;
                    }
                }
            }


            mapControl1.Invalidate();
            
            ReportProgress("Loaded!", eReportStatus.Finished);
            

            return _mapLayer;
        }

        private void CmbThemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadTheme();
        }
        void ReloadTheme()
        {
            // Uses the theme name shown in the combo box; the same name is applied to every map in
            // the multi layer.
            var theme = cmbThemes.SelectedItem.ToString();
            ReportProgress("Loading rendertheme " + theme, eReportStatus.Busy);

            _layerMultiQmv.SetRenderThemeByName(theme, string.Empty);
            // The layer refresh is requested before the view is notified, so the next redraw uses
            // the new theme.
            _layerMultiQmv.NeedRefresh();
            mapControl1.NotifyMapViewChanged();
            mapControl1.Focus();
            ReportProgress("Rendertheme \"" + theme + "\" loaded " + DateTime.Now, eReportStatus.Finished);

        }

        private void mapControl1_MapMove(OsmSharp.UI.IMapView mapView, float newZoom, OsmSharp.Units.Angle.Degree newTilt, OsmSharp.Math.Geo.GeoCoordinate newCenter)
        {
            CurrentMapZoomCenter();
        }

        private void mapControl1_MapMouseMove(OsmSharp.WinForms.UI.MapControlEventArgs e)
        {
            CurrentMapZoomCenter();
            // Any movement with a button held counts as a drag, which cancels the next click.
            if (e.Button != MouseButtons.None)
            {
                _noMapClick = true;
            }

        }

        /// <summary>
        /// Async void so the nearest-element lookups can be awaited on the UI thread. Route mode
        /// consumes the click as a waypoint; otherwise the first hit over the loaded maps becomes
        /// the selection.
        /// </summary>
        private async void mapControl1_MapMouseClick(OsmSharp.WinForms.UI.MapControlEventArgs e)
        {
            if (_noMapClick)
            {
                _noMapClick = false;
                return;
            }

            if (chkRoute.Checked && _naviOsmSharp != null)
            {
                // Named from the count before adding, so the first waypoint is rwp_0 while the
                // status says "rwp 1".
                var rwp = new LanraVia.Db.RouteWaypoint() { Name = "rwp_" + _rwps.Count, Lat = e.Position.Latitude, Lon = e.Position.Longitude };
                ReportProgress($"clicked rwp {_rwps.Count + 1}: {rwp.Name}", eReportStatus.OK);
                _rwps.Add(rwp);

                CalcRoute();

                return;
            }

            if (_layerMultiQmv != null)
            {
                // Ten pixels expressed in degrees, used as the search tolerance; e.g. 0.874°
                // visible over 874 px gives 0.01°.
                var resolution = CurrentVisibleMapDetail.WidthInDegree / mapControl1.Width * 10;


                foreach (var singleQmv in _layerMultiQmv.AllQmvs)
                {
                    // Search zoom is the map zoom plus the offset from the test box, so the offset
                    // changes which elements are hit. Pois are tried before lines in each map.
                    var spoi = await singleQmv._vecMap.GetClosestPoiAsync(e.Position.Latitude, e.Position.Longitude, mapControl1.MapZoom + (int)nudZoomOffsetLine.Value, resolution);
                    if (spoi != null)
                    {
                        _layerMultiQmv.SelectedItem = spoi;
                        _layerMultiQmv.SelectedItemVectorMap = singleQmv._vecMap;
                        ReportProgress(SelectedElementInfo, eReportStatus.OK);
                        return;
                    }

                    var sline = await singleQmv._vecMap.GetClosestLineAsync(e.Position.Latitude, e.Position.Longitude, mapControl1.MapZoom + (int)nudZoomOffsetLine.Value, resolution, null);
                    if (sline != null)
                    {
                        _layerMultiQmv.SelectedItem = sline;
                        _layerMultiQmv.SelectedItemVectorMap = singleQmv._vecMap;
                        ReportProgress(SelectedElementInfo, eReportStatus.OK);
                        return;
                    }

                    // Reported for each map with no hit, so when nothing is found the status ends
                    // up showing the last map's status.
                    ReportProgress(_layerMultiQmv.MapStatus, eReportStatus.OK);
                }
            }
        }

        /// <summary>
        /// Passed as a progress callback to layers and managers. It only shows the message in the
        /// status box, replacing earlier text; status and percent are ignored, and it always
        /// returns true.
        /// </summary>
        bool ReportProgress(string message, eReportStatus status, int percent = 0)
        {
            richTextBox1.Text = message;

            return true;
        }
        /// <summary>
        /// Describes the current selection as the map's URL item, the label when not empty, Id,
        /// StyleId and the style tags, with a note when the style is unknown; it is empty when
        /// nothing is selected.
        /// </summary>
        string SelectedElementInfo
        {
            get
            {
                string txt = "";
                if (_layerMultiQmv != null && _layerMultiQmv.SelectedItem != null)
                {
                    var style = _layerMultiQmv.SelectedItemStyle;
                    txt = _layerMultiQmv.SelectedItemVectorMap.GetUrlItem(_layerMultiQmv.SelectedItem)
                           + (string.IsNullOrEmpty(_layerMultiQmv.SelectedItem.Label) ? "" : " Label=" + _layerMultiQmv.SelectedItem.Label)
                           + "  Id=" + _layerMultiQmv.SelectedItem.Id
                           + "  Styleid=" + _layerMultiQmv.SelectedItem.StyleId
                           + "  " + style.Tags.Tags + (style.Unknown ? " (style unknown)" : "");

                }
                return txt;
            }
        }

        /// <summary>
        /// Refreshes the zoom and centre label, e.g. "Zoom 12.00  Center …"; it is called on map
        /// moves, mouse moves and zoom buttons.
        /// </summary>
        void CurrentMapZoomCenter()
        {
            if (mapControl1 == null)
            {
                lblZoom.Text = "";
                return;
            }

            string cs = LanraVia.Geo.Units.ToStringCoo(new LanraVia.Geo.Coordinate(mapControl1.MapCenter.Latitude, mapControl1.MapCenter.Longitude));
            lblZoom.Text = $"Zoom {mapControl1.MapZoom.ToString("0.00")}  Center {cs} ";

        }

        void RichTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens the clicked link from the status box through the shell, then gives focus back
            // to the map so keyboard panning keeps working.
            Process.Start(e.LinkText);
            mapControl1.Focus();
        }



        /// <summary>
        /// Metres per pixel across the visible width; a zero width returns 0 to avoid dividing by
        /// zero. E.g. 8740 m over 874 px gives 10.
        /// </summary>
        public double ResolutionMeterPixel
        {
            get
            {
                if (mapControl1.CurrentWidth == 0)
                    return 0;
                return CurrentVisibleMapDetail.WidthInMeter / mapControl1.CurrentWidth;
            }
        }

        /// <summary>
        /// Converts the current view's corner points into geographic bounds with the map's
        /// projection; it returns an empty area before the control has a height or a view.
        /// </summary>
        public LocationArea CurrentVisibleMapDetail
        {
            get
            {
                if (mapControl1.CurrentHeight == 0 || mapControl1.CurrentView == null)
                    return new LocationArea();


                PointF2D leftTop = mapControl1.CurrentView.LeftTop;
                PointF2D rightBottom = mapControl1.CurrentView.RightBottom;

                var area = new LocationArea()
                {
                    West = mapControl1.Map.Projection.XToLongitude(leftTop[0]),
                    South = mapControl1.Map.Projection.YToLatitude(leftTop[1]),
                    East = mapControl1.Map.Projection.XToLongitude(rightBottom[0]),
                    North = mapControl1.Map.Projection.YToLatitude(rightBottom[1])
                };
                return area;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Searching needs text, at least one loaded .qmv and a chosen search kind; otherwise
            // nothing happens.
            if (string.IsNullOrEmpty(txtFind.Text) || _layerMultiQmv == null || cmbFind.SelectedItem == null)
                return;

            ReportProgress("searching..", eReportStatus.Busy);

            int count = 0;
            StringBuilder sb = new StringBuilder();

            foreach (var singleQmv in _layerMultiQmv.AllQmvs)
            {

                // The index follows the designer's item order: 0 Line Label, 1 Poi Label, 2 Poi
                // Info.
                if (cmbFind.SelectedIndex == 0) // linie label
                {
                    foreach (var item in singleQmv._vecMap.GetLinesByLabel(txtFind.Text))
                    {
                        count++;
                        sb.AppendLine(item.Label);
                    }
                }
                else if (cmbFind.SelectedIndex == 1) // poi label
                {
                    foreach (var item in singleQmv._vecMap.GetPoisByLabel(txtFind.Text))
                    {
                        count++;
                        sb.AppendLine(item.Label);
                    }

                }
                else if (cmbFind.SelectedIndex == 2)
                {
                    foreach (var item in singleQmv._vecMap.GetPoisByInfo(txtFind.Text))
                    {
                        count++;
                        sb.AppendLine(item.Info);
                    }
                }
            }

            // The total is only known after all maps are scanned, so the header is inserted at the
            // start afterwards.
            sb.Insert(0, "Total hits: " + count + Environment.NewLine);
            ReportProgress(sb.ToString(), eReportStatus.OK);
        }

        private void chkDontLoadfromDb_CheckedChanged(object sender, EventArgs e)
        {
            _layerMultiQmv.DontLoadFromDb = chkDontLoadfromDb.Checked;
            // A refresh is forced only when loading is switched back on, so the view fills again;
            // switching it off just leaves the current drawing.
            if (!_layerMultiQmv.DontLoadFromDb)
            {
                _layerMultiQmv.NeedRefresh();
                mapControl1.NotifyMapViewChanged();
            }
            mapControl1.Focus();
        }

        private void chkDontRender_CheckedChanged(object sender, EventArgs e)
        {
            _layerMultiQmv.DontRender = chkDontRender.Checked;
            // Same pattern as loading: a redraw is requested only when rendering is turned back
            // on.
            if (!_layerMultiQmv.DontRender)
            {
                _layerMultiQmv.NeedRefresh();
                mapControl1.NotifyMapViewChanged();
            }
            mapControl1.Focus();
        }

        private void chkRenderUnknown_CheckedChanged(object sender, EventArgs e)
        {
            _layerMultiQmv.RenderUnknown = chkRenderUnknown.Checked;

            // Unlike the two checkboxes above, this one refreshes in both directions, since the
            // drawing changes either way.
            _layerMultiQmv.NeedRefresh();
            mapControl1.NotifyMapViewChanged();
            mapControl1.Focus();
        }


        private void nudZoomOffset_ValueChanged(object sender, EventArgs e)
        {

            // The settings are read, changed and assigned back through the property for each map.
            // Line and poi offsets get the same value, which the designer limits to -5 through 5.
            foreach (var singleQmv in _layerMultiQmv.AllQmvs)
            {
                var set = singleQmv._map.Vecmapsettings;
                set.ZoomOffset = (int)nudZoomOffsetLine.Value;
                set.ZoomOffsetPois = set.ZoomOffset;
                singleQmv._map.Vecmapsettings = set;
            }

            _layerMultiQmv.NeedRefresh();
            mapControl1.NotifyMapViewChanged();
            mapControl1.Focus();

        }

        private void CmbPois_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected enum name is parsed back and stored as its integer value in
            // PoiGroupsVisible for every map.
            if (Enum.TryParse<PoiGroup>(cmbPois.SelectedItem.ToString(), out PoiGroup id))
            {
                foreach (var singleQmv in _layerMultiQmv.AllQmvs)
                {
                    var set = singleQmv._map.Vecmapsettings;
                    set.PoiGroupsVisible = (int)id;
                    singleQmv._map.Vecmapsettings = set;
                }
                _layerMultiQmv.NeedRefresh();
                mapControl1.NotifyMapViewChanged();
            }

        }

        private void nudLinewitdhFactor_ValueChanged(object sender, EventArgs e)
        {
            foreach (var singleQmv in _layerMultiQmv.AllQmvs)
            {
                var set = singleQmv._map.Vecmapsettings;
                // The designer limits the factor to 0.1 through 10 in steps of 0.1.
                set.LineFactor = (float)nudLinewitdhFactor.Value;
                singleQmv._map.Vecmapsettings = set;

            }

            _layerMultiQmv.NeedRefresh();
            mapControl1.NotifyMapViewChanged();
            mapControl1.Focus();

        }

        private void nudMaxElementsStyle_ValueChanged(object sender, EventArgs e)
        {
            // The designer allows 0 through 100000 in steps of 200, starting at 1000.
            _layerMultiQmv.MaxElementesPerStyle = (int)nudMaxElementsStyle.Value;
            _layerMultiQmv.NeedRefresh();
            mapControl1.NotifyMapViewChanged();
            mapControl1.Focus();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // Steps to the next whole level, e.g. 12.4 becomes 13 and 12.0 becomes 13; it is
            // applied only when HelperX.IsBetween accepts the value for 0 and 20.
            var newzoom = Math.Floor(mapControl1.MapZoom) + 1;
            if (HelperX.IsBetween(newzoom, 0, 20))
            {
                mapControl1.MapZoom = (float)newzoom;
                // Called directly so the label shows the new zoom even if no map-move event
                // follows.
                CurrentMapZoomCenter();
                mapControl1.NotifyMapViewChanged();
                mapControl1.Focus();
            }
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            // Steps down to the previous whole level, e.g. 12.4 becomes 12 and 12.0 becomes 11,
            // under the same 0 to 20 check.
            var newzoom = Math.Ceiling(mapControl1.MapZoom)-1;
            if (HelperX.IsBetween(newzoom, 0, 20))
            {
                mapControl1.MapZoom = (float)newzoom;
                CurrentMapZoomCenter();
                mapControl1.NotifyMapViewChanged();
                mapControl1.Focus();
            }
        }

        private void btnEditXml_Click(object sender, EventArgs e)
        {



            try
            {
                // The file name and the exported theme come only from the first loaded map.
                // FileMode.Create overwrites any earlier export, so unsaved edits in that file are
                // replaced.
                var file = _layerMultiQmv.AllQmvs[0]._vecMap.GetFilenameForEditingRenderTheme(cmbThemes.Text);
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    _layerMultiQmv.AllQmvs[0]._vecMap.ExportRenderTheme(fs, cmbThemes.Text);
                }

                ReportProgress("Rendertheme-XML extracted to" + Environment.NewLine + file + Environment.NewLine + "Edit this file in an editor of your choice, save it and click Reload.", eReportStatus.OK);
            }
            catch (Exception ex)
            {
                ReportProgress(ex.Message, eReportStatus.Error);
            }


        }

        /// <summary>
        /// Second half of the edit cycle: after "Edit Xml" exported the theme and the user saved
        /// it, this imports it and redraws.
        /// </summary>
        private void btnStyle_Click(object sender, EventArgs e)
        {
            ReloadXml();
        }

        void ReloadXml()
        {

            try
            {
                // Uses the same file name as the export, so the file edited after "Edit Xml" is
                // the one read back.
                var file = _layerMultiQmv.AllQmvs[0]._vecMap.GetFilenameForEditingRenderTheme(cmbThemes.Text);
                if (File.Exists(file))
                {
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        // One open stream is handed to ImportRenderTheme for every loaded map, in
                        // the order of AllQmvs.
                        foreach (var item in _layerMultiQmv.AllQmvs)
                            item._vecMap.ImportRenderTheme(fs, cmbThemes.Text);
                    }
                    // Reapplies the theme selected in the combo box so the imported XML becomes
                    // visible.
                    ReloadTheme();
                }
                else
                    ReportProgress("Rendertheme-file not found: " + file, eReportStatus.Error);
            }
            catch (Exception ex)
            {
                ReportProgress(ex.Message, eReportStatus.Error);
            }

        }

        private void btnCounts_Click(object sender, EventArgs e)
        {
            // Counts are read before the refresh, so they belong to the last completed render.
            // They are appended to the status text, not replacing it.
            var styleCounts = _layerMultiQmv.StyleCounts;
            _layerMultiQmv.NeedRefresh();
            mapControl1.NotifyMapViewChanged();
            richTextBox1.Text += Environment.NewLine + styleCounts;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the viewer's help page through the shell's default handler.
            Process.Start("http://wiki.example/doku.php?id=de:vecqmz#der_viewer");
        }
    }
}
