/*
 * Fills a geographic-coordinate-system list with fixed entries, each keyed by an integer code and
 * a name, through two private static methods of the partial __Global class. The first method
 * passes seven arguments per entry, with codes in ascending order from 3819 to 4167. The second
 * mixes five-argument Add entries with AddAlias entries, which point a new code and name at
 * another code instead of giving numbers of their own. Neither method keeps state; each only calls
 * the list it is given, so how a repeated code or a second call behaves is decided by that list
 * type.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
        {
            /// <summary>
            /// Public compile-time constant, so the value 1029 is copied into every assembly that
            /// reads it, and changing it needs those assemblies rebuilt to take effect.
            /// </summary>
            public const int CSPROJ_Equidistant_Cylindrical_Spherical = 1029;

            /// <summary>
            /// Makes one Add call per entry in ascending code order. Each call passes the code, the
            /// name, a third number, the pair 8901 and 9122 shared by every entry here, the flag
            /// true shared by every entry here, and a last number. The third number falls in 1024
            /// to 1035 for nine entries (3819, 3821, 3824, 3889, 3906, 4023, 4046, 4075, 4081) and
            /// in the 6000 range for the rest. Being private, it can be called only from inside
            /// __Global.
            /// </summary>
            private static void AddGeographicCoordinateSystems3819To4167(DRAROVEL_CSGeographicCoordinateSystemList _cs)
            {
                _cs.Add( 3819, @"HD1909", 1024, 8901,  9122, true, 1119 );
                _cs.Add( 3821, @"TWD67", 1025, 8901,  9122, true, 3315 );
                _cs.Add( 3824, @"IGRS", 1026, 8901,  9122, true, 1228 );
                _cs.Add( 3889, @"IGRS_(Ferro)", 1029, 8901,  9122, true, 1124 );
                _cs.Add( 3906, @"MGI", 1031, 8901,  9122, true, 2370 );
                // For each Unknown_datum_based_upon entry, the third number is the code plus 2000,
                // for example 4001 gives 6001 and 4036 gives 6036, and the last number is 1263.
                _cs.Add( 4001, @"Unknown_datum_based_upon_the_Airy_1830_ellipsoid", 6001, 8901,  9122, true, 1263 );
                _cs.Add( 4002, @"Unknown_datum_based_upon_the_Airy_1830_Modified_ellipsoid", 6002, 8901,  9122, true, 1263 );
                _cs.Add( 4003, @"Unknown_datum_based_upon_the_Australian_National_Spheroid", 6003, 8901,  9122, true, 1263 );
                _cs.Add( 4004, @"Unknown_datum_based_upon_the_Bessel_1841_ellipsoid", 6004, 8901,  9122, true, 1263 );
                _cs.Add( 4005, @"Unknown_datum_based_upon_the_Bessel_Modified_ellipsoid", 6005, 8901,  9122, true, 1263 );
                // Names are verbatim strings, so the backslashes before the parentheses are stored
                // as literal characters and a lookup by name must include them. Entries 4015 and
                // 4016 below keep plain parentheses with no backslash.
                _cs.Add( 4006, @"Unknown_datum_based_upon_the_Bessel_Namibia_\(GLM\)_ellipsoid", 6006, 8901,  9122, true, 1263 );
                _cs.Add( 4007, @"Unknown_datum_based_upon_the_Clarke_1858_ellipsoid", 6007, 8901,  9122, true, 1263 );
                _cs.Add( 4008, @"Unknown_datum_based_upon_the_Clarke_1866_ellipsoid", 6008, 8901,  9122, true, 1263 );
                _cs.Add( 4009, @"Unknown_datum_based_upon_the_Clarke_1866_Michigan_ellipsoid", 6009, 8901,  9122, true, 1263 );
                _cs.Add( 4010, @"Unknown_datum_based_upon_the_Clarke_1880_\(Benoit\)_ellipsoid", 6010, 8901,  9122, true, 1263 );
                _cs.Add( 4011, @"Unknown_datum_based_upon_the_Clarke_1880_\(IGN\)_ellipsoid", 6011, 8901,  9122, true, 1263 );
                _cs.Add( 4012, @"Unknown_datum_based_upon_the_Clarke_1880_\(RGS\)_ellipsoid", 6012, 8901,  9122, true, 1263 );
                _cs.Add( 4013, @"Unknown_datum_based_upon_the_Clarke_1880_\(Arc\)_ellipsoid", 6013, 8901,  9122, true, 1263 );
                _cs.Add( 4014, @"Unknown_datum_based_upon_the_Clarke_1880_\(SGA_1922\)_ellipsoid", 6014, 8901,  9122, true, 1263 );
                _cs.Add( 4015, @"Unknown_datum_based_upon_the_Everest_1830_Modified_(1967)_ellipsoid", 6015, 8901,  9122, true, 1263 );
                _cs.Add( 4016, @"Unknown_datum_based_upon_the_Everest_1830_(1962)_ellipsoid", 6016, 8901,  9122, true, 1263 );
                // Codes 4017, 4026 and 4037 to 4040 are not registered in this block. Lookups for
                // them get nothing from AddGeographicCoordinateSystems3819To4167.
                _cs.Add( 4018, @"Unknown_datum_based_upon_the_Everest_1830_(1975)_ellipsoid", 6018, 8901,  9122, true, 1263 );
                _cs.Add( 4019, @"Unknown_datum_based_upon_the_GRS_1980_ellipsoid", 6019, 8901,  9122, true, 1263 );
                _cs.Add( 4020, @"Unknown_datum_based_upon_the_Helmert_1906_ellipsoid", 6020, 8901,  9122, true, 1263 );
                _cs.Add( 4021, @"Unknown_datum_based_upon_the_Indonesian_National_Spheroid", 6021, 8901,  9122, true, 1263 );
                _cs.Add( 4022, @"Unknown_datum_based_upon_the_International_1924_ellipsoid", 6022, 8901,  9122, true, 1263 );
                // MOLDREF99 sits among the Unknown_datum entries but does not follow the
                // code-plus-2000 rule: its third number is 1032 and its last number 1162. The
                // third number therefore has to be read from each call, not computed from the
                // code.
                _cs.Add( 4023, @"MOLDREF99", 1032, 8901,  9122, true, 1162 );
                _cs.Add( 4024, @"Unknown_datum_based_upon_the_Krassowsky_1940_ellipsoid", 6024, 8901,  9122, true, 1263 );
                _cs.Add( 4025, @"Unknown_datum_based_upon_the_NWL_9D_ellipsoid", 6025, 8901,  9122, true, 1263 );
                _cs.Add( 4027, @"Unknown_datum_based_upon_the_Plessis_1817_\(France\)_ellipsoid", 6027, 8901,  9122, true, 1263 );
                _cs.Add( 4028, @"Unknown_datum_based_upon_the_Struve_1860_ellipsoid", 6028, 8901,  9122, true, 1263 );
                _cs.Add( 4029, @"Unknown_datum_based_upon_the_War_Office_ellipsoid", 6029, 8901,  9122, true, 1263 );
                _cs.Add( 4030, @"Unknown_datum_based_upon_the_WGS_84_ellipsoid", 6030, 8901,  9122, true, 1263 );
                _cs.Add( 4031, @"Unknown_datum_based_upon_the_GEM_10C_ellipsoid", 6031, 8901,  9122, true, 1263 );
                _cs.Add( 4032, @"Unknown_datum_based_upon_the_OSU86F_ellipsoid", 6032, 8901,  9122, true, 1263 );
                _cs.Add( 4033, @"Unknown_datum_based_upon_the_OSU91A_ellipsoid", 6033, 8901,  9122, true, 1263 );
                _cs.Add( 4034, @"Unknown_datum_based_upon_the_Clarke_1880_ellipsoid", 6034, 8901,  9122, true, 1263 );
                _cs.Add( 4035, @"Unknown_datum_based_upon_the_Authalic_Sphere", 6035, 8901,  9122, true, 1263 );
                _cs.Add( 4036, @"Unknown_datum_based_upon_the_GRS_1980_Authalic_Sphere", 6036, 8901,  9122, true, 1263 );
                _cs.Add( 4041, @"Unknown_datum_based_upon_the_Walbeck_ellipsoid", 6041, 8901,  9122, true, 1263 );
                _cs.Add( 4042, @"Unknown_datum_based_upon_the_WGS_84_Major_Auxiliary_Sphere", 6042, 8901,  9122, true, 1263 );
                _cs.Add( 4043, @"Unknown_datum_based_upon_the_WGS_84_Minor_Auxiliary_Sphere", 6043, 8901,  9122, true, 1263 );
                _cs.Add( 4044, @"Unknown_datum_based_upon_the_Clarke_1866_Authalic_Sphere", 6044, 8901,  9122, true, 1263 );
                _cs.Add( 4045, @"Unknown_datum_based_upon_the_MRSID_Sphere", 6045, 8901,  9122, true, 1263 );
                // Like MOLDREF99, this entry uses a third number from the 1024 to 1035 group
                // (1033) and its own last number (3613).
                _cs.Add( 4046, @"RUSSIAN_NORTH_CAUCASIA", 1033, 8901,  9122, true, 3613 );
                // The backslashes in this name are stored literally, as in the entries above.
                // Although the name starts with Unspecified, the entry still follows the
                // code-plus-2000 rule (4047 gives 6047) and ends with 1263.
                _cs.Add( 4047, @"Unspecified_datum_based_upon_the_Unspecified_ellipsoid_\(using_OGC_WKT_1_1\)", 6047, 8901,  9122, true, 1263 );
                // Codes 4048 to 4051 are skipped. Code 4052 is also the target of the Bermuda_1957
                // alias (37008) in AddGeographicCoordinateSystems37001To104305, so removing or
                // renumbering this entry changes what that alias refers to.
                _cs.Add( 4052, @"Unknown_datum_based_upon_the_Sphere_of_Martian_radiusellipsoid", 6052, 8901,  9122, true, 1263 );
                _cs.Add( 4053, @"Moon_Datum_2000", 6053, 8901,  9122, true, 1263 );
                _cs.Add( 4054, @"Sun_Datum_2000", 6054, 8901,  9122, true, 1263 );
                // Ceres_Datum_2015 ends with 1262, not 1263 like its neighbours. Ceres_(2015) at
                // 4160 is a separate entry with its own numbers (6160, 1292), so the two similar
                // names map to different codes.
                _cs.Add( 4055, @"Ceres_Datum_2015", 6055, 8901,  9122, true, 1262 );
                // Codes jump from 4055 to 4075. This entry and 4081 take the last two values of
                // the 1024 to 1035 group for their third numbers.
                _cs.Add( 4075, @"PAMAP98", 1034, 8901,  9122, true, 3534 );
                _cs.Add( 4081, @"VN-2000", 1035, 8901,  9122, true, 3199 );
                // From 4120 to 4167 the codes run without gaps, and each third number is again the
                // code plus 2000: 4120 gives 6120, and 4167 gives 6167.
                _cs.Add( 4120, @"WGS_66", 6120, 8901,  9122, true, 3254 );
                _cs.Add( 4121, @"World_Geodetic_System_1966_Major_Auxiliary_Sphere", 6121, 8901,  9122, true, 3254 );
                _cs.Add( 4122, @"World_Geodetic_System_1972", 6122, 8901,  9122, true, 1283 );
                _cs.Add( 4123, @"Geodetic_Datum_of_1980", 6123, 8901,  9122, true, 3333 );
                _cs.Add( 4124, @"Krassovski_1942", 6124, 8901,  9122, true, 1225 );
                _cs.Add( 4125, @"Origo", 6125, 8901,  9122, true, 1328 );
                _cs.Add( 4126, @"Stockholm_1938", 6126, 8901,  9122, true, 1145 );
                _cs.Add( 4127, @"Sloan", 6127, 8901,  9122, true, 3281 );
                _cs.Add( 4128, @"Dalrymple_1865", 6128, 8901,  9122, true, 1315 );
                _cs.Add( 4129, @"Gardiner_1874_Lat_=_34", 6129, 8901,  9122, true, 1329 );
                _cs.Add( 4130, @"Viti_Levu_1912", 6130, 8901,  9122, true, 1167 );
                _cs.Add( 4131, @"Hydrographic_Department,_Malacca_1900", 6131, 8901,  9122, true, 4007 );
                _cs.Add( 4132, @"Hydrographic_Department,_Johore_1900", 6132, 8901,  9122, true, 1300 );
                _cs.Add( 4133, @"ATS_1977", 6133, 8901,  9122, true, 3246 );
                _cs.Add( 4134, @"Lunar_Surface", 6134, 8901,  9122, true, 3288 );
                _cs.Add( 4135, @"Ancient_Mars_Sphere", 6135, 8901,  9122, true, 1334 );
                _cs.Add( 4136, @"Modern_Mars_Sphere", 6136, 8901,  9122, true, 1332 );
                _cs.Add( 4137, @"Mars_2000_Sphere", 6137, 8901,  9122, true, 1333 );
                _cs.Add( 4138, @"Pre_7th_IAU_Mars_Sphere", 6138, 8901,  9122, true, 1331 );
                _cs.Add( 4139, @"Mars_2000", 6139, 8901,  9122, true, 1335 );
                _cs.Add( 4140, @"Mars_Sinusoidal_Sphere", 6140, 8901,  9122, true, 1336 );
                _cs.Add( 4141, @"Mercury_2015", 6141, 8901,  9122, true, 2603 );
                // These two entries share the last number 1075, and later ones repeat it too (4149
                // to 4151 share 1286, and 4162 and 4166 share 3266). The last number is therefore
                // not unique per entry and cannot serve as a key.
                _cs.Add( 4142, @"Comet_67P_Churyumov-Gerasimenko_(1969_Equinox)", 6142, 8901,  9122, true, 1075 );
                _cs.Add( 4143, @"Comet_67P_Churyumov-Gerasimenko_(2015_Equinox)", 6143, 8901,  9122, true, 1075 );
                _cs.Add( 4144, @"Uranus_(2015)", 6144, 8901,  9122, true, 1308 );
                _cs.Add( 4145, @"Umbriel_(2000)", 6145, 8901,  9122, true, 3289 );
                _cs.Add( 4146, @"Titania_(2000)", 6146, 8901,  9122, true, 3341 );
                _cs.Add( 4147, @"Sun_(2000)", 6147, 8901,  9122, true, 3328 );
                _cs.Add( 4148, @"Vesta_(2000)", 6148, 8901,  9122, true, 1215 );
                _cs.Add( 4149, @"Iapetus_(2000)", 6149, 8901,  9122, true, 1286 );
                _cs.Add( 4150, @"Phoebe_(2000)", 6150, 8901,  9122, true, 1286 );
                _cs.Add( 4151, @"Rhea_(2000)", 6151, 8901,  9122, true, 1286 );
                _cs.Add( 4152, @"Oberon_(2000)", 6152, 8901,  9122, true, 1337 );
                _cs.Add( 4153, @"Ariel_(2000)", 6153, 8901,  9122, true, 1338 );
                _cs.Add( 4154, @"Neptune_(2015)", 6154, 8901,  9122, true, 1123 );
                _cs.Add( 4155, @"Earth_(2015)", 6155, 8901,  9122, true, 3257 );
                _cs.Add( 4156, @"Ganymede_(2000)", 6156, 8901,  9122, true, 1306 );
                _cs.Add( 4157, @"Enceladus_(2000)", 6157, 8901,  9122, true, 1322 );
                _cs.Add( 4158, @"Triton_(2000)", 6158, 8901,  9122, true, 3143 );
                _cs.Add( 4159, @"Charon_(2000)", 6159, 8901,  9122, true, 1143 );
                _cs.Add( 4160, @"Ceres_(2015)", 6160, 8901,  9122, true, 1292 );
                _cs.Add( 4161, @"Io_(2000)", 6161, 8901,  9122, true, 1265 );
                _cs.Add( 4162, @"Eros_(2000)", 6162, 8901,  9122, true, 3266 );
                _cs.Add( 4163, @"Europa_(2000)", 6163, 8901,  9122, true, 1257 );
                _cs.Add( 4164, @"Tethys_(2000)", 6164, 8901,  9122, true, 1340 );
                _cs.Add( 4165, @"Moon_(2000)", 6165, 8901,  9122, true, 3258 );
                _cs.Add( 4166, @"Mimas_(2000)", 6166, 8901,  9122, true, 3266 );
                // Last entry of the block. Its code 4167 is the target of the
                // Bandung_Dauh_and_Barat alias (104108) in
                // AddGeographicCoordinateSystems37001To104305.
                _cs.Add( 4167, @"Titan_(2000)", 6167, 8901,  9122, true, 1175 );
            }

            /// <summary>
            /// Mixes two kinds of entries. AddAlias registers a second code and name that refer to
            /// a system by its code. Add uses the shorter five-argument form, which takes a code, a
            /// name and three numbers, without the flag and the final number used in
            /// AddGeographicCoordinateSystems3819To4167. Alias targets here include codes registered in
            /// AddGeographicCoordinateSystems3819To4167, such as 4052, 4167 and 4171, as well as codes
            /// outside that block.
            /// </summary>
            private static void AddGeographicCoordinateSystems37001To104305(DRAROVEL_CSGeographicCoordinateSystemList _cs)
            {
                // The alias name is kept character for character, including its runs of two and
                // three underscores, so a name lookup has to match those exactly.
                _cs.AddAlias( 37001, @"Adindan___(Mean_For_Burkina_Faso,_Cameroon,_Ethiopia,__Mali,_Senegal,_Sudan_and_Chad)", 4760 );
                // For most 37xxx Add entries the third number is 906000 plus the code minus 37000,
                // for example 37002 gives 906002 and 37260 gives 906260. Cape, Easter_Island_1967,
                // Egypt_1907, Garoua, Lome, Mhast, Monte_Mario, North_American_Datum_1983 and
                // Qatar use numbers in the 6000 range instead.
                _cs.Add( 37002, @"Afgooye", 906002, 8901,  9122 );
                _cs.Add( 37003, @"Anna_1_Astro_1965", 906003, 8901,  9122 );
                _cs.Add( 37004, @"Arc_1960", 906004, 8901,  9122 );
                _cs.Add( 37005, @"Batavia", 906005, 8901,  9122 );
                _cs.Add( 37006, @"Beduaram", 906006, 8901,  9122 );
                _cs.Add( 37007, @"Beijing_1954", 906007, 8901,  9122 );
                // The alias keeps its own name, Bermuda_1957, while its target 4052 is registered
                // in AddGeographicCoordinateSystems3819To4167 under a different name.
                _cs.AddAlias( 37008, @"Bermuda_1957", 4052 );
                // This entry's third number is 6668, outside the 906000 series, so it is one of
                // the exceptions to the code-based rule above.
                _cs.Add( 37201, @"Cape", 6668, 8901,  9122 );
                _cs.Add( 37202, @"Carthage", 906202, 8901,  9122 );
                _cs.Add( 37203, @"NZGD_1949", 906203, 8901,  9122 );
                _cs.AddAlias( 37204, @"Conakry_1905", 4658 );
                _cs.AddAlias( 37205, @"Camacupa___(Place_of_origin_unknown)", 4739 );
                _cs.Add( 37206, @"Deir_ez_Zor", 906206, 8901,  9122 );
                _cs.Add( 37207, @"Deception_Island", 906207, 8901,  9122 );
                _cs.AddAlias( 37208, @"Djakarta_(Batavia)", 4713 );
                _cs.AddAlias( 37211, @"DOS_1968", 4620 );
                _cs.Add( 37212, @"Easter_Island_1967", 6709, 8901,  9122 );
                _cs.AddAlias( 37213, @"European_Datum_1950", 4707 );
                _cs.Add( 37214, @"Egypt_1907", 6711, 8901,  9122 );
                _cs.AddAlias( 37215, @"Fahud", 4714 );
                _cs.Add( 37216, @"Garoua", 6716, 8901,  9122 );
                _cs.AddAlias( 37217, @"Gandajika_1970", 4672 );
                _cs.Add( 37218, @"Gulshan_303", 906218, 8901,  9122 );
                _cs.AddAlias( 37219, @"MOP78", 4719 );
                _cs.AddAlias( 37220, @"KUDAMS", 4675 );
                _cs.Add( 37221, @"Helle_1954", 906221, 8901,  9122 );
                _cs.AddAlias( 37222, @"Jamaica_1875", 4725 );
                _cs.AddAlias( 37223, @"Jamaica_1969", 4223 );
                _cs.AddAlias( 37224, @"KOC", 4727 );
                _cs.AddAlias( 37226, @"La_Canoa", 4729 );
                _cs.AddAlias( 37227, @"PSAD56", 4730 );
                _cs.AddAlias( 37228, @"Lake", 4731 );
                _cs.Add( 37229, @"Leigon", 906229, 8901,  9122 );
                _cs.AddAlias( 37230, @"Liberia_1964", 4733 );
                _cs.Add( 37231, @"Lome", 6708, 8901,  9122 );
                _cs.AddAlias( 37232, @"Minna", 4684 );
                _cs.Add( 37233, @"Mhast", 6724, 8901,  9122 );
                _cs.Add( 37234, @"Monte_Mario", 6698, 8901,  9122 );
                _cs.Add( 37235, @"M'poraloko", 906235, 8901,  9122 );
                _cs.AddAlias( 37237, @"Naparima_1972", 4712 );
                _cs.Add( 37238, @"North_American_Datum_1983", 6710, 8901,  9122 );
                _cs.AddAlias( 37239, @"NAD27", 4717 );
                _cs.Add( 37240, @"NGN", 906240, 8901,  9122 );
                _cs.Add( 37241, @"NAHRWAN_1967", 906241, 8901,  9122 );
                _cs.Add( 37242, @"Qatar", 6722, 8901,  9122 );
                _cs.Add( 37243, @"Qatar_1948", 906243, 8901,  9122 );
                _cs.Add( 37245, @"Regional_Cadastre_System", 906245, 8901,  9122 );
                _cs.AddAlias( 37246, @"Scientific_South_America_1969", 4728 );
                _cs.AddAlias( 37247, @"Sierra_Leone_1924", 4615 );
                _cs.Add( 37249, @"Sierra_Leone_1968", 906249, 8901,  9122 );
                _cs.AddAlias( 37250, @"Sierra_Leone_1960", 4616 );
                _cs.AddAlias( 37251, @"Tern_Island_1961", 4734 );
                _cs.AddAlias( 37252, @"Trinidad_1903", 4169 );
                _cs.AddAlias( 37253, @"Trucial_Coast_1948", 4715 );
                _cs.AddAlias( 37254, @"Yof", 4736 );
                _cs.AddAlias( 37255, @"Yemen_NGN_1996", 4613 );
                // This name uses plain parentheses with no backslash, unlike the escaped names in
                // AddGeographicCoordinateSystems3819To4167, so name lookups must follow each
                // entry's exact text.
                _cs.Add( 37257, @"S-JTSK_(Ferro)", 906257, 8901,  9122 );
                _cs.AddAlias( 37259, @"Oman", 4735 );
                _cs.Add( 37260, @"PDO_1993", 906260, 8901,  9122 );
                // Codes jump from the 37xxx range to 104000 here, and ascending order continues up
                // to 104305.
                _cs.AddAlias( 104000, @"Segara", 4267 );
                // Entries 104101 to 104103 follow 906000 plus the code minus 104000, for example
                // 104101 gives 906101. The entries at 104105 and 104106 use 906261 and 906263, so
                // the third number still has to be read from the call.
                _cs.Add( 104101, @"Jakarta_1819", 906101, 8901,  9122 );
                _cs.Add( 104102, @"Dutch_Batavia", 906102, 8901,  9122 );
                _cs.Add( 104103, @"Dutch_Jakarta", 906103, 8901,  9122 );
                _cs.AddAlias( 104104, @"Segara_Jakarta", 4611 );
                _cs.Add( 104105, @"Bukit_Rimpah", 906261, 8901,  9122 );
                _cs.Add( 104106, @"Soeatoeka_Bangka", 906263, 8901,  9122 );
                // The name holds a run of spaces in place of an underscore, and it is stored
                // exactly as written.
                _cs.AddAlias( 104107, @"Tanah        Datar", 4171 );
                // The target 4167 is the last code registered in
                // AddGeographicCoordinateSystems3819To4167.
                _cs.AddAlias( 104108, @"Bandung_Dauh_and_Barat", 4167 );
                // Here the alias code is the target plus 100000 (104261 gives 4261, and 104304
                // gives 4304). The last entry breaks this rule, since 104305 points to 4307, so
                // each target must be taken from the call, not computed from the code.
                _cs.AddAlias( 104261, @"EUREF_ETRS89", 4261 );
                _cs.AddAlias( 104304, @"IGNH_(France)", 4304 );
                _cs.AddAlias( 104305, @"NGO_1948_(France)", 4307 );
            }
        }
}
