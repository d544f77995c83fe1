/*
 * One dialog class serves three entry points: adding a count with its total typed in, adding one
 * whose total comes later from hourly details, and editing the current count. The constructor lays
 * out label and control pairs and fills each control from the count it is given; ReadValues later
 * copies every control back into that same count object. Adding goes through AddCount, which
 * inserts and then saves the count and makes it the manager's current count, while editing saves
 * CurrentCount in place. DetailCountAddForm differs only in its title and in hiding the total.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    /// <summary>
    /// Dialog that adds a count summary to the current station or edits the current count.
    /// </summary>
    internal class SummaryCountAddEditForm : Form
    {
        protected readonly StationSummaryCount _Count;
        private readonly TableLayoutPanel _Layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly ComboBox _CountType = NewCombo(Lookups.CountTypeLookup);
        private readonly ComboBox _CounterType = NewCombo(Lookups.CounterTypeLookup);
        private readonly DateTimePicker _StartTime = new DateTimePicker { Name = "_StartTime", Format = DateTimePickerFormat.Custom, CustomFormat = "M/d/yyyy HH:mm" };
        private readonly ComboBox _Duration = NewCombo(Lookups.CountDurationLookup);
        private readonly ComboBox _Interval = NewCombo(Lookups.CountIntervalLookup);
        private readonly ComboBox _LaneCounted = NewCombo(Lookups.CountLaneLookup);
        /// <summary>
        /// NumericUpDown throws when its Value is set above Maximum, so a stored count with more
        /// than 8 lanes, or with a vehicle or peak count above 99999, can't be loaded here.
        /// </summary>
        private readonly NumericUpDown _Lanes = new NumericUpDown { Name = "_Lanes", Maximum = 8 };
        private readonly ComboBox _LaneOfTravel = NewCombo(Lookups.CountLaneOfTravelLookup);
        private readonly TextBox _Source = new TextBox { Name = "_Source" };
        private readonly NumericUpDown _TrafficCount = new NumericUpDown { Name = "_TrafficCount", Maximum = 99999 };
        private readonly MaskedTextBox _PeakAMHour = new MaskedTextBox("00:00") { Name = "_PeakAMHour" };
        private readonly NumericUpDown _PeakAMCount = new NumericUpDown { Name = "_PeakAMCount", Maximum = 99999 };
        private readonly MaskedTextBox _PeakPMHour = new MaskedTextBox("00:00") { Name = "_PeakPMHour" };
        private readonly NumericUpDown _PeakPMCount = new NumericUpDown { Name = "_PeakPMCount", Maximum = 99999 };

        protected SummaryCountAddEditForm(StationSummaryCount count, string title, bool withTotal)
        {
            _Count = count;
            Text = title;
            Name = GetType().Name;
            Width = 380;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            AddRow("Count Type", _CountType);
            AddRow("Recorder Type", _CounterType);
            AddRow("Date Started", _StartTime);
            AddRow("Duration", _Duration);
            AddRow("Interval", _Interval);
            AddRow("Lanes Counted", _LaneCounted);
            AddRow("Number of Lanes", _Lanes);
            AddRow("Lane of Travel", _LaneOfTravel);
            AddRow("Source", _Source);
            // The total row is left out when the total comes from hourly details, but its control
            // still exists and holds the count's own value, so ReadValues writes the total back
            // unchanged.
            if (withTotal) AddRow("Number of Vehicles", _TrafficCount);
            AddRow("Peak AM Hour", _PeakAMHour);
            AddRow("Peak AM Count", _PeakAMCount);
            AddRow("Peak PM Hour", _PeakPMHour);
            AddRow("Peak PM Count", _PeakPMCount);

            var ok = new Button { Name = "_OKButton", Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Name = "_CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(_Layout);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            Select(_CountType, count.CountType);
            Select(_CounterType, count.CounterType);
            // An unset start time is shown as today, since default(DateTime) lies below the
            // picker's smallest date and would throw.
            _StartTime.Value = count.StartTime == default(DateTime) ? DateTime.Today : count.StartTime;
            Select(_Duration, count.Duration);
            Select(_Interval, count.Interval);
            Select(_LaneCounted, count.LaneCounted);
            _Lanes.Value = count.Lanes;
            Select(_LaneOfTravel, count.LaneOfTravel);
            _Source.Text = count.Source;
            _TrafficCount.Value = count.TrafficCount;
            _PeakAMHour.Text = count.PeakAMHourString;
            _PeakAMCount.Value = count.PeakAMCount;
            _PeakPMHour.Text = count.PeakPMHourString;
            _PeakPMCount.Value = count.PeakPMCount;
        }

        private static ComboBox NewCombo<T>(Lookup<T> lookup) where T : LookupValue, new()
        {
            // DropDownList allows no typed text, so SelectedItem is always one of the lookup's
            // values or null.
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_" + typeof(T).Name };
            combo.Items.AddRange(lookup.ToArray());
            return combo;
        }

        private static void Select(ComboBox combo, LookupValue value)
        {
            // Matches by ID rather than by reference, so a value loaded separately still selects
            // the equal item; with no match the first item is chosen, which needs the lookup to
            // hold at least one value.
            combo.SelectedItem = combo.Items.Cast<LookupValue>().FirstOrDefault(v => v.ID == value?.ID) ?? combo.Items[0];
        }

        private void AddRow(string label, Control control)
        {
            // Controls are added label first, so the two-column panel pairs each label with its
            // control on one row.
            control.Dock = DockStyle.Fill;
            _Layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            _Layout.Controls.Add(control);
        }

        /// <summary>
        /// Puts the values entered into the count.
        /// </summary>
        private void ReadValues()
        {
            _Count.CountType = (CountTypeLookupValue)_CountType.SelectedItem;
            _Count.CounterType = (CounterTypeLookupValue)_CounterType.SelectedItem;
            _Count.StartTime = _StartTime.Value;
            // Date keeps only the calendar day of the start.
            _Count.Date = _StartTime.Value.Date;
            _Count.Duration = (CountDurationLookupValue)_Duration.SelectedItem;
            _Count.Interval = (CountIntervalLookupValue)_Interval.SelectedItem;
            _Count.LaneCounted = (CountLaneLookupValue)_LaneCounted.SelectedItem;
            _Count.Lanes = (short)_Lanes.Value;
            _Count.LaneOfTravel = (CountLaneOfTravelLookupValue)_LaneOfTravel.SelectedItem;
            _Count.Source = _Source.Text;
            _Count.TrafficCount = (int)_TrafficCount.Value;
            _Count.PeakAMHourString = _PeakAMHour.Text;
            _Count.PeakAMCount = (int)_PeakAMCount.Value;
            _Count.PeakPMHourString = _PeakPMHour.Text;
            _Count.PeakPMCount = (int)_PeakPMCount.Value;
        }

        /// <summary>
        /// Asks for a new count of the current station; an OK adds it and makes it the current
        /// count. Returns whether it was added.
        /// </summary>
        public static bool AddSummaryCount(StationDataManager dataManager)
        {
            // The new count takes the current station's ID, so a station must be current before
            // this is called.
            using (var form = new SummaryCountAddEditForm(NewCount(dataManager), "Add Count Summary", true))
                return form.AddCount(dataManager);
        }

        /// <summary>
        /// Edits the current count; an OK saves it. Returns whether it was saved.
        /// </summary>
        public static bool EditSummaryCount(StationDataManager dataManager)
        {
            // The total is hidden when the count has details, because it is the sum the detail
            // dialog stores.
            using (var form = new SummaryCountAddEditForm(dataManager.CurrentCount, "Edit Count Summary", !dataManager.CurrentCount.HasDetails))
            {
                if (form.ShowDialog() != DialogResult.OK) return false;
                // _Count is the manager's CurrentCount itself, so the values go into it in place;
                // after Cancel it stays as it was.
                form.ReadValues();
                DAL.OMDAL.StationSummaryCountDAL.Save(dataManager.CurrentCount);
                return true;
            }
        }

        protected static StationSummaryCount NewCount(StationDataManager dataManager)
        {
            // Starts today with an empty source; fields left unset keep the defaults of a new
            // StationSummaryCount, which Select shows as each list's first item unless one
            // matches.
            return new StationSummaryCount { StationID = dataManager.CurrentStation.ID, StartTime = DateTime.Today, Date = DateTime.Today, Source = string.Empty };
        }

        protected bool AddCount(StationDataManager dataManager)
        {
            // Cancel returns before ReadValues, so the count is neither changed nor written.
            if (ShowDialog() != DialogResult.OK) return false;
            ReadValues();
            // The insert leaves the source empty and the end as given; the save after it writes
            // the source and the end that the duration gives.
            DAL.OMDAL.StationSummaryCountDAL.Create(_Count);
            DAL.OMDAL.StationSummaryCountDAL.Save(_Count);
            // Setting CurrentCount raises no event, so the panes are not told; later count
            // dialogs, the detail dialog and Add ADT work on this count.
            dataManager.CurrentCount = _Count;
            return true;
        }
    }

    /// <summary>
    /// Dialog that adds a count summary whose number of vehicles is summed from hourly details
    /// entered afterwards.
    /// </summary>
    internal class DetailCountAddForm : SummaryCountAddEditForm
    {
        /// <summary>
        /// Passing false hides the Number of Vehicles row, since the detail dialog sets that total.
        /// </summary>
        private DetailCountAddForm(StationSummaryCount count) : base(count, "Add Count Summary with Detail", false) { }

        public static bool AddDetailCount(StationDataManager dataManager)
        {
            using (var form = new DetailCountAddForm(NewCount(dataManager)))
                return form.AddCount(dataManager);
        }
    }
}
