#pragma warning disable 1591

namespace LorlaRel.NDK
{
    /// <summary>
    /// __Global
    /// </summary>
    public static partial class __Global
    {
        /// <summary>
        /// Fills the area-of-use table with codes 2600 to 2699, one entry per code in ascending
        /// order with no gaps. Each name is resolved through StringTable at call time, so the table
        /// holds whatever text the string table returns for that id. Duplicate-code behaviour
        /// depends on DRAROVEL_CSAreaList.Add, so a code should appear only once here.
        /// </summary>
        static private void AddAreas2600To2699(LorlaRel.NDK.DRAROVEL_CSAreaList _cs)
{
	// The condition is the constant true, so the body runs on every call. _cs is used without a
	// null test, so a null argument fails at the first Add, before any entry is stored.
	if (true)
    {
        // String ids are written out rather than computed because the gaps between them vary: 56
        // from 2600 to 2601, 86 from 2601 to 2602, then 42 from 2602 to 2603. A new code's id
        // therefore cannot be derived from its neighbours' ids.
        _cs.Add((int)2600, StringTable.Get(989686)  );
        _cs.Add((int)2601, StringTable.Get(989742)  );
        _cs.Add((int)2602, StringTable.Get(989828)  );
        _cs.Add((int)2603, StringTable.Get(989870)  );
        _cs.Add((int)2604, StringTable.Get(989992)  );
        _cs.Add((int)2605, StringTable.Get(990076)  );
        _cs.Add((int)2606, StringTable.Get(990160)  );
        _cs.Add((int)2607, StringTable.Get(990244)  );
        _cs.Add((int)2608, StringTable.Get(990328)  );
        _cs.Add((int)2609, StringTable.Get(990412)  );
        _cs.Add((int)2610, StringTable.Get(990496)  );
        _cs.Add((int)2611, StringTable.Get(990580)  );
        _cs.Add((int)2612, StringTable.Get(990664)  );
        _cs.Add((int)2613, StringTable.Get(990748)  );
        _cs.Add((int)2614, StringTable.Get(990832)  );
        _cs.Add((int)2615, StringTable.Get(990916)  );
        _cs.Add((int)2616, StringTable.Get(991000)  );
        _cs.Add((int)2617, StringTable.Get(991084)  );
        _cs.Add((int)2618, StringTable.Get(991168)  );
        _cs.Add((int)2619, StringTable.Get(991252)  );
        _cs.Add((int)2620, StringTable.Get(991336)  );
        _cs.Add((int)2621, StringTable.Get(991420)  );
        _cs.Add((int)2622, StringTable.Get(991504)  );
        _cs.Add((int)2623, StringTable.Get(991588)  );
        _cs.Add((int)2624, StringTable.Get(991672)  );
        _cs.Add((int)2625, StringTable.Get(991756)  );
        _cs.Add((int)2626, StringTable.Get(991840)  );
        _cs.Add((int)2627, StringTable.Get(991924)  );
        _cs.Add((int)2628, StringTable.Get(992008)  );
        _cs.Add((int)2629, StringTable.Get(992092)  );
        _cs.Add((int)2630, StringTable.Get(992176)  );
        _cs.Add((int)2631, StringTable.Get(992260)  );
        _cs.Add((int)2632, StringTable.Get(992344)  );
        _cs.Add((int)2633, StringTable.Get(992428)  );
        _cs.Add((int)2634, StringTable.Get(992512)  );
        _cs.Add((int)2635, StringTable.Get(992596)  );
        _cs.Add((int)2636, StringTable.Get(992680)  );
        _cs.Add((int)2637, StringTable.Get(992764)  );
        _cs.Add((int)2638, StringTable.Get(992848)  );
        _cs.Add((int)2639, StringTable.Get(992932)  );
        _cs.Add((int)2640, StringTable.Get(993016)  );
        _cs.Add((int)2641, StringTable.Get(993100)  );
        _cs.Add((int)2642, StringTable.Get(993184)  );
        _cs.Add((int)2643, StringTable.Get(993268)  );
        _cs.Add((int)2644, StringTable.Get(993352)  );
        _cs.Add((int)2645, StringTable.Get(993436)  );
        _cs.Add((int)2646, StringTable.Get(993520)  );
        _cs.Add((int)2647, StringTable.Get(993604)  );
        _cs.Add((int)2648, StringTable.Get(993688)  );
        _cs.Add((int)2649, StringTable.Get(993772)  );
        _cs.Add((int)2650, StringTable.Get(993856)  );
        _cs.Add((int)2651, StringTable.Get(993940)  );
        _cs.Add((int)2652, StringTable.Get(994024)  );
        _cs.Add((int)2653, StringTable.Get(994108)  );
        // The id step changes again from here. It is 82 from this line, 78 from 2664, 70 from
        // 2677, 72 at 2680 and 74 from 2681 to the end, so each id must be copied exactly.
        _cs.Add((int)2654, StringTable.Get(994190)  );
        _cs.Add((int)2655, StringTable.Get(994272)  );
        _cs.Add((int)2656, StringTable.Get(994354)  );
        _cs.Add((int)2657, StringTable.Get(994436)  );
        _cs.Add((int)2658, StringTable.Get(994518)  );
        _cs.Add((int)2659, StringTable.Get(994600)  );
        _cs.Add((int)2660, StringTable.Get(994682)  );
        _cs.Add((int)2661, StringTable.Get(994764)  );
        _cs.Add((int)2662, StringTable.Get(994846)  );
        _cs.Add((int)2663, StringTable.Get(994928)  );
        _cs.Add((int)2664, StringTable.Get(995006)  );
        _cs.Add((int)2665, StringTable.Get(995084)  );
        _cs.Add((int)2666, StringTable.Get(995162)  );
        _cs.Add((int)2667, StringTable.Get(995240)  );
        _cs.Add((int)2668, StringTable.Get(995318)  );
        _cs.Add((int)2669, StringTable.Get(995396)  );
        _cs.Add((int)2670, StringTable.Get(995474)  );
        _cs.Add((int)2671, StringTable.Get(995552)  );
        _cs.Add((int)2672, StringTable.Get(995630)  );
        _cs.Add((int)2673, StringTable.Get(995708)  );
        _cs.Add((int)2674, StringTable.Get(995786)  );
        _cs.Add((int)2675, StringTable.Get(995864)  );
        _cs.Add((int)2676, StringTable.Get(995942)  );
        _cs.Add((int)2677, StringTable.Get(996012)  );
        _cs.Add((int)2678, StringTable.Get(996082)  );
        _cs.Add((int)2679, StringTable.Get(996152)  );
        _cs.Add((int)2680, StringTable.Get(996224)  );
        _cs.Add((int)2681, StringTable.Get(996298)  );
        _cs.Add((int)2682, StringTable.Get(996372)  );
        _cs.Add((int)2683, StringTable.Get(996446)  );
        _cs.Add((int)2684, StringTable.Get(996520)  );
        _cs.Add((int)2685, StringTable.Get(996594)  );
        _cs.Add((int)2686, StringTable.Get(996668)  );
        _cs.Add((int)2687, StringTable.Get(996742)  );
        _cs.Add((int)2688, StringTable.Get(996816)  );
        _cs.Add((int)2689, StringTable.Get(996890)  );
        _cs.Add((int)2690, StringTable.Get(996964)  );
        _cs.Add((int)2691, StringTable.Get(997038)  );
        _cs.Add((int)2692, StringTable.Get(997112)  );
        _cs.Add((int)2693, StringTable.Get(997186)  );
        _cs.Add((int)2694, StringTable.Get(997260)  );
        _cs.Add((int)2695, StringTable.Get(997334)  );
        _cs.Add((int)2696, StringTable.Get(997408)  );
        _cs.Add((int)2697, StringTable.Get(997482)  );
        _cs.Add((int)2698, StringTable.Get(997556)  );
        // This is the last entry, so one call passes exactly 100 codes to Add, 2600 through 2699.
        _cs.Add((int)2699, StringTable.Get(997630)  );
    }
}
/// <summary>
/// Adds only the codes listed below. Most values between 4538 and 5357 are absent, so 4555 or 5322,
/// for example, get no entry from this method. Codes go in ascending order, and what a repeated
/// code would do depends on T_esriNamesMap.Add.
/// </summary>
static private void AddEsriNames4538To5357(LorlaRel.NDK.T_esriNamesMap _cs)
{
	// Literal names go to Add exactly as written, letter case and underscores included. Anything
	// that matches against them must use the same spelling.
	if (true)
    {
        // Codes 4538 through 4554 form an unbroken run of 17. Codes 4555 to 4558 are skipped, and
        // the next code added is 4559.
        _cs.Add((int)4538, "Etrs_1989"  );
        _cs.Add((int)4539, "Etrs_1989_Denmark"  );
        _cs.Add((int)4540, "Etrs_1989_Finland"  );
        _cs.Add((int)4541, "Etrs_1989_Netherlands"  );
        _cs.Add((int)4542, "Etrs_1989_Norway"  );
        _cs.Add((int)4543, "Etrs_1989_Poland"  );
        _cs.Add((int)4544, "Etrs_1989_Spain"  );
        _cs.Add((int)4545, "Etrs_1989_Sweden"  );
        _cs.Add((int)4546, "Etrs_1989_Czech_Republic"  );
        _cs.Add((int)4547, "Etrs_1989_Estonia"  );
        _cs.Add((int)4548, "Etrs_1989_Hungary"  );
        _cs.Add((int)4549, "Etrs_1989_Latvia"  );
        _cs.Add((int)4550, "Etrs_1989_Lithuania"  );
        _cs.Add((int)4551, "Etrs_1989_Luxembourg"  );
        _cs.Add((int)4552, "Etrs_1989_Slovakia"  );
        _cs.Add((int)4553, "Etrs_1989_Slovenia"  );
        _cs.Add((int)4554, "Etrs_1989_Malta"  );
        _cs.Add((int)4559, "Etrs_1989_France"  );
        _cs.Add((int)4647, "Rdn_1995"  );
        _cs.Add((int)4826, "Epsg_4289_Krug_452_1"  );
        _cs.Add((int)4839, "Chatham_1979"  );
        _cs.Add((int)5014, "Lux_1970"  );
        _cs.Add((int)5015, "Lux_1930"  );
        _cs.Add((int)5016, "Cfg_Lux_1954"  );
        _cs.Add((int)5048, "Cr_05"  );
        // Zone numbers are not a fixed offset from the code. Zones 27m to 30m use 5069 to 5072,
        // but 31m starts again at 5105, so zone 30m is 5072 while zone 31m is 5105.
        _cs.Add((int)5069, "Etrs_1989_Utm_Zone_27m"  );
        _cs.Add((int)5070, "Etrs_1989_Utm_Zone_28m"  );
        _cs.Add((int)5071, "Etrs_1989_Utm_Zone_29m"  );
        _cs.Add((int)5072, "Etrs_1989_Utm_Zone_30m"  );
        _cs.Add((int)5105, "Etrs_1989_Utm_Zone_31m"  );
        _cs.Add((int)5106, "Etrs_1989_Utm_Zone_32m"  );
        _cs.Add((int)5107, "Etrs_1989_Utm_Zone_33m"  );
        _cs.Add((int)5108, "Etrs_1989_Utm_Zone_34m"  );
        _cs.Add((int)5109, "Etrs_1989_Utm_Zone_35m"  );
        _cs.Add((int)5110, "Etrs_1989_Utm_Zone_36m"  );
        // The n-suffixed zones are contiguous: code = 5111 + (zone - 27). For example, zone 35n is
        // 5111 + 8 = 5119, and the run ends with zone 41n at 5125.
        _cs.Add((int)5111, "Etrs_1989_Utm_Zone_27n"  );
        _cs.Add((int)5112, "Etrs_1989_Utm_Zone_28n"  );
        _cs.Add((int)5113, "Etrs_1989_Utm_Zone_29n"  );
        _cs.Add((int)5114, "Etrs_1989_Utm_Zone_30n"  );
        _cs.Add((int)5115, "Etrs_1989_Utm_Zone_31n"  );
        _cs.Add((int)5116, "Etrs_1989_Utm_Zone_32n"  );
        _cs.Add((int)5117, "Etrs_1989_Utm_Zone_33n"  );
        _cs.Add((int)5118, "Etrs_1989_Utm_Zone_34n"  );
        _cs.Add((int)5119, "Etrs_1989_Utm_Zone_35n"  );
        _cs.Add((int)5120, "Etrs_1989_Utm_Zone_36n"  );
        _cs.Add((int)5121, "Etrs_1989_Utm_Zone_37n"  );
        _cs.Add((int)5122, "Etrs_1989_Utm_Zone_38n"  );
        _cs.Add((int)5123, "Etrs_1989_Utm_Zone_39n"  );
        _cs.Add((int)5124, "Etrs_1989_Utm_Zone_40n"  );
        _cs.Add((int)5125, "Etrs_1989_Utm_Zone_41n"  );
        // After the zone series the codes run contiguously from 5126 to 5130, then jump to 5167.
        // Codes 5131 to 5166 receive no name here.
        _cs.Add((int)5126, "Sad_1969"  );
        _cs.Add((int)5127, "Csg"  );
        _cs.Add((int)5128, "Csrg"  );
        _cs.Add((int)5129, "Apatru"  );
        _cs.Add((int)5130, "Gui"  );
        _cs.Add((int)5167, "Iag_1975"  );
        _cs.Add((int)5168, "Cgcs_2000"  );
        // Codes 5173, 5174 and 5175 are three separate keys, each with its own distinct literal.
        // Editing one name leaves the other two unchanged.
        _cs.Add((int)5173, "Wgs_1984"  );
        _cs.Add((int)5174, "Wgs_1984_Major_Auxiliary_Sphere"  );
        _cs.Add((int)5175, "Wgs_1984_Web_Mercator_Auxiliary_Sphere"  );
        _cs.Add((int)5176, "Moluccas_2009"  );
        _cs.Add((int)5177, "Pa_2011"  );
        _cs.Add((int)5178, "Aburd_1937"  );
        _cs.Add((int)5179, "Iran_2005"  );
        _cs.Add((int)5180, "Iskandara_1949"  );
        _cs.Add((int)5181, "Madagascar_1960"  );
        _cs.Add((int)5182, "Aurolmp_1969"  );
        _cs.Add((int)5183, "Nygyaladaranl_1976"  );
        _cs.Add((int)5184, "Dabola_1981"  );
        _cs.Add((int)5185, "Moznet_1981"  );
        _cs.Add((int)5186, "Bilatmda_1987"  );
        _cs.Add((int)5187, "Educmda_1987"  );
        _cs.Add((int)5188, "Netherlands_1992"  );
        // From here the codes become increasingly sparse. Codes 5221 and 5223 are added, but 5222
        // is not; later, 5270 to 5275 is the last unbroken run of literal names.
        _cs.Add((int)5221, "Chgd_1995"  );
        _cs.Add((int)5223, "Pulkovo_1942_1984"  );
        _cs.Add((int)5243, "Ng14_Fig"  );
        _cs.Add((int)5247, "Pa_1911"  );
        _cs.Add((int)5269, "Everest_1969"  );
        _cs.Add((int)5270, "Afcd03"  );
        _cs.Add((int)5271, "Afcd04"  );
        _cs.Add((int)5272, "Afcd05"  );
        _cs.Add((int)5273, "Afcd06"  );
        _cs.Add((int)5274, "Afcd07"  );
        _cs.Add((int)5275, "Afcd08"  );
        _cs.Add((int)5316, "Nsgg_1994"  );
        _cs.Add((int)5320, "Bissau_1953"  );
        _cs.Add((int)5321, "Bogota_1975"  );
        // Codes 5325 and 5329 take their names from StringTable instead of a literal. Their text
        // is fetched each time this method runs and is whatever the string table returns for ids
        // 1002622 and 1002668.
        _cs.Add((int)5325, StringTable.Get(1002622)  );
        _cs.Add((int)5329, StringTable.Get(1002668)  );
        _cs.Add((int)5337, "Consta_1995"  );
        _cs.Add((int)5343, "Nzc_2000"  );
        // Code 5344 is read from StringTable in the same way, using id 1002826. It sits between
        // two literal entries, so literals and table lookups can be mixed freely in this list.
        _cs.Add((int)5344, StringTable.Get(1002826)  );
        _cs.Add((int)5345, "Gn1943"  );
        // Names from 5346 to 5349 contain other numbers, but those numbers are only text.
        // Epsg_5069 under code 5349 is unrelated to key 5069, which this method maps to
        // Etrs_1989_Utm_Zone_27m. Code 5181 is never added as a key.
        _cs.Add((int)5346, "Epsg_5181"  );
        _cs.Add((int)5347, "Epsg_5063_2011"  );
        _cs.Add((int)5348, "Epsg_5063"  );
        _cs.Add((int)5349, "Epsg_5069"  );
        // The last three codes, 5355 to 5357, are all backed by StringTable. That makes six such
        // entries in this method: 5325, 5329, 5344, 5355, 5356 and 5357. Every other name is a
        // literal.
        _cs.Add((int)5355, StringTable.Get(1003186)  );
        _cs.Add((int)5356, StringTable.Get(1003228)  );
        // Code 5357 is the highest code this method adds, matching the upper bound in the method's
        // name.
        _cs.Add((int)5357, StringTable.Get(1003270)  );
    }
}
    
	}
}
