/*
 * These xUnit tests drive ModelListAddEditWindow<Field> over an in-memory list of three fields, A,
 * B and C, that each test builds fresh in its constructor. Helpers walk the whole control tree to
 * click buttons by text or name, and find property grid rows by item category and label. Tests
 * that need no prompt show the window modelessly. The prompt tests use ShowModal, which runs steps
 * from inside the modal loop, together with Answer, a timer that finds the message box and closes
 * it with a chosen result while recording its caption.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using DALRINOR.Entity.View.WinForms;
using VisualHint.SmartPropertyGrid;
using Xunit;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;

namespace Tests.EntityViewTests
{
    /// <summary>
    /// Tests in the "WinForms" collection do not run in parallel, which matters because Answer
    /// scans the process-wide Application.OpenForms.
    /// </summary>
    [Collection("WinForms")]
    public class ModelListAddEditWindowTests : IDisposable
    {
        /// <summary>
        /// Browsable(false) hides DisplayValue in the grid, so each item shows only Name and Width
        /// rows.
        /// </summary>
        public class Field : IDisplayModel
        {
            [Browsable(false)]
            public string DisplayValue { get { return Name; } }
            public string Name { get; set; }
            public int Width { get; set; }
        }

        /// <summary>
        /// The list serves as its own CreateItem command. CanExecute is always true, so the event
        /// accessors can stay empty, and Execute appends a Field named "New", which is what
        /// clicking Add produces.
        /// </summary>
        private class FieldList : IModelList<Field>, ICommand
        {
            public ObservableCollection<Field> Items { get; } = new ObservableCollection<Field>();
            public ICommand CreateItem { get { return this; } }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) { return true; }
            public void Execute(object parameter) { Items.Add(new Field { Name = "New" }); }
        }

        private readonly FieldList list = new FieldList();
        private readonly Field a = new Field { Name = "A", Width = 1 }, b = new Field { Name = "B", Width = 2 }, c = new Field { Name = "C", Width = 3 };
        private readonly ModelListAddEditWindow<Field> window;
        private readonly PropertyGrid grid;

        public ModelListAddEditWindowTests()
        {
            list.Items.Add(a);
            list.Items.Add(b);
            list.Items.Add(c);
            window = new ModelListAddEditWindow<Field>(list, true);
            // Single fails the constructor if the window holds no PropertyGrid or holds more than
            // one.
            grid = Controls(window).OfType<PropertyGrid>().Single();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        /// <summary>
        /// This depth-first walk yields every descendant, so buttons and editors nested inside
        /// panels or inside the grid are found.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child)) yield return grandChild;
            }
        }

        private void Click(string text)
        {
            // Add, Save, Cancel and Undo match by Text, while the arrow buttons match by Name
            // ("FieldUp", "Fielddown"). Single throws if none or several buttons match.
            Controls(window).OfType<Button>().Single(button => button.Text == text || button.Name == text).PerformClick();
        }

        /// <summary>
        /// Top-level rows are item categories and child rows are their properties, so the loop
        /// remembers the last category seen and returns the first child of that item with the
        /// wanted label, or null if there is none.
        /// </summary>
        private PropertyEnumerator Row(string item, string label)
        {
            string category = null;
            for (PropertyEnumerator row = grid.FirstProperty; row != null; row = row.MoveNext())
            {
                if (!row.HasParent) category = row.Property.DisplayName;
                else if (category == item && row.Property.DisplayName == label) return row;
            }
            return null;
        }

        private List<string> Categories()
        {
            List<string> names = new List<string>();
            for (PropertyEnumerator row = grid.FirstProperty; row != null; row = row.MoveNext())
                if (!row.HasParent) names.Add(row.Property.DisplayName);
            return names;
        }

        /// <summary>
        /// The window marks unsaved changes by setting the Save button's font to bold.
        /// </summary>
        private bool SaveMarked { get { return Controls(window).OfType<Button>().Single(button => button.Text == "Save").Font.Bold; } }

        /// <summary>Answers the next modal window (a message box) with the given result; records its caption.</summary>
        private static Timer Answer(DialogResult result, List<string> captions = null)
        {
            // Without a caller's list, captions are collected and dropped.
            captions = captions ?? new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The 50 ms tick looks for any visible modal form other than the window itself.
                // Stopping and disposing on the first hit makes each timer answer exactly one box,
                // and setting DialogResult closes that box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is ModelListAddEditWindow<Field>));
                if (box == null) return;
                timer.Stop();
                timer.Dispose();
                captions.Add(box.Text);
                box.DialogResult = result;
            };
            timer.Start();
            return timer;
        }

        /// <summary>Shows the window modally and runs the steps once it shows.</summary>
        private DialogResult ShowModal(Action steps)
        {
            Exception failure = null;
            // BeginInvoke defers the steps until ShowDialog's modal loop is running, so a click on
            // Save or Cancel can end the dialog. A failing step closes the window so that
            // ShowDialog returns, and the failure is rethrown after it.
            window.Shown += (s, e) => window.BeginInvoke((Action)(() =>
            {
                try { steps(); }
                catch (Exception ex) { failure = ex; window.Close(); }
            }));
            DialogResult result = window.ShowDialog();
            if (failure != null) throw new Exception("Step failed", failure);
            return result;
        }

        [Fact]
        public void AddItem()
        {
            // A modeless Show is enough when no prompt has to be answered.
            window.Show();
            Click("Add");
            Assert.Equal(4, list.Items.Count);
            Assert.Equal(new[] { "A", "B", "C", "New" }, Categories());
            Assert.NotNull(Row("New", "Width"));
        }

        [Fact]
        public void MoveItemUpAndDown()
        {
            window.Show();
            // With no row selected the arrows move nothing.
            Click("FieldUp");
            Assert.Equal(new[] { a, b, c }, list.Items);
            // Selecting a row under B turns B's category red; once A's row is selected later, B's
            // category turns black again.
            grid.SelectProperty(Row("B", "Width"));
            Assert.Equal(Color.Red, Row("B", "Width").Parent.Property.ForeColor);
            Click("FieldUp");
            Assert.Equal(new[] { b, a, c }, list.Items);
            Assert.Equal(new[] { "B", "A", "C" }, Categories());
            // The selection follows the moved item, so it stays on B's category.
            Assert.Equal("B", grid.SelectedPropertyEnumerator.Property.DisplayName);
            Assert.Equal(Color.Red, grid.SelectedPropertyEnumerator.Property.ForeColor);
            Assert.True(SaveMarked);

            // The first item goes no higher, the last no lower.
            Click("FieldUp");
            Assert.Equal(new[] { b, a, c }, list.Items);
            grid.SelectProperty(Row("A", "Name"));
            Assert.Equal(Color.Black, Row("B", "Name").Parent.Property.ForeColor);
            Click("Fielddown");
            Assert.Equal(new[] { b, c, a }, list.Items);
            Click("Fielddown");
            Assert.Equal(new[] { b, c, a }, list.Items);
        }

        [Fact]
        public void MoveItemUpAfterARename()
        {
            window.Show();
            grid.SelectProperty(Row("C", "Name"));
            // The text typed into the grid's in-place editor is committed when another row is
            // selected.
            Controls(grid).OfType<TextBox>().Single().Text = "Renamed";
            grid.SelectProperty(Row("C", "Width"));
            Click("FieldUp");
            Assert.Equal(new[] { a, c, b }, list.Items);
            Assert.Equal(new[] { "A", "Renamed", "B" }, Categories());

            // Down puts the order back, so Undo moves nothing and only gives the name back.
            Click("Fielddown");
            Click("Undo");
            Assert.Equal("C", c.Name);
            Assert.Equal(new[] { "A", "B", "C" }, Categories());
            grid.SelectProperty(Row("C", "Width"));
            Click("FieldUp");
            Assert.Equal(new[] { a, c, b }, list.Items);
        }

        [Fact]
        public void UndoRestoresOrderAndValues()
        {
            window.Show();
            grid.SelectProperty(Row("C", "Width"));
            Click("FieldUp");
            grid.SelectProperty(Row("A", "Width"));
            // Selecting A's Name row commits 42, so a.Width becomes 42 before the Undo.
            Controls(grid).OfType<TextBox>().Single().Text = "42";
            grid.SelectProperty(Row("A", "Name"));
            Assert.Equal(42, a.Width);
            Assert.Equal(new[] { a, c, b }, list.Items);

            // Undo restores the earlier order and widths, and it clears the bold mark from Save.
            Click("Undo");
            Assert.Equal(new[] { a, b, c }, list.Items);
            Assert.Equal(new[] { 1, 2, 3 }, list.Items.Select(f => f.Width));
            Assert.Equal(new[] { "A", "B", "C" }, Categories());
            Assert.False(SaveMarked);
        }

        [Fact]
        public void SaveClosesWithOkWithoutAPrompt()
        {
            List<string> captions = new List<string>();
            Timer answer = null;
            DialogResult result = ShowModal(() =>
            {
                grid.SelectProperty(Row("B", "Name"));
                Click("FieldUp");
                // The timer is armed before Save, so an unsaved-changes prompt would have been
                // answered and its caption recorded. The empty captions list shows that none
                // appeared, and the unused timer is disposed afterwards.
                answer = Answer(DialogResult.No, captions);
                Click("Save");
            });
            answer.Dispose();
            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(captions);
            Assert.Equal(new[] { b, a, c }, list.Items);

            // Once the caller disposes the window, later list changes no longer reach it.
            window.Dispose();
            list.Items.Add(new Field { Name = "Later" });
            Assert.Equal(new[] { "B", "A", "C" }, Categories());
        }

        [Fact]
        public void CancelPromptsForUnsavedChanges()
        {
            List<string> captions = new List<string>();
            bool openAfterCancel = false;
            DialogResult result = ShowModal(() =>
            {
                grid.SelectProperty(Row("C", "Name"));
                Click("FieldUp");

                // Cancel at the prompt keeps the window open, and list changes still show.
                Answer(DialogResult.Cancel, captions);
                Click("Cancel");
                openAfterCancel = window.Visible;
                Click("Add");
                Assert.Equal(new[] { "A", "C", "B", "New" }, Categories());

                // No puts the list back as it was and closes without a second prompt.
                Answer(DialogResult.No, captions);
                Click("Cancel");
            });
            Assert.True(openAfterCancel);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(new[] { "Unsaved Changes", "Unsaved Changes" }, captions);
            // Answering No puts back the A, B, C order, but the item added after the first prompt
            // remains, giving A, B, C, New.
            Assert.Equal(new[] { "A", "B", "C", "New" }, list.Items.Select(f => f.Name));
        }
    }
}
