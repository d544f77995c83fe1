/*
 * Builds a fixed-size modal form that asks for a user name and a masked password, with OK and
 * Cancel buttons. The caller may call ApplyResources to swap in a localised caption, then shows
 * the dialog. After it closes, the caller reads both fields through GetUserName and GetPassword.
 * The dialog itself checks neither value.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CertificateSelection
{
	/// <summary>
	/// Asks for the account (user name and password) whose certificate stores are listed.
	/// </summary>
	internal class UserChangeDialog : Form
	{
		private readonly TextBox UserText = new TextBox { Name = "UserText", Location = new Point(90, 12), Width = 182 };
		private readonly TextBox PasswordText = new TextBox { Name = "PasswordText", Location = new Point(90, 40), Width = 182, UseSystemPasswordChar = true };

		public UserChangeDialog()
		{
			Button ok = new Button { Name = "OkBtn", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, 72) };
			Button cancel = new Button { Name = "CancelBtn", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 72) };
			Controls.Add(new Label { Text = "User name:", Location = new Point(12, 15), AutoSize = true });
			Controls.Add(new Label { Text = "Password:", Location = new Point(12, 43), AutoSize = true });
			Controls.Add(UserText);
			Controls.Add(PasswordText);
			Controls.Add(ok);
			Controls.Add(cancel);
			// Enter and Esc close the dialog with the DialogResult of OK or Cancel, which
			// ShowDialog hands back.
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(284, 107);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			Text = "Change User";
		}

		/// <summary>Takes the caller's resources; a caption found there replaces the default.</summary>
		public void ApplyResources(ResourceManager resources)
		{
			// A null manager or a missing resource leaves the default caption Change User in
			// place, while an empty string found there still replaces it.
			string caption = resources == null ? null : resources.GetString("UserChangeDialog.Text");
			if (caption != null) Text = caption;
		}

		/// <summary>The user name typed.</summary>
		public string GetUserName() { return UserText.Text; }

		/// <summary>The password typed.</summary>
		public string GetPassword() { return PasswordText.Text; }
	}
}
