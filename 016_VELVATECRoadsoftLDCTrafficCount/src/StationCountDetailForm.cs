/*
 * Shows a grid with one row for each whole hour of the current count and, on OK, replaces that
 * count's stored hourly details with the rows that hold a number. The rows are filled from a
 * second StationSummaryCount built from the current count's station and count IDs, while the save
 * works on CurrentCount itself: it refreshes its details, deletes each one, inserts the grid rows
 * with a direct SQL statement and saves their sum as the count's number of vehicles. Saving runs
 * in the OK button's click handler, before the dialog closes; Cancel writes nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    /// <summary>
    /// Dialog of the current count's hourly details, one row an hour from its start to its end;
    /// an OK stores the hours that have a count and makes their sum the count's number of vehicles.
    /// </summary>
    internal class StationCountDetailForm : Form
    {
        private readonly StationDataManager _StationDataManager;
        private readonly DataGridView _DetailGrid = new DataGridView { Name = "_DetailGrid", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };

        public StationCountDetailForm(StationDataManager stationDataManager)
        {
            _StationDataManager = stationDataManager;
            Text = "Count Detail";
            Name = "StationCountDetailForm";
            Width = 360;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;
            _DetailGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Date", ReadOnly = true, ValueType = typeof(DateTime) });
            _DetailGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Hour", ReadOnly = true, ValueType = typeof(int) });
            _DetailGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Count", ValueType = typeof(int) });
            var ok = new Button { Name = "_OKButton", Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Name = "_CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_DetailGrid);
            Controls.Add(buttons);
            // Only Esc is wired as a key; with no AcceptButton, Enter in the grid does not save.
            CancelButton = cancel;
            ok.Click += (s, e) => SaveDetails();

            StationSummaryCount count = _StationDataManager.CurrentCount;
            StationSummaryCount stored = new StationSummaryCount(count.StationID, count.ID);
            // Partial hours are dropped and at least one row is shown: a count from 8:30 to 11:00
            // spans 2.5 hours and gives 2 rows, and an end at or before the start still gives 1.
            int hours = Math.Max(1, (int)(stored.EndTime - stored.StartTime).TotalHours);
            // The start is cut back to its whole hour, so in that example the rows are 8:00 and
            // 9:00.
            DateTime start = stored.StartTime.Date.AddHours(stored.StartTime.Hour);
            for (int i = 0; i < hours; i++)
            {
                DateTime hour = start.AddHours(i);
                // A stored detail matches a row by calendar day and by a CountHour ID equal to the
                // row's hour of 0 to 23; rows with no match show an empty count.
                StationDetailCount detail = stored.CountDetails?.FirstOrDefault(d => d.CountDate.Date == hour.Date && d.CountHour?.ID == hour.Hour);
                _DetailGrid.Rows.Add(hour.Date, hour.Hour, detail?.TrafficCount);
            }
        }

        private void SaveDetails()
        {
            // Commits a cell still being edited, so its value is seen by the loop below.
            _DetailGrid.EndEdit();
            StationSummaryCount count = _StationDataManager.CurrentCount;
            count.RefreshDetails();
            // Every stored detail is deleted first, so an hour cleared in the grid ends up with no
            // detail at all.
            foreach (StationDetailCount detail in count.CountDetails)
            {
                StationDetailCount.Delete(detail.ID);
            }
            int total = 0;
            foreach (DataGridViewRow row in _DetailGrid.Rows)
            {
                // Empty rows are skipped and add nothing to the total.
                if (row.Cells["Count"].Value == null) continue;
                int traffic = Convert.ToInt32(row.Cells["Count"].Value);
                DALUtils.Inline.ExecuteNonQuery(DAL.OMDAL.ConnectionProvider,
                    "INSERT INTO TCOUNT_StationCountDetail (StationID, StationCountID, CountDate, CountHour, TrafficCount) VALUES (@StationID, @StationCountID, @CountDate, @CountHour, @TrafficCount)",
                    "@StationID", count.StationID, "@StationCountID", count.ID, "@CountDate", (DateTime)row.Cells["Date"].Value,
                    "@CountHour", (int)row.Cells["Hour"].Value, "@TrafficCount", traffic);
                total += traffic;
            }
            // The sum replaces the count's number of vehicles: rows of 120, empty and 80 store two
            // details and a total of 200.
            count.TrafficCount = total;
            DAL.OMDAL.StationSummaryCountDAL.Save(count);
        }
    }
}
