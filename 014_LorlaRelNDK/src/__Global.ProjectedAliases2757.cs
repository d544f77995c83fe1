
/*
 * Registers a block of 100 projected coordinate system aliases on a list passed in by the caller,
 * gated on one string pool check. The single method reads each alias text from the shared
 * StringPool.Instance and hands it to the list's AddAlias, together with a contiguous integer id
 * from 2757 to 2856. Nothing is returned and no state is kept here. The only effect is on the list
 * argument, and only when the pool check succeeds.
 */
namespace LorlaRel.NDK {
	public static partial class __Global {
		/// <summary>
		/// The method is private by default, so only code in other parts of the partial __Global
		/// class can call it. The list is not touched before the guard. A null _cs therefore goes
		/// unnoticed when the check fails, and fails at the first AddAlias call when the check
		/// succeeds.
		/// </summary>
		static void AddProjectedAliases2757To2856( DRAROVEL_CSProjectedCoordinateSystemList _cs ) {
			// The whole block depends on this one lookup. If the pool reports no entry for 14400,
			// the method returns without adding anything, so callers get either all 100 aliases or
			// none, barring a failure partway through.
			if( StringPool.Instance.Has( 14400 ) ) {
				// Every line below has the same shape. The pool string is fetched first, then
				// passed as the middle argument, with -1 first and the id last. Here the text at
				// 1336984 becomes an alias for id 2757. Calls run strictly in this order, so if a
				// Get or AddAlias call throws, the aliases already added stay on the list and the
				// later ones are never reached.
				_cs.AddAlias( -1, StringPool.Instance.Get( 1336984 ), 2757 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337052 ), 2758 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337120 ), 2759 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337218 ), 2760 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337316 ), 2761 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337414 ), 2762 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337518 ), 2763 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337616 ), 2764 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337718 ), 2765 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337820 ), 2766 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1337918 ), 2767 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338018 ), 2768 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338120 ), 2769 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338220 ), 2770 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338318 ), 2771 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338418 ), 2772 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338520 ), 2773 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338626 ), 2774 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338728 ), 2775 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338824 ), 2776 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1338914 ), 2777 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339012 ), 2778 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339110 ), 2779 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339210 ), 2780 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339308 ), 2781 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339406 ), 2782 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339496 ), 2783 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339586 ), 2784 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339676 ), 2785 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339766 ), 2786 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339856 ), 2787 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1339950 ), 2788 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340050 ), 2789 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340144 ), 2790 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340244 ), 2791 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340344 ), 2792 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340442 ), 2793 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340540 ), 2794 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340634 ), 2795 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340728 ), 2796 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340826 ), 2797 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1340924 ), 2798 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341026 ), 2799 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341128 ), 2800 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341232 ), 2801 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341336 ), 2802 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341430 ), 2803 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341524 ), 2804 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341614 ), 2805 );
				// Ids keep rising by exactly one per line, while the pool arguments keep rising by
				// uneven steps. Here the step is 118 over the previous line's 1341614, against 90
				// for ids 2783 to 2787.
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341732 ), 2806 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341846 ), 2807 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1341948 ), 2808 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342054 ), 2809 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342156 ), 2810 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342260 ), 2811 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342368 ), 2812 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342472 ), 2813 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342578 ), 2814 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342684 ), 2815 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342784 ), 2816 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342890 ), 2817 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1342990 ), 2818 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343078 ), 2819 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343168 ), 2820 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343264 ), 2821 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343366 ), 2822 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343462 ), 2823 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343562 ), 2824 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343656 ), 2825 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343760 ), 2826 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343870 ), 2827 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1343974 ), 2828 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344074 ), 2829 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344180 ), 2830 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344280 ), 2831 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344394 ), 2832 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344504 ), 2833 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344614 ), 2834 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344708 ), 2835 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344802 ), 2836 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1344904 ), 2837 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345006 ), 2838 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345104 ), 2839 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345202 ), 2840 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345300 ), 2841 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345410 ), 2842 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345520 ), 2843 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345612 ), 2844 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345708 ), 2845 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345820 ), 2846 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1345920 ), 2847 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346032 ), 2848 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346128 ), 2849 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346222 ), 2850 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346320 ), 2851 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346414 ), 2852 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346502 ), 2853 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346604 ), 2854 );
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346706 ), 2855 );
				// This is the final call. Id 2856 matches the upper bound in the method name,
				// giving 100 ids from 2757 with none repeated or skipped. The name and this range
				// should therefore be changed together if lines are added or removed.
				_cs.AddAlias( -1, StringPool.Instance.Get( 1346812 ), 2856 );
			}
		}
	}
}
