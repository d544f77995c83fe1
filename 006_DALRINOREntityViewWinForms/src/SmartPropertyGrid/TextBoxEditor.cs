/*
 * A modal type editor for long texts. The grid asks GetEditStyle and learns that a dialog is used,
 * then calls EditValue, which builds a resizable window with a multi-line text box and OK and
 * Cancel buttons, shows it, and returns either the edited text or the value it was given.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DALRINOR.SmartPropertyGrid
{
    /// <summary>Edits a long text in a window of its own with a multi-line text box.</summary>
    public class TextBoxEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // The title falls back to "Edit" when there is no context or property descriptor.
            using (Form form = new Form { Text = context?.PropertyDescriptor?.DisplayName ?? "Edit", ClientSize = new Size(400, 260), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                TextBox text = new TextBox { Name = "Text", Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Text = value as string ?? "", Dock = DockStyle.Fill };
                Button ok = new Button { Name = "OkBtn", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancel = new Button { Name = "CancelBtn", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28, Padding = new Padding(3) };
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                // The fill text box is added before the bottom panel so that the panel docks first
                // and the box takes only the space left over.
                form.Controls.Add(text);
                form.Controls.Add(buttons);
                form.CancelButton = cancel;
                // OK returns the box's text. Cancel, Escape (through CancelButton) or closing the
                // window return the value unchanged, so a non-string value also survives a cancel.
                return form.ShowDialog() == DialogResult.OK ? text.Text : value;
            }
        }
    }
}
