/*
 * Fills two caller-supplied lookup collections with fixed integer-to-string pairs, as part of the
 * static partial class __Global. One method registers codes 2200 through 2299 with spaced,
 * slash-separated coordinate system names into a DRAROVEL_CSAreaList. The other registers codes
 * 3583 through 3682 with underscore-style names into a T_esriNamesMap. Neither method reads or
 * returns anything, and all of their effect goes through the Add calls on the argument, so the
 * caller owns each collection and decides when it is filled. The only state the methods share is
 * the constant PDF_TILE_SIZE, which one entry in the second list uses as its key. Both methods are
 * private, so only other parts of __Global can call them.
 */
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Runtime;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Cryptography;
using System.Xml.Serialization;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Static class with global functions.
    /// </summary>
    public static partial class
        __Global
    {
        /// <summary>
        /// Holds 3600. It also supplies the integer key of one entry in addEsriNames3583, so
        /// changing its value moves that entry off the 3600 slot between 3599 and 3601.
        /// </summary>
        internal const int PDF_TILE_SIZE = 3600;

		/// <summary>
		/// Adds 100 entries with keys 2200 to 2299, in ascending order with no gaps, one Add call
		/// per key. The argument must be non-null, because the first Add would otherwise throw a
		/// NullReferenceException. What happens when a key is already present depends on
		/// DRAROVEL_CSAreaList.Add, so calling this twice on the same collection relies on that
		/// method's handling of repeated keys.
		/// </summary>
		private
            static void addCSAreaList2200( DRAROVEL_CSAreaList _cs )
        {
            #region AUTOGEN CS List
						// Name strings are passed exactly as written, keeping their spaces,
						// parentheses and " / " separators.
						_cs.Add( 2200, "GGRS87" ) ;
_cs.Add( 2201, "GAA" ) ;
_cs.Add( 2202, "KKJ" ) ;
_cs.Add( 2203, "RT90 2.5 gon W" ) ;
_cs.Add( 2204, "RT90 5 gon W" ) ;
_cs.Add( 2205, "RT90 5 gon O" ) ;
_cs.Add( 2206, "Stockholm 1938" ) ;
_cs.Add( 2207, "Arcano Rektangulara" ) ;
_cs.Add( 2208, "TM65" ) ;
_cs.Add( 2209, "TM75" ) ;
_cs.Add( 2210, "Germany Zone 2" ) ;
_cs.Add( 2211, "Germany Zone 3" ) ;
_cs.Add( 2212, "Germany Zone 4" ) ;
_cs.Add( 2213, "Germany Zone 5" ) ;
_cs.Add( 2214, "Helle 1954" ) ;
_cs.Add( 2215, "Korea 2000 / Unified CS" ) ;
_cs.Add( 2216, "Korea 2000 / Central Belt" ) ;
_cs.Add( 2217, "Korea 2000 / Central Belt 2010" ) ;
_cs.Add( 2218, "Korea 2000 / East Belt" ) ;
_cs.Add( 2219, "Korea 2000 / West Belt 2010" ) ;
_cs.Add( 2220, "Korea 2000 / West Belt" ) ;
_cs.Add( 2221, "Bern 1898 (Bern)" ) ;
_cs.Add( 2222, "Bogota 1975 / Colombia East Central" ) ;
_cs.Add( 2223, "Bogota 1975 / Colombia Bogota" ) ;
_cs.Add( 2224, "Bogota 1975 / Colombia West Central" ) ;
_cs.Add( 2225, "Bogota 1975 / Colombia West" ) ;
_cs.Add( 2226, "Beduaram / TM 13 NE" ) ;
_cs.Add( 2227, "QND95 / UTM zone 32N" ) ;
_cs.Add( 2228, "ED50(ED77) / UTM zone 38N" ) ;
_cs.Add( 2229, "Madrid 1870 (Madrid) / Spain" ) ;
_cs.Add( 2230, "Dabola 1981 / UTM zone 28N" ) ;
_cs.Add( 2231, "Dabola 1981 / UTM zone 29N" ) ;
_cs.Add( 2232, "S-JTSK (Ferro) / Krovak East North" ) ;
_cs.Add( 2233, "Mount Dillon / Tobago Grid" ) ;
_cs.Add( 2234, "Naparima 1955 / UTM zone 20N" ) ;
_cs.Add( 2235, "ELD79 / Libya zone 5" ) ;
_cs.Add( 2236, "ELD79 / Libya zone 6" ) ;
_cs.Add( 2237, "ELD79 / Libya zone 7" ) ;
_cs.Add( 2238, "ELD79 / Libya zone 8" ) ;
_cs.Add( 2239, "ELD79 / Libya zone 9" ) ;
_cs.Add( 2240, "ELD79 / Libya zone 10" ) ;
_cs.Add( 2241, "ELD79 / Libya zone 11" ) ;
_cs.Add( 2242, "ELD79 / Libya zone 12" ) ;
_cs.Add( 2243, "ELD79 / Libya zone 13" ) ;
_cs.Add( 2244, "ELD79 / Libya zone 14" ) ;
_cs.Add( 2245, "ELD79 / Libya zone 15" ) ;
_cs.Add( 2246, "Chos Malal 1914 / Argentina 2N" ) ;
_cs.Add( 2247, "Pampa del Castillo / Argentina 2N" ) ;
_cs.Add( 2248, "Hito XVIII 1963 / Argentina 2N" ) ;
_cs.Add( 2249, "Hito XVIII 1963 / UTM zone 19S" ) ;
_cs.Add( 2250, "Hito XVIII 1963 / UTM zone 20S" ) ;
_cs.Add( 2251, "Hito XVIII 1963 / UTM zone 21S" ) ;
_cs.Add( 2252, "Hito XVIII 1963 / UTM zone 22S" ) ;
// Keys 2253 to 2256 repeat the names of 2249 to 2252 with a " (deprecated)" suffix, so the two
// runs hold distinct strings under distinct keys.
_cs.Add( 2253, "Hito XVIII 1963 / UTM zone 19S (deprecated)" ) ;
_cs.Add( 2254, "Hito XVIII 1963 / UTM zone 20S (deprecated)" ) ;
_cs.Add( 2255, "Hito XVIII 1963 / UTM zone 21S (deprecated)" ) ;
_cs.Add( 2256, "Hito XVIII 1963 / UTM zone 22S (deprecated)" ) ;
_cs.Add( 2257, "Khartoum 1966 / Sudan Blue Nile Grid" ) ;
_cs.Add( 2258, "Khartoum 1966 / Sudan Abyssinia Grid" ) ;
_cs.Add( 2259, "Khartoum 1966 / UTM zone 35N" ) ;
_cs.Add( 2260, "Khartoum 1966 / UTM zone 36N" ) ;
_cs.Add( 2261, "Khartoum 1966 / UTM zone 37N" ) ;
_cs.Add( 2262, "Khartoum 1966 / UTM zone 38N" ) ;
_cs.Add( 2263, "Mercator 1SP NTF" ) ;
_cs.Add( 2264, "RGAF09 / UTM zone 20N" ) ;
_cs.Add( 2265, "RGAF09 / UTM zone 21N" ) ;
_cs.Add( 2266, "RGFG95 / UTM zone 22N" ) ;
_cs.Add( 2267, "IRENET95 / Irish Transverse Mercator" ) ;
_cs.Add( 2268, "Bissau / UTM zone 28N" ) ;
_cs.Add( 2269, "Cadastral coordinate system of Ukraine" ) ;
_cs.Add( 2270, "NAD27 / Pennsylvania South" ) ;
_cs.Add( 2271, "NAD83 / Pennsylvania South" ) ;
_cs.Add( 2272, "NZGD49 / North Island Grid" ) ;
_cs.Add( 2273, "NZGD49 / South Island Grid" ) ;
_cs.Add( 2274, "Accra / Ghana Grid" ) ;
_cs.Add( 2275, "Accra / TM 1 NW" ) ;
_cs.Add( 2276, "NAD83(HARN) / New Mexico West" ) ;
_cs.Add( 2277, "NAD27 / West Virginia North" ) ;
_cs.Add( 2278, "NAD27 / West Virginia South" ) ;
_cs.Add( 2279, "NAD83(HARN) / West Virginia North" ) ;
_cs.Add( 2280, "NAD83(HARN) / West Virginia South" ) ;
_cs.Add( 2281, "NAD27 / Puerto Rico" ) ;
_cs.Add( 2282, "NAD27 / St. Croix" ) ;
_cs.Add( 2283, "NAD83(HARN) / Puerto Rico / St. Croix" ) ;
_cs.Add( 2284, "ETRS89 / Lithuania TM" ) ;
_cs.Add( 2285, "LKS94 / Lithuania TM" ) ;
_cs.Add( 2286, "Segara (Jakarta) / NEIEZ" ) ;
// Keys 2287 to 2289 carry their unit only inside the name text; Add receives no separate unit
// value.
_cs.Add( 2287, "Puerto Rico State Plane CS of 1927 (feet)" ) ;
_cs.Add( 2288, "St. Croix State Plane CS of 1927 (feet)" ) ;
_cs.Add( 2289, "Puerto Rico and Virgin Islands State Plane CS of 1983 (feet)" ) ;
_cs.Add( 2290, "Cuba Norte" ) ;
_cs.Add( 2291, "Cuba Sur" ) ;
_cs.Add( 2292, "ATS77 / UTM zone 19N" ) ;
_cs.Add( 2293, "ATS77 / UTM zone 20N" ) ;
_cs.Add( 2294, "NAD83 / Ontario MNR Lambert" ) ;
_cs.Add( 2295, "RGNC91-93 / UTM zone 20N" ) ;
_cs.Add( 2296, "RGNC91-93 / UTM zone 21N" ) ;
_cs.Add( 2297, "RGNC91-93 / UTM zone 22N" ) ;
_cs.Add( 2298, "RGNC 1991 / Lambert New Caledonia" ) ;
_cs.Add( 2299, "RGNC91-93 / Lambert New Caledonia" ) ;
            #endregion
        }


		/// <summary>
		/// Adds 100 entries with keys 3583 to 3682 in ascending order, one Add call per key, with
		/// names that use underscores in place of spaces and slashes. As with the other method, the
		/// argument must be non-null, and the result of repeated keys depends on
		/// T_esriNamesMap.Add.
		/// </summary>
		private
            static void addEsriNames3583( T_esriNamesMap _cs )
        {
            #region AUTOGEN CS Map
						_cs.Add( 3583, "GGRS_1987_Greek_Grid") ;
_cs.Add( 3584, "Amersfoort_RD_New") ;
_cs.Add( 3585, "S-JTSK_Krovak_EastNorth") ;
_cs.Add( 3586, "S-JTSK_Ferro_Krovak") ;
_cs.Add( 3587, "S_JTSK_Krovak_East_North") ;
_cs.Add( 3588, "Arcano_Rektangular") ;
_cs.Add( 3589, "TM65_Irish_Transverse_Mercator") ;
_cs.Add( 3590, "TM75_Irish_Grid") ;
_cs.Add( 3591, "Helle54_Jan_Mayen_Grid") ;
_cs.Add( 3592, "KR_1985_Korea_2000_Unified_CS") ;
_cs.Add( 3593, "KR_1985_Korea_2000_Central_Belt") ;
_cs.Add( 3594, "KR_1985_Korea_2000_Central_Belt_2010") ;
_cs.Add( 3595, "KR_1985_Korea_2000_East_Belt") ;
_cs.Add( 3596, "KR_1985_Korea_2000_West_Belt_2010") ;
_cs.Add( 3597, "KR_1985_Korea_2000_West_Belt") ;
_cs.Add( 3598, "Bern_1898_Bern_LV95") ;
_cs.Add( 3599, "Colombia_East_Central_zone_Colombia_East_Central_zone") ;
// The key here is PDF_TILE_SIZE, which is 3600, so this entry fills the slot between 3599 and 3601
// and keeps the run of keys contiguous while the constant stays unchanged.
_cs.Add( PDF_TILE_SIZE, "Colombia_Bogota_zone_Colombia_Bogota_zone") ;
_cs.Add( 3601, "Colombia_West_Central_zone_Colombia_West_Central_zone") ;
_cs.Add( 3602, "Colombia_West_zone_Colombia_West_zone") ;
_cs.Add( 3603, "Beduaram_TM_13_NE") ;
_cs.Add( 3604, "QND95_UTM_zone_32N") ;
_cs.Add( 3605, "ED50_1977_UTM_Zone_38N") ;
_cs.Add( 3606, "Madrid_1870_Lambert") ;
_cs.Add( 3607, "Dabola_UTM_Zone_28N") ;
_cs.Add( 3608, "Dabola_UTM_Zone_29N") ;
_cs.Add( 3609, "S_JTSK_Krovak_East_North_2") ;
_cs.Add( 3610, "Mount_Dillon_Tobago_Grid") ;
_cs.Add( 3611, "Naparima_UTM_Zone_20N") ;
_cs.Add( 3612, "ELD79_Libya_Zone_5") ;
_cs.Add( 3613, "ELD79_Libya_Zone_6") ;
_cs.Add( 3614, "ELD79_Libya_Zone_7") ;
_cs.Add( 3615, "ELD79_Libya_Zone_8") ;
_cs.Add( 3616, "ELD79_Libya_Zone_9") ;
_cs.Add( 3617, "ELD79_Libya_Zone_10") ;
_cs.Add( 3618, "ELD79_Libya_Zone_11") ;
_cs.Add( 3619, "ELD79_Libya_Zone_12") ;
_cs.Add( 3620, "ELD79_Libya_Zone_13") ;
_cs.Add( 3621, "ELD79_Libya_Zone_14") ;
_cs.Add( 3622, "ELD79_Libya_Zone_15") ;
_cs.Add( 3623, "Chos_Malal_1914_Gauss_Kruger") ;
_cs.Add( 3624, "Pampa_del_Castillo_Argentina_2N") ;
_cs.Add( 3625, "Hito_XVIII_1963_Gauss_Kruger") ;
_cs.Add( 3626, "Hito_XVIII_1963_UTM_Zone_19S") ;
_cs.Add( 3627, "Hito_XVIII_1963_UTM_Zone_20S") ;
_cs.Add( 3628, "Hito_XVIII_1963_UTM_Zone_21S") ;
_cs.Add( 3629, "Hito_XVIII_1963_UTM_Zone_22S") ;
// Keys 3630 to 3633 hold shorter variants of the zone names at 3626 to 3629, so each of these
// zones has two distinct keyed strings.
_cs.Add( 3630, "Hito_XVIII_1963_UTM_19S") ;
_cs.Add( 3631, "Hito_XVIII_1963_UTM_20S") ;
_cs.Add( 3632, "Hito_XVIII_1963_UTM_21S") ;
_cs.Add( 3633, "Hito_XVIII_1963_UTM_22S") ;
_cs.Add( 3634, "Khartoum_Sudan_Blue_Nile_Grid") ;
_cs.Add( 3635, "Khartoum_Sudan_Abyssinia_Grid") ;
_cs.Add( 3636, "Khartoum_UTM_Zone_35N") ;
_cs.Add( 3637, "Khartoum_UTM_Zone_36N") ;
_cs.Add( 3638, "Khartoum_UTM_Zone_37N") ;
_cs.Add( 3639, "Khartoum_UTM_Zone_38N") ;
_cs.Add( 3640, "Mercator_1SP") ;
_cs.Add( 3641, "RGAF09_UTM_zone_20N") ;
_cs.Add( 3642, "RGAF09_UTM_zone_21N") ;
_cs.Add( 3643, "IRENET95_Irish_Transverse_Mercator") ;
_cs.Add( 3644, "Accra_Ghana_Grid") ;
_cs.Add( 3645, "Accra_TM_1_NW") ;
_cs.Add( 3646, "NAD_1983_HARN_StatePlane_New_Mexico_West_FIPS_3002") ;
_cs.Add( 3647, "NAD_1927_StatePlane_West_Virginia_North_FIPS_4701") ;
_cs.Add( 3648, "NAD_1927_StatePlane_West_Virginia_South_FIPS_4702") ;
_cs.Add( 3649, "NAD_1983_HARN_StatePlane_West_Virginia_North_FIPS_4701") ;
_cs.Add( 3650, "NAD_1983_HARN_StatePlane_West_Virginia_South_FIPS_4702") ;
// Keys 3651 and 3652 both end in FIPS_5201 but carry different names, so the FIPS suffix alone
// does not identify a single key in this list.
_cs.Add( 3651, "NAD_1927_StatePlane_Puerto_Rico_Virgin_Is_FIPS_5201") ;
_cs.Add( 3652, "NAD_1927_StatePlane_Puerto_Rico_FIPS_5201") ;
_cs.Add( 3653, "NAD_1927_StatePlane_Virgin_Islands_St_Croix_FIPS_5202") ;
_cs.Add( 3654, "NAD_1983_HARN_StatePlane_Puerto_Rico_Virgin_Islands_FIPS_5200") ;
_cs.Add( 3655, "ETRS_1989_TM_Lithuania") ;
_cs.Add( 3656, "LKS_1994_Lithuania_TM") ;
_cs.Add( 3657, "Segara_NEIEZ") ;
_cs.Add( 3658, "NAD_1927_StatePlane_Puerto_Rico_Virgin_Is_FIPS_5201_Feet") ;
_cs.Add( 3659, "NAD_1927_StatePlane_Virgin_Islands_St_Croix_FIPS_5202_Feet") ;
_cs.Add( 3660, "NAD_1983_HARN_StatePlane_Puerto_Rico_Virgin_Islands_FIPS_5200_Feet") ;
_cs.Add( 3661, "Cuba_Norte") ;
_cs.Add( 3662, "Cuba_Sur") ;
_cs.Add( 3663, "ATS77_UTM_19N") ;
_cs.Add( 3664, "ATS77_UTM_20N") ;
_cs.Add( 3665, "Ontario_MNR_Lambert") ;
_cs.Add( 3666, "RGNC91_93_UTM_zone_20N") ;
_cs.Add( 3667, "RGNC91_93_UTM_zone_21N") ;
_cs.Add( 3668, "RGNC91_93_UTM_zone_22N") ;
_cs.Add( 3669, "RGNC_1991_Lambert_New_Caledonia") ;
_cs.Add( 3670, "RGNC91_93_Lambert_New_Caledonia") ;
// Keys 3671 to 3682 are passed empty strings. Each of them still makes an Add call with its own
// key, so they are handed to the map like every other entry.
_cs.Add( 3671, "") ;
_cs.Add( 3672, "") ;
_cs.Add( 3673, "") ;
_cs.Add( 3674, "") ;
_cs.Add( 3675, "") ;
_cs.Add( 3676, "") ;
_cs.Add( 3677, "") ;
_cs.Add( 3678, "") ;
_cs.Add( 3679, "") ;
_cs.Add( 3680, "") ;
_cs.Add( 3681, "") ;
_cs.Add( 3682, "") ;

            #endregion
        }
    }
}
