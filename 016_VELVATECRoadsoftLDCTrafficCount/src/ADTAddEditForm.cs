/*
 * Shows a modal dialog filled from a StationADT and, on OK, copies the entered date, volume and
 * actual flag back into that same object and inserts it through the ADT data layer. The static
 * AddADT is the only way in: it builds the form, waits for the dialog result and then does the
 * write. Cancel leaves the object untouched and stores nothing.
 */
using System;
using System.Windows.Forms;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    /// <summary>
    /// Dialog that adds an ADT to a station: its date, volume, and whether it is actual or estimated.
    /// </summary>
    internal class ADTAddEditForm : Form
    {
        private readonly DateTimePicker _ADTDate = new DateTimePicker { Name = "_ADTDate", Format = DateTimePickerFormat.Short, Dock = DockStyle.Fill };
        /// <summary>
        /// NumericUpDown throws when its Value is set above Maximum, so a StationADT whose ADT
        /// exceeds 999999 can't be loaded into this dialog.
        /// </summary>
        private readonly NumericUpDown _ADT = new NumericUpDown { Name = "_ADT", Maximum = 999999, Dock = DockStyle.Fill };
        private readonly CheckBox _Actual = new CheckBox { Name = "_Actual", Text = "Actual", Dock = DockStyle.Fill };

        private ADTAddEditForm(StationADT stationADT)
        {
            Text = "Add ADT";
            Name = "ADTAddEditForm";
            Width = 300;
            Height = 170;
            StartPosition = FormStartPosition.CenterParent;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.Controls.Add(new Label { Text = "ADT Date", AutoSize = true });
            layout.Controls.Add(_ADTDate);
            layout.Controls.Add(new Label { Text = "ADT", AutoSize = true });
            layout.Controls.Add(_ADT);
            layout.Controls.Add(new Label());
            layout.Controls.Add(_Actual);
            var ok = new Button { Name = "_OKButton", Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Name = "_CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            // A DateTimePicker throws when given a date below its MinDate, so an unset date such
            // as default(DateTime) is shown as today instead.
            _ADTDate.Value = stationADT.ADTDate < _ADTDate.MinDate ? DateTime.Today : stationADT.ADTDate;
            _ADT.Value = stationADT.ADT;
            _Actual.Checked = stationADT.Actual;
        }

        /// <summary>
        /// Shows the ADT proposed; an OK stores it as entered. Returns whether it was stored.
        /// </summary>
        public static bool AddADT(StationDataManager dataManager, StationADT stationADT)
        {
            using (var form = new ADTAddEditForm(stationADT))
            {
                // Any result but OK returns before the fields are copied, so a cancelled dialog
                // leaves stationADT exactly as the caller passed it.
                if (form.ShowDialog() != DialogResult.OK) return false;
                // Date drops the picker's time of day, so only the calendar day is stored.
                stationADT.ADTDate = form._ADTDate.Value.Date;
                stationADT.ADT = (int)form._ADT.Value;
                stationADT.Actual = form._Actual.Checked;
                // The insert runs only after all three fields are copied, so it writes the values
                // just entered.
                DAL.OMDAL.StationADTDAL.Create(stationADT);
                return true;
            }
        }
    }
}
