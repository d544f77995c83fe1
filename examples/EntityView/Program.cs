/*
 * Builds a list of three custom fields, opens the add/edit list window on it as a modal dialog,
 * then prints each field as the window left it. FieldList serves as the model list and, because
 * CreateItem returns the list itself, also as the command that adds a field. The window works on
 * the same CustomField objects held in Items, so its changes show in the final printout.
 * ComponentModel attributes on CustomField control how each property is named, described, hidden
 * or edited.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;
using DALRINOR.Entity.View.WinForms;

namespace EntityViewExample
{
    /// <summary>
    /// Opens the add/edit list window on a list of custom fields and prints the list as the
    /// window leaves it.
    /// </summary>
    internal static class Program
    {
        public class CustomField : IDisplayModel
        {
            /// <summary>
            /// Browsable(false) hides DisplayValue from property lists; it only mirrors Name.
            /// </summary>
            [Browsable(false)]
            public string DisplayValue { get { return Name; } }

            [Description("Name of the field.")]
            public string Name { get; set; }

            [DisplayName("Data Type"), Description("Kind of value the field holds.")]
            public TypeCode DataType { get; set; }

            [Description("Whether a value must be entered.")]
            public bool Required { get; set; }

            /// <summary>
            /// Editor names the UITypeEditor used to edit Memo's text.
            /// </summary>
            [Description("Notes about the field.")]
            [Editor(typeof(DALRINOR.SmartPropertyGrid.TextBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public string Memo { get; set; }
        }

        private class FieldList : IModelList<CustomField>, ICommand
        {
            public ObservableCollection<CustomField> Items { get; } = new ObservableCollection<CustomField>();
            public ICommand CreateItem { get { return this; } }
            /// <summary>
            /// The accessors are empty because CanExecute always returns true, so there is never a
            /// change to raise; added handlers are dropped.
            /// </summary>
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) { return true; }
            public void Execute(object parameter)
            {
                // The name comes from the count before adding, so with the three starting items
                // the first new field is "Field 4". After a removal, a later name can repeat an
                // existing one.
                Items.Add(new CustomField { Name = "Field " + (Items.Count + 1), DataType = TypeCode.String });
            }
        }

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            FieldList list = new FieldList();
            list.Items.Add(new CustomField { Name = "Inspector", DataType = TypeCode.String, Required = true });
            list.Items.Add(new CustomField { Name = "Condition", DataType = TypeCode.Int32 });
            list.Items.Add(new CustomField { Name = "Inspected", DataType = TypeCode.DateTime });

            // The using block disposes the window after ShowDialog returns, and list stays usable.
            using (ModelListAddEditWindow<CustomField> window = new ModelListAddEditWindow<CustomField>(list, true))
            {
                window.Text = "Custom Fields";
                Console.WriteLine("Result: " + window.ShowDialog());
            }
            // Runs after the window closes, so added, edited and removed fields are all reflected;
            // for example, "Inspector (String, required)".
            foreach (CustomField field in list.Items)
                Console.WriteLine(field.Name + " (" + field.DataType + (field.Required ? ", required" : "") + ")");
        }
    }
}
