/*
 * Shows the certificate selector as a modal dialog and prints the chosen entry's store type,
 * subject, issuer and encoded bytes as text, or a note when nothing was chosen.
 */
using System;
using System.Windows.Forms;
using CertificateSelection;

namespace CertificateSelectionExample
{
	/// <summary>
	/// Opens the certificate selector and prints what was chosen.
	/// Pass "private" to select a private key only.
	/// </summary>
	internal static class Program
	{
		private class Selector : CertificateSelectorForm
		{
			public Selector(bool privateKeyOnly) : base(privateKeyOnly) { }
			/// <summary>
			/// Exposes the base form's SelectedEntry as a public Entry so Main can read it.
			/// </summary>
			public CertificateEntry Entry { get { return SelectedEntry; } }
		}

		/// <summary>
		/// WinForms dialogs need a single-threaded apartment thread.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// Only the exact argument "private" gives true. The using block disposes the form once
			// the dialog closes.
			using (Selector selector = new Selector(args.Length > 0 && args[0] == "private"))
			{
				// An OK result with no entry still prints "Nothing selected."
				if (selector.ShowDialog() == DialogResult.OK && selector.Entry != null)
				{
					Console.WriteLine("Store type: " + selector.Entry.GetStoreType());
					Console.WriteLine("Subject:    " + selector.Entry.GetSubject());
					Console.WriteLine("Issuer:     " + selector.Entry.GetIssuer());
					Console.WriteLine(EncodingHelper.ToText(selector.Entry.GetEncoded()));
				}
				else
				{
					Console.WriteLine("Nothing selected.");
				}
			}
		}
	}
}
