/*
 * User record kept as XML and encrypted with Blowfish in ECB mode. CryptToByteArray serialises and
 * then encrypts, and Load decrypts and then deserialises, so both sides need the same password.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using HelperShared;
using LanraVia.Crypt.Blowfish;

namespace LanraVia.User
{
	public class User
	{
		public string Name { get; set; }
		public string EMail { get; set; }
		public List<string> MyModuleIds { get; set; }

		public static User Load(byte[] userdata, string password)
		{
			Exception ex;
			return HelperX.DeserialiseXmlString<User>(BlowfishECB.DecryptQuick(password, userdata), out ex);

		}

		public byte[] CryptToByteArray(string password)
		{
			Exception ex;
			string s = HelperX.SerialiseXmlString(this, out ex);
			return BlowfishECB.EncryptQuick(password, s);
		}
	}

}
