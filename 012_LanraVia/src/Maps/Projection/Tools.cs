/*
 * Extension helpers for IMapProjection that compare projections by Id and project a lat/lon
 * bounding box.
 */
using LanraVia.Geo;

namespace LanraVia.Maps.Projection
{
	public static class Tools
	{
		public static bool IsSame(this IMapProjection source, IMapProjection other_projection)
		{
			return source.Id == other_projection?.Id;
		}
		/// <summary>
		/// The north-west corner lands in West/North and the south-east corner in East/South, so
		/// the result is the box spanned by just those two corners.
		/// </summary>
		public static LocationArea ProjectedArea(this IMapProjection source, LocationArea geoarea)
		{
			LocationArea projectedarea = new LocationArea();
			source.LatLon2XY(geoarea.North, geoarea.West, out projectedarea.West, out projectedarea.North);
			source.LatLon2XY(geoarea.South, geoarea.East, out projectedarea.East, out projectedarea.South);
			return projectedarea;

		}

	}
}
