/*
 * Registers numeric coordinate-system codes with display names in two lookup containers held by
 * the partial __Global class. AddAreas2400To2499 fills a DRAROVEL_CSAreaList with one entry per
 * code from 2400 through 2499. AddEsriNames3797To4094 fills a T_esriNamesMap with a sparse set of
 * codes from 3797 through 4094. Both methods only call Add on the container passed in, so they
 * keep no state of their own, and the container decides what happens when a key is added a second
 * time. PS_ENDCAP_MASK shares this class, but neither method reads it.
 */
namespace LorlaRel.NDK {
    using sysglobc = System.Globalization;
    public static partial class __Global {
        /// <summary>
        /// Its value 3840 is the same number as a Gauss-Kruger zone 10 code in
        /// AddEsriNames3797To4094, but AddEsriNames3797To4094 writes that code as a literal, so
        /// changing this mask does not touch that table.
        /// </summary>
        public const int PS_ENDCAP_MASK = 3840;
        /// <summary>
        /// Adds exactly 100 entries, one for each integer from 2400 to 2499 with no gaps, so an
        /// entry's code can be found by counting. The nth Add call, counting from zero, uses 2400 +
        /// n; for example, Arkansas is the seventh call and gets 2406. The names run mostly through
        /// US states in alphabetical order, so each state's zones sit next to each other. The
        /// method does not clear the list first, so calling it twice hands the same codes to Add
        /// again.
        /// </summary>
        static void AddAreas2400To2499(DRAROVEL_CSAreaList _cs) {
            _cs.Add(2400, "Alaska (Excluding Aleutian Islands)");
            _cs.Add(2401, "Alaska Aleutian Islands East of 180");
            _cs.Add(2402, "Alaska Aleutian Islands West of 180");
            // Arizona takes three consecutive codes whose names differ only in the unit: meters,
            // international feet and US feet.
            _cs.Add(2403, "Arizona Coordinate System (meters)");
            _cs.Add(2404, "Arizona Coordinate System (International feet)");
            _cs.Add(2405, "Arizona Coordinate System (US feet)");
            _cs.Add(2406, "Arkansas");
            // California zones 1 to 6 are all in international feet, and code = 2406 + zone; for
            // example, zone 4 gives 2410.
            _cs.Add(2407, "California Zone 1 (International feet)");
            _cs.Add(2408, "California Zone 2 (International feet)");
            _cs.Add(2409, "California Zone 3 (International feet)");
            _cs.Add(2410, "California Zone 4 (International feet)");
            _cs.Add(2411, "California Zone 5 (International feet)");
            _cs.Add(2412, "California Zone 6 (International feet)");
            _cs.Add(2413, "Colorado Northern Zone");
            _cs.Add(2414, "Colorado Central Zone");
            _cs.Add(2415, "Colorado Southern Zone");
            _cs.Add(2416, "Connecticut");
            _cs.Add(2417, "Delaware");
            _cs.Add(2418, "Florida East Zone");
            _cs.Add(2419, "Florida West Zone");
            _cs.Add(2420, "Florida North Zone");
            // Hawaii follows the same pattern with code = 2420 + zone, so zone 5 gives 2425.
            _cs.Add(2421, "Hawaii Zone 1");
            _cs.Add(2422, "Hawaii Zone 2");
            _cs.Add(2423, "Hawaii Zone 3");
            _cs.Add(2424, "Hawaii Zone 4");
            _cs.Add(2425, "Hawaii Zone 5");
            // Georgia comes after Hawaii here, which breaks the alphabetical run, so its codes
            // 2426 and 2427 are not where alphabetical order alone would place them.
            _cs.Add(2426, "Georgia East Zone");
            _cs.Add(2427, "Georgia West Zone");
            _cs.Add(2428, "Idaho East Zone");
            _cs.Add(2429, "Idaho Central Zone");
            _cs.Add(2430, "Idaho West Zone");
            _cs.Add(2431, "Illinois East Zone");
            _cs.Add(2432, "Illinois West Zone");
            _cs.Add(2433, "Indiana East Zone");
            _cs.Add(2434, "Indiana West Zone");
            _cs.Add(2435, "Iowa North Zone");
            _cs.Add(2436, "Iowa South Zone");
            _cs.Add(2437, "Kansas North Zone");
            _cs.Add(2438, "Kansas South Zone");
            _cs.Add(2439, "Kentucky North Zone");
            _cs.Add(2440, "Kentucky South Zone");
            _cs.Add(2441, "Louisiana North Zone");
            _cs.Add(2442, "Louisiana South Zone");
            _cs.Add(2443, "Maine East Zone");
            _cs.Add(2444, "Maine West Zone");
            _cs.Add(2445, "Maryland");
            _cs.Add(2446, "Massachusetts Mainland");
            _cs.Add(2447, "Massachusetts Island");
            _cs.Add(2448, "Michigan North Zone");
            _cs.Add(2449, "Michigan Central Zone");
            _cs.Add(2450, "Michigan South Zone");
            _cs.Add(2451, "Minnesota North Zone");
            _cs.Add(2452, "Minnesota Central Zone");
            _cs.Add(2453, "Minnesota South Zone");
            _cs.Add(2454, "Mississippi East Zone");
            _cs.Add(2455, "Mississippi West Zone");
            _cs.Add(2456, "Missouri East Zone");
            _cs.Add(2457, "Missouri Central Zone");
            _cs.Add(2458, "Missouri West Zone");
            _cs.Add(2459, "Montana");
            _cs.Add(2460, "Nebraska");
            _cs.Add(2461, "Nevada East Zone");
            _cs.Add(2462, "Nevada Central Zone");
            _cs.Add(2463, "Nevada West Zone");
            _cs.Add(2464, "New Hampshire");
            _cs.Add(2465, "New Jersey");
            _cs.Add(2466, "New Mexico East Zone");
            _cs.Add(2467, "New Mexico Central Zone");
            _cs.Add(2468, "New Mexico West Zone");
            _cs.Add(2469, "New York East Zone");
            _cs.Add(2470, "New York Central Zone");
            _cs.Add(2471, "New York West Zone");
            _cs.Add(2472, "New York Long Island Zone");
            _cs.Add(2473, "North Carolina");
            _cs.Add(2474, "North Dakota North Zone");
            _cs.Add(2475, "North Dakota South Zone");
            _cs.Add(2476, "Ohio North Zone");
            _cs.Add(2477, "Ohio South Zone");
            // Unlike their neighbours, the two Oklahoma names leave out the word "Zone"; the text
            // is stored exactly as written.
            _cs.Add(2478, "Oklahoma North");
            _cs.Add(2479, "Oklahoma South");
            _cs.Add(2480, "Oregon North Zone");
            _cs.Add(2481, "Oregon South Zone");
            _cs.Add(2482, "Pennsylvania North Zone");
            _cs.Add(2483, "Pennsylvania South Zone");
            _cs.Add(2484, "Rhode Island");
            _cs.Add(2485, "South Carolina North Zone");
            _cs.Add(2486, "South Carolina South Zone");
            _cs.Add(2487, "South Dakota North Zone");
            _cs.Add(2488, "South Dakota South Zone");
            _cs.Add(2489, "Tennessee");
            _cs.Add(2490, "Texas North Zone");
            _cs.Add(2491, "Texas North Central Zone");
            _cs.Add(2492, "Texas Central Zone");
            _cs.Add(2493, "Texas South Central Zone");
            _cs.Add(2494, "Texas South Zone");
            _cs.Add(2495, "Utah North Zone");
            _cs.Add(2496, "Utah Central Zone");
            _cs.Add(2497, "Utah South Zone");
            _cs.Add(2498, "Vermont");
            // The range ends partway through a state: only Virginia North falls inside this
            // method, and 2499 is the last code it gives out.
            _cs.Add(2499, "Virginia North");
        }  
        /// <summary>
        /// Fills the names map with codes from 3797 to 4094 in rising order. Unlike AddAreas2400To2499
        /// the codes have gaps, so the absence of a number between two entries does not mean it was
        /// skipped by mistake, and neighbouring codes cannot be inferred by counting.
        /// </summary>
        static void AddEsriNames3797To4094(T_esriNamesMap _cs) {
            // Codes 3797 to 3802 run back to back, and then the first gap runs up to 3812.
            _cs.Add ( 3797, "Popular Visualisation CRS / Mercator" );
            _cs.Add ( 3798, "World Mercator" );
            _cs.Add ( 3799, "Sweden Mercator" );
            // These three entries carry short labels rather than datum / projection pairs, yet
            // they are added the same way as the entries around them.
            _cs.Add ( 3800, "DB_REF" );
            _cs.Add ( 3801, "EPSG" );
            _cs.Add ( 3802, "EPSG lists" ); 
            _cs.Add ( 3812, "ETRS89 / Belgian Lambert 2005" ); 
            _cs.Add ( 3814, "NAD83(HARN) / Austin" );
            _cs.Add ( 3815, "NAD83(HARN) / Austin (ftUS)" ); 
            _cs.Add ( 3816, "Belge 1972 / Belgian Lambert 72" );
            _cs.Add ( 3825, "TWD97 / TM2 zone 119" ); 
            _cs.Add ( 3826, "TWD97 / TM2 zone 121" ); 
            _cs.Add ( 3827, "TWD67 / TM2 zone 119" ); 
            _cs.Add ( 3828, "TWD67 / TM2 zone 121" );
            _cs.Add ( 3829, "Katanga 1955 / Katanga Lambert" );
            _cs.Add ( 3832, "WGS 84 / PDC Mercator" );
            // In the Pulkovo 1942(58) Gauss-Kruger run the code rises by one per zone, with code =
            // 3830 + zone; for example, zone 7 gives 3837. The run stops at zone 11 (3841).
            _cs.Add ( 3833, "Pulkovo 1942(58) / Gauss-Kruger zone 3" );
            _cs.Add ( 3834, "Pulkovo 1942(58) / Gauss-Kruger zone 4" ); 
            _cs.Add ( 3835, "Pulkovo 1942(58) / Gauss-Kruger zone 5" );
            _cs.Add ( 3836, "Pulkovo 1942(58) / Gauss-Kruger zone 6" );
            _cs.Add ( 3837, "Pulkovo 1942(58) / Gauss-Kruger zone 7" );
            _cs.Add ( 3838, "Pulkovo 1942(58) / Gauss-Kruger zone 8" );
            _cs.Add ( 3839, "Pulkovo 1942(58) / Gauss-Kruger zone 9" );
            _cs.Add ( 3840, "Pulkovo 1942(58) / Gauss-Kruger zone 10" );
            _cs.Add ( 3841, "Pulkovo 1942(58) / Gauss-Kruger zone 11" ); 
            // The Pulkovo 1942(83) run has no fixed step. Zones 3 to 9 use 3844, 3845, 3847, 3849,
            // 3851, 3854 and 3857, and then zone 10 jumps to 3873. From there each zone adds one,
            // up to zone 19 at 3882, so a zone's code must be read from the table rather than
            // computed.
            _cs.Add ( 3844, "Pulkovo 1942(83) / Gauss-Kruger zone 3" );
            _cs.Add ( 3845, "Pulkovo 1942(83) / Gauss-Kruger zone 4" );
            _cs.Add ( 3847, "Pulkovo 1942(83) / Gauss-Kruger zone 5" );
            _cs.Add ( 3849, "Pulkovo 1942(83) / Gauss-Kruger zone 6" );
            _cs.Add ( 3851, "Pulkovo 1942(83) / Gauss-Kruger zone 7" );
            _cs.Add ( 3854, "Pulkovo 1942(83) / Gauss-Kruger zone 8" ); 
            _cs.Add ( 3857, "Pulkovo 1942(83) / Gauss-Kruger zone 9" );
            _cs.Add ( 3873, "Pulkovo 1942(83) / Gauss-Kruger zone 10" );
            _cs.Add ( 3874, "Pulkovo 1942(83) / Gauss-Kruger zone 11" );
            _cs.Add ( 3875, "Pulkovo 1942(83) / Gauss-Kruger zone 12" );
            _cs.Add ( 3876, "Pulkovo 1942(83) / Gauss-Kruger zone 13" ); 
            _cs.Add ( 3877, "Pulkovo 1942(83) / Gauss-Kruger zone 14" ); 
            _cs.Add ( 3878, "Pulkovo 1942(83) / Gauss-Kruger zone 15" );
            _cs.Add ( 3879, "Pulkovo 1942(83) / Gauss-Kruger zone 16" );
            _cs.Add ( 3880, "Pulkovo 1942(83) / Gauss-Kruger zone 17" );
            _cs.Add ( 3881, "Pulkovo 1942(83) / Gauss-Kruger zone 18" );
            _cs.Add ( 3882, "Pulkovo 1942(83) / Gauss-Kruger zone 19" );
            // These three entries continue the same datum at 3883 to 3885 but are named by central
            // meridian instead of by zone number.
            _cs.Add ( 3883, "Pulkovo 1942(83) / Gauss-Kruger CM 9E" );
            _cs.Add ( 3884, "Pulkovo 1942(83) / Gauss-Kruger CM 27E" ); 
            _cs.Add ( 3885, "Pulkovo 1942(83) / Gauss-Kruger CM 33E" );
            // The 3-degree Pulkovo 1942(58) run uses code = 3887 + zone; for example, zone 5 gives
            // 3892.
            _cs.Add ( 3890, "Pulkovo 1942(58) / 3-degree Gauss-Kruger zone 3" ); 
            _cs.Add ( 3891, "Pulkovo 1942(58) / 3-degree Gauss-Kruger zone 4" ); 
            _cs.Add ( 3892, "Pulkovo 1942(58) / 3-degree Gauss-Kruger zone 5" );
            _cs.Add ( 3893, "Pulkovo 1942(58) / 3-degree Gauss-Kruger zone 6" );
            _cs.Add ( 3907, "MOLDREF99 / Moldova TM" ); 
            _cs.Add ( 3908, "MOLDREF99 / UTM zone 35N" ); 
            _cs.Add ( 3909, "MOLDREF99 / UTM zone 36N" ); 
            _cs.Add ( 3910, "MOLDREF99 / UTM zone 37N" );
            _cs.Add ( 3920, "Puerto Rico State Plane CS of 1927" ); 
            // For the RGF93 CC entries the code equals 3900 plus the number after CC; for example,
            // CC47 gives 3947, across the range 3942 to 3950.
            _cs.Add ( 3942, "RGF93 / CC42" ); 
            _cs.Add ( 3943, "RGF93 / CC43" ); 
            _cs.Add ( 3944, "RGF93 / CC44" );
            _cs.Add ( 3945, "RGF93 / CC45" );
            _cs.Add ( 3946, "RGF93 / CC46" );
            _cs.Add ( 3947, "RGF93 / CC47" );
            _cs.Add ( 3948, "RGF93 / CC48" );
            _cs.Add ( 3949, "RGF93 / CC49" );
            _cs.Add ( 3950, "RGF93 / CC50" );
            _cs.Add ( 3968, "IGN Astro 1960 / UTM zone 28N" );
            // The key here is the constant GIS_DGNLT_SECONDARY rather than a literal, so this name
            // is stored under whatever value that constant holds, and changing the constant moves
            // this entry.
            _cs.Add ( GIS_DGNLT_SECONDARY, "IGN Astro 1960 / UTM zone 29N" );
            _cs.Add ( 3970, "IGCB 1955 / UTM zone 38N" );
            _cs.Add ( 3973, "IGN Astro 1960 / TM Tutuila" ); 
            _cs.Add ( 3974, "IGN Astro 1960 / TM 36 SE" );
            _cs.Add ( 3976, "WGS 84 / South Georgia Lambert" );
            _cs.Add ( 3978, "NAD83 / Canada Atlas Lambert" );
            _cs.Add ( 3979, "Fiji 1986 / Fiji Map Grid" ); 
            _cs.Add ( 3986, "Katanga 1955 / Katanga Gauss zone A" ); 
            _cs.Add ( 3987, "Katanga 1955 / Katanga Gauss zone B" );
            _cs.Add ( 3988, "Katanga 1955 / Katanga Gauss zone C" );
            _cs.Add ( 3989, "Katanga 1955 / Katanga Gauss zone D" );
            // This name is identical to the one stored at 3920; the keys differ, so looking up
            // either code returns the same text.
            _cs.Add ( 3991, "Puerto Rico State Plane CS of 1927" );
            _cs.Add ( 3992, "Puerto Rico / St. Croix" );
            _cs.Add ( 3994, "WGS 84 / Mercator 41" ); 
            _cs.Add ( 3995, "WGS 84 / Arctic Polar Stereographic" );
            _cs.Add ( 3996, "WGS 84 / IBCAO Polar Stereographic" );
            _cs.Add ( 3997, "WGS 84 / Dubai Local TM" );
            _cs.Add ( 4037, "WGS 84 / TM 25 SW" ); 
            // A "(3D)" form gets its own code separate from the plain form; for example, UTM zone
            // 35S is 4057 and its 3D form is 4058.
            _cs.Add ( 4038, "WGS 84 / UTM zone 16S (3D)" ); 
            _cs.Add ( 4048, "RGRDC 2005 / Congo TM zone 12" ); 
            _cs.Add ( 4049, "RGRDC 2005 / Congo TM zone 14" );
            _cs.Add ( 4050, "RGRDC 2005 / Congo TM zone 16" ); 
            _cs.Add ( 4051, "RGRDC 2005 / Congo TM zone 18" ); 
            // RGRDC 2005 codes do not follow zone order. Codes 4056 to 4060 cover zones 33S, 35S
            // and 36S, 4061 adds zone 34S afterwards, and Congo TM zones 20 and 22 resume at 4062
            // and 4063 after the 4048 to 4051 block, which covers zones 12 to 18 in steps of two.
            _cs.Add ( 4056, "RGRDC 2005 / UTM zone 33S" ); 
            _cs.Add ( 4057, "RGRDC 2005 / UTM zone 35S" );
            _cs.Add ( 4058, "RGRDC 2005 / UTM zone 35S (3D)" );
            _cs.Add ( 4059, "RGRDC 2005 / UTM zone 36S" ); 
            _cs.Add ( 4060, "RGRDC 2005 / UTM zone 36S (3D)" ); 
            _cs.Add ( 4061, "RGRDC 2005 / UTM zone 34S" );
            _cs.Add ( 4062, "RGRDC 2005 / Congo TM zone 20" );
            _cs.Add ( 4063, "RGRDC 2005 / Congo TM zone 22" );
            _cs.Add ( 4071, "Chos Malal 1914 / Argentina 2 Mixed" );
            // Katanga 1955 entries are spread across this table at 3829, 3986 to 3989 and 4082, so
            // searching by datum name means scanning the whole method.
            _cs.Add ( 4082, "Katanga 1955 / Katanga TM" );
            _cs.Add ( 4083, "Cote d'Ivoire / CI-ABIDJAN 2000" );
            _cs.Add ( 4093, "PD/83 / S-Jtsk" );
            // SVY21 at 4094 is the highest code added and matches the upper bound in the method's
            // name; no code above it is registered here.
            _cs.Add ( 4094, "SVY21" );
        }
    }
}
