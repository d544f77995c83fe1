/*
 * Exercises the module's panes one at a time, each shown as its own form over a StationDataManager
 * on a fresh SQLite file seeded with one station on road 100. Each test points DAL.OMDAL at its
 * own file before any station is loaded. ShowStation shows the station pane and then makes station
 * 1 current, while AddCount writes counts for that station straight into the database. The tests
 * drive grid rows, in-place buttons and link clicks, and answer the modal dialogs these open
 * through timers armed beforehand. They then check the stored rows, the station object and the
 * grid text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.LDC.TrafficCount;
using VELVATEC.Roadsoft.TrafficCount.DAL.SQLite;
using VELVATEC.Roadsoft.TrafficCount.OM;
using VisualHint.SmartPropertyGrid;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace Tests.TrafficCountModule
{
    /// <summary>
    /// The module's panes on the host stand-in over a SQLite file made here. DAL.OMDAL is
    /// process-wide, so these share the traffic count collection.
    /// </summary>
    [Collection("TrafficCount.OM.DAL")]
    public class TrafficCountModuleTests : IDisposable
    {
        private readonly IDBConnectionProvider _Db;
        private readonly LDCManager _Host;
        /// <summary>
        /// Holds the current station that every pane under test reads and edits.
        /// </summary>
        private readonly StationDataManager _DataManager;
        /// <summary>
        /// Every form shown through Show is kept here and disposed with the test.
        /// </summary>
        private readonly List<Form> _Forms = new List<Form>();

        public TrafficCountModuleTests()
        {
            string file = Path.Combine(Path.GetTempPath(), "tcmodule-" + Guid.NewGuid().ToString("N") + ".db");
            _Db = new SQLiteConnectionProvider(file);
            using (var reader = new StreamReader(typeof(Station).Assembly.GetManifestResourceStream("TrafficCountSchema.sql")))
                Exec(reader.ReadToEnd());
            Exec("INSERT INTO FWPRNames (PRNo, Name) VALUES (100, 'Main St')");
            Exec("INSERT INTO FWSegMst (FWSegID, PRNo, Bmp, Emp, CityTwpL) VALUES (7, 100, 0, 2, 3)");
            Exec("INSERT INTO zlkROAD_Ownership (Code, Description) VALUES (3, 'Lansing')");
            // The only intersection is P1 at milepoint 1.0, so station 1 at 1.25 lies 0.25
            // reference miles past it.
            Exec("INSERT INTO FWIntersection (PtID, PRNo, Name, MP) VALUES ('P1', 100, 'Oak Rd', 1.0)");
            // Station ID TC-1 and 12.5 percent commercial are the values the validator test
            // expects to survive refused edits.
            Exec(@"INSERT INTO TCOUNT_Station (ID, PRNo, MP, RefMiles, PtID, FWSegID, HPMS, Memo, GPSLocation, Latitude, Longitude, UserStationID, Commercial, IsNew)
                   VALUES (1, 100, 1.25, 0.25, 'P1', 7, 0, 'north of bridge', 1, 42.7, -84.5, 'TC-1', 12.5, 0)");
            // Links map shape UID 51 to station 1.
            Exec("INSERT INTO TTK_TrafficCount_FEA (UID, ID) VALUES (51, 1)");

            _Host = new LDCManager(_Db);
            // Set before the data manager and any Station are made, so they read and write this
            // test's file.
            DAL.OMDAL = new TrafficCountSQLiteDataAccessLayer(_Host.ConnectionInfo, false);
            _DataManager = new StationDataManager(_Host);
        }

        public void Dispose()
        {
            foreach (Form form in _Forms) form.Dispose();
        }

        private void Exec(string sql, params object[] parameters) => DALUtils.Inline.ExecuteNonQuery(_Db, sql, parameters);

        private object Scalar(string sql, params object[] parameters) => DALUtils.Inline.GetScalar(_Db, sql, parameters);

        /// <summary>
        /// Registers the form for disposal, then shows it non-modally.
        /// </summary>
        private T Show<T>(T form) where T : Form
        {
            _Forms.Add(form);
            form.Show();
            return form;
        }

        private static PropertyGrid Grid(Control form) => form.Controls.OfType<PropertyGrid>().Single();

        private static IEnumerable<Control> Descendants(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        private static IEnumerable<PropertyEnumerator> Rows(PropertyGrid grid)
        {
            for (PropertyEnumerator row = grid.FirstProperty; row != null; row = row.MoveNext()) yield return row;
        }

        /// <summary>
        /// Matches by label prefix and takes the last match. So "ADT" finds a row whose label
        /// carries a date suffix, and with two counts "Number of Vehicles" finds the second count's
        /// row.
        /// </summary>
        private static PropertyEnumerator Row(PropertyGrid grid, string label) => Rows(grid).Last(r => r.Property.DisplayName.StartsWith(label));

        /// <summary>Types the text into the row's value and leaves the row, as the user does.</summary>
        private static void Type(PropertyGrid grid, string label, string text)
        {
            // The single TextBox under the grid is the selected row's editor; moving to the first
            // row commits the typed text.
            grid.SelectProperty(Row(grid, label));
            Descendants(grid).OfType<TextBox>().Single().Text = text;
            grid.SelectProperty(grid.FirstProperty);
        }

        /// <summary>The text the row's value shows, as its editor holds it when the row is selected.</summary>
        private static string Shown(PropertyGrid grid, PropertyEnumerator row)
        {
            grid.SelectProperty(row);
            string text = Descendants(grid).OfType<TextBox>().Single().Text;
            // Moves back to the first row so the read does not leave the row open for editing.
            grid.SelectProperty(grid.FirstProperty);
            return text;
        }

        private static void ExpandAll(PropertyGrid grid)
        {
            // Rows are copied to a list first, so expanding them does not change the sequence
            // being walked.
            foreach (PropertyEnumerator row in Rows(grid).ToList()) grid.ExpandProperty(row, true);
        }

        /// <summary>Expands every row and clicks the row's link with the mouse.</summary>
        private static void ClickLink(PropertyGrid grid, PropertyEnumerator link)
        {
            // Everything is expanded first, so the rows summed for the offset are the ones drawn
            // above the link.
            ExpandAll(grid);
            var rows = (ScrollableControl)grid.Controls.Cast<Control>().Single(c => c.GetType().Name == "Rows");
            // Each earlier row adds font height plus 5, times its height multiplier (at least 1),
            // and the sum is offset by the scroll position.
            int y = rows.AutoScrollPosition.Y + Rows(grid).TakeWhile(r => r != link).Sum(r => (grid.Font.Height + 5) * Math.Max(1, r.Property.HeightMultiplier));
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40, y + 2, 0) });
        }

        /// <summary>Selects the row and clicks its in-place button.</summary>
        private static void ClickButton(PropertyGrid grid, PropertyEnumerator row)
        {
            ExpandAll(grid);
            grid.SelectProperty(row);
            // Single fails unless the selected row shows exactly one in-place button.
            Descendants(grid).OfType<PropInPlaceButton>().Single().PerformClick();
        }

        /// <summary>
        /// Runs the action on the next dialog of type T once it shows (the modal loop keeps the
        /// timer running).
        /// </summary>
        private static void OnDialog<T>(Action<T> action, string typeName = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // typeName narrows the match when T is plain Form, as it is for message boxes.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (dialog == null) return;
                // Stopped and disposed before the action runs, so the timer never fires twice and
                // OnDialog calls nested in the action each start their own timer.
                timer.Stop();
                timer.Dispose();
                action(dialog);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the button of that text.</summary>
        private static void Answer(string button)
        {
            OnDialog<Form>(box => box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick(), "MessageBoxForm");
        }

        /// <summary>
        /// Uses Single, so the name must be unique among the form's descendants.
        /// </summary>
        private static TControl Find<TControl>(Form form, string name) where TControl : Control => (TControl)form.Controls.Find(name, true).Single();

        private static void Choose(Form form, string combo, string description)
        {
            ComboBox box = Find<ComboBox>(form, combo);
            // Picks the lookup item by its description and fails if none or several match.
            box.SelectedItem = box.Items.Cast<LookupValue>().Single(v => v.Description == description);
        }

        private static void ClickOK(Form form) => Find<Button>(form, "_OKButton").PerformClick();

        private StationForm ShowStation()
        {
            // The form is shown before the station is set, and the tests read the rows it then
            // shows for station 1.
            StationForm form = Show(new StationForm(_DataManager));
            _DataManager.CurrentStation = new Station(1);
            return form;
        }

        /// <summary>
        /// Inserts a count for station 1. The duration is given by its lookup description and
        /// converted to the lookup ID; isNew defaults to 1.
        /// </summary>
        private void AddCount(int countID, string duration, int countType, int traffic, int isNew = 1)
        {
            Exec(@"INSERT INTO TCOUNT_StationCount (ID, StationID, CountType, CounterType, CountDate, NumberOfLanes, CountLane, TrafficCount, StartTime, EndTime,
                   Duration, Interval, LaneOfTravel, Source, PeakAMHour, PeakAMCount, PeakPMHour, PeakPMCount, IsNew)
                   VALUES (@ID, 1, @Type, 1, '2021-05-03', 2, 1, @Traffic, '2021-05-03 07:00:00', '2021-05-04 07:00:00', @Duration, 2, 1, 'County', 730, 310, 1645, 420, @IsNew)",
                "@IsNew", isNew, "@ID", countID, "@Type", countType, "@Traffic", traffic, "@Duration", Lookups.CountDurationLookup.Single(d => d.Description == duration).ID);
        }

        [Fact]
        public void EditStation_ThroughThePropertyGrid_IsSavedWithTheStation()
        {
            PropertyGrid grid = Grid(ShowStation());

            // The grid edits the current station object, and Save writes both values.
            Type(grid, "Station ID", "TC-77");
            Type(grid, "Percent Commercial", "33.3");
            _DataManager.CurrentStation.Save();

            Assert.Equal("TC-77", Scalar("SELECT UserStationID FROM TCOUNT_Station WHERE ID = 1"));
            Assert.Equal(33.3m, Scalar("SELECT Commercial FROM TCOUNT_Station WHERE ID = 1"));
        }

        [Fact]
        public void StationGrid_Validators_RefuseTooLongIDsAndPercentsOver100()
        {
            PropertyGrid grid = Grid(ShowStation());

            // 51 characters and 100.1 percent are both refused, so the station keeps its seeded
            // values.
            Type(grid, "Station ID", new string('x', 51));
            Type(grid, "Percent Commercial", "100.1");
            Assert.Equal("TC-1", _DataManager.CurrentStation.UserStationID);
            Assert.Equal(12.5m, _DataManager.CurrentStation.Commercial);
        }

        [Fact]
        public void AddCountSummary_FromItsDialog_IsStoredAndListed()
        {
            PropertyGrid grid = Grid(ShowStation());

            // The handler is armed before the link click that opens the dialog modally.
            OnDialog<SummaryCountAddEditForm>(dialog =>
            {
                Find<DateTimePicker>(dialog, "_StartTime").Value = new DateTime(2022, 6, 1, 8, 0, 0);
                // A 3 Day duration starting at 08:00 stores an end time exactly three days later,
                // again at 08:00.
                Choose(dialog, "_CountDurationLookupValue", "3 Day");
                Find<NumericUpDown>(dialog, "_TrafficCount").Value = 1500;
                Find<TextBox>(dialog, "_Source").Text = "Region";
                ClickOK(dialog);
            });
            ClickLink(grid, Row(grid, "Add Count Summary..."));

            Assert.Equal(1500, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE StationID = 1"));
            Assert.Equal("Region", Scalar("SELECT Source FROM TCOUNT_StationCount WHERE StationID = 1"));
            Assert.Equal(new DateTime(2022, 6, 4, 8, 0, 0), DateTime.Parse(Scalar("SELECT EndTime FROM TCOUNT_StationCount WHERE StationID = 1").ToString()));
            Assert.Equal("1500", Shown(grid, Row(grid, "Number of Vehicles")));
        }

        [Fact]
        public void EditCount_FromTheSecondCountsButton_SavesThatCount()
        {
            AddCount(1, "24 Hour", 1, 500);
            AddCount(2, "3 Day", 1, 900);
            PropertyGrid grid = Grid(ShowStation());

            OnDialog<SummaryCountAddEditForm>(dialog =>
            {
                Find<NumericUpDown>(dialog, "_TrafficCount").Value = 950;
                ClickOK(dialog);
            });
            // Row takes the last Number of Vehicles row, the second count's, so only count 2
            // changes to 950.
            ClickButton(grid, Row(grid, "Number of Vehicles"));

            Assert.Equal(500, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE ID = 1"));
            Assert.Equal(950, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE ID = 2"));
            Assert.Equal("950", Shown(grid, Row(grid, "Number of Vehicles")));
        }

        [Fact]
        public void AddCountWithDetail_SumsTheHoursEntered()
        {
            PropertyGrid grid = Grid(ShowStation());

            OnDialog<DetailCountAddForm>(dialog =>
            {
                Find<DateTimePicker>(dialog, "_StartTime").Value = new DateTime(2022, 6, 1, 22, 0, 0);
                Choose(dialog, "_CountTypeLookupValue", "Estimated");
                Choose(dialog, "_CountDurationLookupValue", "24 Hour");
                ClickOK(dialog);
                // The hour grid opens after the add dialog's OK, so its handler is armed inside
                // the first handler before that OK.
                OnDialog<StationCountDetailForm>(details =>
                {
                    DataGridView hours = Find<DataGridView>(details, "_DetailGrid");
                    // A 24 Hour count gets 24 hour rows.
                    Assert.Equal(24, hours.Rows.Count);
                    // Rows start at the 22:00 start hour, so row 2 is hour 0 (22, 23, 0). The
                    // total is 10 + 30 = 40, and only the two filled hours are stored.
                    hours.Rows[0].Cells["Count"].Value = 10;
                    hours.Rows[2].Cells["Count"].Value = 30;
                    ClickOK(details);
                });
            });
            ClickLink(grid, Row(grid, "Add Count Summary with Detail..."));

            Assert.Equal(40, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE StationID = 1"));
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM TCOUNT_StationCountDetail WHERE StationID = 1"));
            Assert.Equal(0, Scalar("SELECT CountHour FROM TCOUNT_StationCountDetail WHERE TrafficCount = 30"));
            // Two detail rows sit under the count's Number of Vehicles row.
            Assert.Equal(2, Rows(grid).Count(r => r.Property.Tag as string == "Detail" && r.Parent.Property.DisplayName == "Number of Vehicles"));
        }

        [Fact]
        public void AddEditCountDetail_OfTheSecondCount_SumsItsHoursIntoThatCount()
        {
            AddCount(1, "24 Hour", 1, 500);
            AddCount(2, "3 Day", 1, 900);
            PropertyGrid grid = Grid(ShowStation());

            OnDialog<StationCountDetailForm>(details =>
            {
                // Row 1 of the second count's hour grid gets 60, which replaces that count's 900
                // total.
                Find<DataGridView>(details, "_DetailGrid").Rows[1].Cells["Count"].Value = 60;
                ClickOK(details);
            });
            // The last Add/Edit Count Detail link belongs to the second count.
            ClickLink(grid, Row(grid, "Add/Edit Count Detail..."));

            Assert.Equal(500, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE ID = 1"));
            Assert.Equal(60, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE ID = 2"));
            Assert.Equal("60", Shown(grid, Row(grid, "Number of Vehicles")));
        }

        [Fact]
        public void AddADT_ForA48HourCount_ProposesHalfTheCountAndStoresIt()
        {
            AddCount(1, "48 Hour", 1, 4801);
            PropertyGrid grid = Grid(ShowStation());

            OnDialog<ADTAddEditForm>(dialog =>
            {
                // 4801 halved is 2400.5, and the dialog proposes 2400 for the 48 hour count.
                Assert.Equal(2400, Find<NumericUpDown>(dialog, "_ADT").Value);
                ClickOK(dialog);
            });
            ClickLink(grid, Row(grid, "Add ADT..."));

            Assert.Equal(2400, Scalar("SELECT ADT FROM TCOUNT_StationADT WHERE StationID = 1 AND StationCountID = 1"));
            Assert.Equal(2400, _DataManager.CurrentStation.LatestADT.ADT);
            // The ADT row's label carries the count's date, which is why Row matches it by prefix.
            Assert.Equal("ADT  - 5/3/2021", Row(grid, "ADT").Property.DisplayName);
        }

        [Fact]
        public void SegmentCountHistory_ListsTheCountsOfTheSegment()
        {
            AddCount(1, "24 Hour", 1, 777);
            // Station 2 has a count of its own, and both stations are tied to road 100 from 0 to
            // 2.
            Exec(@"INSERT INTO TCOUNT_StationCount (ID, StationID, CountType, CounterType, CountDate, NumberOfLanes, CountLane, TrafficCount, StartTime, EndTime,
                   Duration, Interval, LaneOfTravel, Source, PeakAMHour, PeakAMCount, PeakPMHour, PeakPMCount, IsNew)
                   VALUES (2, 2, 1, 1, '2020-04-01', 2, 1, 640, '2020-04-01 07:00:00', '2020-04-02 07:00:00', 1, 2, 1, 'County', 730, 30, 1645, 40, 0)");
            Exec("INSERT INTO TCOUNT_StationROADSegs (StationID, PRNo, Bmp, Emp) VALUES (1, 100, 0, 2), (2, 100, 0, 2)");
            var history = Show(new SegmentTCHistoryForm(_DataManager));
            _DataManager.CurrentStation = new Station(1);

            // Loads the history for segment 7: a heading first, then station 1's count, with
            // station 2's count listed with a from-other-station mark.
            history.UpdateData(7);

            PropertyGrid grid = Grid(history);
            Assert.Equal(new[] { "Count History: Main St (0-2) ", "5/3/2021 (24 Hour - 1 Hour) Count: 777" },
                Rows(grid).Take(2).Select(r => r.Property.DisplayName));
            Assert.Contains(Rows(grid), r => r.Property.DisplayName == "4/1/2020 (24 Hour - 1 Hour) Count: 640 (from other station)");
        }

        [Fact]
        public void AddActual48HourCountWithDetail_OffersAnADTOfHalfTheSum()
        {
            PropertyGrid grid = Grid(ShowStation());

            OnDialog<DetailCountAddForm>(dialog =>
            {
                Find<DateTimePicker>(dialog, "_StartTime").Value = new DateTime(2022, 6, 1, 0, 0, 0);
                Choose(dialog, "_CountDurationLookupValue", "48 Hour");
                ClickOK(dialog);
                OnDialog<StationCountDetailForm>(details =>
                {
                    DataGridView hours = Find<DataGridView>(details, "_DetailGrid");
                    // A 48 Hour count from midnight gives hours 0 to 47, and the two entries total
                    // 4000 + 801 = 4801.
                    hours.Rows[0].Cells["Count"].Value = 4000;
                    hours.Rows[47].Cells["Count"].Value = 801;
                    // The prompt and the ADT dialog both follow the hour grid's OK, so both
                    // handlers are armed before it. Yes brings up the ADT dialog, which proposes
                    // 4801 halved, 2400.
                    Answer("Yes");
                    OnDialog<ADTAddEditForm>(adt =>
                    {
                        Assert.Equal(2400, Find<NumericUpDown>(adt, "_ADT").Value);
                        ClickOK(adt);
                    });
                    ClickOK(details);
                });
            });
            ClickLink(grid, Row(grid, "Add Count Summary with Detail..."));

            Assert.Equal(4801, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE StationID = 1"));
            Assert.Equal(2400, Scalar("SELECT ADT FROM TCOUNT_StationADT WHERE StationID = 1"));
        }

        [Fact]
        public void DeleteCountSummaryAndDetail_AfterTheirPrompts_RemoveTheRows()
        {
            AddCount(1, "24 Hour", 1, 100);
            // Count 2 is stored as not new, with detail hours 7 and 8 totalling 350 (200 + 150).
            AddCount(2, "3 Day", 1, 350, isNew: 0);
            Exec("INSERT INTO TCOUNT_StationCountDetail (StationID, StationCountID, CountDate, CountHour, TrafficCount) VALUES (1, 2, '2021-05-03', 7, 200), (1, 2, '2021-05-03', 8, 150)");
            PropertyGrid grid = Grid(ShowStation());

            // OK answers the prompt raised by deleting the 07:00 detail row; count 2's total drops
            // by that row's 200, to 150.
            Answer("OK");
            ClickButton(grid, Rows(grid).Single(r => r.Property.Tag as string == "Detail" && r.Property.DisplayName.EndsWith("07:00")));
            // Yes confirms deleting count 1, whose Delete link carries Tag 1.
            Answer("Yes");
            ClickLink(grid, Rows(grid).Single(r => r.Property.DisplayName == "Delete..." && r.Property.Tag as int? == 1));

            Assert.Equal(8, Scalar("SELECT CountHour FROM TCOUNT_StationCountDetail"));
            Assert.Equal(150, Scalar("SELECT TrafficCount FROM TCOUNT_StationCount WHERE ID = 2"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TCOUNT_StationCount WHERE ID = 1"));
            // Only count 2 remains, both in the station object and as the single Delete row in the
            // grid.
            Assert.Single(_DataManager.CurrentStation.SummaryCounts);
            Assert.Single(Rows(grid), r => r.Property.DisplayName == "Delete...");
        }
    }
}
