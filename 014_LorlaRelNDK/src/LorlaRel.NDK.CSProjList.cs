/*
 * Holds the catalogue of map projection objects on top of DRAROVEL_CSAbstractList and narrows its
 * results to DRAROVEL_CSProjAbstract. Each public read or write takes the base list's thread lock,
 * does the base call, and releases the lock in a finally block, so an exception cannot leave it
 * held. Init runs Clear and then registers the built-in projections. Add can link a new entry's
 * code to an earlier master code through Alias, so several codes can share one master. Lookups by
 * index, code or WKT text return null when the stored item is not a projection.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.InteropServices;
	using LorlaRel.NDK;
	
	

	/// <summary>
	/// The layout attribute leaves field order to the runtime and string marshalling to the
	/// platform default; it does not change how the list behaves in managed code.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)] 
	public class DRAROVEL_CSProjList : LorlaRel.NDK.DRAROVEL_CSAbstractList
	{
		public DRAROVEL_CSProjList() : 
			base()
		{
		}
		
		/// <summary>
		/// Reads position _idx from the base list under the lock and casts it with as, so an item
		/// of another type yields null rather than an exception. What an out-of-range index does is
		/// up to the base indexer.
		/// </summary>
		protected DRAROVEL_CSProjAbstract getProjection(int _idx)
		{
			DRAROVEL_CSProjAbstract ret;
			
			base.LockThread() ;
			try
			{
				// base[...] reaches the inherited indexer; writing this[...] here would resolve to
				// the new indexer below and call back into this method without end.
				ret =  base[_idx] as DRAROVEL_CSProjAbstract;
				return ret;
			}
			finally
			{
				// Released in finally, so an exception thrown by the base indexer still frees the
				// lock.
				base.UnlockThread() ;
			} // finally
		}
		
		/// <summary>
		/// IndexerName renames the compiled indexer property from Item to Projection. Because it is
		/// declared new rather than override, code holding the list as DRAROVEL_CSAbstractList
		/// still gets the base indexer and its untyped result.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Projection")]
		public new DRAROVEL_CSProjAbstract this [int _idx]{
			get
			{
				DRAROVEL_CSProjAbstract ret;
				
				// The lock is taken inside getProjection, so the getter needs none of its own.
				ret = getProjection( _idx) ;
				return ret;
			} 

		} // Projection
	
		
		/// <summary>
		/// Adds _prj through the base Add and, when _master is positive, aliases the code of the
		/// entry to _master. Zero or a negative value adds a plain entry. For example, Add(new
		/// DRAROVEL_CSProjAlbers(810001, ...), 9822) adds the entry and then calls Alias with its
		/// EPSG and 9822. Both steps run under one lock, so other calls that take the same lock
		/// cannot run between the add and the alias.
		/// </summary>
		public virtual void Add(DRAROVEL_CSProjAbstract _prj, int _master)
		{
			DRAROVEL_CSAbstract proj;
			
			base.LockThread() ;
			try
			{
				// The alias uses the EPSG of the entry that the base Add returns.
				proj = base.Add(_prj) ;
				if (_master > 0) Alias(proj.EPSG, _master) ;
			}
			finally
			{
				base.UnlockThread() ;
			} // finally
		}
		
		
		/// <summary>
		/// Delegates the code lookup to the base list under the lock. The as cast turns a result
		/// that is not a projection into null and passes a null result through unchanged.
		/// </summary>
		public virtual DRAROVEL_CSProjAbstract ByEPSG( int _epsg)
		{
			DRAROVEL_CSProjAbstract ret;
			
			base.LockThread() ;
			try
			{
				ret = base.ByEPSG(_epsg) as DRAROVEL_CSProjAbstract;
				return ret;
			}
			finally
			{
				base.UnlockThread() ;
			} // finally
		}
		
		/// <summary>
		/// Same pattern as ByEPSG, but matches on WKT text. How the text is compared is left to the
		/// base ByWKT.
		/// </summary>
		public virtual DRAROVEL_CSProjAbstract ByWKT( String _wkt)
		{
			DRAROVEL_CSProjAbstract ret;
			
			base.LockThread() ;
			try
			{
				ret = base.ByWKT(_wkt) as DRAROVEL_CSProjAbstract;
				return ret;
			}
			finally
			{
				base.UnlockThread() ;
			} // finally
		}
		
		/// <summary>
		/// Rebuilds the catalogue under one lock held for the whole run, calling Clear before any
		/// Add. Each nested Add takes the lock again on the same thread and releases it itself
		/// before returning here.
		/// </summary>
		public override void Init()
		{
			base.LockThread() ;
			try
			{
				Clear() ;

				// Each entry pairs a projection object with a numeric code and a display name. The
				// second argument to Add is 0 for a standalone entry, or the code of an earlier
				// entry that this one is aliased to.
				Add(new DRAROVEL_CSProjGeocentric(810129, "Geocentric"), 0);
				Add(new DRAROVEL_CSProjAlbers(9822, "Albers Equal Area"), 0);
				// Aliased entries always come after their master in this sequence. 9822 is
				// registered here first, and likewise 810012, 9823, 9821, 9802, 9801, 9805,
				// 810133, 9812, 9809, 9818, 9814, 9807 and 810114 further down are each added
				// before any entry that names them.
				Add(new DRAROVEL_CSProjAlbers(810001, "Albers Equal Area 2"), 9822);
				Add(new DRAROVEL_CSProjLambert(810002, "Cylindrical Equal Area"), 0);
				Add(new DRAROVEL_CSProjAzimuthalEquidistant(810003, "Azimuthal Equidistant"), 0);
				Add(new DRAROVEL_CSProjAiry(810004, "Airy"), 0);
				Add(new DRAROVEL_CSProjAitof(810005, "Aitoff"), 0);
				Add(new DRAROVEL_CSProjWinkelTripel(810006, "Winkel Tripel"), 0);
				Add(new DRAROVEL_CSProjAugust(810007, "August Epicycloidal"), 0);
				Add(new DRAROVEL_CSProjBonne(9827, "Bonne"), 0);
				Add(new DRAROVEL_CSProjBonneSouthOriented(9828, "Bonne South Orientated"), 0);
				Add(new DRAROVEL_CSProjWerner(810009, "Cylindrical Equal Area"), 0);
				Add(new DRAROVEL_CSProjCassini(9806, "Cassini"), 0);
				Add(new DRAROVEL_CSProjCentralCylindrical(810011, "Central Cylindrical"), 0);
				Add(new DRAROVEL_CSProjEqualAreaCylindrical(810012, "Equal Area Cylindrical"), 0);
				Add(new DRAROVEL_CSProjEqualAreaCylindrical(810126, "Equal Area Cylindrical 2"), 810012);
				Add(new DRAROVEL_CSProjBehrmann(810013, "Cylindrical Equal Area"), 0);
				Add(new DRAROVEL_CSProjGallOrthographic(810014, "Gall's Orthographic"), 0);
				Add(new DRAROVEL_CSProjEckert_I(810015, "Eckert_I"), 0);
				Add(new DRAROVEL_CSProjEckert_II(810016, "Eckert_II"), 0);
				Add(new DRAROVEL_CSProjEckert_III(810017, "Eckert_III"), 0);
				Add(new DRAROVEL_CSProjPutnins_P1(810018, "Putnins P1"), 0);
				Add(new DRAROVEL_CSProjWagner_VI(810019, "Wagner VI"), 0);
				Add(new DRAROVEL_CSProjKavraisky_VII(810020, "Kavraisky Ⅶ <V>"), 0);
				Add(new DRAROVEL_CSProjEckert_IV(810021, "Eckert IV"), 0);
				Add(new DRAROVEL_CSProjEckert_V(810022, "Eckert V"), 0);
				Add(new DRAROVEL_CSProjPlateCarree(9823, "Plate Carree"), 0);
				// Three codes reuse the DRAROVEL_CSProjPlateCarree class and all point straight to
				// 9823, so the group is one master with several aliases rather than a chain.
				Add(new DRAROVEL_CSProjPlateCarree(1028, "Plate Carree 2"), 9823);
				Add(new DRAROVEL_CSProjPlateCarree(1029, "Plate Carree False East North"), 9823);
				Add(new DRAROVEL_CSProjPlateCarree(810131, "Equirectangular"), 9823);
				Add(new DRAROVEL_CSProjEquidistantConic(810024, "Equidistant Conic"), 0);
				Add(new DRAROVEL_CSProjSinusoidal(810025, "Sinusoidal"), 0);
				Add(new DRAROVEL_CSProjEckert_VI(810026, "Eckert_VI"), 0);
				Add(new DRAROVEL_CSProjFlatPolarSinusoidal(810027, "Flat Polar Sinusoidal"), 0);
				Add(new DRAROVEL_CSProjGnomic(810028, "Gnomic"), 0);
				Add(new DRAROVEL_CSProjLambertAzimuthalEqualArea(9821, "Lambert Azimuthal Equal Area"), 0);
				Add(new DRAROVEL_CSProjLambertAzimuthalEqualArea(1027, "Lambert Azimuthal Equal Area Spherical Non-Authalic"), 9821);
				Add(new DRAROVEL_CSProjLambertAzimuthalEqualArea(9820, "Lambert Azimuthal Equal Area False East North"), 9821);
				Add(new DRAROVEL_CSProjLarrivee(810030, "Larrivee"), 0);
				Add(new DRAROVEL_CSProjLambertConformalConic(9802, "Lambert Conformal Conic"), 0);
				Add(new DRAROVEL_CSProjLambertConformalConic_1SP(9801, "Lambert Conformal Conic 1SP"), 0);
				// Aliases follow the class used. 9817 uses the 1SP class and points to 9801, while
				// 810031 and 9803 use DRAROVEL_CSProjLambertConformalConic and point to 9802.
				Add(new DRAROVEL_CSProjLambertConformalConic_1SP(9817, "Lambert Conic Conformal (W)"), 9801);
				Add(new DRAROVEL_CSProjLambertConformalConic(810031, "Lambert Conformal Conic 2 SP"), 9802);
				Add(new DRAROVEL_CSProjLambertConformalConic(9803, "Lambert Conformal Conic 2SP"), 9802);
				Add(new DRAROVEL_CSProjLambertConformalConicWestOriented(9826, "Lambert Conformal Conic West Orientated"), 0);
				Add(new DRAROVEL_CSProjLoximuthal(810032, "Loximuthal"), 0);
				Add(new DRAROVEL_CSProjMercator(9805, "Mercator"), 0);
				Add(new DRAROVEL_CSProjMercator(810033, "Mercator Auxiliary Sphere"), 9805);
				Add(new DRAROVEL_CSProjMercator(9804, "Mercator Variant A"), 9805);
				// 810133 is added with 0 as a master of its own, before the three
				// DRAROVEL_CSProjMercator_1SP_Spherical entries that name it as their master.
				Add(new DRAROVEL_CSProjMercator_1SP_Spherical(810133, "Mercator Spherical Pseudo"), 0);
				Add(new DRAROVEL_CSProjMercator_1SP_Spherical(9841, "Mercator (1SP) (Spherical)"), 810133);
				Add(new DRAROVEL_CSProjMercator_1SP_Spherical(1024, "Popular Visualization Pseudo Mercator"), 810133);
				Add(new DRAROVEL_CSProjMercator_1SP_Spherical(810127, "Mapbox Global Mercator"), 810133);
				Add(new DRAROVEL_CSProjMillerCylindrical(810034, "Miller Cylindrical"), 0);
				Add(new DRAROVEL_CSProjMillerOblatedStereographic(810035, "Miller Oblated Stereographic"), 0);
				Add(new DRAROVEL_CSProjLeeOblatedStereographic(810036, "Lee Oblated Stereographic"), 0);
				Add(new DRAROVEL_CSProjGS48(810037, "GS48"), 0);
				Add(new DRAROVEL_CSProjGS50(810038, "GS50"), 0);
				Add(new DRAROVEL_CSProjModifiedStererographicsForAlaska(810039, "Modified Stererographics For Alaska"), 0);
				Add(new DRAROVEL_CSProjMollweide(810040, "Mollweide"), 0);
				Add(new DRAROVEL_CSProjWagner_IV(810041, "Wagner_IV"), 0);
				Add(new DRAROVEL_CSProjWagner_V(810042, "Wagner_V"), 0);
				Add(new DRAROVEL_CSProjNewZealandMapGrid(9811, "New Zealand Map Grid"), 0);
				Add(new DRAROVEL_CSProjHotineObliqueMercatorTwoPoint(810044, "Hotine Oblique Mercator Two Point Center"), 0);
				Add(new DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter(810132, "Hotine Oblique Mercator Azimuth Center"), 0);
				Add(new DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(9812, "Hotine Oblique Mercator (variant A)"), 0);
				Add(new DRAROVEL_CSProjHotineObliqueMercator(9815, "Hotine Oblique Mercator (variant B)"), 0);
				// 810130 reuses the class of the 9812 entry and is aliased to it, while 9815 uses
				// a different class and stands alone.
				Add(new DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(810130, "Laborde Oblique Mercator"), 9812);
				Add(new DRAROVEL_CSProjEuler(810047, "Euler Conic"), 0);
				Add(new DRAROVEL_CSProjTissot(810048, "Tissot Conic"), 0);
				Add(new DRAROVEL_CSProjMurdoch_I(810049, "Murdoch_I Conic"), 0);
				Add(new DRAROVEL_CSProjMurdoch_II(810050, "Murdoch_II Conic"), 0);
				Add(new DRAROVEL_CSProjMurdoch_III(810051, "Murdoch_III Conic"), 0);
				Add(new DRAROVEL_CSProjVitkovsky_I(810052, "Vitkovsky_I Conic"), 0);
				Add(new DRAROVEL_CSProjPerspectiveConic(810053, "Perspective Conic"), 0);
				Add(new DRAROVEL_CSProjStereographic(810054, "Stereographic"), 0);
				Add(new DRAROVEL_CSProjPolarStereographic(9810, "Polar Stereographic"), 0);
				Add(new DRAROVEL_CSProjPolarStereographic_B(9829, "Polar Stereographic (variant B)"), 0);
				Add(new DRAROVEL_CSProjPolarStereographic_C(9830, "Polar Stereographic (variant C)"), 0);
				Add(new DRAROVEL_CSProjUniversalPolarStereographic(810056, "Universal Polar Stereographic"), 0);
				Add(new DRAROVEL_CSProjObliqueStereographic(9809, "Oblique Stereographic"), 0);
				Add(new DRAROVEL_CSProjObliqueStereographic(810057, "Guam Projection"), 9809);
				Add(new DRAROVEL_CSProjOrthographic(810058, "Orthographic"), 0);
				Add(new DRAROVEL_CSProjPolyconicAmerican(9818, "American Polyconic"), 0);
				Add(new DRAROVEL_CSProjPolyconicAmerican(810059, "Polyconic"), 9818);
				Add(new DRAROVEL_CSProjRobinson(810060, "Robinson"), 0);
				Add(new DRAROVEL_CSProjSwissObliqueMercator(9814, "Swiss Oblique Mercator"), 0);
				Add(new DRAROVEL_CSProjSwissObliqueMercator(810061, "Swiss Oblique Cylindrical"), 9814);
				Add(new DRAROVEL_CSProjTransverseMercator(9807, "Transverse Mercator"), 0);
				Add(new DRAROVEL_CSProjTransverseMercatorSouthOriented(9808, "Transverse Mercator South Orientated"), 0);
				Add(new DRAROVEL_CSProjTransverseMercator(810062, "Krueger Projection (with Adaptor)"), 9807);
				Add(new DRAROVEL_CSProjUniversalTransverseMercator(810063, "Universal Transverse Mercator"), 0);
				Add(new DRAROVEL_CSProjEquidistantTwoPoint(810064, "Equidistant Two Point (with Adaptor)"), 0);
				Add(new DRAROVEL_CSProjVanDerGrinten_I(810065, "Van Der Grinten_I"), 0);
				Add(new DRAROVEL_CSProjVanDerGrinten_II(810066, "Van Der Grinten_II"), 0);
				Add(new DRAROVEL_CSProjVanDerGrinten_III(810067, "Van Der Grinten_III"), 0);
				Add(new DRAROVEL_CSProjVanDerGrinten_IV(810068, "Van Der Grinten_IV"), 0);
				Add(new DRAROVEL_CSProjWagner_II(810069, "Wagner_II"), 0);
				Add(new DRAROVEL_CSProjWagner_III(810070, "Wagner_III"), 0);
				Add(new DRAROVEL_CSProjWagner_VII(810071, "Wagner_VII"), 0);
				Add(new DRAROVEL_CSProjWinkel_I(810072, "Winkel_I"), 0);
				Add(new DRAROVEL_CSProjWinkel_II(810073, "Winkel_II"), 0);
				Add(new DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth(810074, "Oblique Cylindrical Equal Area Azimuth"), 0);
				Add(new DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint(810075, "Oblique Cylindrical Equal Area Two Point Center"), 0);
				Add(new DRAROVEL_CSProjOblatedEqualArea(810076, "Oblated Equal Area"), 0);
				Add(new DRAROVEL_CSProjKrovak(9819, "Krovak"), 0);
				// The four Krovak entries each use a different class and all pass 0, so none of
				// them is an alias of another.
				Add(new DRAROVEL_CSProjKrovakNorthOriented(1041, "Krovak North Orientated"), 0);
				Add(new DRAROVEL_CSProjKrovakModified(1042, "Krovak Modified"), 0);
				Add(new DRAROVEL_CSProjKrovakModifiedNorthOriented(1043, "Krovak Modified North Orientated"), 0);
				Add(new DRAROVEL_CSProjBaconGlobular(810078, "Bacon Globular"), 0);
				Add(new DRAROVEL_CSProjApianGlobular_I(810079, "Apian Globular_I"), 0);
				Add(new DRAROVEL_CSProjOrteliusOval(810080, "Ortelius Oval"), 0);
				Add(new DRAROVEL_CSProjBipolarConic(810081, "Bipolar Conic"), 0);
				Add(new DRAROVEL_CSProjBoggsEumorphic(810082, "Boggs Eumorphic"), 0);
				Add(new DRAROVEL_CSProjCollignon(810083, "Collignon"), 0);
				Add(new DRAROVEL_CSProjCrasterParabolic(810084, "Craster Parabolic"), 0);
				Add(new DRAROVEL_CSProjFahey(810085, "Fahey"), 0);
				Add(new DRAROVEL_CSProjFoucautSinusoidal(810086, "Foucaut Sinusoidal"), 0);
				Add(new DRAROVEL_CSProjGinsburg_VIII(810087, "Ginsburg_VIII"), 0);
				Add(new DRAROVEL_CSProjGallStereographic(810088, "Gall Stereographic"), 0);
				Add(new DRAROVEL_CSProjLagrange(810089, "Lagrange"), 0);
				Add(new DRAROVEL_CSProjHammer(810090, "Hammer"), 0);
				Add(new DRAROVEL_CSProjHatano(810091, "Hatano"), 0);
				Add(new DRAROVEL_CSProjLaskowski(810092, "Laskowski"), 0);
				Add(new DRAROVEL_CSProjFlatPolarQuartic(810093, "Flat Polar Quartic"), 0);
				Add(new DRAROVEL_CSProjFlatPolarParabolic(810094, "Flat Polar Parabolic"), 0);
				Add(new DRAROVEL_CSProjFlatPolarSine2(810095, "Flat Polar Sine_II"), 0);
				Add(new DRAROVEL_CSProjPutnins_P2(810096, "Putnins_P2"), 0);
				Add(new DRAROVEL_CSProjPutnins_P3(810097, "Putnins_P3"), 0);
				Add(new DRAROVEL_CSProjPutnins_P3p(810098, "Putnins_P3p"), 0);
				Add(new DRAROVEL_CSProjPutnins_P4p(810099, "Putnins_P4p"), 0);
				Add(new DRAROVEL_CSProjWerenskiold_I(810100, "Rerenskiold_I"), 0);
				Add(new DRAROVEL_CSProjPutnins_P5(810101, "Putnins_P5"), 0);
				Add(new DRAROVEL_CSProjPutnins_P5p(810102, "Putnins_P5p"), 0);
				Add(new DRAROVEL_CSProjPutnins_P6(810103, "Putnins_P6"), 0);
				Add(new DRAROVEL_CSProjPutnins_P6p(810104, "Putnins_P6p"), 0);
				Add(new DRAROVEL_CSProjRectangularPolyconic(810105, "Rectangular Polyconic"), 0);
				Add(new DRAROVEL_CSProjKavraisky_V(810106, "Kavraisky_V"), 0);
				Add(new DRAROVEL_CSProjQuarticAuthalic(810107, "Quartic Authalic"), 0);
				Add(new DRAROVEL_CSProjFlatPolarSine1(810108, "Flat Polar Sine_I"), 0);
				Add(new DRAROVEL_CSProjFoucautPseudocylindrical(810109, "Foucaut Pseudocylindrical"), 0);
				Add(new DRAROVEL_CSProjTransverseCentralCylindrical(810110, "Tranverse Central Cylindrical"), 0);
				Add(new DRAROVEL_CSProjTransverseCylindricalEqualArea(810111, "Transverse Cylindrical Equal Area"), 0);
				Add(new DRAROVEL_CSProjUrmaev_V(810112, "Urmaev_V"), 0);
				Add(new DRAROVEL_CSProjUrmaevFlatPolarSinusoidal(810113, "Urmaev Flat Polar Sinusoidal"), 0);
				Add(new DRAROVEL_CSProjWagner_I(810114, "Wagner_I"), 0);
				// Kavraisky VI reuses the DRAROVEL_CSProjWagner_I class and is aliased to the
				// 810114 entry added on the line just before it.
				Add(new DRAROVEL_CSProjWagner_I(810128, "Kavraisky VI"), 810114);
				Add(new DRAROVEL_CSProjNell(810115, "Nell"), 0);
				Add(new DRAROVEL_CSProjNellHammer(810116, "Nell-Hammer"), 0);
				Add(new DRAROVEL_CSProjNicolosiGlobular(810117, "Nicolosi Globular"), 0);
				Add(new DRAROVEL_CSProjGoodeHomolosine(810118, "Goode Homolosine"), 0);
				Add(new DRAROVEL_CSProjInternationalMapWorldPolyconic(810119, "International Map of the World Polyconic"), 0);
				Add(new DRAROVEL_CSProjChamberlinTrimetric(810120, "Chamberlin Trimetric"), 0);
				Add(new DRAROVEL_CSProjLabordeMadagaskar(810121, "Laborde Madagaskar"), 0);
				// These grid reference entries are registered the same way as the projections, as
				// standalone codes with no master.
				Add(new DRAROVEL_CSProjMGRS(810123, "Military Grid Reference System"), 0);
				Add(new DRAROVEL_CSProjF16GRS(810124, "Byrnes F16GRS"), 0);
				Add(new DRAROVEL_CSProjGEOREF(810125, "GEOREF"), 0);
			}
			finally
			{
				// The outer lock is released only after every Add has returned, so the whole
				// rebuild happens in one hold.
				base.UnlockThread() ;
			} // finally
		}
	}
}
