/*
 * Fills two lookup tables, each passed in by the caller, with fixed integer-to-text entries. One
 * method adds names to a T_esriNamesMap under keys from 26801 to 26967, and the other adds
 * numbered labels to a DRAROVEL_CSAreaList under keys 3200 to 3299. Neither method keeps state of
 * its own: every result goes into the passed-in object through its Add method, in ascending key
 * order. Each method first calls __DummyEnter.Enter with its own number and returns before any Add
 * when that call returns true. The methods do not call each other, so a caller wanting both tables
 * filled must call each one with its table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
#region T_esriNamesMap
public static partial class __Global
{
    /// <summary>
    /// Adds 100 entries in ascending key order. The keys are not contiguous: ranges such as
    /// 26814–26846, 26871–26890 and 26924–26928 get no entry from this method.
    /// </summary>
    private static void AddEsriNames26801To26967(
       T_esriNamesMap _cs
    )
	{
       // The guard runs before any Add, so when Enter returns true the map is returned exactly as
       // the caller passed it. Its argument, 14208, differs from the 14204 used by the area-list
       // method below.
       if ( __DummyEnter.Enter(14208) ) return;
	   _cs.Add( 26801, "Albers Conical Equal Area" );
	   _cs.Add( 26802, "Lambert Azimuthal Equal Area" );
	   _cs.Add( 26803, "Lambert Conformal Conic" );
	   _cs.Add( 26811, "Mercator" );
	   _cs.Add( 26812, "Mercator_1SP" );
	   _cs.Add( 26813, "Mercator_2SP" );
	   // The 24 consecutive keys from 26847 through 26870 all get the same text, so this name
	   // cannot be mapped back to a single key.
	   _cs.Add( 26847, "Transverse_Mercator" );
	   _cs.Add( 26848, "Transverse_Mercator" );
	   _cs.Add( 26849, "Transverse_Mercator" );
	   _cs.Add( 26850, "Transverse_Mercator" );
	   _cs.Add( 26851, "Transverse_Mercator" );
	   _cs.Add( 26852, "Transverse_Mercator" );
	   _cs.Add( 26853, "Transverse_Mercator" );
	   _cs.Add( 26854, "Transverse_Mercator" );
	   _cs.Add( 26855, "Transverse_Mercator" );
	   _cs.Add( 26856, "Transverse_Mercator" );
	   _cs.Add( 26857, "Transverse_Mercator" );
	   _cs.Add( 26858, "Transverse_Mercator" );
	   _cs.Add( 26859, "Transverse_Mercator" );
	   _cs.Add( 26860, "Transverse_Mercator" );
	   _cs.Add( 26861, "Transverse_Mercator" );
	   _cs.Add( 26862, "Transverse_Mercator" );
	   _cs.Add( 26863, "Transverse_Mercator" );
	   _cs.Add( 26864, "Transverse_Mercator" );
	   _cs.Add( 26865, "Transverse_Mercator" );
	   _cs.Add( 26866, "Transverse_Mercator" );
	   _cs.Add( 26867, "Transverse_Mercator" );
	   _cs.Add( 26868, "Transverse_Mercator" );
	   _cs.Add( 26869, "Transverse_Mercator" );
	   _cs.Add( 26870, "Transverse_Mercator" );
	   // These two keys get full names, but the seven keys right after them are still added, each
	   // with empty text, rather than being skipped.
	   _cs.Add( 26891, "NAD27(CGQ77) Quebec Lambert" );
	   _cs.Add( 26892, "NAD83(CSRS98) Quebec Lambert" );
	   _cs.Add( 26893, "" );
	   _cs.Add( 26894, "" );
	   _cs.Add( 26895, "" );
	   _cs.Add( 26896, "" );
	   _cs.Add( 26897, "" );
	   _cs.Add( 26898, "" );
	   _cs.Add( 26899, "" );
	   // This run goes state by state from 26901 to 26956. It skips 26924–26928 after Minnesota
	   // and 26947 after South_Dakota, and from New_Hampshire on, multi-word names are joined with
	   // underscores.
	   _cs.Add( 26901, "Alabama" );
	   _cs.Add( 26902, "Alaska" );
	   _cs.Add( 26903, "Arizona" );
	   _cs.Add( 26904, "Arkansas" );
	   _cs.Add( 26905, "California" );
	   _cs.Add( 26906, "Colorado" );
	   _cs.Add( 26907, "Connecticut" );
	   _cs.Add( 26908, "Delaware" );
	   _cs.Add( 26909, "Florida" );
	   _cs.Add( 26910, "Georgia" );
	   _cs.Add( 26911, "Hawaii" );
	   _cs.Add( 26912, "Idaho" );
	   _cs.Add( 26913, "Illinois" );
	   _cs.Add( 26914, "Indiana" );
	   _cs.Add( 26915, "Iowa" );
	   _cs.Add( 26916, "Kansas" );
	   _cs.Add( 26917, "Kentucky" );
	   _cs.Add( 26918, "Louisiana" );
	   _cs.Add( 26919, "Maine" );
	   _cs.Add( 26920, "Maryland" );
	   _cs.Add( 26921, "Massachusetts" );
	   _cs.Add( 26922, "Michigan" );
	   _cs.Add( 26923, "Minnesota" );
	   _cs.Add( 26929, "Mississippi" );
	   _cs.Add( 26930, "Missouri" );
	   _cs.Add( 26931, "Montana" );
	   _cs.Add( 26932, "Nebraska" );
	   _cs.Add( 26933, "Nevada" );
	   _cs.Add( 26934, "New_Hampshire" );
	   _cs.Add( 26935, "New_Jersey" );
	   _cs.Add( 26936, "New_Mexico" );
	   _cs.Add( 26937, "New_York" );
	   _cs.Add( 26938, "North_Carolina" );
	   _cs.Add( 26939, "North_Dakota" );
	   _cs.Add( 26940, "Ohio" );
	   _cs.Add( 26941, "Oklahoma" );
	   _cs.Add( 26942, "Oregon" );
	   _cs.Add( 26943, "Pennsylvania" );
	   _cs.Add( 26944, "Rhode_Island" );
	   _cs.Add( 26945, "South_Carolina" );
	   _cs.Add( 26946, "South_Dakota" );
	   _cs.Add( 26948, "Tennessee" );
	   _cs.Add( 26949, "Texas" );
	   _cs.Add( 26950, "Utah" );
	   _cs.Add( 26951, "Vermont" );
	   _cs.Add( 26952, "Virginia" );
	   _cs.Add( 26953, "Washington" );
	   _cs.Add( 26954, "West_Virginia" );
	   _cs.Add( 26955, "Wisconsin" );
	   _cs.Add( 26956, "Wyoming" );
	   // A second run starts here, so "Alabama" appears under two keys, 26901 and 26957. Alaska is
	   // split into zones whose number is the key minus 26957, for example 26958 gives zone 1 and
	   // 26967 gives zone 10.
	   _cs.Add( 26957, "Alabama" );
	   _cs.Add( 26958, "Alaska_zone_1" );
	   _cs.Add( 26959, "Alaska_zone_2" );
	   _cs.Add( 26960, "Alaska_zone_3" );
	   _cs.Add( 26961, "Alaska_zone_4" );
	   _cs.Add( 26962, "Alaska_zone_5" );
	   _cs.Add( 26963, "Alaska_zone_6" );
	   _cs.Add( 26964, "Alaska_zone_7" );
	   _cs.Add( 26965, "Alaska_zone_8" );
	   _cs.Add( 26966, "Alaska_zone_9" );
	   _cs.Add( 26967, "Alaska_zone_10" );
	}
}
#endregion T_esriNamesMap

#region DRAROVEL_CSAreaList
public static partial class __Global
{
    /// <summary>
    /// Adds 100 entries for the contiguous keys 3200 through 3299. Each text begins with an ordinal
    /// and a hyphen, and the ordinal equals the key minus 3199: 3200 gives "1-Algeria" and 3299
    /// gives "100-Barbados Grid".
    /// </summary>
    private static void AddAreas3200To3299(
       DRAROVEL_CSAreaList _cs
    )
	{
       // Same early-return guard as in the names method, here with the number 14204, so no entry
       // is added when Enter returns true.
       if ( __DummyEnter.Enter(14204) ) return;
	   _cs.Add( 3200, "1-Algeria" );
	   _cs.Add( 3201, "2-Angola" );
	   _cs.Add( 3202, "3-Al Jabal al Akdar" );
	   _cs.Add( 3203, "4-Benin" );
	   _cs.Add( 3204, "5-Burkina Faso" );
	   _cs.Add( 3205, "6-Burundi" );
	   _cs.Add( 3206, "7-Cameroon" );
	   _cs.Add( 3207, "8-Ascenion Island" );
	   _cs.Add( 3208, "9-Chad" );
	   _cs.Add( 3209, "10-Djibouti" );
	   _cs.Add( 3210, "11-Egypt" );
	   _cs.Add( 3211, "12-Equatorial Guinea" );
	   _cs.Add( 3212, "13-Eritrea" );
	   _cs.Add( 3213, "14-Ethiopia" );
	   _cs.Add( 3214, "15-Gambia" );
	   _cs.Add( 3215, "16-Ghana" );
	   _cs.Add( 3216, "17-Guinea" );
	   _cs.Add( 3217, "18-Guinea-Bissau" );
	   _cs.Add( 3218, "19-Libyan Arab Jamahiriya" );
	   _cs.Add( 3219, "20-Kenya" );
	   _cs.Add( 3220, "21-Lesotho" );
	   _cs.Add( 3221, "22-Liberia" );
	   _cs.Add( 3222, "23-Malawi" );
	   _cs.Add( 3223, "24-Mali" );
	   _cs.Add( 3224, "25-Mauritania" );
	   _cs.Add( 3225, "26-Mauritius" );
	   _cs.Add( 3226, "27-Morocco" );
	   // A place name can repeat under several keys. Morocco is used for 3226, 3227, 3249, 3271
	   // and 3281, and only the leading ordinal (27, 28, 50, 72, 82) keeps those texts apart.
	   _cs.Add( 3227, "28-Morocco" );
	   _cs.Add( 3228, "29-Mozambique" );
	   _cs.Add( 3229, "30-Namibia" );
	   _cs.Add( 3230, "31-Niger" );
	   _cs.Add( 3231, "32-Nigeria" );
	   _cs.Add( 3232, "33-Ouganda" );
	   _cs.Add( 3233, "34-Sao Tome and Principe" );
	   _cs.Add( 3234, "35-Senegal" );
	   _cs.Add( 3235, "36-Saint Helena" );
	   _cs.Add( 3236, "37-Seychelles" );
	   _cs.Add( 3237, "38-Sierra Leone" );
	   _cs.Add( 3238, "39-Somalia" );
	   _cs.Add( 3239, "40-South Africa" );
	   _cs.Add( 3240, "41-Spain and Morocco" );
	   _cs.Add( 3241, "42-Sudan " );
	   _cs.Add( 3242, "43-Swaziland" );
	   _cs.Add( 3243, "44-Tanzania" );
	   _cs.Add( 3244, "45-Togo" );
	   _cs.Add( 3245, "46-Tunisia" );
	   _cs.Add( 3246, "47-Western Sahara" );
	   _cs.Add( 3247, "48-Uganda" );
	   _cs.Add( 3248, "49-Western Sahara" );
	   _cs.Add( 3249, "50-Morocco" );
	   _cs.Add( 3250, "51-Zaire" );
	   _cs.Add( 3251, "52-Zambia" );
	   _cs.Add( 3252, "53-Zimbabwe" );
	   _cs.Add( 3253, "54-Senegal" );
	   _cs.Add( 3254, "55-Algeria" );
	   _cs.Add( 3255, "56-Sudan" );
	   _cs.Add( 3256, "57-Western Africa" );
	   _cs.Add( 3257, "58-Ghana" );
	   _cs.Add( 3258, "59-Mali" );
	   _cs.Add( 3259, "60-Northern Africa" );
	   _cs.Add( 3260, "61-Guinea" );
	   _cs.Add( 3261, "62-Hall,Niger" );
	   _cs.Add( 3262, "63-Cameroon" );
	   _cs.Add( 3263, "64-Nigeria" );
	   _cs.Add( 3264, "65-South Africa" );
	   _cs.Add( 3265, "66-Tanzania" );
	   _cs.Add( 3266, "67-Algeria" );
	   _cs.Add( 3267, "68-Madagascar" );
	   _cs.Add( 3268, "69-Cameroon" );
	   _cs.Add( 3269, "70-Dem. Rep. of Congo/Zaire" );
	   _cs.Add( 3270, "71-Reunion" );
	   _cs.Add( 3271, "72-Morocco" );
	   _cs.Add( 3272, "73-South Africa" );
	   _cs.Add( 3273, "74-South Sudan" );
	   _cs.Add( 3274, "75-Congo Republic" );
	   _cs.Add( 3275, "76-Cote d'I'Ovoire" );
	   _cs.Add( 3276, "77-Lake Albert" );
	   _cs.Add( 3277, "78-Central Africa" );
	   _cs.Add( 3278, "79-Cape Verde" );
	   _cs.Add( 3279, "80-Lagos Region" );
	   _cs.Add( 3280, "81-Mali" );
	   _cs.Add( 3281, "82-Morocco" );
	   _cs.Add( 3282, "83-North Africa" );
	   _cs.Add( 3283, "84-Northern Africa" );
	   _cs.Add( 3284, "85-Nigeria" );
	   _cs.Add( 3285, "86-Everest(Sabah and Sarawak),Brunei" );
	   // From 3286 to the last key, 3299, the place names run in alphabetical order. The final two
	   // Barbados entries share a place name and differ only in the wording that follows it.
	   _cs.Add( 3286, "87-American Samoa" );
	   _cs.Add( 3287, "88-Ancuabe zone" );
	   _cs.Add( 3288, "89-Antigua" );
	   _cs.Add( 3289, "90-Argentina" );
	   _cs.Add( 3290, "91-Aruba" );
	   _cs.Add( 3291, "92-Ascencion Island" );
	   _cs.Add( 3292, "93-Attu_Island" );
	   _cs.Add( 3293, "94-Australia" );
	   _cs.Add( 3294, "95-Ayabe zone" );
	   _cs.Add( 3295, "96-Bahamas" );
	   _cs.Add( 3296, "97-Bahrain" );
	   _cs.Add( 3297, "98-Balkans" );
	   _cs.Add( 3298, "99-Barbados Grid Rotated 18degrees E of N to E-W" );
	   _cs.Add( 3299, "100-Barbados Grid" );
	}
}
#endregion DRAROVEL_CSAreaList

}
