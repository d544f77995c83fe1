/*
 * Fills a caller-supplied map with integer keys from 2253 to 2367, each paired with the value that
 * eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL returns for a fixed integer argument. The work
 * happens only when eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(13836) returns true; otherwise
 * the map is left exactly as it was passed in. The method is private to the static partial class
 * __Global, so only code inside __Global, in this or its other partial files, can call it. The map
 * is shared state: the caller owns it and keeps whatever was added.
 */
namespace LorlaRel.NDK
{
	public static partial class __Global
	{
		/// <summary>
		/// Adds this range's entries to _cs in place and returns nothing, so the caller sees the
		/// result only through the map it passed in. Keys run from 2253 to 2367 but not every
		/// number is used: 2293, 2296 through 2308, and 2318 are never added here. Each key is
		/// paired with the value eRBOVaylL returns for its own integer argument.
		/// </summary>
		private static void AddEsriNames2253To2367(T_esriNamesMap _cs)
		{
			// The whole block hangs on this one call with the fixed argument 13836. When it
			// returns false, no Add runs and no eRBOVaylL call is made, so _cs gains nothing from
			// this method.
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eIyZVkxnm(13836))
			{
				// The Adds run top to bottom, and each eRBOVaylL argument is evaluated just before
				// its own Add. If one of these calls throws partway through, the entries already
				// added stay in _cs and the later ones are never added.
				_cs.Add(2253, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(591504));
				_cs.Add(2254, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(591616));
				_cs.Add(2255, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(591722));
				_cs.Add(2256, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(591828));
				_cs.Add(2257, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(591926));
				_cs.Add(2258, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592030));
				_cs.Add(2259, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592140));
				_cs.Add(2260, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592244));
				_cs.Add(2261, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592344));
				_cs.Add(2262, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592450));
				_cs.Add(2263, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592550));
				_cs.Add(2264, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592664));
				_cs.Add(2265, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592766));
				_cs.Add(2266, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(592886));
				_cs.Add(2267, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593006));
				_cs.Add(2268, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593108));
				_cs.Add(2269, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593210));
				_cs.Add(2270, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593318));
				_cs.Add(2271, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593426));
				_cs.Add(2272, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593536));
				_cs.Add(2273, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593646));
				_cs.Add(2274, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593758));
				_cs.Add(2275, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593850));
				_cs.Add(2276, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(593946));
				_cs.Add(2277, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594058));
				_cs.Add(2278, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594158));
				_cs.Add(2279, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594270));
				_cs.Add(2280, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594366));
				_cs.Add(2281, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594470));
				_cs.Add(2282, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594578));
				_cs.Add(2283, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594682));
				_cs.Add(2284, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594784));
				_cs.Add(2285, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594886));
				_cs.Add(2286, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(594992));
				_cs.Add(2287, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595098));
				_cs.Add(2288, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595202));
				_cs.Add(2289, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595310));
				_cs.Add(2290, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595414));
				// The arguments rise in step with the keys, but the gap between them is not
				// constant. Here the step is 72, from 595414 to 595486, while earlier steps run
				// around 100 to 120, so no argument can be worked out from its key.
				_cs.Add(2291, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595486));
				_cs.Add(2292, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595558));
				// Key 2293 is skipped, so the map goes straight from 2292 to 2294. A lookup of
				// 2293 finds nothing from this method.
				_cs.Add(2294, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595630));
				_cs.Add(2295, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595686));
				// Keys 2296 through 2308 are not added, so the run jumps from 2295 to 2309. The
				// argument still follows on from the previous line's 595686.
				_cs.Add(2309, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595742));
				_cs.Add(2310, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595782));
				_cs.Add(2311, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595822));
				_cs.Add(2312, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595858));
				_cs.Add(2313, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595900));
				_cs.Add(2314, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(595946));
				_cs.Add(2315, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596028));
				_cs.Add(2316, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596078));
				_cs.Add(2317, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596128));
				// Key 2318 is skipped between 2317 and 2319.
				_cs.Add(2319, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596176));
				// From 2319 to 2326 the arguments rise by 28 each time, for example 596176 to
				// 596204. The steps then widen again after this run.
				_cs.Add(2320, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596204));
				_cs.Add(2321, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596232));
				_cs.Add(2322, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596260));
				_cs.Add(2323, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596288));
				_cs.Add(2324, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596316));
				_cs.Add(2325, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596344));
				_cs.Add(2326, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596372));
				_cs.Add(2327, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596414));
				_cs.Add(2328, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596458));
				_cs.Add(2329, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596502));
				_cs.Add(2330, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596546));
				_cs.Add(2331, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596590));
				_cs.Add(2332, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596634));
				_cs.Add(2333, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596678));
				_cs.Add(2334, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596722));
				_cs.Add(2335, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596766));
				_cs.Add(2336, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596810));
				_cs.Add(2337, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596854));
				_cs.Add(2338, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596898));
				_cs.Add(2339, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596940));
				_cs.Add(2340, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(596982));
				_cs.Add(2341, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597024));
				_cs.Add(2342, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597066));
				_cs.Add(2343, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597108));
				_cs.Add(2344, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597152));
				_cs.Add(2345, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597196));
				_cs.Add(2346, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597240));
				_cs.Add(2347, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597284));
				_cs.Add(2348, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597328));
				_cs.Add(2349, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597372));
				// From 2350 onward the arguments rise by a steady 62 per key, for example 597372
				// to 597434 to 597496. This holds through the last entry.
				_cs.Add(2350, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597434));
				_cs.Add(2351, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597496));
				_cs.Add(2352, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597558));
				_cs.Add(2353, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597620));
				_cs.Add(2354, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597682));
				_cs.Add(2355, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597744));
				_cs.Add(2356, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597806));
				_cs.Add(2357, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597868));
				_cs.Add(2358, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597930));
				_cs.Add(2359, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(597992));
				_cs.Add(2360, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598054));
				_cs.Add(2361, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598116));
				_cs.Add(2362, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598178));
				_cs.Add(2363, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598240));
				_cs.Add(2364, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598302));
				_cs.Add(2365, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598364));
				_cs.Add(2366, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598426));
				// This is the last and highest key the method adds, matching the upper bound in
				// the method's name. Its argument, 598488, is the largest one passed to eRBOVaylL
				// in this method.
				_cs.Add(2367, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS .eRBOVaylL(598488));
			}
		}
	}
}
