/*
 * Property-grid editor that shows look-up values in a drop-down list box. EditValue gets the
 * Windows Forms editor service, puts the current value into SelectedItem, fills a borderless
 * ListBox and shows it; Pick then stores the chosen entry and closes the drop-down. Subclasses
 * supply the values, the member names and where SelectedItem is kept. The value returned is
 * whatever SelectedItem holds once the drop-down closes, which is the incoming value if nothing
 * was picked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Shared.EnhancedLookup
{
    /// <summary>
    /// Property-grid editor that drops down a list box of look-up values. A click or Enter picks
    /// the entry under the cursor; F5 reloads the list from its table.
    /// </summary>
    public abstract class EnhancedLookupListBoxEditor : UITypeEditor
    {
        /// <summary>
        /// This class never uses this field itself; it reads and writes the selection only through
        /// SelectedItem.
        /// </summary>
        protected object _SelectedItem;

        protected abstract string DisplayMember { get; }
        protected abstract string ValueMember { get; }
        protected abstract int Count { get; }
        protected abstract IEnumerable<EnhancedLookupValue> LookupValues { get; }
        protected abstract object SelectedItem { get; set; }
        protected abstract void Refresh();

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.DropDown;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With no provider, or no editor service to host a drop-down, the value comes back
            // unchanged.
            IWindowsFormsEditorService service = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (service == null)
                return value;

            // This must be set before Fill, because Fill highlights the row that matches it.
            SelectedItem = value;
            using (ListBox listBox = new ListBox { DisplayMember = DisplayMember, BorderStyle = BorderStyle.None })
            {
                Fill(listBox);
                listBox.Click += (s, e) => Pick(listBox, service);
                listBox.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                        Pick(listBox, service);
                    else if (e.KeyCode == Keys.F5)
                    {
                        // Reloads the look-up from its table, then rebuilds the items and
                        // highlights the current value again.
                        Refresh();
                        Fill(listBox);
                    }
                };
                // Blocks until Pick calls CloseDropDown or the user dismisses the drop-down; the
                // using block then disposes the list box.
                service.DropDownControl(listBox);
            }
            return SelectedItem;
        }

        private void Pick(ListBox listBox, IWindowsFormsEditorService service)
        {
            // With no row highlighted, the earlier selection is kept, but the drop-down still
            // closes.
            if (listBox.SelectedItem != null)
                SelectedItem = listBox.SelectedItem;
            service.CloseDropDown();
        }

        /// <summary>
        /// Lists the values and selects the one whose ValueMember equals the selected item's.
        /// </summary>
        private void Fill(ListBox listBox)
        {
            listBox.Items.Clear();
            listBox.Items.AddRange(LookupValues.Cast<object>().ToArray());
            // Shows between 1 and 12 rows, plus 4 pixels. For example, a Count of 30 with an
            // ItemHeight of 13 gives 12 × 13 + 4 = 160, and a Count of 0 gives 17.
            listBox.Height = Math.Min(Math.Max(Count, 1), 12) * listBox.ItemHeight + 4;
            // Values are compared by the property named ValueMember, not by object identity, so
            // the match still holds after Refresh creates new entries.
            object selectedValue = SelectedItem == null ? null : TypeDescriptor.GetProperties(SelectedItem)[ValueMember].GetValue(SelectedItem);
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                object item = listBox.Items[i];
                // When several entries match, the last one stays selected.
                if (Equals(TypeDescriptor.GetProperties(item)[ValueMember].GetValue(item), selectedValue))
                    listBox.SelectedIndex = i;
            }
        }
    }
}
