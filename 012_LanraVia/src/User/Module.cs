/*
 * Plain data holder for one module: its name, id, serial number and an expiry stored as a long.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using HelperShared;
using LanraVia.Crypt.Blowfish;

namespace LanraVia.User
{
	public class Module
	{
		public string Name { get; set; }
		public string Id { get; set; }
		public string Serialno { get; set; }
		public long Expires { get; set; }
	}
}
