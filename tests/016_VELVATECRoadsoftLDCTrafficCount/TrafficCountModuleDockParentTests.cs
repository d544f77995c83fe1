/*
 * Drives the traffic count module end to end through its docked window. Each test gets a fresh
 * SQLite file built from the embedded schema, and a host manager whose active and GPS snap layer
 * is the station map layer. It also gets three stations on one road, whose map points are saved to
 * that layer. Open creates the module and docks it as a document in a shown form. The tests then
 * act only through controls found by name, property grid rows found by label and simulated clicks,
 * and read the results back with SQL. Modal prompts are answered by timers armed before the click
 * that opens them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using VELVATEC.GPS;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.LDC.TrafficCount;
using VELVATEC.Roadsoft.Shared.OM;
using VELVATEC.Roadsoft.TrafficCount.DAL.SQLite;
using VELVATEC.Roadsoft.TrafficCount.OM;
using VELVATEC.Tatuk;
using VisualHint.SmartPropertyGrid;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;
using Settings = VELVATEC.Roadsoft.LDC.TrafficCount.Properties.Settings;
using Timer = System.Windows.Forms.Timer;

namespace Tests.TrafficCountModule
{
    /// <summary>
    /// The module as the host makes it: its dock window on the host stand-in, over a SQLite file
    /// with a road and three stations on the traffic count layer.
    /// </summary>
    [Collection("TrafficCount.OM.DAL")]
    public class TrafficCountModuleDockParentTests : IDisposable
    {
        private readonly IDBConnectionProvider _Db;
        private readonly LDCManager _Host;
        private readonly LDCSqlMapLayer _Stations;
        private readonly Form _Window = new Form();
        private readonly DockPanel _HostPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme() };
        /// <summary>
        /// Replaced each time Open runs, so after a close and reopen it refers to the new instance.
        /// </summary>
        private TrafficCountModuleDockParent _Module;

        public TrafficCountModuleDockParentTests()
        {
            // A GUID in the file name gives every test its own database, so seeded rows and saved
            // shapes never carry over between tests.
            _Db = new SQLiteConnectionProvider(Path.Combine(Path.GetTempPath(), "tcdock-" + Guid.NewGuid().ToString("N") + ".db"));
            using (var reader = new StreamReader(typeof(Station).Assembly.GetManifestResourceStream("TrafficCountSchema.sql")))
                Exec(reader.ReadToEnd());
            // Road 100 runs over segment 7 from milepoint 0 to 3, with intersection P1 at
            // milepoint 0.0 and P2 at 1.5; stations and added points are measured from these.
            Exec(@"INSERT INTO FWPRNames (PRNo, Name) VALUES (100, 'Main St');
                   INSERT INTO FWSegMst (FWSegID, PRNo, Bmp, Emp, CityTwpL) VALUES (7, 100, 0, 3, 3);
                   INSERT INTO zlkROAD_Ownership (Code, Description) VALUES (3, 'Lansing');
                   INSERT INTO FWIntersection (PtID, PRNo, Name, MP) VALUES ('P1', 100, 'Oak Rd', 0.0), ('P2', 100, 'Elm St', 1.5)");
            _Host = new LDCManager(_Db);
            _Stations = new LDCSqlMapLayer("TTK_TrafficCount", _Db);
            // The station layer is registered, made active and used for GPS snapping, so map
            // selections and added points go to it.
            _Host.MapLayers[_Stations.Name] = _Stations;
            _Host.ActiveLayer = _Stations;
            _Host.GPSSnapMapLayer = _Stations;
            _Host.GPSScratchMapLayer = new MapLayer("GPS");
            // Stations 1, 2 and 3 sit at milepoints 0.5, 1.25 and 2.0, the order that Next and
            // Previous walk.
            decimal[] milepoints = { 0.5m, 1.25m, 2.0m };
            for (int id = 1; id <= 3; id++)
            {
                Exec(@"INSERT INTO TCOUNT_Station (ID, PRNo, MP, RefMiles, PtID, FWSegID, HPMS, Memo, GPSLocation, Latitude, Longitude, UserStationID, Commercial, IsNew)
                       VALUES (@ID, 100, @MP, @MP, 'P1', 7, 0, '', 1, 42.7, -84.5, @User, 0, 0)", "@ID", id, "@MP", milepoints[id - 1], "@User", "TC-" + id);
                // Each station's point is placed by moving the GPS position, 0.01 degrees further
                // east per station, and adding the GPS shape; the shape's ID field links it to the
                // station row.
                _Host.GPSHelper.Position = new Coordinate(42.7, -84.5 + id * 0.01);
                _Stations.DRAROVELLayer.AddShape(_Host.GPSHelper.GpsShape).SetField("ID", id);
            }
            // Shapes are saved so that Uid can find them in the feature table.
            _Stations.DRAROVELLayer.SaveAll();
            // The GPS is then moved to a fresh position referenced to milepoint 1.6 on segment 7;
            // the add test stores a station there.
            _Host.GPSHelper.Position = new Coordinate(42.71, -84.45);
            _Host.GPSHelper.CurrentReferencedPoint = new ReferencedPoint(new PR(100, "Main St"), 1.6m, 7);
            // Clearing the saved layout makes Open start from the default pane layout rather than
            // one written when an earlier test closed the module.
            Settings.Default.DockPanelStateXML = string.Empty;
            _Window.Controls.Add(_HostPanel);
            _Window.Show();
            Open();
        }

        public void Dispose()
        {
            _Window.Dispose();
        }

        private void Open()
        {
            _Module = new TrafficCountModuleDockParent(_Host);
            // After docking, DoEvents runs the pending window messages so the panes are in place
            // before a test looks for them.
            _Module.Show(_HostPanel, DockState.Document);
            Application.DoEvents();
        }

        private void Exec(string sql, params object[] parameters) => DALUtils.Inline.ExecuteNonQuery(_Db, sql, parameters);

        private object Scalar(string sql, params object[] parameters) => DALUtils.Inline.GetScalar(_Db, sql, parameters);

        /// <summary>
        /// Maps a station ID to the UID of its map shape through the layer's feature table.
        /// </summary>
        private int Uid(int stationID) => Convert.ToInt32(Scalar("SELECT UID FROM TTK_TrafficCount_FEA WHERE ID = @ID", "@ID", stationID));

        /// <summary>
        /// Searches all descendants and takes the first match; it throws if no control has that
        /// name.
        /// </summary>
        private Control Find(Control root, string name) => root.Controls.Find(name, true).First();

        /// <summary>
        /// Line breaks in the caption become spaces, so a multi-line caption compares as one string
        /// such as "MP: 1.250 Main St".
        /// </summary>
        private string Selected => Find(_Module, "_SelectedStationButton").Text.Replace(Environment.NewLine, " ");

        private void Click(string button) => ((Button)Find(_Module, button)).PerformClick();

        private DockPanel Panes => (DockPanel)Find(_Module, "_DockPanel");

        /// <summary>
        /// Finds the pane form by its Name; Single throws if that pane is missing or doubled, or
        /// does not hold exactly one grid.
        /// </summary>
        private PropertyGrid Grid(string pane) => Panes.Contents.OfType<Form>().Single(f => f.Name == pane).Controls.OfType<PropertyGrid>().Single();

        /// <summary>
        /// A depth-first walk that yields each control before its children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        private static IEnumerable<PropertyEnumerator> Rows(PropertyGrid grid)
        {
            for (PropertyEnumerator row = grid.FirstProperty; row != null; row = row.MoveNext()) yield return row;
        }

        /// <summary>
        /// Takes the last row whose label matches exactly, so when labels repeat the lowest row
        /// wins.
        /// </summary>
        private static PropertyEnumerator Row(PropertyGrid grid, string label) => Rows(grid).Last(r => r.Property.DisplayName == label);

        /// <summary>Types the text into the row's value and leaves the row, as the user does.</summary>
        private static void Type(PropertyGrid grid, string label, string text)
        {
            // Selecting the row opens its in-place editor, the only TextBox under the grid.
            // Selecting the first row afterwards leaves the edited row, so the grid commits the
            // text.
            grid.SelectProperty(Row(grid, label));
            Descendants(grid).OfType<TextBox>().Single().Text = text;
            grid.SelectProperty(grid.FirstProperty);
        }

        /// <summary>Clicks the row's link with the mouse.</summary>
        private static void ClickLink(PropertyGrid grid, PropertyEnumerator link)
        {
            var rows = (ScrollableControl)grid.Controls.Cast<Control>().Single(c => c.GetType().Name == "Rows");
            // Sums the heights of the rows above the link, each being font height plus 5, times
            // its height multiplier (at least 1), offset by the scroll position. For example, with
            // a 13-pixel font and the link as the third single-height row, y is 36 and the press
            // lands at 38.
            int y = rows.AutoScrollPosition.Y + Rows(grid).TakeWhile(r => r != link).Sum(r => (grid.Font.Height + 5) * Math.Max(1, r.Property.HeightMultiplier));
            // OnMouseDown is protected, so it is called through reflection with a left press at x
            // 40, two pixels into the row.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40, y + 2, 0) });
        }

        /// <summary>
        /// Polls every 50 ms for a visible form with that type name and runs the action on it once,
        /// then stops. It must be armed before the click that shows a modal dialog, because that
        /// click does not return until the dialog closes while the modal loop keeps the timer
        /// firing.
        /// </summary>
        private static void OnDialog(string typeName, Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                if (dialog == null) return;
                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Matches the button text with '&amp;' removed, so a mnemonic caption such as "&amp;Yes"
        /// answers to "Yes".
        /// </summary>
        private static void Answer(string button) =>
            OnDialog("MessageBoxForm", box => box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick());

        [Fact]
        public void SelectStationFromTheMap_ShowsItAndItsNeighbours()
        {
            Assert.Equal("MP: [0.000] [No Traffic Count Station Selected]", Selected);
            // Station 1 gets one count, and stations 1 and 2 are tied to the same span of road
            // 100, so station 2's segment history lists station 1's count as coming from another
            // station.
            Exec(@"INSERT INTO TCOUNT_StationCount (ID, StationID, CountType, CounterType, CountDate, NumberOfLanes, CountLane, TrafficCount, StartTime, EndTime,
                   Duration, Interval, LaneOfTravel, Source, PeakAMHour, PeakAMCount, PeakPMHour, PeakPMCount, IsNew)
                   VALUES (1, 1, 1, 1, '2021-05-03', 2, 1, 777, '2021-05-03 07:00:00', '2021-05-04 07:00:00', 1, 2, 1, 'County', 730, 30, 1645, 40, 0)");
            Exec("INSERT INTO TCOUNT_StationROADSegs (StationID, PRNo, Bmp, Emp) VALUES (1, 100, 0, 3), (2, 100, 0, 3)");

            // Selecting station 2's shape on the map is what loads it into the module; its
            // neighbours are stations 1 and 3.
            _Stations.SelectShape(Uid(2));

            Assert.Equal("MP: 1.250 Main St", Selected);
            Assert.Equal("MP: 0.500", Find(_Module, "_PreviousStationButton").Text);
            Assert.Equal("MP: 2.000", Find(_Module, "_NextStationButton").Text);
            Assert.Contains(Rows(Grid("StationForm")), r => r.Property.DisplayName == "Station Information");
            Assert.Contains(Rows(Grid("SegmentTCHistoryForm")), r => r.Property.DisplayName == "5/3/2021 (24 Hour - 1 Hour) Count: 777 (from other station)");
        }

        [Fact]
        public void NextAndPrevious_WalkTheStationsOfTheRoad()
        {
            _Stations.SelectShape(Uid(2));

            // From 1.25, Next reaches 2.0, the last station, which disables Next; two Previous
            // clicks go back to 0.5, the first station, which disables Previous.
            Click("_NextStationButton");
            Assert.Equal("MP: 2.000 Main St", Selected);
            Assert.False(Find(_Module, "_NextStationButton").Enabled);
            Click("_PreviousStationButton");
            Click("_PreviousStationButton");
            Assert.Equal("MP: 0.500 Main St", Selected);
            Assert.False(Find(_Module, "_PreviousStationButton").Enabled);
        }

        [Fact]
        public void AddStation_AtTheGpsPosition_IsStoredMeasuredFromTheIntersectionBefore()
        {
            Click("_AddButton");

            // The new row gets ID 4 and is measured from P2, the nearer intersection below it: 1.6
            // − 1.5 = 0.1 reference miles, with IsNew set.
            Assert.Equal("100 1.6 0.1 P2 1", Scalar("SELECT PRNo || ' ' || MP || ' ' || RefMiles || ' ' || PtID || ' ' || IsNew FROM TCOUNT_Station WHERE ID = 4"));
            Assert.Equal(Uid(4), _Stations.SelectedUIDs.Last());
            Assert.Equal("MP: 1.600 Main St", Selected);
        }

        [Fact]
        public void AddStation_WithoutAGpsRoad_AddsNothing()
        {
            // An empty road with segment -1 gives no GPS road, so the station count stays at 3.
            _Host.GPSHelper.CurrentReferencedPoint = new ReferencedPoint(PR.Empty, 0m, -1);

            Click("_AddButton");

            Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM TCOUNT_Station"));
        }

        [Fact]
        public void MoveStation_ToTheGpsPosition_UpdatesItAndItsPoint()
        {
            _Stations.SelectShape(Uid(1));
            _Host.GPSHelper.CurrentReferencedPoint = new ReferencedPoint(new PR(100, "Main St"), 2.75m, 7);

            // Armed before the click because the point edit dialog is modal; OK accepts the move.
            OnDialog("MapPointEdit", dialog => ((Button)Find(dialog, "_OKButton")).PerformClick());
            Click("_AdjustButton");

            // Station 1 is re-measured from P2: 2.75 − 1.5 = 1.25. Its point is moved rather than
            // duplicated, so one feature row still carries ID 1.
            Assert.Equal("2.75 1.25 P2 1", Scalar("SELECT MP || ' ' || RefMiles || ' ' || PtID || ' ' || IsAdjusted FROM TCOUNT_Station WHERE ID = 1"));
            Assert.Equal(Uid(1), _Stations.SelectedUIDs.Last());
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM TTK_TrafficCount_FEA WHERE ID = 1"));
        }

        [Fact]
        public void Save_WritesTheEditedStationAndClearsTheUnsavedMark()
        {
            _Stations.SelectShape(Uid(3));
            Type(Grid("StationForm"), "Station ID", "TC-33");

            Click("_SaveButton");

            Assert.Equal("TC-33", Scalar("SELECT UserStationID FROM TCOUNT_Station WHERE ID = 3"));
            Assert.False(Find(_Module, "_SaveButton").Font.Bold);
        }

        [Fact]
        public void DeleteStation_AfterItsPrompt_RemovesItAndItsPoint()
        {
            _Stations.SelectShape(Uid(2));
            // The answer is armed before the link click that raises the prompt.
            Answer("Yes");
            ClickLink(Grid("StationForm"), Row(Grid("StationForm"), "Delete Station..."));

            // The station row stays, flagged as deleted, while its map shape row is removed and
            // the selection is cleared.
            Assert.Equal(true, Scalar("SELECT IsDeleted FROM TCOUNT_Station WHERE ID = 2"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TTK_TrafficCount_FEA WHERE ID = 2"));
            Assert.Equal("MP: [0.000] [No Traffic Count Station Selected]", Selected);
        }

        [Fact]
        public void CustomFieldEdit_MarksSaveAndIsSavedWithTheStation()
        {
            // The field is registered before the station is selected, so the custom field grid
            // shows a Contractor row for it.
            TrafficCountCustomFieldsAddOn.DBContext.StationCustomFields.CustomFieldHelper.AddField("Contractor");
            _Stations.SelectShape(Uid(1));

            Type(Grid("CustomFieldsForm"), "Contractor", "Acme");
            Assert.True(Find(_Module, "_SaveButton").Font.Bold);
            Click("_SaveButton");

            Assert.Equal("Acme", Scalar("SELECT Value FROM [dbo.TCOUNT_StationCustomFields] WHERE ID = 1"));
        }

        [Fact]
        public void DockLayout_IsSavedOnCloseRestoredOnOpenResetAndLocked()
        {
            // Closing writes the dock layout into the settings, and reopening restores the four
            // panes in this order.
            _Module.Close();
            Assert.Contains("StationForm", Settings.Default.DockPanelStateXML);
            Open();
            Assert.Equal(new[] { "StationForm", "CustomFieldsForm", "SegmentTCHistoryForm", "DocsForm" }, Panes.Contents.OfType<Form>().Select(f => f.Name));
            Assert.NotEqual(string.Empty, Settings.Default.DockPanelStateXML);

            // With the host's lock state set to false beforehand, LockDelegate leaves every pane
            // without drag-and-drop docking.
            _Host.Settings.DockLockState = false;
            _Module.LockDelegate();
            Assert.All(Panes.Panes, pane => Assert.False(pane.AllowDockDragAndDrop));

            // After a reset, closing leaves no saved layout.
            _Module.ResetDelegate();
            _Module.Close();
            Assert.Equal(string.Empty, Settings.Default.DockPanelStateXML);
        }
    }
}
