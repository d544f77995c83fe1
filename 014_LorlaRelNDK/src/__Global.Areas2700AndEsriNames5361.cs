/*
 * Fills two lookup collections with fixed integer codes, each paired with an empty string, one
 * entry per Add call. One method seeds a DRAROVEL_CSAreaList with the PRINTER_TILE_SIZE code
 * followed by the unbroken run 2701 through 2799. The other seeds a T_esriNamesMap with an
 * ascending but gapped set of codes from 5361 to 20022. Neither method reads shared state or
 * returns a value, so their whole effect lands in the collection the caller passes in. Calling
 * either method twice on the same collection repeats every Add with the same keys.
 */
using System.Runtime.InteropServices ;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Global class with global scope methods.
    /// </summary>

	public static partial class __Global
	{
		#region Internal

		#endregion

		/// <summary>
		/// Makes exactly 100 Add calls on _cs: one for PRINTER_TILE_SIZE, then 99 for the run 2701
		/// to 2799 (2799 − 2701 + 1 = 99). _cs must not be null, since the first call dereferences
		/// it and throws a NullReferenceException.
		/// </summary>
		private static void AddAreas2701To2799( DRAROVEL_CSAreaList _cs )
		{
			// The constant's entry is added before the numeric run, so it comes first in any
			// collection that keeps insertion order.
			_cs.Add( PRINTER_TILE_SIZE, "") ;
			// From here each code rises by exactly 1, with no gaps, up to 2799.
			_cs.Add( 2701, "") ;
			_cs.Add( 2702, "") ;
			_cs.Add( 2703, "") ;
			_cs.Add( 2704, "") ;
			_cs.Add( 2705, "") ;
			_cs.Add( 2706, "") ;
			_cs.Add( 2707, "") ;
			_cs.Add( 2708, "") ;
			_cs.Add( 2709, "") ;
			_cs.Add( 2710, "") ;
			_cs.Add( 2711, "") ;
			_cs.Add( 2712, "") ;
			_cs.Add( 2713, "") ;
			_cs.Add( 2714, "") ;
			_cs.Add( 2715, "") ;
			_cs.Add( 2716, "") ;
			_cs.Add( 2717, "") ;
			_cs.Add( 2718, "") ;
			_cs.Add( 2719, "") ;
			_cs.Add( 2720, "") ;
			_cs.Add( 2721, "") ;
			_cs.Add( 2722, "") ;
			_cs.Add( 2723, "") ;
			_cs.Add( 2724, "") ;
			_cs.Add( 2725, "") ;
			_cs.Add( 2726, "") ;
			_cs.Add( 2727, "") ;
			_cs.Add( 2728, "") ;
			_cs.Add( 2729, "") ;
			_cs.Add( 2730, "") ;
			_cs.Add( 2731, "") ;
			_cs.Add( 2732, "") ;
			_cs.Add( 2733, "") ;
			_cs.Add( 2734, "") ;
			_cs.Add( 2735, "") ;
			_cs.Add( 2736, "") ;
			_cs.Add( 2737, "") ;
			_cs.Add( 2738, "") ;
			_cs.Add( 2739, "") ;
			_cs.Add( 2740, "") ;
			_cs.Add( 2741, "") ;
			_cs.Add( 2742, "") ;
			_cs.Add( 2743, "") ;
			_cs.Add( 2744, "") ;
			_cs.Add( 2745, "") ;
			_cs.Add( 2746, "") ;
			_cs.Add( 2747, "") ;
			_cs.Add( 2748, "") ;
			_cs.Add( 2749, "") ;
			_cs.Add( 2750, "") ;
			_cs.Add( 2751, "") ;
			_cs.Add( 2752, "") ;
			_cs.Add( 2753, "") ;
			_cs.Add( 2754, "") ;
			_cs.Add( 2755, "") ;
			_cs.Add( 2756, "") ;
			_cs.Add( 2757, "") ;
			_cs.Add( 2758, "") ;
			_cs.Add( 2759, "") ;
			_cs.Add( 2760, "") ;
			_cs.Add( 2761, "") ;
			_cs.Add( 2762, "") ;
			_cs.Add( 2763, "") ;
			_cs.Add( 2764, "") ;
			_cs.Add( 2765, "") ;
			_cs.Add( 2766, "") ;
			_cs.Add( 2767, "") ;
			_cs.Add( 2768, "") ;
			_cs.Add( 2769, "") ;
			_cs.Add( 2770, "") ;
			_cs.Add( 2771, "") ;
			_cs.Add( 2772, "") ;
			_cs.Add( 2773, "") ;
			_cs.Add( 2774, "") ;
			_cs.Add( 2775, "") ;
			_cs.Add( 2776, "") ;
			_cs.Add( 2777, "") ;
			_cs.Add( 2778, "") ;
			_cs.Add( 2779, "") ;
			_cs.Add( 2780, "") ;
			_cs.Add( 2781, "") ;
			_cs.Add( 2782, "") ;
			_cs.Add( 2783, "") ;
			_cs.Add( 2784, "") ;
			_cs.Add( 2785, "") ;
			_cs.Add( 2786, "") ;
			_cs.Add( 2787, "") ;
			_cs.Add( 2788, "") ;
			_cs.Add( 2789, "") ;
			_cs.Add( 2790, "") ;
			_cs.Add( 2791, "") ;
			_cs.Add( 2792, "") ;
			_cs.Add( 2793, "") ;
			_cs.Add( 2794, "") ;
			_cs.Add( 2795, "") ;
			_cs.Add( 2796, "") ;
			_cs.Add( 2797, "") ;
			_cs.Add( 2798, "") ;
			_cs.Add( 2799, "") ;
		}

		/// <summary>
		/// Makes exactly 100 Add calls in ascending code order, but the codes are not contiguous.
		/// For example, 5362 is followed by 5367, and 5396 by 5463, so a code inside the span such
		/// as 5363 gets no entry here.
		/// </summary>
		private static void AddEsriNames5361To20022( T_esriNamesMap _cs )
		{
			_cs.Add( 5361, "" );
			_cs.Add( 5362, "" );
			_cs.Add( 5367, "" );
			_cs.Add( 5382, "" );
			_cs.Add( 5383, "" );
			_cs.Add( 5387, "" );
			_cs.Add( 5388, "" );
			_cs.Add( 5389, "" );
			_cs.Add( 5396, "" );
			_cs.Add( 5463, "" );
			_cs.Add( 5469, "" );
			_cs.Add( 5472, "" );
			_cs.Add( 5490, "" );
			_cs.Add( 5513, "" );
			_cs.Add( 5514, "" );
			_cs.Add( 5518, "" );
			_cs.Add( 5519, "" );
			_cs.Add( 5520, "" );
			_cs.Add( 5523, "" );
			// 5530 through 5539 is an unbroken run of 10 codes. The next code, 5550, skips 5540 to
			// 5549.
			_cs.Add( 5530, "" );
			_cs.Add( 5531, "" );
			_cs.Add( 5532, "" );
			_cs.Add( 5533, "" );
			_cs.Add( 5534, "" );
			_cs.Add( 5535, "" );
			_cs.Add( 5536, "" );
			_cs.Add( 5537, "" );
			_cs.Add( 5538, "" );
			_cs.Add( 5539, "" );
			_cs.Add( 5550, "" );
			_cs.Add( 5551, "" );
			_cs.Add( 5552, "" );
			// 5562 through 5583 is the longest unbroken run in the 5000s: 22 codes (5583 − 5562 +
			// 1).
			_cs.Add( 5562, "" );
			_cs.Add( 5563, "" );
			_cs.Add( 5564, "" );
			_cs.Add( 5565, "" );
			_cs.Add( 5566, "" );
			_cs.Add( 5567, "" );
			_cs.Add( 5568, "" );
			_cs.Add( 5569, "" );
			_cs.Add( 5570, "" );
			_cs.Add( 5571, "" );
			_cs.Add( 5572, "" );
			_cs.Add( 5573, "" );
			_cs.Add( 5574, "" );
			_cs.Add( 5575, "" );
			_cs.Add( 5576, "" );
			_cs.Add( 5577, "" );
			_cs.Add( 5578, "" );
			_cs.Add( 5579, "" );
			_cs.Add( 5580, "" );
			_cs.Add( 5581, "" );
			_cs.Add( 5582, "" );
			_cs.Add( 5583, "" );
			_cs.Add( 5631, "" );
			_cs.Add( 5646, "" );
			_cs.Add( 5649, "" );
			_cs.Add( 5650, "" );
			_cs.Add( 5651, "" );
			_cs.Add( 5652, "" );
			_cs.Add( 5653, "" );
			_cs.Add( 5654, "" );
			_cs.Add( 5655, "" );
			// 5663 through 5680 is an unbroken run of 18 codes. It closes the 5000s block.
			_cs.Add( 5663, "" );
			_cs.Add( 5664, "" );
			_cs.Add( 5665, "" );
			_cs.Add( 5666, "" );
			_cs.Add( 5667, "" );
			_cs.Add( 5668, "" );
			_cs.Add( 5669, "" );
			_cs.Add( 5670, "" );
			_cs.Add( 5671, "" );
			_cs.Add( 5672, "" );
			_cs.Add( 5673, "" );
			_cs.Add( 5674, "" );
			_cs.Add( 5675, "" );
			_cs.Add( 5676, "" );
			_cs.Add( 5677, "" );
			_cs.Add( 5678, "" );
			_cs.Add( 5679, "" );
			_cs.Add( 5680, "" );
			// The codes jump from 5680 to 20004. The final block is the unbroken run 20004 through
			// 20022, which is 19 entries (20022 − 20004 + 1).
			_cs.Add( 20004, "" );
			_cs.Add( 20005, "" );
			_cs.Add( 20006, "" );
			_cs.Add( 20007, "" );
			_cs.Add( 20008, "" );
			_cs.Add( 20009, "" );
			_cs.Add( 20010, "" );
			_cs.Add( 20011, "" );
			_cs.Add( 20012, "" );
			_cs.Add( 20013, "" );
			_cs.Add( 20014, "" );
			_cs.Add( 20015, "" );
			_cs.Add( 20016, "" );
			_cs.Add( 20017, "" );
			_cs.Add( 20018, "" );
			_cs.Add( 20019, "" );
			_cs.Add( 20020, "" );
			_cs.Add( 20021, "" );
			_cs.Add( 20022, "" );
		}
	}
}
