/*
 * Loads one certificate or key from a source chosen by the store type and exposes its subject,
 * issuer, expiry, PEM private key and encoded public form through getters. The constructor does
 * all the work. Store types 0 to 2 go through CertificateManager and SetCertificate, PEM text
 * through ReadPem with BouncyCastle, binary or Base64 data through ReadPublic, OpenSSH lines
 * through ReadSsh, and PuTTY key files through ReadPpk. Each reader fills only the fields it finds
 * and leaves the rest at their empty defaults. SshReader parses length-prefixed SSH fields, and
 * PasswordFinder hands the store password to the PEM reader.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace CertificateSelection
{
	/// <summary>
	/// One certificate or key, named by its store type, store (name, path or data), password and
	/// subject ("*": the first one). Store types: 0 user store, 1 machine store, 2 PFX file,
	/// 6 PEM key file, 7 PEM key data, 8 public key or certificate file, 9 its data,
	/// 10 SSH public key data, 13 SSH public key file, 14 PPK file, 15 PPK data.
	/// </summary>
	public class CertificateEntry
	{
		private readonly int storeType;
		private readonly byte[] store;
		private readonly string storePassword;
		/// <summary>
		/// The defaults are empty, so the getters never return null for a value that a reader did
		/// not set.
		/// </summary>
		private string subject = "";
		private string issuer = "";
		private string expiration = "";
		private string privateKey = "";
		private byte[] encoded = new byte[0];

		/// <summary>
		/// EncodingHelper turns the text into bytes here, and the main constructor turns it back
		/// into text, so both overloads reach the same readers.
		/// </summary>
		public CertificateEntry(int storeType, string store, string storePassword, string subject)
			: this(storeType, EncodingHelper.ToBytes(store), storePassword, subject)
		{
		}

		/// <summary>A public key or certificate file.</summary>
		public CertificateEntry(string path) : this(8, path, "", "*")
		{
		}

		/// <summary>Public key or certificate data.</summary>
		public CertificateEntry(byte[] data) : this(9, data, "", "*")
		{
		}

		/// <summary>
		/// Any failure while reading propagates out of the constructor, so no half-filled entry is
		/// returned.
		/// </summary>
		public CertificateEntry(int storeType, byte[] store, string storePassword, string subject)
		{
			this.storeType = storeType;
			this.store = store;
			// A null password becomes empty, so PasswordFinder and the PPK code can use it without
			// null checks.
			this.storePassword = storePassword ?? "";
			// This is the path or text form of the store. Type 9 uses the raw bytes instead.
			string text = EncodingHelper.ToText(store);
			switch (storeType)
			{
				case 0:
				case 1:
				case 2:
					// Only types 0 to 2 use the subject argument. ReadSsh and ReadPpk set the
					// subject from the key's comment instead.
					SetCertificate(FindCertificate(subject));
					break;
				case 6: ReadPem(File.ReadAllText(text)); break;
				case 7: ReadPem(text); break;
				case 8: ReadPublic(File.ReadAllBytes(text)); break;
				case 9: ReadPublic(store); break;
				case 10: ReadSsh(text); break;
				case 13: ReadSsh(File.ReadAllText(text)); break;
				case 14: ReadPpk(File.ReadAllText(text)); break;
				case 15: ReadPpk(text); break;
				default: throw new NotSupportedException("Unknown store type " + storeType + ".");
			}
		}

		/// <summary>Store type.</summary>
		public int GetStoreType() { return storeType; }
		/// <summary>Store: name, path or data.</summary>
		public byte[] GetStore() { return store; }
		/// <summary>Store password.</summary>
		public string GetStorePassword() { return storePassword; }
		/// <summary>Subject (issued to).</summary>
		public string GetSubject() { return subject; }
		/// <summary>Issuer (issued by).</summary>
		public string GetIssuer() { return issuer; }
		/// <summary>Expiration date as dd-MMM-yyyy HH:mm:ss.</summary>
		public string GetExpirationDate() { return expiration; }
		/// <summary>Private key, PEM-encoded; empty when there is none.</summary>
		public string GetPrivateKey() { return privateKey; }
		/// <summary>Certificate or public key as text: PEM, or an SSH public key line.</summary>
		public byte[] GetEncoded() { return encoded; }

		/// <summary>
		/// Returns the first certificate, in the order CertificateManager yields them, whose
		/// Subject equals wanted with an ordinal, case-sensitive comparison. "*" returns the first
		/// certificate of all.
		/// </summary>
		private X509Certificate2 FindCertificate(string wanted)
		{
			foreach (X509Certificate2 cert in CertificateManager.OpenCertificates(storeType, store, storePassword))
			{
				if (wanted == "*" || cert.Subject == wanted)
					return cert;
			}
			// No match, including an empty store, throws instead of returning null.
			throw new CryptographicException("Certificate '" + wanted + "' not found.");
		}

		private void SetCertificate(X509Certificate2 cert)
		{
			subject = cert.Subject;
			issuer = cert.Issuer;
			// The invariant culture gives English month abbreviations whatever the user's culture
			// is.
			expiration = cert.NotAfter.ToString("dd-MMM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			encoded = EncodingHelper.ToBytes(ToPem(DotNetUtilities.FromX509Certificate(cert)));
			// Only RSA private keys are exported; a certificate with another kind of private key
			// gets its public part only.
			if (cert.HasPrivateKey && cert.PrivateKey is RSA)
				privateKey = ToPem(DotNetUtilities.GetRsaKeyPair((RSA)cert.PrivateKey).Private);
		}

		private void ReadPem(string text)
		{
			PemReader reader = new PemReader(new StringReader(text), new PasswordFinder(storePassword));
			object item;
			AsymmetricKeyParameter publicKey = null;
			// Reads every PEM block in turn. A later key or certificate overwrites what an earlier
			// one set, so when there are several, the last one wins for each field.
			while ((item = reader.ReadObject()) != null)
			{
				if (item is AsymmetricCipherKeyPair)
				{
					// A key pair gives both parts: the private key is stored as PEM now, and the
					// public key is held until the loop ends.
					privateKey = ToPem(((AsymmetricCipherKeyPair)item).Private);
					publicKey = ((AsymmetricCipherKeyPair)item).Public;
				}
				else if (item is RsaPrivateCrtKeyParameters)
				{
					RsaPrivateCrtKeyParameters rsa = (RsaPrivateCrtKeyParameters)item;
					privateKey = ToPem(rsa);
					// A bare RSA private key carries the modulus and public exponent, so the
					// public key is rebuilt from them.
					publicKey = new RsaKeyParameters(false, rsa.Modulus, rsa.PublicExponent);
				}
				else if (item is AsymmetricKeyParameter && !((AsymmetricKeyParameter)item).IsPrivate)
				{
					publicKey = (AsymmetricKeyParameter)item;
				}
				else if (item is Org.BouncyCastle.X509.X509Certificate)
				{
					SetCertificate(new X509Certificate2(((Org.BouncyCastle.X509.X509Certificate)item).GetEncoded()));
					// SetCertificate has already set encoded to the certificate's PEM, and
					// clearing publicKey keeps an earlier key from overwriting it. A public key
					// that comes after the certificate still overwrites it.
					publicKey = null;
				}
			}
			if (publicKey != null)
				encoded = EncodingHelper.ToBytes(ToPem(publicKey));
			// Fails only when nothing usable was found; unrecognized blocks are skipped without
			// error.
			if (privateKey.Length == 0 && encoded.Length == 0)
				throw new CryptographicException("No key or certificate found in the PEM data.");
		}

		private void ReadPublic(byte[] data)
		{
			// PEM armour sends the data to ReadPem. Anything else is tried as Base64, then as a
			// certificate, then as a public key structure.
			string text = EncodingHelper.ToText(data).Trim();
			if (text.Contains("-----BEGIN"))
			{
				ReadPem(text);
				return;
			}
			byte[] der = data;
			// If the text isn't valid Base64, the failure is swallowed and the original bytes are
			// used as they are.
			try { der = Convert.FromBase64String(text); } catch (FormatException) { }
			try
			{
				// When the data isn't a certificate, it is read as a public key. If that fails
				// too, the BouncyCastle exception propagates.
				SetCertificate(new X509Certificate2(der));
			}
			catch (CryptographicException)
			{
				encoded = EncodingHelper.ToBytes(ToPem(PublicKeyFactory.CreateKey(der)));
			}
		}

		private void ReadSsh(string text)
		{
			// Splits into at most three parts (type, Base64 blob and comment), so a comment with
			// spaces stays whole. For example, "ssh-ed25519 <base64> my key" gives "ssh-ed25519",
			// the blob, and "my key".
			string[] parts = text.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, 3, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 2)
				throw new FormatException("Not an SSH public key.");
			byte[] blob = Convert.FromBase64String(parts[1]);
			// The blob's first SSH string names the key type, and it must equal the leading word,
			// so a line whose prefix doesn't match its data is rejected.
			if (Encoding.ASCII.GetString(new SshReader(blob).ReadString()) != parts[0])
				throw new FormatException("SSH public key type " + parts[0] + " does not match its data.");
			// The comment becomes the subject. Issuer, expiration and private key stay empty for
			// SSH keys.
			subject = parts.Length > 2 ? parts[2].Trim() : "";
			// The line is rebuilt from its parts, so the whitespace between type, blob and comment
			// becomes single spaces.
			encoded = EncodingHelper.ToBytes(parts[0] + " " + parts[1] + (subject.Length > 0 ? " " + subject : ""));
		}

		/// <summary>
		/// Reads a PuTTY private key file (version 2, unencrypted or aes256-cbc; version 3
		/// unencrypted) holding an RSA key.
		/// </summary>
		private void ReadPpk(string text)
		{
			// Carriage returns are dropped so that both line-ending styles split into the same
			// lines.
			string[] lines = text.Replace("\r", "").Split('\n');
			int version = 0, at = 0;
			string algorithm = null, encryption = null, comment = "", mac = null;
			byte[] publicBlob = null, privateBlob = null;
			while (at < lines.Length)
			{
				string line = lines[at++];
				// Header lines have the form "Name: value". Lines without ": " are skipped, and
				// Base64 lines are consumed by the Lines headers below.
				int colon = line.IndexOf(": ", StringComparison.Ordinal);
				if (colon < 0) continue;
				string name = line.Substring(0, colon), value = line.Substring(colon + 2).Trim();
				if (name.StartsWith("PuTTY-User-Key-File-", StringComparison.Ordinal))
				{
					// The header name after its 20-character prefix is the version, so
					// "PuTTY-User-Key-File-2" gives 2. The header's value is the key algorithm.
					version = int.Parse(name.Substring(20), CultureInfo.InvariantCulture);
					algorithm = value;
				}
				else if (name == "Encryption") encryption = value;
				else if (name == "Comment") comment = value;
				else if (name == "Private-MAC") mac = value;
				else if (name == "Public-Lines" || name == "Private-Lines")
				{
					int count = int.Parse(value, CultureInfo.InvariantCulture);
					// The next count lines are joined and decoded as one Base64 blob, and at moves
					// past them. A count running beyond the file's end makes string.Join throw
					// ArgumentOutOfRangeException.
					byte[] blob = Convert.FromBase64String(string.Join("", lines, at, count));
					at += count;
					if (name == "Public-Lines") publicBlob = blob; else privateBlob = blob;
				}
			}
			// A missing Encryption header is not caught here: encryption stays null and the checks
			// below throw NotSupportedException.
			if (version < 2 || algorithm == null || publicBlob == null || privateBlob == null || mac == null)
				throw new FormatException("Not a PuTTY private key file.");
			// From version 3 on, only unencrypted files are accepted.
			if (version > 2 && encryption != "none")
				throw new NotSupportedException("Encrypted PuTTY key files of version " + version + " are not supported.");

			// An unencrypted file uses an empty password, which also feeds the version 2 MAC key.
			string password = encryption == "none" ? "" : storePassword;
			if (encryption == "aes256-cbc")
			{
				// Builds the 32-byte AES key in two parts. Bytes 0 to 19 are SHA-1 of counter 0
				// followed by the passphrase, and bytes 20 to 31 are the first 12 bytes of SHA-1
				// of counter 1 followed by the passphrase.
				byte[] pass = Encoding.UTF8.GetBytes(password), key = new byte[32];
				using (SHA1 sha = SHA1.Create())
				{
					Buffer.BlockCopy(sha.ComputeHash(Concat(new byte[] { 0, 0, 0, 0 }, pass)), 0, key, 0, 20);
					Buffer.BlockCopy(sha.ComputeHash(Concat(new byte[] { 0, 0, 0, 1 }, pass)), 0, key, 20, 12);
				}
				using (Aes aes = Aes.Create())
				{
					aes.Mode = CipherMode.CBC;
					aes.Padding = PaddingMode.None;
					// Uses a zero IV and no padding. A private blob whose length isn't a multiple
					// of 16 makes TransformFinalBlock throw.
					privateBlob = aes.CreateDecryptor(key, new byte[16]).TransformFinalBlock(privateBlob, 0, privateBlob.Length);
				}
			}
			else if (encryption != "none")
				throw new NotSupportedException("PuTTY key encryption " + encryption + " is not supported.");

			// The MAC covers the algorithm, encryption, comment, public blob and decrypted private
			// blob, each as a 4-byte big-endian length followed by its bytes.
			byte[] macData = Concat(SshString(Encoding.ASCII.GetBytes(algorithm)), SshString(Encoding.ASCII.GetBytes(encryption)),
				SshString(Encoding.UTF8.GetBytes(comment)), SshString(publicBlob), SshString(privateBlob));
			HMAC hmac;
			// Version 2 keys HMAC-SHA1 with SHA-1 of a fixed label plus the password. Other
			// versions use HMAC-SHA256 with an empty key, which is reached only for unencrypted
			// files.
			if (version == 2)
			{
				using (SHA1 sha = SHA1.Create())
					hmac = new HMACSHA1(sha.ComputeHash(Encoding.UTF8.GetBytes("putty-private-key-file-mac-key" + password)));
			}
			else
				hmac = new HMACSHA256(new byte[0]);
			// Hex of the HMAC without dashes, compared with Private-MAC ignoring case.
			string expected = BitConverter.ToString(hmac.ComputeHash(macData)).Replace("-", "");
			// Checked before parsing, so a wrong password or damaged data is reported here instead
			// of as a malformed key.
			if (!string.Equals(expected, mac, StringComparison.OrdinalIgnoreCase))
				throw new CryptographicException(password.Length > 0 ? "Wrong password for the PuTTY key file." : "The PuTTY key file is damaged or needs a password.");

			// The algorithm is checked after the MAC, so a damaged file of another key type
			// reports the MAC error first.
			if (algorithm != "ssh-rsa")
				throw new NotSupportedException("PuTTY keys of type " + algorithm + " are not supported.");
			SshReader pub = new SshReader(publicBlob), priv = new SshReader(privateBlob);
			// Skips the key type name; e and then n follow as SSH mpints.
			pub.ReadString();
			BigInteger e = pub.ReadMpint(), n = pub.ReadMpint();
			// The private blob holds d, p, q and iqmp in that order. BigInteger reads each as
			// signed big-endian bytes, which matches the mpint form.
			BigInteger d = priv.ReadMpint(), p = priv.ReadMpint(), q = priv.ReadMpint(), iqmp = priv.ReadMpint();
			// PEM RSA keys also need the CRT exponents, derived here as d mod (p-1) and d mod
			// (q-1). For example, d=7 and p=5 give 7 mod 4 = 3.
			privateKey = ToPem(new RsaPrivateCrtKeyParameters(n, e, d, p, q,
				d.Mod(p.Subtract(BigInteger.One)), d.Mod(q.Subtract(BigInteger.One)), iqmp));
			subject = comment;
			// The encoded form is an OpenSSH public key line: the algorithm, the Base64 public
			// blob, and the comment when it isn't empty.
			encoded = EncodingHelper.ToBytes(algorithm + " " + Convert.ToBase64String(publicBlob) + (comment.Length > 0 ? " " + comment : ""));
		}

		private static string ToPem(object item)
		{
			StringWriter writer = new StringWriter();
			PemWriter pem = new PemWriter(writer);
			pem.WriteObject(item);
			pem.Writer.Flush();
			// TrimEnd drops the trailing newline that the writer adds.
			return writer.ToString().TrimEnd();
		}

		private static byte[] SshString(byte[] data)
		{
			// BitConverter uses the machine's byte order, so little-endian hosts reverse it to get
			// SSH's big-endian length. For example, 5 becomes 00 00 00 05.
			byte[] length = BitConverter.GetBytes(data.Length);
			if (BitConverter.IsLittleEndian) Array.Reverse(length);
			return Concat(length, data);
		}

		private static byte[] Concat(params byte[][] parts)
		{
			MemoryStream stream = new MemoryStream();
			foreach (byte[] part in parts)
				stream.Write(part, 0, part.Length);
			return stream.ToArray();
		}

		private class SshReader
		{
			private readonly byte[] data;
			private int position;

			public SshReader(byte[] data) { this.data = data; }

			public byte[] ReadString()
			{
				if (position + 4 > data.Length)
					throw new FormatException("SSH key data is cut short.");
				// A big-endian 32-bit length. A first byte of 0x80 or more gives a negative int,
				// which the next check rejects.
				int length = (data[position] << 24) | (data[position + 1] << 16) | (data[position + 2] << 8) | data[position + 3];
				position += 4;
				// A length that runs past the data also fails here, so a truncated blob throws
				// FormatException instead of an index error.
				if (length < 0 || position + length > data.Length)
					throw new FormatException("SSH key data is cut short.");
				byte[] value = new byte[length];
				Buffer.BlockCopy(data, position, value, 0, length);
				position += length;
				return value;
			}

			public BigInteger ReadMpint() { return new BigInteger(ReadString()); }
		}

		/// <summary>
		/// Hands the store password to BouncyCastle's PemReader for encrypted PEM blocks.
		/// </summary>
		private class PasswordFinder : IPasswordFinder
		{
			private readonly string password;
			public PasswordFinder(string password) { this.password = password; }
			/// <summary>
			/// Returns a new array on each call; an empty password gives an empty array.
			/// </summary>
			public char[] GetPassword() { return password.ToCharArray(); }
		}
	}
}
