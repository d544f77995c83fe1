using System;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using CertificateSelection;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Tests.CertificateSelectionTests
{
	[Collection("WinForms")]
	public class CertificateSelectorFormTests : IDisposable
	{
		private class Selector : CertificateSelectorForm
		{
			public Selector() : base(false) { }
			public CertificateEntry Entry { get { return SelectedEntry; } set { SelectedEntry = value; } }
			public T Get<T>(string name) { return (T)typeof(CertificateSelectorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
		}

		private readonly string dir = Path.Combine(Path.GetTempPath(), "certsel-" + Guid.NewGuid().ToString("N"));
		private readonly string cn = "CertSelTest " + Guid.NewGuid().ToString("N").Substring(0, 8);
		private readonly AsymmetricCipherKeyPair key;
		private readonly Org.BouncyCastle.X509.X509Certificate cert;
		private readonly Selector form = new Selector();

		public CertificateSelectorFormTests()
		{
			Directory.CreateDirectory(dir);
			RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
			generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
			key = generator.GenerateKeyPair();
			X509V3CertificateGenerator certGen = new X509V3CertificateGenerator();
			certGen.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
			certGen.SetIssuerDN(new Org.BouncyCastle.Asn1.X509.X509Name("CN=" + cn));
			certGen.SetSubjectDN(new Org.BouncyCastle.Asn1.X509.X509Name("CN=" + cn));
			certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			certGen.SetNotAfter(new DateTime(2030, 3, 5, 14, 30, 0, DateTimeKind.Utc));
			certGen.SetPublicKey(key.Public);
			cert = certGen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", key.Private));
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(dir, true);
		}

		/// <summary>Answers the next modal window (dialog or message box) once it shows.</summary>
		private static void OnNextDialog(Action<Form> answer)
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.Modal && f.Visible)
					{
						timer.Stop();
						timer.Dispose();
						answer(f);
						return;
					}
				}
			};
			timer.Start();
		}

		private static string Pem(object item, string password = null)
		{
			StringWriter text = new StringWriter();
			PemWriter pem = new PemWriter(text);
			if (password == null) pem.WriteObject(item);
			else pem.WriteObject(item, "DES-EDE3-CBC", password.ToCharArray(), new SecureRandom());
			pem.Writer.Flush();
			return text.ToString();
		}

		private void Select(string tab)
		{
			form.Get<TabControl>("MainTabs").SelectedTab = form.Get<TabPage>(tab);
			Application.DoEvents();
		}

		[Fact]
		public void PickCertificateFromUserStore()
		{
			X509Certificate2 x509 = new X509Certificate2(cert.GetEncoded());
			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadWrite);
			store.Add(x509);
			try
			{
				Select("SystemStoreTab");
				Select("UserStoreTab");
				ComboBox stores = form.Get<ComboBox>("UserStoreCombo");
				Assert.Equal("My", stores.Items[0]);
				Assert.Contains("Root", stores.Items.Cast<string>());
				ListView list = form.Get<ListView>("UserCertList");
				ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "CN=" + cn);
				Assert.Equal("CN=" + cn, row.SubItems[1].Text);
				Assert.Equal(new DateTime(2030, 3, 5).ToShortDateString(), row.SubItems[2].Text);
				list.SelectedItems.Clear();
				row.Selected = true;
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
				Assert.Equal(0, form.Entry.GetStoreType());
				Assert.Equal("CN=" + cn, form.Entry.GetSubject());
				Assert.True(form.Get<Button>("OkBtn").Enabled);

				// The entry reloads into the store tab from another tab.
				CertificateEntry chosen = form.Entry;
				Select("PemTab");
				form.Entry = chosen;
				Assert.Same(form.Get<TabPage>("UserStoreTab"), form.Get<TabControl>("MainTabs").SelectedTab);
				Assert.Equal("CN=" + cn, form.Entry.GetSubject());
			}
			finally
			{
				store.Remove(x509);
				store.Close();
			}
		}

		[Fact]
		public void OpenPfxAskingForItsPassword()
		{
			string path = Path.Combine(dir, "test.pfx");
			Pkcs12Store pfx = new Pkcs12StoreBuilder().Build();
			pfx.SetKeyEntry("key", new AsymmetricKeyEntry(key.Private), new[] { new X509CertificateEntry(cert) });
			using (FileStream file = File.Create(path))
				pfx.Save(file, "secret".ToCharArray(), new SecureRandom());

			Select("PfxTab");
			form.Get<OpenFileDialog>("OpenFileDlg").FileName = path;
			form.Get<TextBox>("PfxPasswordText").Text = "wrong";
			OnNextDialog(browse =>
			{
				Flatten(browse).OfType<Button>().First(b => b.Text == "Open").PerformClick();
				OnNextDialog(prompt =>
				{
					Assert.IsType<PasswordPromptDialog>(prompt);
					prompt.Controls.Find("PasswordText", true)[0].Text = "secret";
					prompt.DialogResult = DialogResult.OK;
				});
			});
			form.Get<Button>("PfxOpenBtn").PerformClick();

			Assert.Equal(path, form.Get<TextBox>("PfxPathText").Text);
			Assert.Equal("secret", form.Get<TextBox>("PfxPasswordText").Text);
			ListView list = form.Get<ListView>("PfxCertList");
			Assert.Equal("CN=" + cn, list.Items[0].Text);
			Assert.Equal(2, form.Entry.GetStoreType());
			Assert.Contains("BEGIN RSA PRIVATE KEY", form.Entry.GetPrivateKey());
		}

		[Fact]
		public void OpenPemKeyWithPassword()
		{
			string path = Path.Combine(dir, "key.pem");
			File.WriteAllText(path, Pem(key.Private, "pw") + Pem(cert));
			Select("PemTab");
			form.Get<TextBox>("PemPathText").Text = path;
			form.Get<TextBox>("PemPasswordText").Text = "pw";
			form.Get<Button>("PemOpenBtn").PerformClick();

			string shown = form.Get<TextBox>("PemKeyText").Text;
			Assert.Contains("-----BEGIN RSA PRIVATE KEY-----", shown);
			Assert.DoesNotContain("ENCRYPTED", shown);
			Assert.Contains("-----BEGIN CERTIFICATE-----", shown);
			Assert.Equal(6, form.Entry.GetStoreType());
			Assert.Equal("CN=" + cn, form.Entry.GetSubject());

			// A wrong password is reported and the entry stays.
			string caption = null;
			form.Get<TextBox>("PemPasswordText").Text = "nope";
			OnNextDialog(box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
			form.Get<Button>("PemOpenBtn").PerformClick();
			Assert.Equal("Error Opening File", caption);
			Assert.Equal(6, form.Entry.GetStoreType());
		}

		[Fact]
		public void OpenPpkKeyWithPassword()
		{
			RsaPrivateCrtKeyParameters rsa = (RsaPrivateCrtKeyParameters)key.Private;
			byte[] publicBlob = Concat(SshString(Encoding.ASCII.GetBytes("ssh-rsa")), SshString(rsa.PublicExponent.ToByteArray()), SshString(rsa.Modulus.ToByteArray()));
			byte[] privateBlob = Concat(SshString(rsa.Exponent.ToByteArray()), SshString(rsa.P.ToByteArray()), SshString(rsa.Q.ToByteArray()), SshString(rsa.QInv.ToByteArray()));
			privateBlob = Concat(privateBlob, new byte[16 - privateBlob.Length % 16]);
			string comment = "rsa-key-test";
			byte[] macKey = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("putty-private-key-file-mac-key" + "ppkpass"));
			string mac = BitConverter.ToString(new HMACSHA1(macKey).ComputeHash(Concat(SshString(Encoding.ASCII.GetBytes("ssh-rsa")),
				SshString(Encoding.ASCII.GetBytes("aes256-cbc")), SshString(Encoding.ASCII.GetBytes(comment)), SshString(publicBlob), SshString(privateBlob)))).Replace("-", "").ToLowerInvariant();
			byte[] pass = Encoding.ASCII.GetBytes("ppkpass"), aesKey = new byte[32];
			Buffer.BlockCopy(SHA1.Create().ComputeHash(Concat(new byte[] { 0, 0, 0, 0 }, pass)), 0, aesKey, 0, 20);
			Buffer.BlockCopy(SHA1.Create().ComputeHash(Concat(new byte[] { 0, 0, 0, 1 }, pass)), 0, aesKey, 20, 12);
			Aes aes = Aes.Create();
			aes.Padding = PaddingMode.None;
			byte[] encrypted = aes.CreateEncryptor(aesKey, new byte[16]).TransformFinalBlock(privateBlob, 0, privateBlob.Length);
			string path = Path.Combine(dir, "key.ppk");
			File.WriteAllText(path, "PuTTY-User-Key-File-2: ssh-rsa\r\nEncryption: aes256-cbc\r\nComment: " + comment + "\r\n"
				+ Lines("Public", publicBlob) + Lines("Private", encrypted) + "Private-MAC: " + mac + "\r\n");

			Select("PpkTab");
			form.Get<TextBox>("PpkPathText").Text = path;
			form.Get<TextBox>("PpkPasswordText").Text = "ppkpass";
			form.Get<Button>("PpkOpenBtn").PerformClick();

			string shown = form.Get<TextBox>("PpkKeyText").Text;
			Assert.Contains("-----BEGIN RSA PRIVATE KEY-----", shown);
			Assert.Contains("ssh-rsa " + Convert.ToBase64String(publicBlob) + " " + comment, shown);
			Assert.Equal(14, form.Entry.GetStoreType());
			PemReader reader = new PemReader(new StringReader(form.Entry.GetPrivateKey()));
			Assert.Equal(rsa.Exponent, ((RsaPrivateCrtKeyParameters)((AsymmetricCipherKeyPair)reader.ReadObject()).Private).Exponent);

			string message = null;
			form.Get<TextBox>("PpkPasswordText").Text = "bad";
			OnNextDialog(box => { message = box.Text; box.DialogResult = DialogResult.OK; });
			form.Get<Button>("PpkOpenBtn").PerformClick();
			Assert.Equal("Error Opening File", message);
		}

		[Fact]
		public void OpenPublicKeyAndCertificate()
		{
			Select("PublicKeyTab");
			TextBox data = form.Get<TextBox>("PublicKeyDataText");
			data.Text = Pem(key.Public);
			data.Modified = true;
			Assert.Equal(9, form.Entry.GetStoreType());
			Assert.Contains("-----BEGIN PUBLIC KEY-----", EncodingHelper.ToText(form.Entry.GetEncoded()));
			Assert.True(form.Get<Button>("OkBtn").Enabled);

			string path = Path.Combine(dir, "test.cer");
			File.WriteAllBytes(path, cert.GetEncoded());
			form.Get<TextBox>("PublicKeyPathText").Text = path;
			form.Get<Button>("PublicKeyOpenBtn").PerformClick();
			Assert.Equal(8, form.Entry.GetStoreType());
			Assert.Equal("CN=" + cn, form.Entry.GetSubject());
			Assert.StartsWith("-----BEGIN CERTIFICATE-----", data.Text);
			Assert.Equal(path, form.Get<TextBox>("PublicKeyPathText").Text);

			// Emptying the box clears the choice.
			data.Text = "";
			data.Modified = true;
			Assert.Null(form.Entry);
			Assert.False(form.Get<Button>("OkBtn").Enabled);
		}

		[Fact]
		public void OpenSshPublicKey()
		{
			RsaKeyParameters rsa = (RsaKeyParameters)key.Public;
			string line = "ssh-rsa " + Convert.ToBase64String(Concat(SshString(Encoding.ASCII.GetBytes("ssh-rsa")),
				SshString(rsa.Exponent.ToByteArray()), SshString(rsa.Modulus.ToByteArray()))) + " me@host";
			Select("SshPublicKeyTab");
			TextBox data = form.Get<TextBox>("SshKeyDataText");
			data.Text = "  " + line + "\n";
			data.Modified = true;
			Assert.Equal(10, form.Entry.GetStoreType());
			Assert.Equal(line, data.Text);
			Assert.Equal("me@host", form.Entry.GetSubject());

			string path = Path.Combine(dir, "id_rsa.pub");
			File.WriteAllText(path, line + "\n");
			form.Get<TextBox>("SshPathText").Text = path;
			form.Get<Button>("SshOpenBtn").PerformClick();
			Assert.Equal(13, form.Entry.GetStoreType());
			Assert.Equal(line, data.Text);

			// Data whose inner type is not the named one is refused.
			string caption = null;
			OnNextDialog(box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
			data.Text = line.Replace("ssh-rsa ", "ssh-ed25519 ");
			data.Modified = true;
			Assert.Equal("Error Parsing SSH Public Key Data", caption);
			Assert.Equal(13, form.Entry.GetStoreType());
		}

		[Fact]
		public void ChangeUser()
		{
			Select("UserStoreTab");
			OnNextDialog(dialog =>
			{
				dialog.Controls.Find("UserText", true)[0].Text = Environment.UserName;
				dialog.DialogResult = DialogResult.OK;
			});
			form.Get<Button>("ChangeUserBtn").PerformClick();
			Assert.EndsWith(Environment.UserName, form.Get<Label>("CurrentUserLabel").Text);
			Assert.Equal("My", form.Get<ComboBox>("UserStoreCombo").SelectedItem);

			// Another account needs a Windows log-on: the change fails and says so.
			string caption = null;
			OnNextDialog(dialog =>
			{
				dialog.Controls.Find("UserText", true)[0].Text = "someone-else";
				dialog.DialogResult = DialogResult.OK;
				OnNextDialog(box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
			});
			form.Get<Button>("ChangeUserBtn").PerformClick();
			Assert.Equal("Failed User Change", caption);
		}

		private static System.Collections.Generic.IEnumerable<Control> Flatten(Control c)
		{
			foreach (Control child in c.Controls) { yield return child; foreach (Control g in Flatten(child)) yield return g; }
		}

		private static string Lines(string name, byte[] blob)
		{
			string text = Convert.ToBase64String(blob);
			StringBuilder lines = new StringBuilder();
			int count = 0;
			for (int i = 0; i < text.Length; i += 64, count++)
				lines.Append(text.Substring(i, Math.Min(64, text.Length - i))).Append("\r\n");
			return name + "-Lines: " + count.ToString(CultureInfo.InvariantCulture) + "\r\n" + lines;
		}

		private static byte[] SshString(byte[] data)
		{
			byte[] length = BitConverter.GetBytes(data.Length);
			Array.Reverse(length);
			return Concat(length, data);
		}

		private static byte[] Concat(params byte[][] parts)
		{
			MemoryStream stream = new MemoryStream();
			foreach (byte[] part in parts) stream.Write(part, 0, part.Length);
			return stream.ToArray();
		}
	}
}
