/*
 * Fetches ground elevations for a batch of coordinates from the Bing Maps REST Elevation List
 * service and writes them into each coordinate's Altitude in place. GetElevation builds one
 * request for all points, downloads the reply as text and maps the JSON onto the nested
 * Rootobject, Resourceset and Resource classes. Results are matched by index, so the i-th
 * elevation goes to the i-th coordinate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using HelperWeb;
using HelperShared;
using LanraVia.Geo;

namespace LanraVia
{
	public class BingElevation
	{
		/// <summary>The elevation server (scheme and host).</summary>
		public static string Server { get; set; } = "http://dev.virtualearth.net";

		/// <summary>
		/// Returns true only after the download succeeded and every coordinate got a value. Any
		/// exception, such as a parse error or fewer elevations than points, is swallowed and gives
		/// false, and coordinates assigned before it keep their new Altitude.
		/// </summary>
		public static async Task<bool> GetElevation(params Coordinate[] coo)
		{
			try
			{
				string url = Server + "/REST/v1/Elevation/List?points={0}&key=YOUR_BING_MAPS_KEY";

				// Points are formatted one by one and joined with commas in the order given, so
				// the reply's elevation list follows the same order.
				IEnumerable<string> latlonlist = from c in coo select Units.FormatLatLon5US(c);
				string latlon = string.Join(",", latlonlist);
				url = string.Format(url, latlon);

				var res = await HelperWeb.HelperWeb.DownloadAsyncResult(url, HelperWeb.HelperWeb.eWhat.text);

				if (res.IsOk)
				{
					Rootobject o = res.ResultAsString.DeserialiseJsonString<Rootobject>();

					// Only the first resource of the first resource set is read; elevations are
					// integers, so Altitude receives whole values.
					for(int i = 0; i < coo.Length; i++)
						coo[i].Altitude = o.resourceSets.FirstOrDefault().resources.FirstOrDefault().elevations[i];

					return true;
				}
			}
			catch (Exception)
			{

			}
			return false;
		}


		/// <summary>
		/// JSON response shape; the property names match the service's field names, which is what
		/// lets deserialisation fill them.
		/// </summary>
		internal class Rootobject
		{
			public string authenticationResultCode { get; set; }
			public string brandLogoUri { get; set; }
			public string copyright { get; set; }
			public Resourceset[] resourceSets { get; set; }
			public int statusCode { get; set; }
			public string statusDescription { get; set; }
			public string traceId { get; set; }
		}

		internal class Resourceset
		{
			public int estimatedTotal { get; set; }
			public Resource[] resources { get; set; }
		}

		internal class Resource
		{
			public string __type { get; set; }
			public int[] elevations { get; set; }
			public int zoomLevel { get; set; }
		}

	}
}
