/*
 * Fills two caller-supplied lookup tables with fixed code-to-name pairs. AddAreas2500To2599 puts
 * names for codes 2500 to 2599 into a DRAROVEL_CSAreaList, and AddEsriNames4095To4537 puts names
 * for scattered codes between 4095 and 4537 into a T_esriNamesMap. Neither method creates or
 * clears its container; the caller owns it and must pass it in. Each method first calls
 * LicenseHelper.Check with its own code and returns before any Add when that call returns true.
 * The two tables use separate numberings, even where they hold the same name strings.
 */
namespace LorlaRel.NDK
{
#pragma warning disable 1591

using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

using LorlaRel.RTL;
using LorlaRel.NDK;



	public static partial class __Global
	{
		internal const int ESCCHECK_INTERVAL    = 2500      ;
		/// <summary>
		/// Code blocks registered here can exceed this value; the names map in
		/// AddEsriNames4095To4537 starts at 4095 and runs to 4537.
		/// </summary>
		internal const int MAXMAXCODE           = 4095      ;

		/// <summary>
		/// Makes exactly 100 Add calls when it gets past the check, one for each code from 2500 to
		/// 2599 in ascending order with no gaps, so the nth call uses code 2499 + n. For example,
		/// the 32nd call registers 2531.
		/// </summary>
		private static void AddAreas2500To2599(
			DRAROVEL_CSAreaList _cs
		) {
            // When Check(14120) returns true, the method leaves _cs untouched, so the caller must
            // not assume these codes are present afterwards.
            if ( LicenseHelper.Check (14120) )
              return;
			_cs.Add( 2500, "HENKEL_Ohmstr_(Frankfurt_Oberrad)" );
			_cs.Add( 2501, "Rijksdriehoek_+_NAP" );
			_cs.Add( 2502, "NTF_France_I_meridian_Paris" );
			_cs.Add( 2503, "NTF_France_II_meridian_Paris" );
			_cs.Add( 2504, "NTF_France_II_with_16_grads" );
			_cs.Add( 2505, "NTF_France_II_with_correction" );
			_cs.Add( 2506, "NTF_France_III_meridian_Paris" );
			_cs.Add( 2507, "NTF_France_III_with_16_grads" );
			_cs.Add( 2508, "NTF_France_III_with_correction" );
			_cs.Add( 2509, "NTF_France_IV_meridian_Paris" );
			_cs.Add( 2510, "NTF_France_IV_with_16_grads" );
			_cs.Add( 2511, "NTF_France_IV_with_correction" );
			_cs.Add( 2512, "CGW_1966_Gauss_Laborde" );
			_cs.Add( 2513, "C-Chile_1926_Chile_Gauss" );
			_cs.Add( 2514, "CGW_1940_Gauss_Laborde" );
			_cs.Add( 2515, "CGW_1949_II_Gauss_Laborde" );
			_cs.Add( 2516, "Dealul_Piscului_1933_Stereographic_70" );
			_cs.Add( 2517, "Dealul_Piscului_1933_Stereographic_33" );
			_cs.Add( 2518, "Dealul_Piscului_1970_Stereographic" );
			// The Turkey zones run from 11 to 44 in steps of 3 over codes 2519 to 2530, so code =
			// 2519 + (zone - 11) / 3; zone 26 gives 2519 + 5 = 2524.
			_cs.Add( 2519, "ED_1950_Turkey_11" );
			_cs.Add( 2520, "ED_1950_Turkey_14" );
			_cs.Add( 2521, "ED_1950_Turkey_17" );
			_cs.Add( 2522, "ED_1950_Turkey_20" );
			_cs.Add( 2523, "ED_1950_Turkey_23" );
			_cs.Add( 2524, "ED_1950_Turkey_26" );
			_cs.Add( 2525, "ED_1950_Turkey_29" );
			_cs.Add( 2526, "ED_1950_Turkey_32" );
			_cs.Add( 2527, "ED_1950_Turkey_35" );
			_cs.Add( 2528, "ED_1950_Turkey_38" );
			_cs.Add( 2529, "ED_1950_Turkey_41" );
			_cs.Add( 2530, "ED_1950_Turkey_44" );
			// The ED_1950 UTM zones 35N to 45N sit at 2531 to 2541, so code = 2496 + zone; zone 40
			// gives 2536.
			_cs.Add( 2531, "ED_1950_UTM_Zone_35N" );
			_cs.Add( 2532, "ED_1950_UTM_Zone_36N" );
			_cs.Add( 2533, "ED_1950_UTM_Zone_37N" );
			_cs.Add( 2534, "ED_1950_UTM_Zone_38N" );
			_cs.Add( 2535, "ED_1950_UTM_Zone_39N" );
			_cs.Add( 2536, "ED_1950_UTM_Zone_40N" );
			_cs.Add( 2537, "ED_1950_UTM_Zone_41N" );
			_cs.Add( 2538, "ED_1950_UTM_Zone_42N" );
			_cs.Add( 2539, "ED_1950_UTM_Zone_43N" );
			_cs.Add( 2540, "ED_1950_UTM_Zone_44N" );
			_cs.Add( 2541, "ED_1950_UTM_Zone_45N" );
			_cs.Add( 2542, "Madrid_1872_UTM_Zone_30N" );
			_cs.Add( 2543, "Madrid_1872_UTM_Zone_31N" );
			_cs.Add( 2544, "Madrid_1872_Spain" );
			// The CS27 zones 1 to 10 take codes 2545 to 2554 (2544 + zone), and the CS83 zones
			// that follow take 2555 to 2564 (2554 + zone); CS83 zone 7 is therefore 2561.
			_cs.Add( 2545, "Alaska_CS27_1_Zone_1" );
			_cs.Add( 2546, "Alaska_CS27_Zone_2_Zone_2" );
			_cs.Add( 2547, "Alaska_CS27_3_Zone_3" );
			_cs.Add( 2548, "Alaska_CS27_4_Zone_4" );
			_cs.Add( 2549, "Alaska_CS27_5_Zone_5" );
			_cs.Add( 2550, "Alaska_CS27_6_Zone_6" );
			_cs.Add( 2551, "Alaska_CS27_7_Zone_7" );
			_cs.Add( 2552, "Alaska_CS27_8_Zone_8" );
			_cs.Add( 2553, "Alaska_CS27_9_Zone_9" );
			_cs.Add( 2554, "Alaska_CS27_10_Zone_10" );
			_cs.Add( 2555, "Alaska_CS83_1_Zone_1" );
			_cs.Add( 2556, "Alaska_CS83_2_Zone_2" );
			_cs.Add( 2557, "Alaska_CS83_3_Zone_3" );
			_cs.Add( 2558, "Alaska_CS83_4_Zone_4" );
			_cs.Add( 2559, "Alaska_CS83_5_Zone_5" );
			_cs.Add( 2560, "Alaska_CS83_6_Zone_6" );
			_cs.Add( 2561, "Alaska_CS83_7_Zone_7" );
			_cs.Add( 2562, "Alaska_CS83_8_Zone_8" );
			_cs.Add( 2563, "Alaska_CS83_9_Zone_9" );
			_cs.Add( 2564, "Alaska_CS83_10_Zone_10" );
			// The five RGRDC_2005 names here are repeated in the other method under codes 4418 to
			// 4422, so a code from one table cannot be used to look up the other.
			_cs.Add( 2565, "RGRDC_2005_Congo_TM_Zone_12" );
			_cs.Add( 2566, "RGRDC_2005_Congo_TM_Zone_14" );
			_cs.Add( 2567, "RGRDC_2005_Congo_TM_Zone_16" );
			_cs.Add( 2568, "RGRDC_2005_Congo_TM_Zone_18" );
			_cs.Add( 2569, "RGRDC_2005_Congo_TM_Zone_20" );
			_cs.Add( 2570, "Katanga_1955_Katanga_Lambert" );
			_cs.Add( 2571, "Katanga_1955_Katanga_TM_Zone_26N" );
			_cs.Add( 2572, "Katanga_1955_Katanga_TM_Zone_26S" );
			_cs.Add( 2573, "Katanga_1955_Katanga_TM_Zone_28N" );
			_cs.Add( 2574, "Katanga_1955_Katanga_TM_Zone_28S" );
			_cs.Add( 2575, "Kasai_1953_Congo_TM_Zone_16" );
			_cs.Add( 2576, "Kasai_1953_Congo_TM_Zone_18" );
			_cs.Add( 2577, "IGC_1962_Congo_TM_Zone_12" );
			_cs.Add( 2578, "IGC_1962_Congo_TM_Zone_14" );
			_cs.Add( 2579, "IGC_1962_Congo_TM_Zone_16" );
			_cs.Add( 2580, "IGC_1962_Congo_TM_Zone_18" );
			_cs.Add( 2581, "IGC_1962_Congo_TM_Zone_20" );
			_cs.Add( 2582, "IGC_1962_Congo_TM_Zone_22" );
			_cs.Add( 2583, "IGC_1962_Congo_TM_Zone_24" );
			_cs.Add( 2584, "Kasai_1953_Congo_Kasai_GK_Zone_16" );
			_cs.Add( 2585, "Kasai_1953_Congo_Kasai_GK_Zone_18" );
			_cs.Add( 2586, "American_Samoa_1962_American_Samoa_Lambert" );
			_cs.Add( 2587, "IGN72_Grande_Terre_UTM_Zone_58S" );
			_cs.Add( 2588, "IGN53_Mare_UTM_Zone_58S" );
			_cs.Add( 2589, "ST84_Ile_des_Pins_UTM_Zone_58S" );
			_cs.Add( 2590, "ST71_Belep_UTM_Zone_58S" );
			_cs.Add( 2591, "NEA74_Noumea_UTM_Zone_58S" );
			_cs.Add( 2592, "Grand_Comoros_UTM_Zone_38S" );
			_cs.Add( 2593, "Reunion_1947_TM_Reunion" );
			// The last six codes are registered by their name strings as they stand; codes 2594,
			// 2595 and 2597 to 2599 carry names of the form ESRI_ plus a number, and 2596 sits
			// between them.
			_cs.Add( 2594, "ESRI_53042" );
			_cs.Add( 2595, "ESRI_53043" );
			_cs.Add( 2596, "DRG_Madagascar" );
			_cs.Add( 2597, "ESRI_53045" );
			_cs.Add( 2598, "ESRI_53046" );
			_cs.Add( 2599, "ESRI_53047" );
		} // AddAreas2500To2599


		/// <summary>
		/// Codes are added in strictly ascending order and each code appears once, but the range
		/// has gaps such as 4097 to 4216 and 4218 to 4398. Several names are shared by more than
		/// one code, so looking up a name from a code is unique but looking up a code from a name
		/// is not.
		/// </summary>
		private static void AddEsriNames4095To4537(
			T_esriNamesMap _cs
		) {
            // Same early exit as in AddAreas2500To2599, on a different check code: when Check returns
            // true, none of the mappings below are added.
            if ( LicenseHelper.Check (14124) )
              return;
			// The first code equals MAXMAXCODE, and the last one is 4537, so the keys span exactly
			// the range in the method name.
			_cs.Add( 4095, "" );
			_cs.Add( 4096, "th" );
			_cs.Add( 4217, "ast" );
			// From here, codes 4399 to 4414 are consecutive; after that the list skips to 4417.
			_cs.Add( 4399, "Katanga_Lambert" );
			_cs.Add( 4400, "Katanga_TM" );
			_cs.Add( 4401, "Kasai_Lambert" );
			_cs.Add( 4402, "Kasai_GK_Zone_16" );
			_cs.Add( 4403, "Kasai_GK_Zone_18" );
			_cs.Add( 4404, "Congo_TM_Zone_12" );
			_cs.Add( 4405, "Congo_TM_Zone_14" );
			_cs.Add( 4406, "Congo_TM_Zone_16" );
			_cs.Add( 4407, "Congo_TM_Zone_18" );
			_cs.Add( 4408, "Congo_TM_Zone_20" );
			_cs.Add( 4409, "Congo_TM_Zone_22" );
			_cs.Add( 4410, "Congo_TM_Zone_24" );
			_cs.Add( 4411, "American_Samoa_Lambert" );
			_cs.Add( 4412, "IGN53_Mare" );
			_cs.Add( 4413, "IGN72_Grande_Terre" );
			_cs.Add( 4414, "ST84_Ile_des_Pins" );
			_cs.Add( 4417, "NEA74_Noumea" );
			// These five names are the same strings registered under 2565 to 2569 in AddAreas2500To2599,
			// but under different codes, so the two blocks do not share a numbering.
			_cs.Add( 4418, "RGRDC_2005_Congo_TM_Zone_12" );
			_cs.Add( 4419, "RGRDC_2005_Congo_TM_Zone_14" );
			_cs.Add( 4420, "RGRDC_2005_Congo_TM_Zone_16" );
			_cs.Add( 4421, "RGRDC_2005_Congo_TM_Zone_18" );
			_cs.Add( 4422, "RGRDC_2005_Congo_TM_Zone_20" );
			_cs.Add( 4423, "Katanga_TM_Zone_26N" );
			_cs.Add( 4424, "Katanga_TM_Zone_26S" );
			_cs.Add( 4425, "Katanga_TM_Zone_28N" );
			_cs.Add( 4426, "Katanga_TM_Zone_28S" );
			_cs.Add( 4427, "Cadastre_1997" );
			_cs.Add( 4428, "CGRS93" );
			_cs.Add( 4429, "CI_Siegas_Lambert_Zone_I" );
			_cs.Add( 4430, "CI_Siegas_Lambert_Zone_II" );
			_cs.Add( 4431, "CI_Siegas_Lambert_Zone_III" );
			_cs.Add( 4432, "CI_Siegas_Lambert_Zone_IV" );
			_cs.Add( 4433, "" );
			_cs.Add( 4434, "EST97_LKS" );
			_cs.Add( 4437, "NAD83_Oregon_Statewide" );
			_cs.Add( 4438, "NGO1948_Oslo_Norway" );
			_cs.Add( 4439, "NTF_Nord_Finistere" );
			_cs.Add( 4455, "RRAF91_Cayenne_TM" );
			_cs.Add( 4456, "RRAF91_UTM_Zone_21N" );
			_cs.Add( 4457, "ETRS89_LCC" );
			_cs.Add( 4462, "RGWF96_UTM_Zone_20N" );
			_cs.Add( 4467, "Cayenne_2005_TM" );
			_cs.Add( 4471, "CRS93_Icaiche_LCC" );
			_cs.Add( 4474, "CRS93_Icaiche_TM" );
			_cs.Add( 4484, "Antilles_Guyane_1993_UTM_Zone_20N" );
			_cs.Add( 4485, "Cayenne_UTM_Zone_22N" );
			// EPSG_4326 is given to 4486, 4487, 4488, 4489 and again to 4506; EPSG_27571 appears
			// at 4491 and 4507, and EPSG_27573 appears at 4492 and 4509.
			_cs.Add( 4486, "EPSG_4326" );
			_cs.Add( 4487, "EPSG_4326" );
			_cs.Add( 4488, "EPSG_4326" );
			_cs.Add( 4489, "EPSG_4326" );
			// From 4491 to the end at 4537, every code is present with no gaps; only 4490 is
			// skipped before it.
			_cs.Add( 4491, "EPSG_27571" );
			_cs.Add( 4492, "EPSG_27573" );
			_cs.Add( 4493, "Lisbon_1890" );
			_cs.Add( 4494, "Lisbon_1937_Portugal_LCC" );
			_cs.Add( 4495, "Lisbon_1890_Lisbon_Polytechnic" );
			_cs.Add( 4496, "Lisbon_1937_Portugal_TM" );
			_cs.Add( 4497, "NZGD2000" );
			_cs.Add( 4498, "NZGD2000_New_Zealand_Transverse_Mercator" );
			_cs.Add( 4499, "NZGD2000_Auckland_Islands_TM" );
			_cs.Add( 4500, "NZGD2000_Campbell_Island_TM" );
			_cs.Add( 4501, "NZGD2000_Antipodes_Islands_TM" );
			_cs.Add( 4502, "NZGD2000_Raoul_Island_TM" );
			_cs.Add( 4503, "NZGD2000_Chatham_Island_TM_2000" );
			_cs.Add( 4504, "NZGD2000_Chatham_Island_TM" );
			_cs.Add( 4505, "NZGD2000_Chatham_Island_Circuit" );
			_cs.Add( 4506, "EPSG_4326" );
			// Codes 4507 to 4510 hold EPSG_27571 to EPSG_27574 in order, so the number in the name
			// is the code plus 23064; 4508 gives 27572.
			_cs.Add( 4507, "EPSG_27571" );
			_cs.Add( 4508, "EPSG_27572" );
			_cs.Add( 4509, "EPSG_27573" );
			_cs.Add( 4510, "EPSG_27574" );
			_cs.Add( 4511, "New_Zealand_Map_Grid" );
			_cs.Add( 4512, "NZGD_2000_UTM_Zone_59S" );
			_cs.Add( 4513, "NZGD_2000_UTM_Zone_60S" );
			_cs.Add( 4514, "Antigua_1943" );
			_cs.Add( 4515, "Dominica_1945" );
			_cs.Add( 4516, "Grenada_1953" );
			_cs.Add( 4517, "Montserrat_1958" );
			_cs.Add( 4518, "St_Kitts_1955" );
			_cs.Add( 4519, "St_Lucia_1955" );
			_cs.Add( 4520, "St_Vincent_1945" );
			_cs.Add( 4521, "NAD27" );
			_cs.Add( 4522, "NAD_1983_CORS96" );
			_cs.Add( 4523, "NAD_1983_2011" );
			_cs.Add( 4524, "Rassadiran" );
			_cs.Add( 4525, "ED_1950_ED50" );
			_cs.Add( 4526, "Greenland_1996" );
			_cs.Add( 4527, "ETRS_1989" );
			_cs.Add( 4528, "Samboja" );
			_cs.Add( 4529, "LKS_1992" );
			_cs.Add( 4530, "Tete" );
			_cs.Add( 4531, "Madzansua" );
			_cs.Add( 4532, "Observatario" );
			_cs.Add( 4533, "Moznet" );
			_cs.Add( 4534, "Beira" );
			_cs.Add( 4535, "RGM04" );
			_cs.Add( 4536, "RGF93" );
			// This call closes the range named by the method; no code above 4537 is added here.
			_cs.Add( 4537, "" );
		} // AddEsriNames4095To4537

	}
}
