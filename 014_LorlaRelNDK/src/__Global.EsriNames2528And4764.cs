/*
 * Fills a caller-supplied name table with fixed pairs of integer codes and text names, using two
 * static helpers in a partial static class. Each helper calls the table's Add once per pair and
 * keeps no state of its own. Neither helper creates, clears or returns the table, so the caller
 * owns it and chooses when each one runs. The first helper's keys run from 4764 to 5561 and the
 * second's from 2528 to 2628. The two key sets do not overlap, so running both never passes the
 * same key to Add twice.
 */
namespace LorlaRel.NDK
{
    using System.Runtime.InteropServices;

    public static partial class __Global
    {
        /// <summary>
        /// Adds 52 pairs in ascending key order. The keys are not contiguous, so a code that falls
        /// in a gap gets no entry from this helper. Every name added here is a distinct string, so
        /// within this helper each name belongs to one key only.
        /// </summary>
        static void fill_33( T_esriNamesMap _cs )
        {
            // The inline comment on each Add repeats that call's key as quoted text. When a key
            // changes, its comment has to be changed by hand to match.
            _cs.Add( 4764, /* [ '4764' ] */ "NAD_1927" );
            _cs.Add( 4765, /* [ '4765' ] */ "NAD_1927_DMA" );
            _cs.Add( 4801, /* [ '4801' ] */ "Mahe_1971" );
            _cs.Add( 4802, /* [ '4802' ] */ "Malongo_1987" );
            _cs.Add( 4803, /* [ '4803' ] */ "Manoca" );
            _cs.Add( 4804, /* [ '4804' ] */ "Manoca_1962" );
            _cs.Add( 4805, /* [ '4805' ] */ "Massawa" );
            _cs.Add( 4806, /* [ '4806' ] */ "Massawa_1933" );
            _cs.Add( 4807, /* [ '4807' ] */ "Voirol_1875_Nord_Algerie");
            _cs.Add( 4808, /* [ '4808' ] */ "Minna" );
            _cs.Add( 4809, /* [ '4809' ] */ "Minna_1933" );
            _cs.Add( 4810, /* [ '4810' ] */ "Minna_1933_Nigeria_West" );
            _cs.Add( 4811, /* [ '4811' ] */ "Minna_1933_N_Cameroon" );
            // Key 4812 is skipped, so the run from 4801 breaks between 4811 and 4813.
            _cs.Add( 4813, /* [ '4813' ] */ "M'Poraloko");
            _cs.Add( 4814, /* [ '4814' ] */ "Mporaloko_1987" );
            _cs.Add( 4815, /* [ '4815' ] */ "Mhast" );
            _cs.Add( 4816, /* [ '4816' ] */ "Mhast_1951" );
            _cs.Add( 4817, /* [ '4817' ] */ "Moznet" );
            _cs.Add( 4818, /* [ '4818' ] */ "Moznet_1987" );
            _cs.Add( 4819, /* [ '4819' ] */ "Combani_1950_Ngazidja" );
            _cs.Add( 4820, /* [ '4820' ] */ "Bangui_1920" );
            _cs.Add( 4821, /* [ '4821' ] */ "Beni_M'Guild" );
            // Key 4822 is skipped as well; the next entry after 4824 jumps to 4901.
            _cs.Add( 4823, /* [ '4823' ] */ "N'Tem" );
            _cs.Add( 4824, /* [ '4824' ] */ "N'Tem_1987" );
            _cs.Add( 4901, /* [ '4901' ] */ "Njih_Moroni_Ngazidja" );
            _cs.Add( 4902, /* [ '4902' ] */ "N'tm" );
            _cs.Add( 4903, /* [ '4903' ] */ "N'tamagoudid" );
            _cs.Add( 4904, /* [ '4904' ] */ "N'tamagoudid_1973_N_Mrtn_" );
            // From here on the keys are sparse: after 4904 the next key is 5013, and the rest are
            // spread up to 5561.
            _cs.Add( 5013, /* [ '5013' ] */ "NAD_1927_StLcia" );
            _cs.Add( 5228, /* [ '5228' ] */ "Ntf_Paris" );
            _cs.Add( 5229, /* [ '5229' ] */ "Ntf_Paris_Meridien" );
            _cs.Add( 5233, /* [ '5233' ] */ "NZGD_1949" );
            _cs.Add( 5246, /* [ '5246' ] */ "Naparima_1955" );
            _cs.Add( 5252, /* [ '5252' ] */ "NAD_1927_Guam" );
            _cs.Add( 5264, /* [ '5264' ] */ "N_Sahara_1959" );
            // "NAD_Michigan" here, "Nad_Michigan_Datum" at 5381 and "NAD27_Michigan" at 5451 are
            // three different strings. They differ in case and wording, so each stays a separate
            // name under its own key.
            _cs.Add( 5324, /* [ '5324' ] */ "NAD_Michigan" );
            _cs.Add( 5340, /* [ '5340' ] */ "Ntf_Paris_Nord_France_Grands_Param_" );
            _cs.Add( 5354, /* [ '5354' ] */ "Ntf_Paris_Sud_France_Egt_RGF93_" );
            _cs.Add( 5360, /* [ '5360' ] */ "Nzgd_Geodetic_Datum_1949" );
            _cs.Add( 5365, /* [ '5365' ] */ "Nad_1927_About_Conus" );
            _cs.Add( 5371, /* [ '5371' ] */ "Ntf_Paris_Meridien_Paris_" );
            _cs.Add( 5373, /* [ '5373' ] */ "NAD1927_CGQ77" );
            _cs.Add( 5381, /* [ '5381' ] */ "Nad_Michigan_Datum" );
            _cs.Add( 5393, /* [ '5393' ] */ "Nigeria_Minna_East_Nigeria" );
            _cs.Add( 5451, /* [ '5451' ] */ "NAD27_Michigan" );
            _cs.Add( 5464, /* [ '5464' ] */ "Nord_Sahara_1959" );
            _cs.Add( 5467, /* [ '5467' ] */ "Nrib_Nts_1980_Ec07" );
            _cs.Add( 5489, /* [ '5489' ] */ "NAD_Datum_1927_Definition_2000__Sec_R_" );
            _cs.Add( 5524, /* [ '5524' ] */ "NAD_1927_Definition_1976" );
            _cs.Add( 5527, /* [ '5527' ] */ "Nad_1927_North_Dakota" );
            _cs.Add( 5546, /* [ '5546' ] */ "NAD_1927_CGQ77_USA_6_" );
            _cs.Add( 5561, /* [ '5561' ] */ "Nad_27_Us_Intl_1924" );
        }
        /// <summary>
        /// Adds 100 pairs for keys 2528 through 2628; 2577 is the only key in that range with no
        /// entry. Unlike the first helper, some names here appear under more than one key. The
        /// table therefore maps codes to names many-to-one, and a name alone cannot always be
        /// traced back to a single code.
        /// </summary>
        static void fill_34( T_esriNamesMap _cs )
        {
            _cs.Add( 2528, /* [ '2528' ] */ "Wgs_72_Unk_Conus" );
            _cs.Add( 2529, /* [ '2529' ] */ "Wgs_72_Nga_Tensor_7_Param_" );
            // The same name "Wgs_72_Wrld" is added again under key 2578, so both codes resolve to
            // identical text.
            _cs.Add( 2530, /* [ '2530' ] */ "Wgs_72_Wrld" );
            _cs.Add( 2531, /* [ '2531' ] */ "Wgs_72_South_Pole Albers_Un" );
            _cs.Add( 2532, /* [ '2532' ] */ "Wgs_72_South_Pole_Lambert_Unk" );
            _cs.Add( 2533, /* [ '2533' ] */ "Wgs_Unk_Wrld_2_Unk_Conus" );
            _cs.Add( 2534, /* [ '2534' ] */ "Wgs_72_Be_Revised_Unk_2_Unk_Conus" );
            _cs.Add( 2535, /* [ '2535' ] */ "Wgs_72_Be__1972_Definition_Wat_Unk" );
            _cs.Add( 2536, /* [ '2536' ] */ "Wgs_72_Be_(Revised)" );
            _cs.Add( 2537, /* [ '2537' ] */ "Wgs_72_Be_Unk_2_Unk_Conus" );
            _cs.Add( 2538, /* [ '2538' ] */ "Wgs_72_Be_Conus" );
            _cs.Add( 2539, /* [ '2539' ] */ "Wgs_Unknown" );
            _cs.Add( 2540, /* [ '2540' ] */ "Wgs_72_Lcc_22_Unk_2_Unk_Ec07" );
            _cs.Add( 2541, /* [ '2541' ] */ "Wgs_72_Lcc_2_Unk_2_Unk_Conus" );
            _cs.Add( 2542, /* [ '2542' ] */ "Wgs72_7param_Us_Dod_Wrld" );
            _cs.Add( 2543, /* [ '2543' ] */ "Wgs_72_Unk_Hemi_Wat_Unk" );
            _cs.Add( 2544, /* [ '2544' ] */ "Wgs_72_Sphere_Unk_2_Unk_Conus" );
            _cs.Add( 2545, /* [ '2545' ] */ "Wgs_84_Jgd_2002_Wrpr_Wrld" );
            _cs.Add( 2546, /* [ '2546' ] */ "Wgs_84_Qzss_Unk_Conus" );
            _cs.Add( 2547, /* [ '2547' ] */ "Wrs_84" );
            _cs.Add( 2548, /* [ '2548' ] */ "Wrs_84_Unk_Wrld" );
            _cs.Add( 2549, /* [ '2549' ] */ "Wgs_84_Unk_Wrld_2_Unk_Conus" );
            _cs.Add( 2550, /* [ '2550' ] */ "Wgs_84_Tm_Unk_Ec07" );
            _cs.Add( 2551, /* [ '2551' ] */ "Wgs_84_Utm_Unk_Conus" );
            _cs.Add( 2552, /* [ '2552' ] */ "Wgs_84_Unk_Wrpr_Conus" );
            _cs.Add( 2553, /* [ '2553' ] */ "Wgs_84_Unk_Wat_Unk" );
            _cs.Add( 2554, /* [ '2554' ] */ "Wgs_84_Unk_Albers_Ec_07" );
            _cs.Add( 2555, /* [ '2555' ] */ "Wgs_84_Unk_Lcc_Unk_Ec07" );
            _cs.Add( 2556, /* [ '2556' ] */ "Wgs_84_Unk_2_Unk_Conus" );
            _cs.Add( 2557, /* [ '2557' ] */ "Wgs_84_Unk_Wat_Unk_1" );
            _cs.Add( 2558, /* [ '2558' ] */ "Wgs_84_Unk_2_Unk_Conus_Ec07" );
            _cs.Add( 2559, /* [ '2559' ] */ "Wgs_84_Unk_Ntm_5_" );
            _cs.Add( 2560, /* [ '2560' ] */ "Wgs_Ngs_1984" );
            _cs.Add( 2561, /* [ '2561' ] */ "Wgs_84_Us_Dod_Ec07" );
            _cs.Add( 2562, /* [ '2562' ] */ "Wgs_84_Usga_1_Param_Conus" );
            _cs.Add( 2563, /* [ '2563' ] */ "Wgs_84_Usga_1_Wat_Unk" );
            _cs.Add( 2564, /* [ '2564' ] */ "Wgs_84_Usga_2_Param_Conus" );
            _cs.Add( 2565, /* [ '2565' ] */ "Wgs_84_Usga_3_Wat_Unk_6_Param_Conus_Alaska" );
            _cs.Add( 2566, /* [ '2566' ] */ "Wgs_84_Usga_5_Param_Conus" );
            _cs.Add( 2567, /* [ '2567' ] */ "Wgs_84_Usga_7_Wat_6_Unk_7_Param_Conus_Ec07" );
            _cs.Add( 2568, /* [ '2568' ] */ "Wgs_84_Tm_36_Unk_Conus" );
            _cs.Add( 2569, /* [ '2569' ] */ "Itrf_2008_Ec" );
            _cs.Add( 2570, /* [ '2570' ] */ "ITRF_2008" );
            _cs.Add( 2571, /* [ '2571' ] */ "Wgs_66" );
            _cs.Add( 2572, /* [ '2572' ] */ "Wgs_72be_Wrld" );
            _cs.Add( 2573, /* [ '2573' ] */ "Wgs_84_Qzss" );
            _cs.Add( 2574, /* [ '2574' ] */ "Wgs84_3param_1987" );
            _cs.Add( 2575, /* [ '2575' ] */ "Wgs84_DS_Onshore" );
            _cs.Add( 2576, /* [ '2576' ] */ "Wib22" );
            // Key 2577 is skipped, so this entry follows 2576 directly.
            _cs.Add( 2578, /* [ '2578' ] */ "Wgs_72_Wrld" );
            _cs.Add( 2579, /* [ '2579' ] */ "Wgs_84_Wrld" );
            _cs.Add( 2580, /* [ '2580' ] */ "Wgs_84_Wrld_1_" );
            _cs.Add( 2581, /* [ '2581' ] */ "Wgi_Wrld" );
            // The name carries its own key as a suffix, unlike the neighbouring entries.
            _cs.Add( 2582, /* [ '2582' ] */ "Datum_2582" );
            _cs.Add( 2583, /* [ '2583' ] */ "Wraam_S_Adriatic_Islands_" );
            _cs.Add( 2584, /* [ '2584' ] */ "Wraam_M_Adriatic_Islands_" );
            _cs.Add( 2585, /* [ '2585' ] */ "Wraam_N_Adriatic_Islands_" );
            _cs.Add( 2586, /* [ '2586' ] */ "Wraam_U_W_Bal_Is_" );
            _cs.Add( 2587, /* [ '2587' ] */ "Wraam_U_M_Bal_Is_" );
            _cs.Add( 2588, /* [ '2588' ] */ "Wraam_U_N_Bal_Is_" );
            _cs.Add( 2589, /* [ '2589' ] */ "Wraam_Army" );
            _cs.Add( 2590, /* [ '2590' ] */ "Wraam_Baltic_Sea" );
            _cs.Add( 2591, /* [ '2591' ] */ "Wraam_Bonifacio_Strait" );
            _cs.Add( 2592, /* [ '2592' ] */ "Wraam_Canaries" );
            _cs.Add( 2593, /* [ '2593' ] */ "Wraam_Cape_Verde" );
            _cs.Add( 2594, /* [ '2594' ] */ "Wraam_Cape_Verde_2_" );
            _cs.Add( 2595, /* [ '2595' ] */ "Wraam_Caribbean" );
            _cs.Add( 2596, /* [ '2596' ] */ "Wraam_Caribbean_Sea" );
            _cs.Add( 2597, /* [ '2597' ] */ "Wraam_Caribe" );
            _cs.Add( 2598, /* [ '2598' ] */ "Wraam_Caspian_Sea" );
            _cs.Add( 2599, /* [ '2599' ] */ "Wraam_Central_America" );
            _cs.Add( 2600, /* [ '2600' ] */ "Wraam_Sonel_Primary_Network" );
            _cs.Add( 2601, /* [ '2601' ] */ "Islands_Network" );
            _cs.Add( 2602, /* [ '2602' ] */ "Iberian_Plate_Network" );
            _cs.Add( 2603, /* [ '2603' ] */ "Ist_93_Lків" );
            // The trailing underscore is the only thing that sets this name apart from
            // "Iberian_Plate_Network" at 2602.
            _cs.Add( 2604, /* [ '2604' ] */ "Iberian_Plate_Network_" );
            // Each of the suffixes _2_ through _9_ on keys 2605 to 2612 appears again, letter for
            // letter, on keys 2615 to 2622. For example, 2605 and 2615 both give
            // "Iberian_Plate_Network_2_".
            _cs.Add( 2605, /* [ '2605' ] */ "Iberian_Plate_Network_2_" );
            _cs.Add( 2606, /* [ '2606' ] */ "Iberian_Plate_Network_3_" );
            _cs.Add( 2607, /* [ '2607' ] */ "Iberian_Plate_Network_4_" );
            _cs.Add( 2608, /* [ '2608' ] */ "Iberian_Plate_Network_5_" );
            _cs.Add( 2609, /* [ '2609' ] */ "Iberian_Plate_Network_6_" );
            _cs.Add( 2610, /* [ '2610' ] */ "Iberian_Plate_Network_7_" );
            _cs.Add( 2611, /* [ '2611' ] */ "Iberian_Plate_Network_8_" );
            _cs.Add( 2612, /* [ '2612' ] */ "Iberian_Plate_Network_9_" );
            _cs.Add( 2613, /* [ '2613' ] */ "Iberian_Plate_Network_10_" );
            // The _1_ suffix comes after _10_ in key order, so the numeric suffixes do not rise
            // with the keys.
            _cs.Add( 2614, /* [ '2614' ] */ "Iberian_Plate_Network_1_" );
            _cs.Add( 2615, /* [ '2615' ] */ "Iberian_Plate_Network_2_" );
            _cs.Add( 2616, /* [ '2616' ] */ "Iberian_Plate_Network_3_" );
            _cs.Add( 2617, /* [ '2617' ] */ "Iberian_Plate_Network_4_" );
            _cs.Add( 2618, /* [ '2618' ] */ "Iberian_Plate_Network_5_" );
            _cs.Add( 2619, /* [ '2619' ] */ "Iberian_Plate_Network_6_" );
            _cs.Add( 2620, /* [ '2620' ] */ "Iberian_Plate_Network_7_" );
            _cs.Add( 2621, /* [ '2621' ] */ "Iberian_Plate_Network_8_" );
            _cs.Add( 2622, /* [ '2622' ] */ "Iberian_Plate_Network_9_" );
            // This name lacks the trailing underscore, so it is a different string from
            // "Iberian_Plate_Network_10_" at 2613.
            _cs.Add( 2623, /* [ '2623' ] */ "Iberian_Plate_Network_10" );
            // Likewise, this name has no trailing underscore, which keeps it distinct from
            // "Iberian_Plate_Network_1_" at 2614.
            _cs.Add( 2624, /* [ '2624' ] */ "Iberian_Plate_Network_1" );
            // Suffixes 11 to 13 appear only once each, with no trailing underscore, so none of
            // them repeats another key's name.
            _cs.Add( 2625, /* [ '2625' ] */ "Iberian_Plate_Network_11" );
            _cs.Add( 2626, /* [ '2626' ] */ "Iberian_Plate_Network_12" );
            _cs.Add( 2627, /* [ '2627' ] */ "Iberian_Plate_Network_13" );
            // Key 2628 is the highest added by this helper and closes the 2528 to 2628 block. It
            // sits well below the first helper's lowest key of 4764.
            _cs.Add( 2628, /* [ '2628' ] */ "Wrs_1952_Portugal" );
        }
    }
}
