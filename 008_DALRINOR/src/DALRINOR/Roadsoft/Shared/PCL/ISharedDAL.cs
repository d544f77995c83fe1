/*
 * Gathers shared data-access objects behind one IDAL. Every property is get-only and hands out a
 * lookup DAL, a segment, alias, intersection or annotation DAL, shared lookups, or the network
 * context, so callers reach them all through this single object.
 */
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace DALRINOR.Roadsoft.Shared.PCL
{
	public interface ISharedDAL : IDAL
	{
		IGenericLookupDAL GenericLookup { get; }
		IMultiplierLookupDAL MultiplierLookup { get; }
		IDefaultLookupDAL DefaultLookup { get; }
		ISubGroupLookupDAL SubGroupLookup { get; }
		IDefaultIDLookupDAL DefaultIDLookup { get; }
		IColorIntLookupDAL ColorIntLookup { get; }
		ICategoryLookupDAL CategoryLookup { get; }
		ITableIdentityLookupDAL TableIdentityLookup { get; }
		IInactiveLookupDAL InactiveLookup { get; }
		IRoadsoftModuleDAL RoadsoftModule { get; }
		IPRDAL PR { get; }
		IFrameworkSegmentSharedDAL FrameworkSegment { get; }
		/// <summary>
		/// Network's type, unlike every other member here, is not named as an interface.
		/// </summary>
		RoadsoftDBContext Network { get; }
		ISharedLookups Lookups { get; }
		IFWSegmentAliasDAL FWSegmentAlias { get; }
		IIntersectionSharedDAL Intersection { get; }
		IMapAnnotationDAL MapAnnotationDAL { get; }
	}
}
