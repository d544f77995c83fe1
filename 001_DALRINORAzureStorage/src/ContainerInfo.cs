/*
 * Describes a storage container by key, item count, agency and URL; the parameterless constructor
 * marks it new, while the four-argument one leaves IsNew false and replaces an empty agency or URL
 * with UNKNOWN.
 */
using DALRINOR.Common.Extensions.PCL;

namespace DALRINOR.AzureStorage
{
	public class ContainerInfo
	{
		public static readonly string UNKNOWN = "{unknown}";

		public ContainerInfo()
		{
			IsNew = true;
		}

		public ContainerInfo( string key, int itemCount, string agency, string url )
		{
			Key = key;
			ItemCount = itemCount;

			if ( agency.IsNullOrEmpty() )
				agency = UNKNOWN;
			Agency = agency;

			if ( url.IsNullOrEmpty() )
				url = UNKNOWN;
			URL = url;
		}

		public string Agency { get; set; }
		public bool IsNew { get; internal set; }
		/// <summary>
		/// Only the four-argument constructor sets this, so a new instance reports zero.
		/// </summary>
		public int ItemCount { get; private set; }
		public string Key { get; set; }
		public string URL { get; set; }
	}
}
