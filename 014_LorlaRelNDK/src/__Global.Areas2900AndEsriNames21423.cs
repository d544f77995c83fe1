/*
 * Fills two lookup collections with fixed integer-to-string entries: one method adds one hundred
 * area texts keyed 2900 through 2999, and the other adds one hundred projection-method names under
 * scattered keys from 21423 to 23849. Neither method reads any input besides the collection it is
 * handed, and neither returns a value. Each only calls Add on that collection, in ascending key
 * order, so the caller creates the collection and decides when it gets filled. The methods touch
 * no static fields and share no state, so they can run in either order.
 */
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   Global variables and functions.
  /// </summary>
  public static partial class __Global
  {
    /// <summary>
    /// Adds one entry for every integer from 2900 to 2999, with no gaps, to the list passed in. It
    /// creates nothing and returns nothing, so the caller must supply an existing list. Calling it
    /// twice on the same list repeats all hundred Add calls, and how a repeated key is handled is
    /// up to the list's own Add.
    /// </summary>
    private static void AddAreas2900To2999( DRAROVEL_CSAreaList _cs )
    {
      // Every value has the form label, space, hyphen, space, label, with both labels identical;
      // for key 2900 both halves are USNationalAtlasEqualArea. Editing a label means editing both
      // halves to keep that form.
      _cs.Add( 2900, "USNationalAtlasEqualArea - USNationalAtlasEqualArea" ) ;
      _cs.Add( 2901, "USRepVicinitiesLambertAzimuthal - USRepVicinitiesLambertAzimuthal" ) ;
      _cs.Add( 2902, "CulebraIslandLambertAzimuthalEqualArea - CulebraIslandLambertAzimuthalEqualArea" ) ;
      _cs.Add( 2903, "Puerto_Rico_LCC - Puerto_Rico_LCC" ) ;
      _cs.Add( 2904, "USNationalAtlasEquidistantCylindrical - USNationalAtlasEquidistantCylindrical" ) ;
      _cs.Add( 2905, "USNationalAtlasAuthalicConformal - USNationalAtlasAuthalicConformal" ) ;
      _cs.Add( 2906, "USNationalAtlasLambertConformal - USNationalAtlasLambertConformal" ) ;
      _cs.Add( 2907, "USNationalAtlasModStereographicAlaska - USNationalAtlasModStereographicAlaska" ) ;
      _cs.Add( 2908, "USNationalAtlasCylindricalEqualArea - USNationalAtlasCylindricalEqualArea" ) ;
      _cs.Add( 2909, "USNationalAtlasWinkelTripel - USNationalAtlasWinkelTripel" ) ;
      _cs.Add( 2910, "USNationalAtlasStates - USNationalAtlasStates" ) ;
      // Several labels here also appear word for word in the second table under other keys.
      // Wisconsin_Transverse_Mercator is 2911 here and 21481 there, and the Point_Conception
      // labels 2914 to 2918 are 21473 to 21477 there, so equal text does not mean equal keys
      // across the two tables.
      _cs.Add( 2911, "Wisconsin_Transverse_Mercator - Wisconsin_Transverse_Mercator" ) ;
      _cs.Add( 2912, "Quebec_Lambert - Quebec_Lambert" ) ;
      _cs.Add( 2913, "Virginia_Lambert - Virginia_Lambert" ) ;
      _cs.Add( 2914, "Point_Conception_Sys_V - Point_Conception_Sys_V" ) ;
      _cs.Add( 2915, "Point_Conception_Sys_IV - Point_Conception_Sys_IV" ) ;
      _cs.Add( 2916, "Point_Conception_Sys_III - Point_Conception_Sys_III" ) ;
      _cs.Add( 2917, "Point_Conception_Sys_II - Point_Conception_Sys_II" ) ;
      _cs.Add( 2918, "Point_Conception_Sys_I - Point_Conception_Sys_I" ) ;
      _cs.Add( 2919, "Indiana_Transverse_Mercator - Indiana_Transverse_Mercator" ) ;
      _cs.Add( 2920, "HawaiiUTM999997N - HawaiiUTM999997N" ) ;
      // This key carries the same string as 2920, and 2970 repeats 2906, so a value does not
      // single out one key; only the lookup from key to text gives a single answer.
      _cs.Add( 2921, "HawaiiUTM999997N - HawaiiUTM999997N" ) ;
      _cs.Add( 2922, "RepVicinitiesLambertFalseNorthing - RepVicinitiesLambertFalseNorthing" ) ;
      _cs.Add( 2923, "RepVicinitiesLambert - RepVicinitiesLambert" ) ;
      _cs.Add( 2924, "AlaskaStatePlaneZone10of1024001E - AlaskaStatePlaneZone10of1024001E" ) ;
      _cs.Add( 2925, "AlaskaStatePlaneZone10of2024001E - AlaskaStatePlaneZone10of2024001E" ) ;
      _cs.Add( 2926, "AlaskaStatePlaneZone5of1024001E - AlaskaStatePlaneZone5of1024001E" ) ;
      _cs.Add( 2927, "AlaskaStatePlaneZone5of2024001E - AlaskaStatePlaneZone5of2024001E" ) ;
      _cs.Add( 2928, "AlaskaStatePlaneZone9of1024000E - AlaskaStatePlaneZone9of1024000E" ) ;
      _cs.Add( 2929, "Indiana_State_Plane_West_FIPS_1302_Feet_US_Old - Indiana_State_Plane_West_FIPS_1302_Feet_US_Old" ) ;
      _cs.Add( 2930, "Viti_Levu_Viti_Levu_Map_Grid - Viti_Levu_Viti_Levu_Map_Grid" ) ;
      _cs.Add( 2931, "Indiana_State_Plane_East_FIPS_1301_Feet_US_Old - Indiana_State_Plane_East_FIPS_1301_Feet_US_Old" ) ;
      _cs.Add( 2932, "RevisedNewZealandMapGridRAF - RevisedNewZealandMapGridRAF" ) ;
      _cs.Add( 2933, "ProjectionNumber72308 - ProjectionNumber72308" ) ;
      _cs.Add( 2934, "USNationalAtlasLambertAzimuthal - USNationalAtlasLambertAzimuthal" ) ;
      _cs.Add( 2935, "createSRProjectionNumber72306 - createSRProjectionNumber72306" ) ;
      _cs.Add( 2936, "TexasAlbers - TexasAlbers" ) ;
      _cs.Add( 2937, "California_Teale_Albers - California_Teale_Albers" ) ;
      _cs.Add( 2938, "IntermountainWestWestIFT - IntermountainWestWestIFT" ) ;
      _cs.Add( 2939, "IntermountainEastEastIFT - IntermountainEastEastIFT" ) ;
      _cs.Add( 2940, "IntermountainCentralCentralIFT - IntermountainCentralCentralIFT" ) ;
      _cs.Add( 2941, "IntermountainWestWest - IntermountainWestWest" ) ;
      _cs.Add( 2942, "IntermountainEastEast - IntermountainEastEast" ) ;
      _cs.Add( 2943, "IntermountainCentralCentral - IntermountainCentralCentral" ) ;
      _cs.Add( 2944, "BorneoRSO - BorneoRSO" ) ;
      _cs.Add( 2945, "AntiguaRDNM1781 - AntiguaRDNM1781" ) ;
      _cs.Add( 2946, "PitcairnHEN1072 - PitcairnHEN1072" ) ;
      _cs.Add( 2947, "CornwallAdmin - CornwallAdmin" ) ;
      _cs.Add( 2948, "mtStateWide - mtStateWide" ) ;
      _cs.Add( 2949, "mtSPCCentral - mtSPCCentral" ) ;
      _cs.Add( 2950, "mtSPCMontana - mtSPCMontana" ) ;
      _cs.Add( 2951, "mtSPCSouth - mtSPCSouth" ) ;
      _cs.Add( 2952, "mtSPCLambCenter - mtSPCLambCenter" ) ;
      _cs.Add( 2953, "RSGC1948 - RSGC1948" ) ;
      _cs.Add( 2954, "Pitcairn2006Acorns - Pitcairn2006Acorns" ) ;
      _cs.Add( 2955, "AlaskaStatePlaneZone10ofAzimuthal - AlaskaStatePlaneZone10ofAzimuthal" ) ;
      _cs.Add( 2956, "AlaskaStatePlaneZone5ofAzimuthal - AlaskaStatePlaneZone5ofAzimuthal" ) ;
      _cs.Add( 2957, "atfBDAAreaGrids - atfBDAAreaGrids" ) ;
      _cs.Add( 2958, "ausSANSWYork - ausSANSWYork" ) ;
      _cs.Add( 2959, "ausSANSEYork - ausSANSEYork" ) ;
      _cs.Add( 2960, "mtML2UTMChart - mtML2UTMChart" ) ;
      _cs.Add( 2961, "mtSPCLambCenterft - mtSPCLambCenterft" ) ;
      _cs.Add( 2962, "mtNAD832MCentral - mtNAD832MCentral" ) ;
      _cs.Add( 2963, "Alascap - Alascap" ) ;
      _cs.Add( 2964, "AlaskapIFT - AlaskapIFT" ) ;
      _cs.Add( 2965, "TwoPointofAzimuthal - TwoPointofAzimuthal" ) ;
      _cs.Add( 2966, "HighAccuracyReference - HighAccuracyReference" ) ;
      _cs.Add( 2967, "Datum999974N - Datum999974N" ) ;
      _cs.Add( 2968, "Datum999975N - Datum999975N" ) ;
      _cs.Add( 2969, "swisHGObelisk - swisHGObelisk" ) ;
      _cs.Add( 2970, "USNationalAtlasLambertConformal - USNationalAtlasLambertConformal" ) ;
      _cs.Add( 2971, "USNationalAtlasLambertConicConformal - USNationalAtlasLambertConicConformal" ) ;
      _cs.Add( 2972, "ParisRGF - ParisRGF" ) ;
      _cs.Add( 2973, "NationalGrid46 - NationalGrid46" ) ;
      _cs.Add( 2974, "AFCPhoenixBlock10N - AFCPhoenixBlock10N" ) ;
      _cs.Add( 2975, "AFCPhoenixBlock5N - AFCPhoenixBlock5N" ) ;
      _cs.Add( 2976, "VitiLevuMapGridAustralian - VitiLevuMapGridAustralian" ) ;
      _cs.Add( 2977, "VitiLevuUTMGrid51 - VitiLevuUTMGrid51" ) ;
      _cs.Add( 2978, "VitiLevuLocalCosmod - VitiLevuLocalCosmod" ) ;
      _cs.Add( 2979, "Fatu_Iva_72 - Fatu_Iva_72" ) ;
      _cs.Add( 2980, "FatuIva72UTM7M7N160W - FatuIva72UTM7M7N160W" ) ;
      _cs.Add( 2981, "FatuIva72UTM7N9W - FatuIva72UTM7N9W" ) ;
      _cs.Add( 2982, "ReNewCaledonia_IGN1962 - ReNewCaledonia_IGN1962" ) ;
      _cs.Add( 2983, "mtBlackfoot - mtBlackfoot" ) ;
      _cs.Add( 2984, "PuertoRicoVirginIslandsUTM999920N - PuertoRicoVirginIslandsUTM999920N" ) ;
      _cs.Add( 2985, "PuertoRicoStatePlaneBar - PuertoRicoStatePlaneBar" ) ;
      _cs.Add( 2986, "PuertoRicoStatePlaneIso - PuertoRicoStatePlaneIso" ) ;
      _cs.Add( 2987, "PuertoRicoESRIModifiedIso - PuertoRicoESRIModifiedIso" ) ;
      _cs.Add( 2988, "PuertoRicoESRIUTMZone1999NMetersIso - PuertoRicoESRIUTMZone1999NMetersIso" ) ;
      _cs.Add( 2989, "CAI563UTM16N999963NM63W - CAI563UTM16N999963NM63W" ) ;
      _cs.Add( 2990, "gdaMapGrid2020PostGDA2020 - gdaMapGrid2020PostGDA2020" ) ;
      _cs.Add( 2991, "SK_IFT - SK_IFT" ) ;
      _cs.Add( 2992, "gdaMapGrid2020PostGDA94 - gdaMapGrid2020PostGDA94" ) ;
      _cs.Add( 2993, "gdaMapGrid2020GDA94WIF - gdaMapGrid2020GDA94WIF" ) ;
      _cs.Add( 2994, "gdaMapGrid2020StateMapGrid - gdaMapGrid2020StateMapGrid" ) ;
      _cs.Add( 2995, "gdaMapGrid2020StateMapGridIFT - gdaMapGrid2020StateMapGridIFT" ) ;
      _cs.Add( 2996, "gdaMapGrid2020PostGDA94ARP - gdaMapGrid2020PostGDA94ARP" ) ;
      _cs.Add( 2997, "gdaMapGrid2020PostGDA94ARPIFT - gdaMapGrid2020PostGDA94ARPIFT" ) ;
      _cs.Add( 2998, "gdaMapGrid2020PostGDA2020IFT - gdaMapGrid2020PostGDA2020IFT" ) ;
      // The last entry closes the range at 2999, and every line above keeps ascending order and
      // the doubled-label form.
      _cs.Add( 2999, "gdaMapGrid2020PostGDA94IFT - gdaMapGrid2020PostGDA94IFT" ) ;
    }

    /// <summary>
    /// Adds one hundred projection-method names under keys that skip many integers. Only the keys
    /// written here get an entry, so a lookup of 21424, for example, gets nothing from this method.
    /// Unlike the area list, each value is a bare name without the doubled-label form.
    /// </summary>
    private static void AddEsriNames21423To23849( T_esriNamesMap _cs )
    {
      // Many keys share one value. Mercator_2SP alone is stored under 21423, 21782, 21817, 21891,
      // 22171, 22191, 22332 and 22392, so the map only runs from key to name and cannot be turned
      // round to give back a single key.
      _cs.Add( 21423, "Mercator_2SP" ) ;
      _cs.Add( 21473, "Point_Conception_Sys_V" ) ;
      _cs.Add( 21474, "Point_Conception_Sys_IV" ) ;
      _cs.Add( 21475, "Point_Conception_Sys_III" ) ;
      _cs.Add( 21476, "Point_Conception_Sys_II" ) ;
      _cs.Add( 21477, "Point_Conception_Sys_I" ) ;
      _cs.Add( 21478, "Indiana_Transverse_Mercator" ) ;
      _cs.Add( 21479, "Indiana_State_Plane_West_FIPS_1302_Feet_US_Old" ) ;
      _cs.Add( 21480, "Indiana_State_Plane_East_FIPS_1301_Feet_US_Old" ) ;
      _cs.Add( 21481, "Wisconsin_Transverse_Mercator" ) ;
      _cs.Add( 21482, "Quebec_Lambert" ) ;
      _cs.Add( 21483, "Virginia_Lambert" ) ;
      // The keys jump from 21483 to 21500 here, and none of the keys in between gets an entry.
      _cs.Add( 21500, "Puerto_Rico_LCC" ) ;
      _cs.Add( 21782, "Mercator_2SP" ) ;
      _cs.Add( 21817, "Mercator_2SP" ) ;
      // Mercator_Auxiliary_Sphere, used for 21818 and 21898, is a separate string from
      // Mercator_2SP, so any code that compares these values sees them as different names.
      _cs.Add( 21818, "Mercator_Auxiliary_Sphere" ) ;
      _cs.Add( 21891, "Mercator_2SP" ) ;
      _cs.Add( 21892, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 21893, "Lambert_Azimuthal_Equal_Area" ) ;
      _cs.Add( 21894, "Modified_Stereographic_Alaska" ) ;
      _cs.Add( 21896, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 21897, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 21898, "Mercator_Auxiliary_Sphere" ) ;
      _cs.Add( 21899, "Two_Point_Equidistant" ) ;
      _cs.Add( 22032, "Cassini_Soldner" ) ;
      _cs.Add( 22033, "Cassini_Soldner" ) ;
      _cs.Add( 22171, "Mercator_2SP" ) ;
      // Neighbouring keys often form runs with one name: 22172 to 22177 all map to Gauss_Kruger,
      // and 22181 to 22187 map to Transverse_Mercator. Nothing here fills a range, so extending a
      // run means adding each key on its own line.
      _cs.Add( 22172, "Gauss_Kruger" ) ;
      _cs.Add( 22173, "Gauss_Kruger" ) ;
      _cs.Add( 22174, "Gauss_Kruger" ) ;
      _cs.Add( 22175, "Gauss_Kruger" ) ;
      _cs.Add( 22176, "Gauss_Kruger" ) ;
      _cs.Add( 22177, "Gauss_Kruger" ) ;
      _cs.Add( 22181, "Transverse_Mercator" ) ;
      _cs.Add( 22182, "Transverse_Mercator" ) ;
      _cs.Add( 22183, "Transverse_Mercator" ) ;
      _cs.Add( 22184, "Transverse_Mercator" ) ;
      _cs.Add( 22185, "Transverse_Mercator" ) ;
      _cs.Add( 22186, "Transverse_Mercator" ) ;
      _cs.Add( 22187, "Transverse_Mercator" ) ;
      _cs.Add( 22191, "Mercator_2SP" ) ;
      _cs.Add( 22192, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22193, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22194, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22195, "Transverse_Mercator" ) ;
      _cs.Add( 22196, "Transverse_Mercator" ) ;
      _cs.Add( 22197, "Transverse_Mercator" ) ;
      _cs.Add( 22234, "Transverse_Mercator" ) ;
      _cs.Add( 22235, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22236, "Gauss_Kruger" ) ;
      _cs.Add( 22332, "Mercator_2SP" ) ;
      _cs.Add( 22391, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22392, "Mercator_2SP" ) ;
      _cs.Add( 22521, "Transverse_Mercator" ) ;
      _cs.Add( 22522, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22523, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22524, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22525, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 22832, "Transverse_Mercator" ) ;
      _cs.Add( 22991, "Transverse_Mercator" ) ;
      _cs.Add( 22992, "Transverse_Mercator" ) ;
      _cs.Add( 22993, "Transverse_Mercator" ) ;
      _cs.Add( 22994, "Transverse_Mercator" ) ;
      // Keys 23028 to 23038 form an unbroken run of eleven, all Transverse_Mercator.
      _cs.Add( 23028, "Transverse_Mercator" ) ;
      _cs.Add( 23029, "Transverse_Mercator" ) ;
      _cs.Add( 23030, "Transverse_Mercator" ) ;
      _cs.Add( 23031, "Transverse_Mercator" ) ;
      _cs.Add( 23032, "Transverse_Mercator" ) ;
      _cs.Add( 23033, "Transverse_Mercator" ) ;
      _cs.Add( 23034, "Transverse_Mercator" ) ;
      _cs.Add( 23035, "Transverse_Mercator" ) ;
      _cs.Add( 23036, "Transverse_Mercator" ) ;
      _cs.Add( 23037, "Transverse_Mercator" ) ;
      _cs.Add( 23038, "Transverse_Mercator" ) ;
      _cs.Add( 23090, "Lambert_Azimuthal_Equal_Area" ) ;
      _cs.Add( 23095, "Lambert_Azimuthal_Equal_Area" ) ;
      // Krovak appears only for keys 23239 and 23240 in this table.
      _cs.Add( 23239, "Krovak" ) ;
      _cs.Add( 23240, "Krovak" ) ;
      _cs.Add( 23433, "Lambert_Conformal_Conic_2SP" ) ;
      _cs.Add( 23700, "Lambert_Conformal_Conic_2SP" ) ;
      // The final run holds twenty consecutive keys, 23830 through 23849, all with the same name,
      // and it ends at the method's upper bound of 23849.
      _cs.Add( 23830, "Transverse_Mercator" ) ;
      _cs.Add( 23831, "Transverse_Mercator" ) ;
      _cs.Add( 23832, "Transverse_Mercator" ) ;
      _cs.Add( 23833, "Transverse_Mercator" ) ;
      _cs.Add( 23834, "Transverse_Mercator" ) ;
      _cs.Add( 23835, "Transverse_Mercator" ) ;
      _cs.Add( 23836, "Transverse_Mercator" ) ;
      _cs.Add( 23837, "Transverse_Mercator" ) ;
      _cs.Add( 23838, "Transverse_Mercator" ) ;
      _cs.Add( 23839, "Transverse_Mercator" ) ;
      _cs.Add( 23840, "Transverse_Mercator" ) ;
      _cs.Add( 23841, "Transverse_Mercator" ) ;
      _cs.Add( 23842, "Transverse_Mercator" ) ;
      _cs.Add( 23843, "Transverse_Mercator" ) ;
      _cs.Add( 23844, "Transverse_Mercator" ) ;
      _cs.Add( 23845, "Transverse_Mercator" ) ;
      _cs.Add( 23846, "Transverse_Mercator" ) ;
      _cs.Add( 23847, "Transverse_Mercator" ) ;
      _cs.Add( 23848, "Transverse_Mercator" ) ;
      _cs.Add( 23849, "Transverse_Mercator" ) ;
    }
  }
}
