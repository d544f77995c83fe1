/*
 * Holds the current user's licence state. The constructor loads the module catalogue from an
 * embedded XML resource and decrypts the user record from the given bytes and password.
 * IsModuleUnlocked checks ids against the user's list, WriteToDisk encrypts the record back out,
 * and GetDefaultUserdata produces an encrypted empty record for first use. SendRequest builds a
 * key-server request, either for new serials or for unlocking a module, and downloads the reply.
 */
using System;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.IO;
using System.Collections.Generic;
using HelperShared;
using HelperWeb;
using LanraVia.Crypt.Blowfish;

namespace LanraVia.User
{
	public class Manager
	{
		private LicenceProtector _allModules;

		public string UserIni { get; private set; }

		private User _user;

		/// <summary>
		/// userdata must have been written with the same password, for example by
		/// GetDefaultUserdata or WriteToDisk. The catalogue's deserialisation error is not
		/// examined.
		/// </summary>
		public Manager(string userini, byte[] userdata, string password)
		{
			UserIni = userini;
			Exception ex;
			string data = HelperX.ReadTextFromResource("LanraVia.User.Activationserver.lp_qv6.xml");
            _allModules = HelperX.DeserialiseXmlString<LicenceProtector>(data, out ex);
			_user = User.Load(userdata, password);
		}

		/// <summary>
		/// Only productid LANRAVIA produces a URL. An empty serial asks for three new keys.
		/// Otherwise the serial is sent upper-cased and trimmed, together with GetHash8 of the name
		/// followed by the e-mail.
		/// </summary>
		private async Task SendRequest(string productid, string serial, string modulid)
		{
			string url = "";

			if (productid == "LANRAVIA")
			{
				if (string.IsNullOrEmpty(serial)) // noch nichts da
				{
					//Besorge eine neue Seriennummer


					string numberofkeys = "3";
					url = string.Format("https://registerserver.net/YOUR_ACCOUNT_ID/lpweb/KeyGenerator.aspx?projectname={0}&moduleid={1}&requesttype=2&activationState=1&numberofkeys={2}&storeindb=true&onlineValidationRequired=false&unlimitInstallations=true&isSerianumber=true&typeofrequest=2&allkeys=true&password=YOUR_PASSWORD", productid, modulid, numberofkeys);

				}
				else
				{
					//Freischalten

					string url2 = "https://registerserver.net/YOUR_ACCOUNT_ID/lpweb/KeyGenerator.aspx?projectname={0}&entrykey={1}&instcode={2}&moduleid={3}&customername={4}&email={5}&requesttype=2&instcodetype=13&allkeys=true&password=YOUR_PASSWORD";
					string hash8 = HelperX.GetHash8(_user.Name + _user.EMail);

                    url = string.Format(url2, productid, serial.ToUpper().Trim(), hash8, modulid, _user.Name.Trim(), _user.EMail);
				}
			}
			var downl = await HelperWeb.HelperWeb.DownloadAsyncResult(Uri.EscapeUriString(url), HelperWeb.HelperWeb.eWhat.text);
			if (downl.IsOk)
			{
			}
		}

		/// <summary>
		/// The stream is disposed after writing, so the caller must not use it afterwards.
		/// </summary>
		public void WriteToDisk(Stream writablestream, string password)
		{
			byte[] ba = _user.CryptToByteArray(password);
			writablestream.Write(ba, 0, ba.Length);
			writablestream.Flush();
		    writablestream.Dispose();

		}
		/// <summary>
		/// Case-sensitive exact match; Find returns null when the id is absent, which gives false.
		/// </summary>
		public bool IsModuleUnlocked(string moduleid)
		{
			return _user.MyModuleIds.Find(x => x == moduleid) != null;		
		}


		/// <summary>
		/// Name and e-mail are empty and the module list is empty, so a record loaded from these
		/// bytes reports every module as locked.
		/// </summary>
		public static byte[] GetDefaultUserdata(string password)
		{
			User newuser = new User();
			newuser.Name = "";
			newuser.EMail = "";
			newuser.MyModuleIds = new List<string>();

			return newuser.CryptToByteArray(password);
		}
	}
}
