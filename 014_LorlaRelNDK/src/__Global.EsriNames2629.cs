/*
 * Fills a caller-supplied map with integer keys from 2629 to 2729, each paired with a string
 * fetched from StringTable.Decoder at the moment it is added. The single private method writes
 * into the map it is handed and returns nothing, so the caller owns the map and sees the entries
 * only after the call returns. All of the work is gated by one StringTable.Decoder.Check call, and
 * when that check fails the map is left as it was. The method sits in a partial class, so it
 * shares __Global's static members, such as the PRINTER_TILE_SIZE constant used as one key.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using systemDrawing = System.Drawing;
namespace LorlaRel.NDK
{
	public static partial class __Global
	{
		
		
		/// <summary>
		/// Adds one entry per Add call, in ascending key order, straight into _cs without looking
		/// up any key first, so whatever the map's Add does with a key that is already present
		/// applies to every line below.
		/// </summary>
		private static void addEsriPrjNames( T_esriNamesMap _cs )
		{
			
			// Every Add below depends on this check; if it returns false the method ends having
			// added nothing, and the caller gets no signal of that beyond the unchanged map.
			if ( StringTable.Decoder.Check( 13940 ) ) {
				
				// ESRI PRJ List
                _cs.Add( 2629, StringTable.Decoder.GetString( 705478 ) );
                // Each value comes from its own GetString call made as the entry is added, so the
                // decoder has to be usable before this method runs; an exception from any call
                // stops the sequence and leaves the entries added so far in the map.
                _cs.Add( 2630, StringTable.Decoder.GetString( 705546 ) );
                _cs.Add( 2631, StringTable.Decoder.GetString( 705614 ) );
                _cs.Add( 2632, StringTable.Decoder.GetString( 705682 ) );
                _cs.Add( 2633, StringTable.Decoder.GetString( 705750 ) );
                _cs.Add( 2634, StringTable.Decoder.GetString( 705818 ) );
                _cs.Add( 2635, StringTable.Decoder.GetString( 705886 ) );
                _cs.Add( 2636, StringTable.Decoder.GetString( 705954 ) );
                _cs.Add( 2637, StringTable.Decoder.GetString( 706022 ) );
                _cs.Add( 2638, StringTable.Decoder.GetString( 706090 ) );
                _cs.Add( 2639, StringTable.Decoder.GetString( 706158 ) );
                _cs.Add( 2640, StringTable.Decoder.GetString( 706226 ) );
                _cs.Add( 2641, StringTable.Decoder.GetString( 706294 ) );
                _cs.Add( 2642, StringTable.Decoder.GetString( 706360 ) );
                _cs.Add( 2643, StringTable.Decoder.GetString( 706426 ) );
                _cs.Add( 2644, StringTable.Decoder.GetString( 706492 ) );
                _cs.Add( 2645, StringTable.Decoder.GetString( 706560 ) );
                _cs.Add( 2646, StringTable.Decoder.GetString( 706628 ) );
                _cs.Add( 2647, StringTable.Decoder.GetString( 706696 ) );
                _cs.Add( 2648, StringTable.Decoder.GetString( 706764 ) );
                _cs.Add( 2649, StringTable.Decoder.GetString( 706832 ) );
                _cs.Add( 2650, StringTable.Decoder.GetString( 706900 ) );
                _cs.Add( 2651, StringTable.Decoder.GetString( 706968 ) );
                _cs.Add( 2652, StringTable.Decoder.GetString( 707036 ) );
                _cs.Add( 2653, StringTable.Decoder.GetString( 707104 ) );
                _cs.Add( 2654, StringTable.Decoder.GetString( 707172 ) );
                _cs.Add( 2655, StringTable.Decoder.GetString( 707240 ) );
                _cs.Add( 2656, StringTable.Decoder.GetString( 707308 ) );
                _cs.Add( 2657, StringTable.Decoder.GetString( 707376 ) );
                _cs.Add( 2658, StringTable.Decoder.GetString( 707444 ) );
                _cs.Add( 2659, StringTable.Decoder.GetString( 707512 ) );
                _cs.Add( 2660, StringTable.Decoder.GetString( 707580 ) );
                _cs.Add( 2661, StringTable.Decoder.GetString( 707648 ) );
                _cs.Add( 2662, StringTable.Decoder.GetString( 707716 ) );
                // Keys and GetString arguments are independent literals on each line, so adding or
                // removing an entry means editing only that line, with no renumbering of its
                // neighbours.
                _cs.Add( 2663, StringTable.Decoder.GetString( 707784 ) );
                _cs.Add( 2664, StringTable.Decoder.GetString( 707852 ) );
                _cs.Add( 2665, StringTable.Decoder.GetString( 707920 ) );
                _cs.Add( 2666, StringTable.Decoder.GetString( 707988 ) );
                _cs.Add( 2667, StringTable.Decoder.GetString( 708056 ) );
                _cs.Add( 2668, StringTable.Decoder.GetString( 708124 ) );
                _cs.Add( 2669, StringTable.Decoder.GetString( 708192 ) );
                _cs.Add( 2670, StringTable.Decoder.GetString( 708260 ) );
                _cs.Add( 2671, StringTable.Decoder.GetString( 708328 ) );
                _cs.Add( 2672, StringTable.Decoder.GetString( 708396 ) );
                _cs.Add( 2673, StringTable.Decoder.GetString( 708464 ) );
                _cs.Add( 2674, StringTable.Decoder.GetString( 708532 ) );
                _cs.Add( 2675, StringTable.Decoder.GetString( 708600 ) );
                _cs.Add( 2676, StringTable.Decoder.GetString( 708668 ) );
                _cs.Add( 2677, StringTable.Decoder.GetString( 708736 ) );
                _cs.Add( 2678, StringTable.Decoder.GetString( 708804 ) );
                _cs.Add( 2679, StringTable.Decoder.GetString( 708872 ) );
                _cs.Add( 2680, StringTable.Decoder.GetString( 708940 ) );
                _cs.Add( 2681, StringTable.Decoder.GetString( 709008 ) );
                _cs.Add( 2682, StringTable.Decoder.GetString( 709076 ) );
                _cs.Add( 2683, StringTable.Decoder.GetString( 709144 ) );
                _cs.Add( 2684, StringTable.Decoder.GetString( 709212 ) );
                _cs.Add( 2685, StringTable.Decoder.GetString( 709280 ) );
                _cs.Add( 2686, StringTable.Decoder.GetString( 709348 ) );
                _cs.Add( 2687, StringTable.Decoder.GetString( 709416 ) );
                _cs.Add( 2688, StringTable.Decoder.GetString( 709484 ) );
                _cs.Add( 2689, StringTable.Decoder.GetString( 709552 ) );
                _cs.Add( 2690, StringTable.Decoder.GetString( 709620 ) );
                _cs.Add( 2691, StringTable.Decoder.GetString( 709688 ) );
                _cs.Add( 2692, StringTable.Decoder.GetString( 709756 ) );
                _cs.Add( 2693, StringTable.Decoder.GetString( 709824 ) );
                // Key 2694 is not added, because the sequence jumps from 2693 to 2695; a lookup of
                // 2694 finds no entry coming from this method.
                _cs.Add( 2695, StringTable.Decoder.GetString( 709892 ) );
                _cs.Add( 2696, StringTable.Decoder.GetString( 709960 ) );
                _cs.Add( 2697, StringTable.Decoder.GetString( 710028 ) );
                _cs.Add( 2698, StringTable.Decoder.GetString( 710096 ) );
                _cs.Add( 2699, StringTable.Decoder.GetString( 710164 ) );
                // This key is the shared constant PRINTER_TILE_SIZE rather than a literal, so the
                // entry lands on whatever value that constant holds, and changing the constant
                // elsewhere moves this entry with it.
                _cs.Add( PRINTER_TILE_SIZE, StringTable.Decoder.GetString( 710230 ) );
                _cs.Add( 2701, StringTable.Decoder.GetString( 710296 ) );
                _cs.Add( 2702, StringTable.Decoder.GetString( 710362 ) );
                _cs.Add( 2703, StringTable.Decoder.GetString( 710428 ) );
                _cs.Add( 2704, StringTable.Decoder.GetString( 710494 ) );
                _cs.Add( 2705, StringTable.Decoder.GetString( 710560 ) );
                _cs.Add( 2706, StringTable.Decoder.GetString( 710626 ) );
                _cs.Add( 2707, StringTable.Decoder.GetString( 710692 ) );
                _cs.Add( 2708, StringTable.Decoder.GetString( 710758 ) );
                _cs.Add( 2709, StringTable.Decoder.GetString( 710824 ) );
                _cs.Add( 2710, StringTable.Decoder.GetString( 710890 ) );
                _cs.Add( 2711, StringTable.Decoder.GetString( 710956 ) );
                _cs.Add( 2712, StringTable.Decoder.GetString( 711022 ) );
                _cs.Add( 2713, StringTable.Decoder.GetString( 711088 ) );
                _cs.Add( 2714, StringTable.Decoder.GetString( 711154 ) );
                _cs.Add( 2715, StringTable.Decoder.GetString( 711220 ) );
                _cs.Add( 2716, StringTable.Decoder.GetString( 711286 ) );
                _cs.Add( 2717, StringTable.Decoder.GetString( 711352 ) );
                _cs.Add( 2718, StringTable.Decoder.GetString( 711418 ) );
                _cs.Add( 2719, StringTable.Decoder.GetString( 711484 ) );
                _cs.Add( 2720, StringTable.Decoder.GetString( 711550 ) );
                _cs.Add( 2721, StringTable.Decoder.GetString( 711616 ) );
                _cs.Add( 2722, StringTable.Decoder.GetString( 711682 ) );
                _cs.Add( 2723, StringTable.Decoder.GetString( 711748 ) );
                _cs.Add( 2724, StringTable.Decoder.GetString( 711814 ) );
                _cs.Add( 2725, StringTable.Decoder.GetString( 711880 ) );
                _cs.Add( 2726, StringTable.Decoder.GetString( 711946 ) );
                _cs.Add( 2727, StringTable.Decoder.GetString( 712014 ) );
                _cs.Add( 2728, StringTable.Decoder.GetString( 712082 ) );
                // Last entry added; the highest literal key from this method is 2729, and the only
                // key that could exceed it is the one taken from PRINTER_TILE_SIZE.
                _cs.Add( 2729, StringTable.Decoder.GetString( 712150 ) );
				
			}

		}
		
	}
	
}
