/*
 * Builds a small fixed-size modal form with a masked password box and OK and Cancel buttons. The
 * caller shows it and reads the typed text through GetPassword once it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CertificateSelection
{
	/// <summary>
	/// Asks for the password of a PFX file.
	/// </summary>
	internal class PasswordPromptDialog : Form
	{
		private readonly TextBox PasswordText = new TextBox { Name = "PasswordText", Location = new Point(12, 32), Width = 260, UseSystemPasswordChar = true };

		public PasswordPromptDialog()
		{
			Button ok = new Button { Name = "OkBtn", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, 64) };
			Button cancel = new Button { Name = "CancelBtn", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 64) };
			Controls.Add(new Label { Text = "Password:", Location = new Point(12, 12), AutoSize = true });
			Controls.Add(PasswordText);
			Controls.Add(ok);
			Controls.Add(cancel);
			// Because each button carries a DialogResult, a click, Enter or Esc closes the dialog
			// with OK or Cancel, which ShowDialog returns to the caller.
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(284, 99);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			Text = "PFX File Password";
		}

		/// <summary>The password typed.</summary>
		public string GetPassword() { return PasswordText.Text; }
	}
}
