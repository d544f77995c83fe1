/*
 * Registers a fixed table of alias names on a projected coordinate system list, and defines one
 * internal constant. The partial static class __Global contributes a private helper,
 * coord_sys_3857, which takes an existing DRAROVEL_CSProjectedCoordinateSystemList and calls
 * AddAlias once per entry. Every call passes -1 first, an "EPSG:"-prefixed name second and an
 * integer third. No state is kept here: every effect lands on the list passed in, so what that
 * list holds afterwards depends on how AddAlias treats each entry.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.RTL;

/// <summary>
/// NDK namespace.
/// </summary>
namespace LorlaRel.NDK
{
	public static partial class __Global
	{
		/// <summary>
		/// Being const, 2700 is substituted at compile time into each place that uses it, so
		/// changing it only takes effect where that code is rebuilt.
		/// </summary>
		internal const int PRINTER_TILE_SIZE = 2700;
		
		/// <summary>
		/// Works purely by side effect on _cs and returns nothing; there is no null check on _cs
		/// before the first AddAlias call.
		/// </summary>
		private static void coord_sys_3857(DRAROVEL_CSProjectedCoordinateSystemList _cs)
		{
            // Entries run in ascending order of both the name suffix and the integer, and no name
            // or integer repeats. The name suffixes skip values, for example 102109 is followed by
            // 102113, while the integer usually rises by exactly one per entry.
            _cs.AddAlias(-1, "EPSG:102100", 2654);
            _cs.AddAlias(-1, "EPSG:102101", 2655);
            _cs.AddAlias(-1, "EPSG:102102", 2656);
            _cs.AddAlias(-1, "EPSG:102103", 2657);
            _cs.AddAlias(-1, "EPSG:102104", 2658);
            _cs.AddAlias(-1, "EPSG:102105", 2659);
            _cs.AddAlias(-1, "EPSG:102106", 2660);
            _cs.AddAlias(-1, "EPSG:102107", 2661);
            _cs.AddAlias(-1, "EPSG:102108", 2662);
            _cs.AddAlias(-1, "EPSG:102109", 2663);
            _cs.AddAlias(-1, "EPSG:102113", 2664);
            _cs.AddAlias(-1, "EPSG:102114", 2665);
            _cs.AddAlias(-1, "EPSG:102115", 2666);
            _cs.AddAlias(-1, "EPSG:102116", 2667);
            _cs.AddAlias(-1, "EPSG:102117", 2668);
            _cs.AddAlias(-1, "EPSG:102118", 2669);
            _cs.AddAlias(-1, "EPSG:102119", 2670);
            _cs.AddAlias(-1, "EPSG:102120", 2671);
            _cs.AddAlias(-1, "EPSG:102121", 2672);
            _cs.AddAlias(-1, "EPSG:102122", 2673);
            _cs.AddAlias(-1, "EPSG:102123", 2674);
            _cs.AddAlias(-1, "EPSG:102124", 2675);
            _cs.AddAlias(-1, "EPSG:102125", 2676);
            _cs.AddAlias(-1, "EPSG:102126", 2677);
            _cs.AddAlias(-1, "EPSG:102127", 2678);
            _cs.AddAlias(-1, "EPSG:102128", 2679);
            _cs.AddAlias(-1, "EPSG:102129", 2680);
            _cs.AddAlias(-1, "EPSG:102130", 2681);
            _cs.AddAlias(-1, "EPSG:102132", 2682);
            _cs.AddAlias(-1, "EPSG:102133", 2683);
            _cs.AddAlias(-1, "EPSG:102134", 2684);
            _cs.AddAlias(-1, "EPSG:102135", 2685);
            _cs.AddAlias(-1, "EPSG:102136", 2686);
            _cs.AddAlias(-1, "EPSG:102137", 2687);
            _cs.AddAlias(-1, "EPSG:102138", 2688);
            _cs.AddAlias(-1, "EPSG:102139", 2689);
            _cs.AddAlias(-1, "EPSG:102140", 2690);
            _cs.AddAlias(-1, "EPSG:102141", 2691);
            _cs.AddAlias(-1, "EPSG:102142", 2692);
            _cs.AddAlias(-1, "EPSG:102143", 2693);
            // The integer sequence skips 2694 here: 102143 maps to 2693 and 102144 to 2695. The
            // integer therefore cannot be computed from an entry's position in this list.
            _cs.AddAlias(-1, "EPSG:102144", 2695);
            _cs.AddAlias(-1, "EPSG:102145", 2696);
            _cs.AddAlias(-1, "EPSG:102146", 2697);
            _cs.AddAlias(-1, "EPSG:102147", 2698);
            _cs.AddAlias(-1, "EPSG:102148", 2699);
            _cs.AddAlias(-1, "EPSG:102149", 2700);
            _cs.AddAlias(-1, "EPSG:102150", 2701);
            _cs.AddAlias(-1, "EPSG:102151", 2702);
            _cs.AddAlias(-1, "EPSG:102152", 2703);
            _cs.AddAlias(-1, "EPSG:102153", 2704);
            _cs.AddAlias(-1, "EPSG:102157", 2705);
            _cs.AddAlias(-1, "EPSG:102158", 2706);
            _cs.AddAlias(-1, "EPSG:102159", 2707);
            _cs.AddAlias(-1, "EPSG:102160", 2708);
            _cs.AddAlias(-1, "EPSG:102161", 2709);
            _cs.AddAlias(-1, "EPSG:102162", 2710);
            _cs.AddAlias(-1, "EPSG:102163", 2711);
            _cs.AddAlias(-1, "EPSG:102164", 2712);
            _cs.AddAlias(-1, "EPSG:102165", 2713);
            _cs.AddAlias(-1, "EPSG:102166", 2714);
            _cs.AddAlias(-1, "EPSG:102167", 2715);
            _cs.AddAlias(-1, "EPSG:102168", 2716);
            _cs.AddAlias(-1, "EPSG:102169", 2717);
            _cs.AddAlias(-1, "EPSG:102170", 2718);
            _cs.AddAlias(-1, "EPSG:102171", 2719);
            _cs.AddAlias(-1, "EPSG:102172", 2720);
            _cs.AddAlias(-1, "EPSG:102173", 2721);
            _cs.AddAlias(-1, "EPSG:102174", 2722);
            _cs.AddAlias(-1, "EPSG:102175", 2723);
            _cs.AddAlias(-1, "EPSG:102176", 2724);
            _cs.AddAlias(-1, "EPSG:102177", 2725);
            _cs.AddAlias(-1, "EPSG:102178", 2726);
            _cs.AddAlias(-1, "EPSG:102179", 2727);
            _cs.AddAlias(-1, "EPSG:102180", 2728);
            _cs.AddAlias(-1, "EPSG:102181", 2729);
            _cs.AddAlias(-1, "EPSG:102182", 2730);
            _cs.AddAlias(-1, "EPSG:102183", 2731);
            _cs.AddAlias(-1, "EPSG:102184", 2732);
            _cs.AddAlias(-1, "EPSG:102185", 2733);
            _cs.AddAlias(-1, "EPSG:102186", 2734);
            _cs.AddAlias(-1, "EPSG:102187", 2735);
            // A second gap in the integers: 102187 maps to 2735 and the next call uses 2738,
            // skipping 2736 and 2737. At the same point the name jumps from 102187 to 102198.
            _cs.AddAlias(-1, "EPSG:102198", 2738);
            _cs.AddAlias(-1, "EPSG:102199", 2739);
            _cs.AddAlias(-1, "EPSG:102200", 2740);
            _cs.AddAlias(-1, "EPSG:102201", 2741);
            _cs.AddAlias(-1, "EPSG:102202", 2742);
            _cs.AddAlias(-1, "EPSG:102203", 2743);
            _cs.AddAlias(-1, "EPSG:102210", 2744);
            _cs.AddAlias(-1, "EPSG:102211", 2745);
            _cs.AddAlias(-1, "EPSG:102214", 2746);
            _cs.AddAlias(-1, "EPSG:102216", 2747);
            _cs.AddAlias(-1, "EPSG:102217", 2748);
            _cs.AddAlias(-1, "EPSG:102218", 2749);
            _cs.AddAlias(-1, "EPSG:102219", 2750);
            _cs.AddAlias(-1, "EPSG:102223", 2751);
            _cs.AddAlias(-1, "EPSG:102226", 2752);
            _cs.AddAlias(-1, "EPSG:102231", 2753);
            _cs.AddAlias(-1, "EPSG:102232", 2754);
            _cs.AddAlias(-1, "EPSG:102233", 2755);
            // The last entry pairs 102234 with 2756, and the method returns right after this call
            // with no further work on _cs.
            _cs.AddAlias(-1, "EPSG:102234", 2756);
		}
	}
}
