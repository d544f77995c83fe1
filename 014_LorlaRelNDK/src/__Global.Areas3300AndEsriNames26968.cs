/*
 * Fills two code-to-name lookup collections with fixed entries. One method passes the integer
 * codes 3300 through 3399, each with an area name, to a DRAROVEL_CSAreaList. The other passes 100
 * sparse codes from 26968 to 28403, each with an underscore-joined name, to a T_esriNamesMap. Both
 * are private static helpers of the partial class __Global, so only code inside that class can
 * call them, and each one just calls Add once per entry in ascending key order. Neither method
 * reads, clears or checks the collection it is given, so the caller owns that collection and
 * decides whether entries already in it are a problem.
 */
namespace LorlaRel.NDK
{

  /// <summary>
  ///   Additional methods that does not fit in another LorlaRel NDK class.
  /// </summary>
  public static partial class __Global
  {

    #region .NET

    /// <summary>
    /// Makes exactly 100 Add calls, one for each code from 3300 to 3399 with no gaps, so the
    /// numbers in the method name match the first and last key passed. The argument is used without
    /// a null check. Passing the same collection twice hands every code to Add a second time, and
    /// the result then depends on that collection's Add.
    /// </summary>
    private static void AddAreas3300To3399( DRAROVEL_CSAreaList _cs )
    {
        // Keys rise by one per line, but the names are not in alphabetical order, so a code cannot
        // be worked out from where a name would sort. For example, 3323 Norway sits between 3322
        // North Dakota South and 3324 Northern Ireland.
        _cs.Add( 3300, "Germany" );
        _cs.Add( 3301, "Hawaii" );
        _cs.Add( 3302, "Hungary" );
        _cs.Add( 3303, "New Brunswick" );
        _cs.Add( 3304, "Newfoundland" );
        _cs.Add( 3305, "Nova Scotia" );
        _cs.Add( 3306, "Ontario" );
        _cs.Add( 3307, "Quebec" );
        _cs.Add( 3308, "Prince Edward Island" );
        _cs.Add( 3309, "Saskatchewan" );
        _cs.Add( 3310, "Alberta" );
        _cs.Add( 3311, "British Columbia" );
        _cs.Add( 3312, "Manitoba" );
        _cs.Add( 3313, "New Hampshire" );
        _cs.Add( 3314, "New Jersey" );
        _cs.Add( 3315, "New Mexico Central" );
        _cs.Add( 3316, "New Mexico East" );
        _cs.Add( 3317, "New Mexico West" );
        _cs.Add( 3318, "New York Central" );
        _cs.Add( 3319, "New York East" );
        _cs.Add( 3320, "New York Long Island" );
        _cs.Add( 3321, "New York West" );
        _cs.Add( 3322, "North Dakota South" );
        _cs.Add( 3323, "Norway" );
        _cs.Add( 3324, "Northern Ireland" );
        _cs.Add( 3325, "Northern Marianas Northern" );
        _cs.Add( 3326, "Northern Marianas Rota" );
        _cs.Add( 3327, "Northern Marianas Southern" );
        _cs.Add( 3328, "North Dakota North" );
        _cs.Add( 3329, "New Brunswick East" );
        _cs.Add( 3330, "New Brunswick West" );
        _cs.Add( 3331, "Ohio North" );
        _cs.Add( 3332, "Ohio South" );
        _cs.Add( 3333, "Oklahoma North" );
        _cs.Add( 3334, "Oklahoma South" );
        _cs.Add( 3335, "Oregon North" );
        _cs.Add( 3336, "Oregon South" );
        _cs.Add( 3337, "Poland" );
        _cs.Add( 3338, "Pennsylvania North" );
        _cs.Add( 3339, "Pennsylvania South" );
        _cs.Add( 3340, "Puerto Rico and Virgin Is." );
        _cs.Add( 3341, "Rhode Island" );
        _cs.Add( 3342, "Scotland" );
        _cs.Add( 3343, "South Carolina North" );
        _cs.Add( 3344, "South Carolina South" );
        _cs.Add( 3345, "South Dakota North" );
        _cs.Add( 3346, "South Dakota South" );
        _cs.Add( 3347, "Tennessee" );
        _cs.Add( 3348, "Texas North" );
        _cs.Add( 3349, "Texas North Central" );
        _cs.Add( 3350, "Texas Central" );
        _cs.Add( 3351, "Texas South Central" );
        _cs.Add( 3352, "Texas South" );
        _cs.Add( 3353, "Utah North" );
        _cs.Add( 3354, "Utah Central" );
        _cs.Add( 3355, "Utah South" );
        // Several areas appear both as a whole and split into parts, such as 3357 Utah alongside
        // 3353 to 3355 Utah North, Central and South. Code that matches by name prefix rather than
        // by exact text can therefore find more than one code.
        _cs.Add( 3356, "North Dakota" );
        _cs.Add( 3357, "Utah" );
        _cs.Add( 3358, "Virginia North" );
        _cs.Add( 3359, "Virginia South" );
        _cs.Add( 3360, "Washington North" );
        _cs.Add( 3361, "Washington South" );
        _cs.Add( 3362, "West Virginia North" );
        _cs.Add( 3363, "West Virginia South" );
        _cs.Add( 3364, "Wisconsin Central" );
        _cs.Add( 3365, "Wisconsin North" );
        _cs.Add( 3366, "Wisconsin South" );
        _cs.Add( 3367, "Wyoming East" );
        _cs.Add( 3368, "Wyoming East Central" );
        _cs.Add( 3369, "Wyoming West Central" );
        _cs.Add( 3370, "Wyoming West" );
        _cs.Add( 3371, "New Zealand" );
        _cs.Add( 3372, "Sweden" );
        _cs.Add( 3373, "Taiwan and Penghu" );
        _cs.Add( 3374, "Wallis and Futuna" );
        _cs.Add( 3375, "American Samoa" );
        _cs.Add( 3376, "Yukon" );
        _cs.Add( 3377, "Tonga" );
        _cs.Add( 3378, "Washington" );
        _cs.Add( 3379, "West Virginia" );
        _cs.Add( 3380, "Wisconsin" );
        _cs.Add( 3381, "Wyoming" );
        _cs.Add( 3382, "Wallis nad Futuna" );
        _cs.Add( 3383, "Andorra" );
        _cs.Add( 3384, "Netherlands Antilles" );
        _cs.Add( 3385, "American Samoa (Tuitila-Tutuila)" );
        _cs.Add( 3386, "Netherlands Antilles (Sint Maarten)" );
        // Entries 3387 to 3399 add a parenthesized qualifier after the country name. The five at
        // 3395 to 3399 are each longer than sixty characters, for example 65 characters for the
        // Eniwetok entry.
        _cs.Add( 3387, "United States (Hawaii - Hawaii)" );
        _cs.Add( 3388, "United States (Hawaii - Oahu)" );
        _cs.Add( 3389, "United States (Hawaii - Maui)" );
        _cs.Add( 3390, "United States (Hawaii - Kauai)" );
        _cs.Add( 3391, "United States (Hawaii - Molokai)" );
        _cs.Add( 3392, "United States (Hawaii - Lanai)" );
        _cs.Add( 3393, "United States (Hawaii - Niihau)" );
        _cs.Add( 3394, "United States (Hawaii - Kaula)" );
        _cs.Add( 3395, "United States (Trust Territory of the Pacific Islands - Eniwetok)" );
        _cs.Add( 3396, "United States (Trust Territory of the Pacific Islands - Kwajalein)" );
        _cs.Add( 3397, "United States (Trust Territory of the Pacific Islands - Majuro)" );
        _cs.Add( 3398, "United States (Trust Territory of the Pacific Islands - Wotho)" );
        _cs.Add( 3399, "United States (Trust Territory of the Pacific Islands - Ujae)" );
    }

    /// <summary>
    /// Passes 100 codes to Add in ascending order, but unlike the area method the keys are sparse.
    /// The method name gives only the first and last key, 26968 and 28403, and runs such as 26999
    /// to 27036 or 28359 to 28401 are never added. A lookup of a code in those gaps finds nothing
    /// from this method. Names use underscores in place of spaces.
    /// </summary>
    private static void AddEsriNames26968To28403( T_esriNamesMap _cs )
    {
        _cs.Add( 26968, "Nadcon_NAD27_UTM_zone_68N" );
        _cs.Add( 26969, "Nadcon_NAD27_UTM_zone_69N" );
        _cs.Add( 26970, "Nadcon_NAD27_UTM_zone_70N" );
        _cs.Add( 26971, "Nadcon_NAD27_UTM_zone_71N" );
        _cs.Add( 26972, "Nadcon_NAD27_UTM_zone_72N" );
        _cs.Add( 26973, "Nadcon_NAD27_UTM_zone_73N" );
        _cs.Add( 26974, "Nadcon_NAD27_UTM_zone_74N" );
        _cs.Add( 26975, "Nadcon_NAD27_UTM_zone_75N" );
        _cs.Add( 26976, "Nadcon_NAD27_UTM_zone_76N" );
        _cs.Add( 26977, "Nadcon_NAD27_UTM_zone_77N" );
        _cs.Add( 26978, "Nadcon_NAD27_UTM_zone_78N" );
        _cs.Add( 26979, "Nadcon_NAD27_UTM_zone_79N" );
        _cs.Add( 26980, "Nadcon_NAD27_UTM_zone_80N" );
        _cs.Add( 26981, "Nadcon_NAD27_UTM_zone_81N" );
        _cs.Add( 26982, "Nadcon_NAD27_UTM_zone_82N" );
        _cs.Add( 26983, "Nadcon_NAD27_UTM_zone_83N" );
        _cs.Add( 26984, "Nadcon_NAD27_UTM_zone_84N" );
        _cs.Add( 26985, "Nadcon_NAD27_UTM_zone_85N" );
        _cs.Add( 26986, "Nadcon_NAD27_UTM_zone_86N" );
        _cs.Add( 26987, "Nadcon_NAD27_UTM_zone_87N" );
        _cs.Add( 26988, "Nadcon_NAD27_UTM_zone_88N" );
        _cs.Add( 26989, "Nadcon_NAD27_UTM_zone_89N" );
        _cs.Add( 26990, "Nadcon_NAD27_UTM_zone_90N" );
        _cs.Add( 26991, "Nadcon_NAD27_UTM_zone_91N" );
        _cs.Add( 26992, "Nadcon_NAD27_UTM_zone_92N" );
        _cs.Add( 26993, "Nadcon_NAD27_UTM_zone_93N" );
        _cs.Add( 26994, "Nadcon_NAD27_UTM_zone_94N" );
        _cs.Add( 26995, "Nadcon_NAD27_UTM_zone_95N" );
        _cs.Add( 26996, "Nadcon_NAD27_UTM_zone_96N" );
        _cs.Add( 26997, "Nadcon_NAD27_UTM_zone_97N" );
        _cs.Add( 26998, "Nadcon_NAD27_UTM_zone_98N" );
        // The first run covers 26968 to 26998, which is 31 codes, one per zone suffix 68N to 98N;
        // after it the keys jump to 27037. The zone number equals the code minus 26900 only inside
        // that first run, for example 26968 minus 26900 gives 68.
        _cs.Add( 27037, "Arc_Datum_50_UTM_zone_37_S" );
        _cs.Add( 27038, "Arc_Datum_50_UTM_zone_38_S" );
        _cs.Add( 27039, "Arc_Datum_50_UTM_zone_39_S" );
        _cs.Add( 27040, "Arc_Datum_50_UTM_zone_40_S" );
        _cs.Add( 27120, "Batavia_UTM_zone_48S" );
        _cs.Add( 27200, "New_Zealand_Map_Grid" );
        // In this run, codes 27205 to 27220 map to zones 5N to 20N, so the zone is the code minus
        // 27200. Codes 27221 to 27232 restart at 1S, so the southern zone is the code minus 27220;
        // for example 27225 gives 5S.
        _cs.Add( 27205, "NZGD_1949_UTM_zone_5N" );
        _cs.Add( 27206, "NZGD_1949_UTM_zone_6N" );
        _cs.Add( 27207, "NZGD_1949_UTM_zone_7N" );
        _cs.Add( 27208, "NZGD_1949_UTM_zone_8N" );
        _cs.Add( 27209, "NZGD_1949_UTM_zone_9N" );
        _cs.Add( 27210, "NZGD_1949_UTM_zone_10N" );
        _cs.Add( 27211, "NZGD_1949_UTM_zone_11N" );
        _cs.Add( 27212, "NZGD_1949_UTM_zone_12N" );
        _cs.Add( 27213, "NZGD_1949_UTM_zone_13N" );
        _cs.Add( 27214, "NZGD_1949_UTM_zone_14N" );
        _cs.Add( 27215, "NZGD_1949_UTM_zone_15N" );
        _cs.Add( 27216, "NZGD_1949_UTM_zone_16N" );
        _cs.Add( 27217, "NZGD_1949_UTM_zone_17N" );
        _cs.Add( 27218, "NZGD_1949_UTM_zone_18N" );
        _cs.Add( 27219, "NZGD_1949_UTM_zone_19N" );
        _cs.Add( 27220, "NZGD_1949_UTM_zone_20N" );
        _cs.Add( 27221, "NZGD_1949_UTM_zone_1S" );
        _cs.Add( 27222, "NZGD_1949_UTM_zone_2S" );
        _cs.Add( 27223, "NZGD_1949_UTM_zone_3S" );
        _cs.Add( 27224, "NZGD_1949_UTM_zone_4S" );
        _cs.Add( 27225, "NZGD_1949_UTM_zone_5S" );
        _cs.Add( 27226, "NZGD_1949_UTM_zone_6S" );
        _cs.Add( 27227, "NZGD_1949_UTM_zone_7S" );
        _cs.Add( 27228, "NZGD_1949_UTM_zone_8S" );
        _cs.Add( 27229, "NZGD_1949_UTM_zone_9S" );
        _cs.Add( 27230, "NZGD_1949_UTM_zone_10S" );
        _cs.Add( 27231, "NZGD_1949_UTM_zone_11S" );
        _cs.Add( 27232, "NZGD_1949_UTM_zone_12S" );
        _cs.Add( 27258, "Accra_UTM_zone_30N" );
        _cs.Add( 27259, "Accra_UTM_zone_31N" );
        _cs.Add( 27260, "Accra_UTM_zone_32N" );
        _cs.Add( 27291, "British_National_Grid" );
        _cs.Add( 27292, "Palestine_1923_UTM_zone_36N" );
        _cs.Add( 27391, "RT38_1_5_gon_W" );
        _cs.Add( 27392, "RT38_2_5_gon_W" );
        _cs.Add( 27393, "RT38_5_gon_W" );
        _cs.Add( 27394, "RT38_5_gon_W_zone_A" );
        _cs.Add( 27395, "RT38_5_gon_W_zone_B" );
        _cs.Add( 27396, "RT38_5_gon_W_zone_C" );
        _cs.Add( 27397, "RT38_5_gon_O" );
        _cs.Add( 27398, "RT38_7_5_gon_O" );
        _cs.Add( 27429, "Hartebeesthoek94_UTM_zone_29S" );
        _cs.Add( 27500, "ATF_Nord_de_Guerre" );
        _cs.Add( 27571, "NTF_France_I_Nord_France_Grid_I" );
        _cs.Add( 27572, "NTF_France_II_Central_France_Grid_II" );
        _cs.Add( 27573, "NTF_France_III_Sud_France_Grid_III" );
        _cs.Add( 27574, "NTF_Corse_France_Grid_IV" );
        // The string British_National_Grid is stored for both 27291 and 27700, so the map is not
        // one-to-one. Reversing it by name yields two codes, and any reverse index built from it
        // must allow for or resolve that duplicate.
        _cs.Add( 27700, "British_National_Grid" );
        _cs.Add( 28193, "Palestine_Grid" );
        _cs.Add( 28232, "WGS_72BE_UTM_zone_32N" );
        _cs.Add( 28348, "GDA_1994_MGA_zone_48" );
        _cs.Add( 28349, "GDA_1994_MGA_zone_49" );
        _cs.Add( 28350, "GDA_1994_MGA_zone_50" );
        _cs.Add( 28351, "GDA_1994_MGA_zone_51" );
        _cs.Add( 28352, "GDA_1994_MGA_zone_52" );
        _cs.Add( 28353, "GDA_1994_MGA_zone_53" );
        _cs.Add( 28354, "GDA_1994_MGA_zone_54" );
        _cs.Add( 28355, "GDA_1994_MGA_zone_55" );
        _cs.Add( 28356, "GDA_1994_MGA_zone_56" );
        _cs.Add( 28357, "GDA_1994_MGA_zone_57" );
        _cs.Add( 28358, "GDA_1994_MGA_zone_58" );
        // The last two keys, 28402 and 28403, close the range given in the method name; no key
        // above 28403 is added.
        _cs.Add( 28402, "Beduaram_TM_13_N" );
        _cs.Add( 28403, "Beduaram_TM_15_N" );
    }

    #endregion

  }
}
