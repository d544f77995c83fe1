/*
 * Fills a caller-supplied name map with a fixed run of entries, each pairing a consecutive integer
 * key with a string fetched from StringResources by its own offset. The single method first asks
 * StringResources whether the set identified by 13964 is disabled, and if so it leaves the map
 * untouched. Otherwise it adds one hundred entries in ascending key order. It keeps no state of
 * its own, so its only effect is on the map passed in, plus whatever StringResources.Get does.
 */
namespace LorlaRel.NDK
{
    using System.Runtime.InteropServices;

    public static partial class __Global
    {
        /// <summary>
        /// Takes the map as a parameter rather than creating one, so the caller owns it and decides
        /// when and how often this runs. Nothing is returned; the result shows only as entries
        /// added to _names. A null map is first touched by the Add call after the disabled check,
        /// so while the set is disabled a null argument goes unnoticed.
        /// </summary>
        static void __static_fill_esriNamesMap( T_esriNamesMap _names )
        {
            // The check comes before any Add call, so a disabled set leaves the map exactly as it
            // was on entry, with no partial run of keys. When the set is not disabled, the one
            // hundred Add calls run in sequence. An exception from any Get or Add stops the run
            // part way and leaves the earlier keys in the map.
            if ( StringResources.IsDisabled( 13964))
                return;

                // Keys run from 2730 up by one per line to 2829, so an entry's position is its key
                // minus 2729; for example, 2760 is the thirty-first entry. The offsets passed to
                // Get also rise from entry to entry, but by uneven steps: 68 from 738412 to
                // 738480, and 38 from 738820 to 738858. An offset therefore cannot be computed
                // from its key, and each must stay paired with its key by hand.
                _names.Add( 2730, StringResources.Get( 738412  ));
                _names.Add( 2731, StringResources.Get( 738480  ));
                _names.Add( 2732, StringResources.Get( 738548  ));
                _names.Add( 2733, StringResources.Get( 738616  ));
                _names.Add( 2734, StringResources.Get( 738684  ));
                _names.Add( 2735, StringResources.Get( 738752  ));
                _names.Add( 2736, StringResources.Get( 738820  ));
                _names.Add( 2737, StringResources.Get( 738858  ));
                _names.Add( 2738, StringResources.Get( 738896  ));
                _names.Add( 2739, StringResources.Get( 738964  ));
                _names.Add( 2740, StringResources.Get( 739032  ));
                _names.Add( 2741, StringResources.Get( 739100  ));
                _names.Add( 2742, StringResources.Get( 739168  ));
                _names.Add( 2743, StringResources.Get( 739236  ));
                _names.Add( 2744, StringResources.Get( 739304  ));
                _names.Add( 2745, StringResources.Get( 739372  ));
                _names.Add( 2746, StringResources.Get( 739440  ));
                _names.Add( 2747, StringResources.Get( 739508  ));
                _names.Add( 2748, StringResources.Get( 739576  ));
                _names.Add( 2749, StringResources.Get( 739644  ));
                _names.Add( 2750, StringResources.Get( 739712  ));
                _names.Add( 2751, StringResources.Get( 739780  ));
                _names.Add( 2752, StringResources.Get( 739848  ));
                _names.Add( 2753, StringResources.Get( 739916  ));
                _names.Add( 2754, StringResources.Get( 739984  ));
                _names.Add( 2755, StringResources.Get( 740052  ));
                _names.Add( 2756, StringResources.Get( 740120  ));
                _names.Add( 2757, StringResources.Get( 740188  ));
                _names.Add( 2758, StringResources.Get( 740256  ));
                _names.Add( 2759, StringResources.Get( 740324  ));
                // From key 2760 onward the steps between successive offsets are near 100 rather
                // than 68. Inserting or removing an entry therefore means checking the
                // neighbouring offsets rather than shifting them by a fixed amount.
                _names.Add( 2760, StringResources.Get( 740422  ));
                _names.Add( 2761, StringResources.Get( 740520  ));
                _names.Add( 2762, StringResources.Get( 740618  ));
                _names.Add( 2763, StringResources.Get( 740722  ));
                _names.Add( 2764, StringResources.Get( 740820  ));
                _names.Add( 2765, StringResources.Get( 740922  ));
                _names.Add( 2766, StringResources.Get( 741024  ));
                _names.Add( 2767, StringResources.Get( 741122  ));
                _names.Add( 2768, StringResources.Get( 741222  ));
                _names.Add( 2769, StringResources.Get( 741324  ));
                _names.Add( 2770, StringResources.Get( 741424  ));
                _names.Add( 2771, StringResources.Get( 741522  ));
                _names.Add( 2772, StringResources.Get( 741622  ));
                _names.Add( 2773, StringResources.Get( 741724  ));
                _names.Add( 2774, StringResources.Get( 741830  ));
                _names.Add( 2775, StringResources.Get( 741932  ));
                _names.Add( 2776, StringResources.Get( 742028  ));
                _names.Add( 2777, StringResources.Get( 742118  ));
                _names.Add( 2778, StringResources.Get( 742216  ));
                _names.Add( 2779, StringResources.Get( 742314  ));
                _names.Add( 2780, StringResources.Get( 742414  ));
                _names.Add( 2781, StringResources.Get( 742512  ));
                _names.Add( 2782, StringResources.Get( 742610  ));
                _names.Add( 2783, StringResources.Get( 742700  ));
                _names.Add( 2784, StringResources.Get( 742790  ));
                _names.Add( 2785, StringResources.Get( 742880  ));
                _names.Add( 2786, StringResources.Get( 742970  ));
                _names.Add( 2787, StringResources.Get( 743060  ));
                _names.Add( 2788, StringResources.Get( 743154  ));
                _names.Add( 2789, StringResources.Get( 743254  ));
                _names.Add( 2790, StringResources.Get( 743348  ));
                _names.Add( 2791, StringResources.Get( 743448  ));
                _names.Add( 2792, StringResources.Get( 743548  ));
                _names.Add( 2793, StringResources.Get( 743646  ));
                _names.Add( 2794, StringResources.Get( 743744  ));
                _names.Add( 2795, StringResources.Get( 743838  ));
                _names.Add( 2796, StringResources.Get( 743932  ));
                _names.Add( 2797, StringResources.Get( 744030  ));
                _names.Add( 2798, StringResources.Get( 744128  ));
                _names.Add( 2799, StringResources.Get( 744230  ));
                _names.Add( 2800, StringResources.Get( 744332  ));
                _names.Add( 2801, StringResources.Get( 744436  ));
                _names.Add( 2802, StringResources.Get( 744540  ));
                _names.Add( 2803, StringResources.Get( 744634  ));
                _names.Add( 2804, StringResources.Get( 744728  ));
                _names.Add( 2805, StringResources.Get( 744818  ));
                _names.Add( 2806, StringResources.Get( 744936  ));
                _names.Add( 2807, StringResources.Get( 745050  ));
                _names.Add( 2808, StringResources.Get( 745152  ));
                _names.Add( 2809, StringResources.Get( 745258  ));
                _names.Add( 2810, StringResources.Get( 745360  ));
                _names.Add( 2811, StringResources.Get( 745464  ));
                _names.Add( 2812, StringResources.Get( 745572  ));
                _names.Add( 2813, StringResources.Get( 745676  ));
                _names.Add( 2814, StringResources.Get( 745782  ));
                _names.Add( 2815, StringResources.Get( 745888  ));
                _names.Add( 2816, StringResources.Get( 745988  ));
                _names.Add( 2817, StringResources.Get( 746094  ));
                _names.Add( 2818, StringResources.Get( 746194  ));
                _names.Add( 2819, StringResources.Get( 746282  ));
                _names.Add( 2820, StringResources.Get( 746372  ));
                _names.Add( 2821, StringResources.Get( 746468  ));
                _names.Add( 2822, StringResources.Get( 746570  ));
                _names.Add( 2823, StringResources.Get( 746666  ));
                _names.Add( 2824, StringResources.Get( 746766  ));
                _names.Add( 2825, StringResources.Get( 746860  ));
                _names.Add( 2826, StringResources.Get( 746964  ));
                _names.Add( 2827, StringResources.Get( 747074  ));
                _names.Add( 2828, StringResources.Get( 747178  ));
                // Key 2829 closes the run, and the next contiguous key would be 2830. Every call
                // adds the same keys, so running this twice on one map repeats all of them, and
                // the outcome then rests on how T_esriNamesMap.Add treats a key it already holds.
                _names.Add( 2829, StringResources.Get( 747278  ));
        } // __static_fill_esriNamesMap
    } // __Global
}
