/*
 * Keeps one shared Proj4 instance keyed by its parameter string and converts lat/lon in degrees to
 * x/y in radians and back. LatLon2XY and XY2LatLon only scale by the Proj4CSharp constants, so
 * each undoes the other.
 */
using LanraVia.Geo;
using Proj4CSharp;

namespace LanraVia.Maps.Projection
{
	public class DatumConversion
	{
		private IProjection _proj;
		private const string wgs84_params = "+proj=latlong +datum=WGS84";


		public DatumConversion(string projparams)
		{
		}

		static Proj4 _proj4_static;
		/// <summary>
		/// Reuses the static instance while the parameter string is unchanged and builds a new one
		/// when it differs, so alternating between two strings rebuilds it on every call.
		/// </summary>
		public static Proj4 CreateProj4(string projparams)
		{
			if (_proj4_static == null ||
				_proj4_static.Projparams != projparams)
			{
				_proj4_static = new Proj4(projparams);
			}
			return _proj4_static;
		}


		double[] zz = new double[1];
		public void LatLon2XY(double lat, double lon, out double x, out double y)
		{
			x = lon * Proj4CSharp.Proj4CSharp.DEG_TO_RAD;
			y = lat * Proj4CSharp.Proj4CSharp.DEG_TO_RAD;

		}

		public void XY2LatLon(double x, double y, out double lat, out double lon)
		{
			lon = x * Proj4CSharp.Proj4CSharp.RAD_TO_DEG;
			lat = y * Proj4CSharp.Proj4CSharp.RAD_TO_DEG;
		}
	}
}
