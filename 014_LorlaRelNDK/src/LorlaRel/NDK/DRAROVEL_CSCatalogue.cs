// The Init of each coordinate-system catalogue: joins the __Global tables of its kind, after the entries
// that no table holds (linear units, ellipsoids, prime meridians), in EPSG's values. (The projected
// systems' type refuses its integrity check, so the projected catalogue holds the tables' aliases only.)
// An entry whose ellipsoid, datum or units the catalogue lacks is left out.
using System;

namespace LorlaRel.NDK
{
  public static partial class __Global
  {
    /// <summary>A table's name given by the resources: the placeholder of a missing one is empty.</summary>
    static string rsr(string _name) { return _name ?? ""; }

    /// <summary>
    /// Adds six linear units, each with its EPSG code, name, symbol and a factor that turns one
    /// unit into metres, before the four table calls that fill in the rest of the units.
    /// </summary>
    internal static void fillCSUnits(DRAROVEL_CSUnitsList _cs)
    {
      _cs.Add(9001, "Meter", "m", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, 1);
      _cs.Add(9002, "Foot", "ft", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, 0.3048);
      // Factor 1200/3937 is about 0.3048006, so 3937 US feet convert to exactly 1200 metres,
      // slightly more than 3937 international feet at the 0.3048 of the line above.
      _cs.Add(9003, "Foot_US", "ftUS", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, 1200.0 / 3937.0);
      _cs.Add(9036, "Kilometer", "km", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, 1000);
      _cs.Add(9030, "Nautical_Mile", "nmi", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, 1852);
      _cs.Add(9093, "Statute_Mile", "mi", DRAROVEL_CSUnitsType.gisCSUnitsTypeLinear, 1609.344);
      __handle_csunits(_cs);
      __handle_csareaunits(_cs);
      prepareInternalCATF(_cs);
      AddUnitAliases(_cs);
    }

    /// <summary>
    /// Each ellipsoid is given by its semi-major axis in metres and its inverse flattening, and the
    /// alias table is applied only after all the named entries are in.
    /// </summary>
    internal static void fillCSEllipsoids(DRAROVEL_CSEllipsoidList _cs)
    {
      _cs.Add(7001, "Airy_1830", 6377563.396, 299.3249646);
      _cs.Add(7002, "Airy_Modified_1849", 6377340.189, 299.3249646);
      _cs.Add(7003, "Australian_National_Spheroid", 6378160, 298.25);
      _cs.Add(7004, "Bessel_1841", 6377397.155, 299.1528128);
      _cs.Add(7005, "Bessel_Modified", 6377492.018, 299.1528128);
      _cs.Add(7006, "Bessel_Namibia", 6377483.865, 299.1528128);
      _cs.Add(7008, "Clarke_1866", 6378206.4, 294.978698213898);
      _cs.Add(7011, "Clarke_1880_IGN", 6378249.2, 293.466021293627);
      _cs.Add(7012, "Clarke_1880_RGS", 6378249.145, 293.465);
      _cs.Add(7013, "Clarke_1880_Arc", 6378249.145, 293.4663077);
      _cs.Add(7014, "Clarke_1880_SGA_1922", 6378249.2, 293.46598);
      _cs.Add(7015, "Everest_Adjustment_1937", 6377276.345, 300.8017);
      _cs.Add(7016, "Everest_Definition_1967", 6377298.556, 300.8017);
      _cs.Add(7018, "Everest_Modified", 6377304.063, 300.8017);
      _cs.Add(7019, "GRS_1980", 6378137, 298.257222101);
      _cs.Add(7020, "Helmert_1906", 6378200, 298.3);
      _cs.Add(7021, "Indonesian_National_Spheroid", 6378160, 298.247);
      _cs.Add(7022, "International_1924", 6378388, 297);
      _cs.Add(7024, "Krassowsky_1940", 6378245, 298.3);
      _cs.Add(7025, "NWL_9D", 6378145, 298.25);
      _cs.Add(7027, "Plessis_1817", 6376523, 308.64);
      _cs.Add(7028, "Struve_1860", 6378298.3, 294.73);
      _cs.Add(7029, "War_Office", 6378300, 296);
      // For a DRAROVEL_CSEllipsoid, 298.257223563 gives f ≈ 0.00335281, a semi-minor axis of
      // 6378137 × (1 − f) ≈ 6356752.314 m and a first eccentricity squared of 2f − f² ≈
      // 0.00669438.
      _cs.Add(7030, "WGS_1984", 6378137, 298.257223563);
      // An inverse flattening of 0 makes the DRAROVEL_CSEllipsoid constructor take f as 0, so the
      // semi-minor axis equals the 6371000 m radius and the eccentricity squared is 0.
      _cs.Add(7035, "Sphere", 6371000, 0);
      _cs.Add(7036, "GRS_1967", 6378160, 298.247167427);
      _cs.Add(7041, "Average_Terrestrial_System_1977", 6378135, 298.257);
      _cs.Add(7043, "WGS_1972", 6378135, 298.26);
      _cs.Add(7048, "GRS_1980_Authalic_Sphere", 6371007, 0);
      _cs.Add(7049, "IAG_1975", 6378140, 298.257);
      _cs.Add(7050, "GRS_1967_Modified", 6378160, 298.25);
      _cs.Add(7052, "Clarke_1866_Authalic_Sphere", 6370997, 0);
      _cs.Add(7053, "Hough_1960", 6378270, 297);
      _cs.Add(7054, "PZ_1990", 6378136, 298.257839303);
      _cs.Add(7057, "International_1924_Authalic_Sphere", 6371228, 0);
      _cs.Add(7059, "Popular_Visualisation_Sphere", 6378137, 0);
      AddEllipsoidAliases(_cs);
    }

    /// <summary>
    /// Prime meridians are stored in radians from Greenwich, with negative values to the west.
    /// </summary>
    internal static void fillCSPrimeMeridians(DRAROVEL_CSPrimeMeridianList _cs)
    {
      // Converts the degree values below into radians, the units that
      // DRAROVEL_CSPrimeMeridian.Longitude holds.
      double d = Math.PI / 180;
      _cs.Add(8901, "Greenwich", 0);
      _cs.Add(8902, "Lisbon", -9.0754862 * d);
      // 2.33722917° × π/180 ≈ 0.040792 rad; a geographic system on this meridian adds that to its
      // scaled longitude in ToWGS3D_Ref, so its longitude 0 becomes 0.0408 rad east of Greenwich.
      _cs.Add(8903, "Paris", 2.33722917 * d);
      _cs.Add(8904, "Bogota", -74.08091667 * d);
      _cs.Add(8905, "Madrid", -3.687938889 * d);
      _cs.Add(8906, "Rome", 12.45233333 * d);
      _cs.Add(8907, "Bern", 7.439583333 * d);
      _cs.Add(8908, "Jakarta", 106.8077194 * d);
      _cs.Add(8909, "Ferro", -17.66666667 * d);
      _cs.Add(8910, "Brussels", 4.367975 * d);
      _cs.Add(8911, "Stockholm", 18.05827778 * d);
      _cs.Add(8912, "Athens", 23.7163375 * d);
      _cs.Add(8913, "Oslo", 10.72291667 * d);
    }

    internal static void fillCSTransforms(DRAROVEL_CSTransformList _cs) { }

    /// <summary>
    /// The WGS_1984 datum rests on ellipsoid code 7030, so the ellipsoid catalogue has to hold that
    /// code for the datum to resolve.
    /// </summary>
    internal static void fillCSDatums(DRAROVEL_CSDatumList _cs)
    {
      _cs.Add(6326, "WGS_1984", 7030, 0);
      AddDatumsBlock(_cs);
      AddDatums6236To6304(_cs);
      AddDatumEntries(_cs);
      AddDatums6644To6699(_cs);
      addDatums6700(_cs);
      AddDatums6014To6164(_cs);
      AddDatumAliases1060To6896(_cs);
      AddDatumAliases(_cs);
    }

    /// <summary>
    /// A DRAROVEL_CSGeographicCoordinateSystem constructor looks up its datum, prime meridian and
    /// units codes in their catalogues and throws EGIS_Exception if any one is missing, so those
    /// catalogues must be filled before these blocks build their systems.
    /// </summary>
    internal static void fillCSGeographic(DRAROVEL_CSGeographicCoordinateSystemList _cs)
    {
      AddGeographicCoordinateSystems4168(_cs);
      AddGeographicCoordinateSystems4644(_cs);
      AddGeographicCoordinateSystems4754To6135(_cs);
      AddGeographicCoordinateSystems3819To4167(_cs);
      AddGeographicCoordinateSystems37001To104305(_cs);
      AddGeographicCoordinateSystems4272To4643(_cs);
      doCSAliases1(_cs);
      doCSAliases2(_cs);
    }

    /// <summary>
    /// DRAROVEL_CSAbstractList.AddAlias binds an extra code only when its master code is already in
    /// the list and the extra code is still free, so the order of these blocks decides which codes
    /// are bound, and the first binding of a code stands.
    /// </summary>
    internal static void fillCSProjected(DRAROVEL_CSProjectedCoordinateSystemList _cs)
    {
      AddProjectedAliases28473To31600(_cs);
      InitializeCSAliases(_cs);
      AddProjectedAliases2968To3115(_cs);
      coord_sys_3857(_cs);
      AddProjectedAliases2007To2139(_cs);
      AddProjectedAliases2392To2552(_cs);
      AddProjectedAliases2553To2653(_cs);
      AddProjectedAliases2757To2856(_cs);
      AddProjectedAliases_2857_2967(_cs);
      _pe_list(_cs);
      AddProjectedAliases3490To3589(_cs);
      RegisterEPSG(_cs);
      addProjectedAliasesFrom3826(_cs);
      AddProjectedAliases4437To5116(_cs);
      AddProjectedAliases5651To20355(_cs);
      AddProjectedAliases_20356_23843(_cs);
      AddProjectedAliases23844To26714(_cs);
      __initPrjProjectedCSList(_cs);
      AddProjectedAliases26870To26996(_cs);
      AddProjectedAliases26997To28472(_cs);
      AddProjectedAliases31700To32114(_cs);
      AddProjectedAliases32115To32233(_cs);
      AddUtmProjectedAliases(_cs);
    }

    /// <summary>
    /// The area blocks run in this fixed order; their numeric ranges are not sorted.
    /// </summary>
    internal static void fillCSAreas(DRAROVEL_CSAreaList _cs)
    {
      PopulateCSAreaList(_cs);
      addAreaListDhdnGaussKruger(_cs);
      AddAreaList18(_cs);
      AddAreas1324To1423(_cs);
      AddAreaEntries(_cs);
      AddAreas2100(_cs);
      AddEPSGsTable(_cs);
      AddAreas1524To1747(_cs);
      addAreasAustralia(_cs);
      AddAreas1900To1999(_cs);
      AddAreas2000(_cs);
      AddAreas2400To2499(_cs);
      AddAreas2500To2599(_cs);
      AddAreas2600To2699(_cs);
      AddAreas2701To2799(_cs);
      AddAreas2900To2999(_cs);
      AddAreas3100To3199(_cs);
      AddAreas3200To3299(_cs);
      AddAreas3300To3399(_cs);
      _CS_CsDatabaseNames(_cs);
      addAreas3500(_cs);
      addAreaNames(_cs);
      AddAreaNames(_cs);
      _addCoordSystems(_cs);
      __handle_cslist(_cs);
      addCSAreaList2200(_cs);
    }

    /// <summary>
    /// The ESRI name map is filled by these blocks in sequence;
    /// Init_EsriProjectedCoordinateSystemList at the end of the file calls this method.
    /// </summary>
    internal static void fillEsriNames(T_esriNamesMap _cs)
    {
      addEsriNamesWgs84Utm(_cs);
      FillNameMap(_cs);
      initialization(_cs);
      AddESRIsTable(_cs);
      AddEsriNames3819To4171(_cs);
      AddEsriNames2007To2130(_cs);
      __static_fill_esriNamesMap(_cs);
      AddEsriNames2253To2367(_cs);
      fill_33(_cs);
      fill_34(_cs);
      addEsriPrjNames(_cs);
      AddEsriNames2933To3064(_cs);
      AddEsriNames3065To3175(_cs);
      AddEsriNamesFrom3374(_cs);
      AddEsriNames3797To4094(_cs);
      AddEsriNames4095To4537(_cs);
      AddEsriNames4538To5357(_cs);
      AddEsriNames5361To20022(_cs);
      AddEsriNames21423To23849(_cs);
      AddEsriNames25932To26799(_cs);
      AddEsriNames26801To26967(_cs);
      AddEsriNames26968To28403(_cs);
      _CS_CsFipsNames(_cs);
      addEsriNames29849(_cs);
      addEsriNames(_cs);
      AddEsriNames32237To32616(_cs);
      AddEsriNames32751To32766(_cs);
      AddDatumNames6214To6668(_cs);
      AddGeographicNames4172To4276(_cs);
      AddEsriNames2131To2252(_cs);
      AddEsriNames6670To6903(_cs);
      AddEsriNames4277To4661(_cs);
      AddEsriNames3483(_cs);
      _addESRItoEPSG(_cs);
      addEsriNames3583(_cs);
    }

    /// <summary>
    /// Stays null until the first GcsMap call builds the map; every later call shares that one map.
    /// </summary>
    static T_gcsMap csGcsMap;
    /// <summary>The geographic systems' names with their meridians (the __Global table).</summary>
    public static T_gcsMap GcsMap()
    {
      // The outer check skips the lock once the map exists, and the inner check under csLock keeps
      // two threads from both building it; the map is filled in the local m first, so the field is
      // only set once AddGcsAliases has completed.
      if (csGcsMap == null) lock (csLock) if (csGcsMap == null) { var m = new T_gcsMap(); AddGcsAliases(m); csGcsMap = m; }
      // After the first call, this returns the same instance every time.
      return csGcsMap;
    }

    /// <summary>The ESRI names of the projected systems.</summary>
    internal static void Init_EsriProjectedCoordinateSystemList(T_esriNamesMap _cs) { fillEsriNames(_cs); }
  }
}
