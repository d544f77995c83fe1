/*
 * Fills two caller-supplied collections with fixed integer-keyed text entries. One method adds 100
 * coordinate reference system descriptions keyed 3500 through 3599; the other adds 100 name
 * strings keyed from 29849 to 31987, with gaps. Neither method reads shared state or returns a
 * value, so its only effect is the run of Add calls on the collection passed in. What happens on a
 * repeated key or a null argument is decided by that collection, not here. Both are private static
 * members of the partial class __Global, so only code inside that class can call them, and neither
 * depends on the other having run.
 */
#region Imports


using LorlaRel.NDK;

#endregion

#pragma warning disable 1591

namespace LorlaRel.NDK 
{
#pragma warning restore 1591

#pragma warning disable 1591
    public static partial class __Global
#pragma warning restore 1591
    {
        #region Methods

          #region Coordinate system lists

              #region addAreas3500

              /// <summary>
              /// Adds 100 entries whose keys run without gaps from 3500 to 3599 (3500 + 99 = 3599),
              /// one Add per statement. Each text gives a system name, then two spaces and a
              /// hyphen, then its area of use. For example, key 3500 gets the name 'ED50 / France
              /// EuroLambert' and the area 'France'. The method keeps no state of its own. Adding a
              /// key means adding a call in sequence, and whether a repeated key overwrites, throws
              /// or duplicates is up to DRAROVEL_CSAreaList.Add.
              /// </summary>
              private static void addAreas3500( DRAROVEL_CSAreaList _cs )
              {
                 // Keys start at 3500, the number in the method name. In this text the part before
                 // the double-spaced hyphen is the name and the part after it is the area.
                 _cs.Add( 3500, "ED50 / France EuroLambert  - France" ); 
                 _cs.Add( 3501, "ED50(France) / EuroLambert  - France" ); 
                 // Keys 3502 and 3503 carry identical text, so the key is the only thing that
                 // tells them apart. The same holds for 3504 and 3505, 3506 and 3507, 3508 and
                 // 3536, and 3595 and 3596.
                 _cs.Add( 3502, "Fehmarnbelt / UTM zone 32N  - Europe - onshore and offshore: Germany and Denmark." ); 
                 _cs.Add( 3503, "Fehmarnbelt / UTM zone 32N  - Europe - onshore and offshore: Germany and Denmark." ); 
                 _cs.Add( 3504, "IGM95 / UTM zone 33N  - Europe - onshore and offshore: Germany and Denmark." ); 
                 _cs.Add( 3505, "IGM95 / UTM zone 33N  - Europe - onshore and offshore: Germany and Denmark." ); 
                 _cs.Add( 3506, "Modified RSO Domain Z  - Portugal." ); 
                 _cs.Add( 3507, "Modified RSO Domain Z  - Portugal." ); 
                 _cs.Add( 3508, "NAD27(CGQ77) / Quebec Lambert  - Canada - west of 78°W onshore." ); 
                 // Names may carry a '(Deprecated)' tag inside the name part, as here and at 3559,
                 // 3594, 3595 and 3596. The tag is stored as ordinary text, not as a separate
                 // flag.
                 _cs.Add( 3509, "NAD83(CSRS98) / New Brunswick Stereographic (Deprecated)  - Canada - New Brunswick." ); 
                 _cs.Add( 3510, "NAD83(CSRS) / Yukon Albers  - Canada - Yukon - onshore between 132°W and 141°W." ); 
                 _cs.Add( 3511, "NAD83(CSRS) / UTM zone 8N  - Canada - BC, AB and NWT - onshore between 132°W and 138°W." ); 
                 _cs.Add( 3512, "NAD83(CSRS) / UTM zone 9N  - Canada - BC, AB, SK, NWT and Nunavut - onshore between 126°W and 132°W." ); 
                 // The area part itself contains single-spaced hyphens and a '.; ' joining a
                 // Canadian band to an Alaskan one. Only the first double-spaced hyphen marks
                 // where the name ends and the area begins.
                 _cs.Add( 3513, "NAD83(CSRS) / UTM zone 10N  - Canada - BC, AB, SK and NWT - onshore between 120°W and 126°W.; USA - Alaska - onshore between 162°W and 168°W." ); 
                 _cs.Add( 3514, "NAD83(CSRS) / UTM zone 11N  - Canada - BC, AB and SK - onshore between 114°W and 120°W.; USA - Alaska - onshore between 168°W and 174°W." ); 
                 _cs.Add( 3515, "NAD83(CSRS) / UTM zone 12N  - Canada - ON, QC and NL - Labrador - onshore between 54°W and 60°W." ); 
                 _cs.Add( 3516, "NAD83(CSRS) / UTM zone 13N  - Canada - MB and ON - between 84°W and 90°W." ); 
                 _cs.Add( 3517, "NAD83(CSRS) / UTM zone 14N  - Canada - AB and SK - onshore between 108°W and 114°W; MB and ON - between 90°W and 96°W." ); 
                 _cs.Add( 3518, "NAD83(CSRS) / UTM zone 15N  - Canada - BC, AB and SK - onshore between 102°W and 108°W; MB-onshore between 96°W and 102°W." ); 
                 // This area opens with an upper-case heading before the regions, so the area part
                 // does not always start with a country name.
                 _cs.Add( 3519, "NAD83(CSRS) / UTM zone 16N  - ONSHORE CANADA AND BARROW ISLAND - Canada - AB and BC between 120°W and 126°W; MB, NT, NU, ON, QC, SK and YT-onshore between 78°W and 120°W and 126°W and 132°W; Barrow Island - 90°W to 96°W." ); 
                 _cs.Add( 3520, "NAD83(CSRS) / UTM zone 17N  - Canada - MB, NT, NU, ON, and QC - onshore between 78°W and 108°W; Barrow Island - 96°W to 108°W." ); 
                 _cs.Add( 3521, "NAD83(CSRS) / UTM zone 18N  - Canada - MB, NU, ON and QC - onshore between 72°W and 78°W; Barrow Island - 90°W to 108°W." ); 
                 _cs.Add( 3522, "NAD83(CSRS) / UTM zone 19N  - Canada - ON, NL, and QC - onshore between 54°W and 66°W." ); 
                 _cs.Add( 3523, "NAD83(CSRS) / UTM zone 20N  - Canada - NL, NS and QC - onshore between 54°W and 72°W." ); 
                 _cs.Add( 3524, "NAD83(CSRS) / UTM zone 21N  - Canada - NU and QC - onshore between 60°W and 66°W." ); 
                 _cs.Add( 3525, "NAD83(NSRS2007) / Wisconsin Transverse Mercator  - United States (USA) - Wisconsin." ); 
                 _cs.Add( 3526, "NAD83(NSRS2007) / UTM zone 10N  - United States (USA) - onshore - west coast - west of 120°W." ); 
                 // Degree signs and minute marks sit inside these literals. The source file must
                 // be saved in an encoding that keeps those characters, or the stored texts
                 // change.
                 _cs.Add( 3527, "NAD83(NSRS2007) / Arizona East (ft)  - United States (USA) - Arizona - east of 111°40'.; US Trust Territories." ); 
                 _cs.Add( 3528, "NAD83(NSRS2007) / Arizona Central (ft)  - United States (USA) - Arizona - onshore between 111°55'W and 112°22'W.; US Trust Territories." ); 
                 _cs.Add( 3529, "NAD83(NSRS2007) / Arizona West (ft)  - United States (USA) - Arizona - west of 112°28'W.; US Trust Territories." ); 
                 // Unit tags such as '(ft)' and '(ftUS)' sit inside the name part, so a system's
                 // unit is recorded only as text within its description.
                 _cs.Add( 3530, "NAD83(NSRS2007) / Colorado North (ftUS)  - United States (USA) - onshore - Colorado - north of 38°48'N; USA - onshore - southwestern Nebraska north of 38°48'N." ); 
                 // This text ends without a full stop, as do 3532 and 3533, so trailing
                 // punctuation differs from entry to entry.
                 _cs.Add( 3531, "NAD83(NSRS2007) / Pennsylvania North (ftUS)  - United States (USA) - onshore - Pennsylvania - north of 41°20'N" ); 
                 _cs.Add( 3532, "NAD83(NSRS2007) / Colorado Central (ftUS)  - United States (USA) - onshore - Colorado - between 37°50'N and 38°48'N" ); 
                 _cs.Add( 3533, "NAD83(NSRS2007) / Colorado South (ftUS)  - United States (USA) - onshore - Colorado - south of 37°50'N" ); 
                 _cs.Add( 3534, "NAD83(CSRS) / UTM zone 22N  - Canada - NL - Labrador - onshore between 48°W and 54°W." ); 
                 _cs.Add( 3535, "NAD83(NSRS2007) / Pennsylvania South (ftUS)  - United States (USA) - onshore - Pennsylvania - south of 41°20'N." ); 
                 _cs.Add( 3536, "NAD27(CGQ77) / Quebec Lambert  - Canada - west of 78°W onshore." ); 
                 _cs.Add( 3537, "NAD83 / Alaska Albers with EPSG:6393 NAD83 (2011) base CRS  - United States (USA) - Alaska - onshore west of 172°E and within the Unimak Island portion of the Aleutian Islands, Alaska." ); 
                 // Keys 3538 to 3543 carry a layer name and an extents list where other entries
                 // name a region. The four numbers are kept as plain text, and nothing here parses
                 // them.
                 _cs.Add( 3538, "Combodia UTM zone 48N  - Layer Name: vn_6276. Extents: -125, 9.71, -119.43, 9.83" ); 
                 _cs.Add( 3539, "Cambodia UTM zone 48N  - Layer Name: vn_6276. Extents: -125, 10.19, -119.43, 10.31" ); 
                 _cs.Add( 3540, "Cambodia UTM zone 48N  - Layer Name: vn_6274. Extents: -125, 10.67, -119.43, 10.79" ); 
                 _cs.Add( 3541, "Cambodia UTM zone 48N  - Layer Name: vn_6195. Extents: -125, 11.15, -119.43, 11.27" ); 
                 _cs.Add( 3542, "Cambodia UTM zone 48N  - Layer Name: vn_6193. Extents: -125, 11.63, -119.43, 11.75" ); 
                 _cs.Add( 3543, "Combodia UTM zone 48N  - Layer Name: vn_6182. Extents: -125, 12.11, -119.43, 12.19" ); 
                 _cs.Add( 3544, "ETRS89 / LCC N(N, F)  - Sjaelland, Denmark - Iceland onshore" ); 
                 _cs.Add( 3545, "NAD83(CORS96) / Wisconsin Transverse Mercator  - United States (USA) - Wisconsin." ); 
                 _cs.Add( 3546, "Greenland / Maritime Mine Grid  - Greenland" ); 
                 _cs.Add( 3547, "NAD83(HARN) / North Dakota South (ft)  - United States (USA) - North Dakota - southwest of 103°54' or south of 46°00'." ); 
                 _cs.Add( 3548, "NAD83(NSRS2007) / Wyoming West Central  - United States (USA) - onshore - Wyoming - west of 108°W." ); 
                 _cs.Add( 3549, "NAD83(NSRS2007) / Wyoming West  - United States (USA) - onshore - Wyoming - west of 110°W." ); 
                 _cs.Add( 3550, "NAD83(NSRS2007) / Wyoming East Central (ftUS)  - United States (USA) - onshore - Wyoming - between 104°W and 108°W." ); 
                 _cs.Add( 3551, "NAD83(NSRS2007) / Wyoming East (ftUS)  - United States (USA) - onshore - Wyoming - west of 104°W." ); 
                 _cs.Add( 3552, "NAD83(NSRS2007) / Idaho East  - United States (USA) - onshore - Idaho - west of 113°45'W." ); 
                 _cs.Add( 3553, "NAD83(NSRS2007) / Idaho Central  - United States (USA) - onshore - Idaho - onshore between 113°45'W and 114°30'W." ); 
                 _cs.Add( 3554, "NAD83(NSRS2007) / Idaho West  - United States (USA) - onshore - Idaho - west of 114°30'W." ); 
                 _cs.Add( 3555, "NAD83(NSRS2007) / Utah North (ftUS)  - United States (USA) - onshore - Utah - north of 41°40'N." ); 
                 _cs.Add( 3556, "NAD83(NSRS2007) / Utah Central (ftUS)  - United States (USA) - onshore - Utah - between 39°20'N and 41°N." ); 
                 _cs.Add( 3557, "NAD83(NSRS2007) / Utah South (ftUS)  - United States (USA) - onshore - Utah - south of 39°20'." ); 
                 _cs.Add( 3558, "NAD83(CSRS) / BC Albers  - Canada - BC onshore." ); 
                 _cs.Add( 3559, "NAD83(CORS96) / Texas Centric Mapping System (Deprecated)  - United States (USA) - onshore - Texas; USA - offshore Gulf of Mexico - between 94°W and 100°W." ); 
                 _cs.Add( 3560, "NAD83(NSRS2007) / South Dakota North (ft)  - United States (USA) - North Dakota - between 103°54' and 104°03' or south of 46°00'." ); 
                 _cs.Add( 3561, "NAD83(HARN) / North Dakota North (ft)  - United States (USA) - onshore - North Dakota - southwest of 103°54' or south of 48°30'." ); 
                 _cs.Add( 3562, "NAD83(HARN) / South Dakota South (ft)  - United States (USA) - North Dakota - between 103°54' and 104°03' or south of 46°00'." ); 
                 _cs.Add( 3563, "NAD83(NSRS2007) / California Albers  - United States (USA) - onshore - California." ); 
                 _cs.Add( 3564, "NAD83(CORS96) / Texas Centric Mapping System (Intl Feet)  - United States (USA) - onshore - Texas; USA - offshore Gulf of Mexico - between 94°W and 100°W." ); 
                 _cs.Add( 3565, "NAD83(CSRS) / Newfoundland Lambert  - Canada - Newfoundland Island and offshore." ); 
                 _cs.Add( 3566, "NAD83 / Alberta 10-TM (Resource)  - Canada - Alberta Province." ); 
                 _cs.Add( 3567, "NAD83 / Alberta 10-TM (Forest)  - Canada - Alberta Province." ); 
                 _cs.Add( 3568, "NAD83 / Statistics Canada Lambert  - Canada." ); 
                 _cs.Add( 3569, "NAD83(CSRS) / PEI Stereographic (North)  - Canada - Prince Edward Island north of 46°24'N." ); 
                 _cs.Add( 3570, "NAD83(CSRS) / PEI Stereographic (South)  - Canada - Prince Edward Island south of 46°24'N." ); 
                 _cs.Add( 3571, "WGS 84 / North Pole LAEA Bering Sea  - Boundary between latitudes 73°N and 84°N and longitudes 160°E and 150°W." ); 
                 _cs.Add( 3572, "WGS 84 / North Pole LAEA Alaska  - onshore and offshore - Alaska - between latitude 50°N and 73°N." ); 
                 _cs.Add( 3573, "WGS 84 / North Pole LAEA Canada  - Onshore Canada - latitude 54°N to 84°N between longitude 33°W and 141°W." ); 
                 // From 3571 to 3576 the separator varies. 3574 and 3576 join name and area with a
                 // single-spaced hyphen, and 3575 has a single-spaced hyphen inside its name
                 // before the double-spaced one. So the split point is not found the same way for
                 // every entry.
                 _cs.Add( 3574, "WGS 84 / North Pole LAEA Atlantic - Boundary between latitudes 22°N and 60°N and longitudes 80°W and 0°." ); 
                 _cs.Add( 3575, "WGS 84 / North Pole LAEA Europe - North Atlantic  - Europe; Atlantic Ocean - north." ); 
                 _cs.Add( 3576, "WGS 84 / North Pole LAEA Russia - Arctic - Russian Federation - Asia - Arctic - North Pole LAEA Russia." ); 
                 _cs.Add( 3577, "GDA94 / Australian Albers  - Australia - onshore - Australian mainland and Tasmania." ); 
                 _cs.Add( 3578, "NAD27 / Yukon Albers  - Canada - Yukon - onshore between 132°W and 141°W." ); 
                 _cs.Add( 3579, "NAD27(CGQ77) / UTM zone 9N  - Canada - NWT - onshore between 126°W and 132°W." ); 
                 _cs.Add( 3580, "Yukon 1983 / Yukon Albers  - Canada - Yukon - onshore between 132°W and 141°W." ); 
                 // Keys 3581 to 3583 have names with three slash-separated parts rather than two.
                 // For example, 3581 holds 'NAD83(HARN)', 'WGS84(DD)' and 'NSIDC EASE-Grid 2.0
                 // North' before its area.
                 _cs.Add( 3581, "NAD83(HARN) / WGS84(DD) / NSIDC EASE-Grid 2.0 North  - Coordinate reference system valid for Northern Hemisphere including the Arctic." ); 
                 _cs.Add( 3582, "NAD83(HARN) / WGS84(DD) / NSIDC EASE-Grid 2.0 South  - Coordinate reference system valid for Southern Hemisphere including Antarctica." ); 
                 _cs.Add( 3583, "NAD83(HARN) / WGS84(DD) / NSIDC EASE-Grid 2.0 Global  - Global coordinate reference system." ); 
                 _cs.Add( 3584, "NAD83 / Washington North (ftUS)  - United States (USA) - onshore - Washington state north of 48°44'N." ); 
                 _cs.Add( 3585, "NAD83 / Washington South (ftUS)  - United States (USA) - onshore - Washington state south of 47°20'N." ); 
                 _cs.Add( 3586, "NAD83(2011) / Washington North (ftUS)  - United States (USA) - onshore - Washington state north of 48°44'N." ); 
                 _cs.Add( 3587, "NAD83(2011) / Washington South (ftUS)  - United States (USA) - onshore - Washington state south of 47°20'N." ); 
                 _cs.Add( 3588, "ITRF2014 / Arctic Polar Stereographic  - Arctic" ); 
                 _cs.Add( 3589, "Google Earth Imagery / Arctic Polar Stereographic  - Globe." ); 
                 _cs.Add( 3590, "NAD83(NSRS2007) / Maine East  - United States (USA) - Maine - east of 69°45'W." ); 
                 _cs.Add( 3591, "NAD83(NSRS2007) / Maine West  - United States (USA) - Maine - west of 69°45'W." ); 
                 _cs.Add( 3592, "NAD83(NSRS2007) / New Hampshire  - United States (USA) - onshore - New Hampshire." ); 
                 _cs.Add( 3593, "NAD83(NSRS2007) / Vermont  - United States (USA) - onshore - Vermont." ); 
                 _cs.Add( 3594, "NAD83(CORS96) / Idaho Transverse Mercator (Deprecated)  - United States (USA)." ); 
                 _cs.Add( 3595, "NSIDC Sea Ice Polar Stereographic North (Deprecated)  - Northern hemisphere including the Arctic." ); 
                 _cs.Add( 3596, "NSIDC Sea Ice Polar Stereographic North (Deprecated)  - Northern hemisphere including the Arctic." ); 
                 _cs.Add( 3597, "NSIDC Sea Ice Polar Stereographic South  - Southern hemisphere including the Antarctic." ); 
                 // This area part holds several regions joined by '.; ', so one entry's area is
                 // not limited to a single region.
                 _cs.Add( 3598, "Katanga 1955 / Katanga Gauss zone A  - Democratic Republic of the Congo - Katanga - first zone east of 26°40'.; Europe - Monaco - Europe; EPSG:6310." ); 
                 // After this call the collection holds every key from 3500 to 3599 added by this
                 // method, 100 in all.
                 _cs.Add( 3599, "Katanga 1955 / Katanga Gauss zone B  - Democratic Republic of the Congo - Katanga - second zone east of 26°40'." ); 
              }
            
              #endregion

              #region addEsriNames29849

              /// <summary>
              /// Adds 100 entries whose keys rise strictly from 29849 to 31987 but skip many
              /// values; for example, 29850 is followed by 29871. The span of 31987 - 29849 + 1 =
              /// 2139 possible keys therefore holds only 100. Each text is an underscore-joined
              /// name followed by one or more space-separated tokens; key 31461 gives the name
              /// 'Germany_Zone_1' and the token 'TM1'. Because keys only increase, no key repeats
              /// within this method, and placing a new entry at its sorted position keeps that easy
              /// to check.
              /// </summary>
              private static void addEsriNames29849( T_esriNamesMap _cs )
              {
                 // 29849 and 29850 share the name part and differ only in the trailing token, 'Vn'
                 // versus 'NAD27'. The token is part of the stored text, not a separate field.
                 _cs.Add( 29849, "BLM_14-11_ZN Vn" ); 
                 _cs.Add( 29850, "BLM_14-11_ZN NAD27" ); 
                 _cs.Add( 29871, "CHS_4_ZONE_N Vn" ); 
                 _cs.Add( 29872, "CHS_4_ZONE_S Vn" ); 
                 _cs.Add( 29873, "BC_Environment_Albers_NAD83 Vn" ); 
                 _cs.Add( 29900, "MBCSRS_TM Vn" ); 
                 _cs.Add( 30161, "Campo_Inchauspe_1_No3 Vn" ); 
                 _cs.Add( 30162, "Campo_Inchauspe_1_No2 Vn" ); 
                 _cs.Add( 30163, "Campo_Inchauspe_1_No1 Vn" ); 
                 // From 30164 to 30166, the three names of 30161 to 30163 recur with the token
                 // 'C7' in place of 'Vn', so each of those names appears under two keys.
                 _cs.Add( 30164, "Campo_Inchauspe_1_No3 C7" ); 
                 _cs.Add( 30165, "Campo_Inchauspe_1_No2 C7" ); 
                 _cs.Add( 30166, "Campo_Inchauspe_1_No1 C7" ); 
                 _cs.Add( 30167, "Campo_Inchauspe_1_Argentina_5 Vn" ); 
                 _cs.Add( 30168, "Campo_Inchauspe_1_Argentina_4 Vn" ); 
                 _cs.Add( 30169, "Campo_Inchauspe_1_Argentina_3 Vn" ); 
                 _cs.Add( 30170, "Campo_Inchauspe_1_Argentina_2 Vn" ); 
                 _cs.Add( 30171, "Points_2_TM_Faro Vn" ); 
                 _cs.Add( 30172, "Points_3_TM_Ericeira Vn" ); 
                 _cs.Add( 30173, "Points_4_TM_Lisboa Vn" ); 
                 _cs.Add( 30174, "Points_5_TM_Alfragide Vn" ); 
                 _cs.Add( 30175, "Points_6_TM_Cruz_Quebrada Vn" ); 
                 _cs.Add( 30176, "Points_7_TM_Sintra Vn" ); 
                 _cs.Add( 30177, "Points_8_TM_Queluz Vn" ); 
                 _cs.Add( 30178, "Points_9_TM_Vialonga Vn" ); 
                 // Key 30179 holds the underscore form of the name stored at 3506 and 3507 in the
                 // area list. The two collections are filled separately, and nothing here links
                 // their keys.
                 _cs.Add( 30179, "Modified_RSO_Domain_Z Vn" ); 
                 _cs.Add( 30339, "NAD27_CGQ77_MTM_4_SCoPQ Vn" ); 
                 _cs.Add( 30340, "NB_Stereo_3 Vn" ); 
                 _cs.Add( 30491, "Yukon_10TM115 Vn" ); 
                 _cs.Add( 30492, "Alberta_10_TM_10N Vn" ); 
                 _cs.Add( 30493, "Alberta_10_TM_11N Vn" ); 
                 _cs.Add( 30494, "Labrador_UTM_21N Vn" ); 
                 _cs.Add( 30729, "Xian_Nat_Grid_114_30 Vn" ); 
                 // Some texts carry two tokens after the name, here 'GK_Zone_19' and then 'Vn'.
                 // Splitting on the first space therefore yields the name and, as a second piece,
                 // all remaining tokens together.
                 _cs.Add( 30730, "Xian_Nat_Grid_114_30 GK_Zone_19 Vn" ); 
                 _cs.Add( 30731, "Xian_Nat_Grid_114_00 GK_Zone_19 Vn" ); 
                 _cs.Add( 30732, "Xian_Nat_Grid_114_00 Vn" ); 
                 _cs.Add( 30791, "Xian_Nat_Grid_102_30 Vn" ); 
                 _cs.Add( 30792, "Xian_Nat_Grid_102_00 Vn" ); 
                 _cs.Add( 30800, "Xian_Nat_Grid_102_30 GK_Zone_17 Vn" ); 
                 _cs.Add( 31028, "Puerto_Rico_CS27_west CS63_east_400k Vn" ); 
                 _cs.Add( 31121, "NAD_1927_Puerto_Rico_St_Croix Vn" ); 
                 _cs.Add( 31251, "PSAD_56_LaCanoa Vn" ); 
                 _cs.Add( 31252, "PSAD_56_PicoBolivar Vn" ); 
                 // 31253 and 31267 hold the same text, so this name maps from two keys; the same
                 // holds for 31986 and 31987.
                 _cs.Add( 31253, "PSAD_56_UTM_Zone_19N Vn" ); 
                 _cs.Add( 31265, "PSAD_56_UTM_Zone_17N Vn" ); 
                 _cs.Add( 31266, "PSAD_56_UTM_Zone_18N Vn" ); 
                 _cs.Add( 31267, "PSAD_56_UTM_Zone_19N Vn" ); 
                 _cs.Add( 31268, "PSAD_56_UTM_Zone_20N Vn" ); 
                 _cs.Add( 31275, "PSAD_56_Peru_west_zone Vn" ); 
                 // The ProvS keys run 31276 to 31279, resume at 31281, then jump from 31286 to
                 // 31291. The index value in a text therefore cannot be derived from its key by
                 // one fixed offset.
                 _cs.Add( 31276, "ProvS_ON83_3deg_Index_Line_50 Vn" ); 
                 _cs.Add( 31277, "ProvS_ON83_3deg_Index_Line_53 Vn" ); 
                 _cs.Add( 31278, "ProvS_ON83_3deg_Index_Line_56 Vn" ); 
                 _cs.Add( 31279, "ProvS_ON83_3deg_Index_Line_59 Vn" ); 
                 _cs.Add( 31281, "ProvS_ON83_3deg_Index_Line_62 Vn" ); 
                 _cs.Add( 31282, "ProvS_ON83_3deg_Index_Line_65 Vn" ); 
                 _cs.Add( 31283, "ProvS_ON83_3deg_Index_Line_68 Vn" ); 
                 _cs.Add( 31284, "ProvS_ON83_3deg_Index_Line_71 Vn" ); 
                 _cs.Add( 31285, "ProvS_ON83_3deg_Index_Line_74 Vn" ); 
                 _cs.Add( 31286, "ProvS_ON83_3deg_Index_Line_76 Vn" ); 
                 // This name contains a decimal point, as in 'Line_78.5', so a dot inside a name
                 // belongs to the name.
                 _cs.Add( 31291, "ProvS_ON83_3deg_Index_Line_78.5 Vn" ); 
                 _cs.Add( 31292, "ProvS_ON83_3deg_Index_Line_81.5 Vn" ); 
                 _cs.Add( 31293, "ProvS_ON83_3deg_Index_Line_84.5 Vn" ); 
                 _cs.Add( 31370, "Albanian_1987_Gauss_Kruger_zone_4 Vn" ); 
                 // From 31461 to 31468 each zone number appears twice, first with the token 'TM'
                 // plus the zone number and then with 'N'. 31469 has only the TM form, and 31528
                 // and 31529 reuse 'Germany_Zone_1' with two GK tokens.
                 _cs.Add( 31461, "Germany_Zone_1 TM1" ); 
                 _cs.Add( 31462, "Germany_Zone_1 N" ); 
                 _cs.Add( 31463, "Germany_Zone_2 TM2" ); 
                 _cs.Add( 31464, "Germany_Zone_2 N" ); 
                 _cs.Add( 31465, "Germany_Zone_3 TM3" ); 
                 _cs.Add( 31466, "Germany_Zone_3 N" ); 
                 _cs.Add( 31467, "Germany_Zone_4 TM4" ); 
                 _cs.Add( 31468, "Germany_Zone_4 N" ); 
                 _cs.Add( 31469, "Germany_Zone_5 TM5" ); 
                 _cs.Add( 31528, "Germany_Zone_1 GK1" ); 
                 _cs.Add( 31529, "Germany_Zone_1 GK1_DHDN" ); 
                 _cs.Add( 31600, "Indonesia_Zone_I_TM Vn" ); 
                 _cs.Add( 31700, "ICO_Zone_1 Vn" ); 
                 // The name ends in an underscore before the space, as in
                 // 'Udmurtia_TM_8NW_JTSK03_', so a trailing underscore belongs to the name.
                 _cs.Add( 31838, "Udmurtia_TM_8NW_JTSK03_ Vn" ); 
                 _cs.Add( 31839, "Udmurtia_TM_9NW_JTSK03_ Vn" ); 
                 // From 31965 to 31976 the zone number in the text rises with the key: 11N at
                 // 31965 to 22N at 31976 (31976 - 31965 = 11 = 22 - 11). The southern zones then
                 // restart at 17S for 31977 and rise to 26S at 31986.
                 _cs.Add( 31965, "SIRGAS_2000_UTM_zone_11N Vn" ); 
                 _cs.Add( 31966, "SIRGAS_2000_UTM_zone_12N Vn" ); 
                 _cs.Add( 31967, "SIRGAS_2000_UTM_zone_13N Vn" ); 
                 _cs.Add( 31968, "SIRGAS_2000_UTM_zone_14N Vn" ); 
                 _cs.Add( 31969, "SIRGAS_2000_UTM_zone_15N Vn" ); 
                 _cs.Add( 31970, "SIRGAS_2000_UTM_zone_16N Vn" ); 
                 _cs.Add( 31971, "SIRGAS_2000_UTM_zone_17N Vn" ); 
                 _cs.Add( 31972, "SIRGAS_2000_UTM_zone_18N Vn" ); 
                 _cs.Add( 31973, "SIRGAS_2000_UTM_zone_19N Vn" ); 
                 _cs.Add( 31974, "SIRGAS_2000_UTM_zone_20N Vn" ); 
                 _cs.Add( 31975, "SIRGAS_2000_UTM_zone_21N Vn" ); 
                 _cs.Add( 31976, "SIRGAS_2000_UTM_zone_22N Vn" ); 
                 _cs.Add( 31977, "SIRGAS_2000_UTM_zone_17S Vn" ); 
                 _cs.Add( 31978, "SIRGAS_2000_UTM_zone_18S Vn" ); 
                 _cs.Add( 31979, "SIRGAS_2000_UTM_zone_19S Vn" ); 
                 _cs.Add( 31980, "SIRGAS_2000_UTM_zone_20S Vn" ); 
                 _cs.Add( 31981, "SIRGAS_2000_UTM_zone_21S Vn" ); 
                 _cs.Add( 31982, "SIRGAS_2000_UTM_zone_22S Vn" ); 
                 _cs.Add( 31983, "SIRGAS_2000_UTM_zone_23S Vn" ); 
                 _cs.Add( 31984, "SIRGAS_2000_UTM_zone_24S Vn" ); 
                 _cs.Add( 31985, "SIRGAS_2000_UTM_zone_25S Vn" ); 
                 _cs.Add( 31986, "SIRGAS_2000_UTM_zone_26S Vn" ); 
                 // The highest key this method adds is 31987, which completes the 100 entries
                 // counted over the sparse range above.
                 _cs.Add( 31987, "SIRGAS_2000_UTM_zone_26S Vn" ); 
              }
            
              #endregion

          #endregion Coordinate system lists

        #endregion Methods

    } // END CLASS __Global

} // END NAMESPACE LorlaRel.NDK
