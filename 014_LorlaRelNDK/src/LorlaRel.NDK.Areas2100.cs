/*
 * Fills a caller-supplied area list with built-in entries whose integer codes run from 2100 to
 * 2199, one Add call per code in ascending order. Each entry's text comes from
 * EncodedStrings.Decoder.GetString, called with a fixed integer key. The method returns nothing
 * and does not create or clear the list; its only effect is the sequence of Add calls on the
 * object passed in. A single CheckFlag test at the start decides whether any of those calls
 * happen.
 */
namespace LorlaRel.NDK
{
   /// <summary>
   /// Global GIS procedures.
   /// </summary>
   public static partial class __Global
   {
        /// <summary>
        /// Build-in list of area definitions.
        /// </summary>
        /// <param name="_cs">list to be filled</param>
        private static void AddAreas2100( LorlaRel.NDK.DRAROVEL_CSAreaList _cs)
        {
            // If CheckFlag(14068) returns true, the method returns before the first Add, so the
            // list is left exactly as it was passed in, with none of the codes 2100 through 2199.
            // If it returns false, all one hundred Add calls run in order.
            if (EncodedStrings.Decoder.CheckFlag(14068)) return;
            // Each line pairs a fixed area code, the first argument of Add, with the string that
            // GetString returns for one integer key. The keys rise with the codes but not by a
            // fixed step (884296 to 884400 is 104, while 885336 to 885402 is 66), so a neighbour's
            // key cannot be used to work out another entry's key; each must be taken as written.
            _cs.Add(2100, EncodedStrings.Decoder.GetString(883256));
            _cs.Add(2101, EncodedStrings.Decoder.GetString(883360));
            _cs.Add(2102, EncodedStrings.Decoder.GetString(883464));
            _cs.Add(2103, EncodedStrings.Decoder.GetString(883568));
            _cs.Add(2104, EncodedStrings.Decoder.GetString(883672));
            _cs.Add(2105, EncodedStrings.Decoder.GetString(883776));
            _cs.Add(2106, EncodedStrings.Decoder.GetString(883880));
            _cs.Add(2107, EncodedStrings.Decoder.GetString(883984));
            _cs.Add(2108, EncodedStrings.Decoder.GetString(884088));
            _cs.Add(2109, EncodedStrings.Decoder.GetString(884192));
            _cs.Add(2110, EncodedStrings.Decoder.GetString(884296));
            _cs.Add(2111, EncodedStrings.Decoder.GetString(884400));
            _cs.Add(2112, EncodedStrings.Decoder.GetString(884504));
            _cs.Add(2113, EncodedStrings.Decoder.GetString(884608));
            _cs.Add(2114, EncodedStrings.Decoder.GetString(884712));
            _cs.Add(2115, EncodedStrings.Decoder.GetString(884816));
            _cs.Add(2116, EncodedStrings.Decoder.GetString(884920));
            _cs.Add(2117, EncodedStrings.Decoder.GetString(885024));
            _cs.Add(2118, EncodedStrings.Decoder.GetString(885128));
            _cs.Add(2119, EncodedStrings.Decoder.GetString(885232));
            _cs.Add(2120, EncodedStrings.Decoder.GetString(885336));
            // From here the gaps between successive GetString keys shrink and vary, while the area
            // codes still rise by exactly one per line.
            _cs.Add(2121, EncodedStrings.Decoder.GetString(885402));
            _cs.Add(2122, EncodedStrings.Decoder.GetString(885468));
            _cs.Add(2123, EncodedStrings.Decoder.GetString(885558));
            _cs.Add(2124, EncodedStrings.Decoder.GetString(885646));
            _cs.Add(2125, EncodedStrings.Decoder.GetString(885732));
            _cs.Add(2126, EncodedStrings.Decoder.GetString(885818));
            _cs.Add(2127, EncodedStrings.Decoder.GetString(885906));
            _cs.Add(2128, EncodedStrings.Decoder.GetString(885996));
            _cs.Add(2129, EncodedStrings.Decoder.GetString(886086));
            _cs.Add(2130, EncodedStrings.Decoder.GetString(886176));
            _cs.Add(2131, EncodedStrings.Decoder.GetString(886266));
            _cs.Add(2132, EncodedStrings.Decoder.GetString(886356));
            _cs.Add(2133, EncodedStrings.Decoder.GetString(886446));
            // The method does no checking of its own, so a skipped or repeated code in this run
            // would go straight into the list. Keeping the codes strictly consecutive from 2100
            // makes such a slip visible when reading down the column.
            _cs.Add(2134, EncodedStrings.Decoder.GetString(886510));
            _cs.Add(2135, EncodedStrings.Decoder.GetString(886574));
            _cs.Add(2136, EncodedStrings.Decoder.GetString(886638));
            _cs.Add(2137, EncodedStrings.Decoder.GetString(886702));
            _cs.Add(2138, EncodedStrings.Decoder.GetString(886808));
            _cs.Add(2139, EncodedStrings.Decoder.GetString(886934));
            _cs.Add(2140, EncodedStrings.Decoder.GetString(887060));
            _cs.Add(2141, EncodedStrings.Decoder.GetString(887186));
            _cs.Add(2142, EncodedStrings.Decoder.GetString(887312));
            _cs.Add(2143, EncodedStrings.Decoder.GetString(887418));
            _cs.Add(2144, EncodedStrings.Decoder.GetString(887524));
            _cs.Add(2145, EncodedStrings.Decoder.GetString(887628));
            _cs.Add(2146, EncodedStrings.Decoder.GetString(887730));
            _cs.Add(2147, EncodedStrings.Decoder.GetString(887832));
            _cs.Add(2148, EncodedStrings.Decoder.GetString(887934));
            _cs.Add(2149, EncodedStrings.Decoder.GetString(888036));
            _cs.Add(2150, EncodedStrings.Decoder.GetString(888138));
            _cs.Add(2151, EncodedStrings.Decoder.GetString(888240));
            // Changing an entry means keeping its code and its GetString key together on one line;
            // swapping keys between lines would silently attach one code's text to another code.
            _cs.Add(2152, EncodedStrings.Decoder.GetString(888286));
            _cs.Add(2153, EncodedStrings.Decoder.GetString(888332));
            _cs.Add(2154, EncodedStrings.Decoder.GetString(888378));
            _cs.Add(2155, EncodedStrings.Decoder.GetString(888430));
            _cs.Add(2156, EncodedStrings.Decoder.GetString(888482));
            _cs.Add(2157, EncodedStrings.Decoder.GetString(888534));
            _cs.Add(2158, EncodedStrings.Decoder.GetString(888600));
            _cs.Add(2159, EncodedStrings.Decoder.GetString(888662));
            _cs.Add(2160, EncodedStrings.Decoder.GetString(888724));
            _cs.Add(2161, EncodedStrings.Decoder.GetString(888786));
            _cs.Add(2162, EncodedStrings.Decoder.GetString(888848));
            _cs.Add(2163, EncodedStrings.Decoder.GetString(888910));
            _cs.Add(2164, EncodedStrings.Decoder.GetString(888972));
            _cs.Add(2165, EncodedStrings.Decoder.GetString(889068));
            _cs.Add(2166, EncodedStrings.Decoder.GetString(889162));
            _cs.Add(2167, EncodedStrings.Decoder.GetString(889214));
            _cs.Add(2168, EncodedStrings.Decoder.GetString(889266));
            _cs.Add(2169, EncodedStrings.Decoder.GetString(889318));
            _cs.Add(2170, EncodedStrings.Decoder.GetString(889372));
            _cs.Add(2171, EncodedStrings.Decoder.GetString(889426));
            _cs.Add(2172, EncodedStrings.Decoder.GetString(889486));
            _cs.Add(2173, EncodedStrings.Decoder.GetString(889546));
            _cs.Add(2174, EncodedStrings.Decoder.GetString(889606));
            _cs.Add(2175, EncodedStrings.Decoder.GetString(889666));
            _cs.Add(2176, EncodedStrings.Decoder.GetString(889724));
            _cs.Add(2177, EncodedStrings.Decoder.GetString(889782));
            _cs.Add(2178, EncodedStrings.Decoder.GetString(889840));
            _cs.Add(2179, EncodedStrings.Decoder.GetString(889898));
            _cs.Add(2180, EncodedStrings.Decoder.GetString(889960));
            _cs.Add(2181, EncodedStrings.Decoder.GetString(890018));
            // Whatever Add does with a code the list already holds is decided by the list type,
            // not by this method, which adds every code unconditionally once the flag check has
            // passed.
            _cs.Add(2182, EncodedStrings.Decoder.GetString(890080));
            _cs.Add(2183, EncodedStrings.Decoder.GetString(890142));
            _cs.Add(2184, EncodedStrings.Decoder.GetString(890196));
            _cs.Add(2185, EncodedStrings.Decoder.GetString(890250));
            _cs.Add(2186, EncodedStrings.Decoder.GetString(890304));
            _cs.Add(2187, EncodedStrings.Decoder.GetString(890356));
            _cs.Add(2188, EncodedStrings.Decoder.GetString(890408));
            _cs.Add(2189, EncodedStrings.Decoder.GetString(890460));
            _cs.Add(2190, EncodedStrings.Decoder.GetString(890512));
            _cs.Add(2191, EncodedStrings.Decoder.GetString(890564));
            _cs.Add(2192, EncodedStrings.Decoder.GetString(890612));
            _cs.Add(2193, EncodedStrings.Decoder.GetString(890660));
            _cs.Add(2194, EncodedStrings.Decoder.GetString(890708));
            _cs.Add(2195, EncodedStrings.Decoder.GetString(890762));
            _cs.Add(2196, EncodedStrings.Decoder.GetString(890816));
            _cs.Add(2197, EncodedStrings.Decoder.GetString(890868));
            _cs.Add(2198, EncodedStrings.Decoder.GetString(890920));
            // Last entry, code 2199. After this call the method ends, having made exactly one
            // hundred Add calls covering every code from 2100 to 2199 once. Code 2200 is not added
            // here.
            _cs.Add(2199, EncodedStrings.Decoder.GetString(890966));
        }
   }
}
