/*
 * Populates two caller-supplied collections with fixed coordinate-system definition strings, each
 * keyed by an integer. _addCoordSystems passes 100 entries with keys 3000 to 3099 to a
 * DRAROVEL_CSAreaList. _addESRItoEPSG passes entries with keys 23850 to 25884 to a T_esriNamesMap.
 * Neither method reads the collection, keeps state or returns a value; a call's only effect is its
 * run of Add calls, made in ascending key order. The two tables lay out their strings differently,
 * so text copied from one into the other does not keep its field positions.
 */
namespace LorlaRel.NDK {
 /////------------------------------
 /////INTERNAL FUNCTIONS
 /////------------------------------
 public static partial class __Global {
    /// <summary>
    /// Makes one Add per key from 3000 to 3099 with no gaps, passing a literal each time; the list
    /// is only written here, so calling the method twice passes every key to Add a second time.
    /// Each string has four semicolon-separated fields: a name, a parameter field, a display name,
    /// and a projection family label such as "Transverse Mercator" or "Lambert Conformal Conic".
    /// </summary>
    private static void _addCoordSystems(DRAROVEL_CSAreaList _cs)
    {
	// The second field holds groups of '*'-separated values, with single spaces between the
	// groups. This entry has four groups, and one holds the non-numeric token "mm", so a value is
	// not always a number. A semicolon inside any field would shift the field boundaries, while
	// spaces are allowed in names (3069, 3097).
	_cs.Add(3000, "SJTSK_Krovak;4.14*49.21*0.5*7.45*6.28*1 3.28*mm*1 4651 5221;UTM North 33 (N);UTM");
	_cs.Add(3001, "UTM_33_BEL72_2;0*51.1*0.5*4.21022096930166*3.15948844632387*0.999988 150000*0.999988*0;UTM North 31 (N);UTM");
	_cs.Add(3002, "UTM_34_BEL72_2;0*51.1*0.5*10.211419723057*3.15948844632387*0.999988 310910.34*0.999988*0;UTM North 34 (N);UTM");
	_cs.Add(3003, "NTX_France_zone_VII;2.33720530305556*48.59852462444*0.5*41.63485008075*78.375*1 1410.1*1*0;France zone VII (left);Lambert Conformal Conic");
	// Group sizes vary between entries. Here the first group has five values (24, 0, 0.5, 0,
	// 0.9996), while 3001 starts with six and 3000 ends with two single-value groups, so a value's
	// position cannot be counted across entries of different shapes.
	_cs.Add(3004, "TM_Finland-zone_6;24*0*0.5*0*0.9996 500000*1*0;Gauss-Kruger Finland 6;Transverse Mercator");
	_cs.Add(3005, "TM_Finland-zone_5;27*0*0.5*0*0.9996 500000*1*0;Gauss-Kruger Finland 5;Transverse Mercator");
	_cs.Add(3006, "TM_Norway-zone_4;5*0*0.5*0*0.9996 500000*1*0;TM Norway 4;Transverse Mercator");
	_cs.Add(3007, "TM_Norway-zone_5;7.66666666666667*0*0.5*0*0.9996 500000*1*0;TM Norway 5;Transverse Mercator");
	_cs.Add(3008, "TM_Norway-zone_6;12.1666666666667*0*0.5*0*0.9996 500000*1*0;TM Norway 6;Transverse Mercator");
	_cs.Add(3009, "GK-RSA_19E;19*0*0.5*0*1 0*1*0;GK RSA 19 East;Transverse Mercator");
	_cs.Add(3010, "GK-RSA_21E;21*0*0.5*0*1 0*1*0;GK RSA 21 East;Transverse Mercator");
	_cs.Add(3011, "GK-RSA_23E;23*0*0.5*0*1 0*1*0;GK RSA 23 East;Transverse Mercator");
	_cs.Add(3012, "GK-RSA_25E;25*0*0.5*0*1 0*1*0;GK RSA 25 East;Transverse Mercator");
	_cs.Add(3013, "GK-RSA_27E;27*0*0.5*0*1 0*1*0;GK RSA 27 East;Transverse Mercator");
	_cs.Add(3014, "GK-RSA_29E;29*0*0.5*0*1 0*1*0;GK RSA 29 East;Transverse Mercator");
	_cs.Add(3015, "GK-RSA_31E;31*0*0.5*0*1 0*1*0;GK RSA 31 East;Transverse Mercator");
	_cs.Add(3016, "GK-RSA_15E;15*0*0.5*0*1 0*1*0;GK RSA 15 East;Transverse Mercator");
	_cs.Add(3017, "GK-RSA_13E;13*0*0.5*0*1 0*1*0;GK RSA 13 East;Transverse Mercator");
	_cs.Add(3018, "GK-RSA_11E;11*0*0.5*0*1 0*1*0;GK RSA 11 East;Transverse Mercator");
	_cs.Add(3019, "GK-RSA_17E;17*0*0.5*0*1 0*1*0;GK RSA 17 East;Transverse Mercator");
	_cs.Add(3020, "GK-RSA_9E;9*0*0.5*0*1 0*1*0;GK RSA 9 East;Transverse Mercator");
	_cs.Add(3021, "GK-RSA_33E;33*0*0.5*0*1 0*1*0;GK RSA 33 East;Transverse Mercator");
	_cs.Add(3022, "GK-RSA_35E;35*0*0.5*0*1 0*1*0;GK RSA 35 East;Transverse Mercator");
	_cs.Add(3023, "GK-Athens;23.7333333333333*38*0.5*0*1 500000*0.9999*0;GK Athens;Transverse Mercator");
	// Values can be signed; this entry and the two after it open with -55.
	_cs.Add(3024, "GK-Zanderij-1;-55*5*0.5*0*1 500000*0.9999*0;GK Zanderij I;Transverse Mercator");
	_cs.Add(3025, "GK-Zanderij-2;-55*5*0.5*0*1 500274.16*0.99996904*0;GK Zanderij II;Transverse Mercator");
	_cs.Add(3026, "GK-Zanderij-3;-55*5*0.5*0*1 500546.59*0.99996904*0;GK Zanderij III;Transverse Mercator");
	_cs.Add(3027, "GK-RSA_37E;37*0*0.5*0*1 0*1*0;GK RSA 37 East;Transverse Mercator");
	_cs.Add(3028, "GK-RSA_39E;39*0*0.5*0*1 0*1*0;GK RSA 39 East;Transverse Mercator");
	_cs.Add(3029, "GK-RSA_41E;41*0*0.5*0*1 0*1*0;GK RSA 41 East;Transverse Mercator");
	_cs.Add(3030, "Minna-UTM-30;8.5*0*0.5*0*0.9996 500000*1*10000000;Minna UTM 30 North;Transverse Mercator");
	_cs.Add(3031, "Minna-UTM-31;2.5*0*0.5*0*0.9996 500000*1*10000000;Minna UTM 31 North;Transverse Mercator");
	_cs.Add(3032, "Accra_UTM_Zone_30N;0*51.1*0.5*5*3.15948844632387*0.9996 500000*1*10000000;Accra UTM 30 North;UTM");
	_cs.Add(3033, "ETRS_1989_UTM_33N;15*0*0.5*0*0.9996 500000*1*0;ETRS89 UTM 33 North;Transverse Mercator");
	_cs.Add(3034, "ETRS_1989_LCC;10.5*52.1*0.5*35*65*0.995 4000000*1*2800000;ETRS89 LCC Europe;Lambert Conformal Conic");
	_cs.Add(3035, "ETRS_1989_LAEA;9.95666666666667*52.1*0.5*0*1 4321000*1*3210000;ETRS LAEA Europe;Lambert Azimuthal Equal Area");
	_cs.Add(3036, "UPS_Israel_M;0*90*0.5*35.2045692777778*294.973 2000000*1*2000000;Israel TM Grid;Polar Stereographic (Var. B)");
	// The entries labelled with the family "UTM" other than 3000 (3001, 3002, 3032, 3037 to 3039)
	// share the opening "0*51.1*0.5" and 3.15948844632387 as their fifth value, and differ mainly
	// in the fourth value, for example 4.21022096930166 here.
	_cs.Add(3037, "Bogota_UTM_18;0*51.1*0.5*-75*3.15948844632387*1 1000000*0.999999999997616*10000000;Bogota UTM 18 North;UTM");
	_cs.Add(3038, "Bogota_UTM_17;0*51.1*0.5*-81*3.15948844632387*1 1000000*0.999999999997616*10000000;Bogota UTM 17 North;UTM");
	_cs.Add(3039, "UTM_28N_ETRF89_Portugal;0*51.1*0.5*-15*3.15948844632387*0.9996 500000*1*0;UTM ETRS89 28 North;UTM");
	_cs.Add(3040, "TM_Norway_4Z;5*0*0.5*0*0.9996 4500000*1*0;TM Norway 4 Zero;Transverse Mercator");
	_cs.Add(3041, "TM_Norway_5Z;7.66666666666667*0*0.5*0*0.9996 4500000*1*0;TM Norway 5 Zero;Transverse Mercator");
	_cs.Add(3042, "TM_Norway_6Z;12.1666666666667*0*0.5*0*0.9996 4500000*1*0;TM Norway 6 Zero;Transverse Mercator");
	// Three groups of unequal size: four values, then two, then three, with a negative value
	// inside the second-to-last group.
	_cs.Add(3043, "TM_West_OSGB_1936;0*52.1*0.5*-4*400000 0*0.9996012717 400000*-100000*0;TM West OSGB 1936;Transverse Mercator");
	_cs.Add(3044, "Warsaw_2000_PL_1;15*0*0.5*0*0.999923 5300000*1*0;Warsaw 2000 PL 1;Transverse Mercator");
	_cs.Add(3045, "Warsaw_2000_PL_2;18*0*0.5*0*0.999923 6500000*1*0;Warsaw 2000 PL 2;Transverse Mercator");
	_cs.Add(3046, "Warsaw_2000_PL_3;21*0*0.5*0*0.999923 7500000*1*0;Warsaw 2000 PL 3;Transverse Mercator");
	_cs.Add(3047, "Warsaw_2000_PL_4;24*0*0.5*0*0.999923 8300000*1*0;Warsaw 2000 PL 4;Transverse Mercator");
	_cs.Add(3048, "LCC65_ATF_IDF;1.99093472*49.5*0.5*41*64*1 1700000*1*0;Lambert 65 Ile de France;Lambert Conformal Conic");
	_cs.Add(3049, "LCC65_NEIGES_CORSE;8.189993075*41*0.5*41*43*1 900000*1*0;Lambert 65 Corsica NEIGES;Lambert Conformal Conic");
	_cs.Add(3050, "LCC65_CC_CORSE;8.899694333*42.03*0.5*41*43*1 1000000*1*0;Lambert 65 France CC CORSE;Lambert Conformal Conic");
	_cs.Add(3051, "LCC65_CC42;3.289165742*42.08*0.5*42*42*0.999462643 1700000*1*1200000;Lambert 65 France CC42;Lambert Conformal Conic");
	_cs.Add(3052, "LCC65_CC43;3.87713185*43.03*0.5*43*43*0.9994471507 1700000*1*1200000;Lambert 65 France CC43;Lambert Conformal Conic");
	_cs.Add(3053, "LCC65_CC44;3.514692437*44.1*0.5*44*44*0.9992985577 1700000*1*2200000;Lambert 65 France CC44;Lambert Conformal Conic");
	_cs.Add(3054, "LCC65_CC45;3.395646639*45.1*0.5*45*45*0.9992902978 1700000*1*2200000;Lambert 65 France CC45;Lambert Conformal Conic");
	_cs.Add(3055, "LCC65_CC46;3.059383628*45.54*0.5*46*46*0.9992634623 1700000*1*2200000;Lambert 65 France CC46;Lambert Conformal Conic");
	_cs.Add(3056, "LCC65_CC47;2.72661*46.18*0.5*47*47*0.9992455187 1700000*1*2200000;Lambert 65 France CC47;Lambert Conformal Conic");
	// The first group has seven values here and the second group's middle value is not 1, unlike
	// its CC neighbours, whose first groups have six values.
	_cs.Add(3057, "LCC65_CC48;2.337228714*47.42*0.5*48*48.7486559055556*0.9992565*1 1700000*0.99992253929664*2200000;Lambert 65 France CC48;Lambert Conformal Conic");
	_cs.Add(3058, "LCC65_CC49;3.429100711*48.45*0.5*49*49*0.9992814954 1700000*1*2200000;Lambert 65 France CC49;Lambert Conformal Conic");
	// This first group has five values and ends on the two 50 values, with no closing 1 or other
	// trailing value.
	_cs.Add(3059, "LCC65_CC50;2.148079167*49.04*0.5*50*50 1700000*0.99991944*2200000;Lambert 65 France CC50;Lambert Conformal Conic");
	_cs.Add(3060, "TMg_LeVan;104*21.05*0.5*0*0.99995 500000*1*0;HN72 / Bach Long Vi;Transverse Mercator");
	_cs.Add(3061, "UTM_Zone_48N_WGS_1984;105*0*0.5*0*0.9996 500000*1*0;WGS 84 / UTM zone 48N;Transverse Mercator");
	_cs.Add(3062, "UTM_Zone_49N_WGS_1984;111*0*0.5*0*0.9996 500000*1*0;WGS 84 / UTM zone 49N;Transverse Mercator");
	_cs.Add(3063, "UTM_Zone_50N_WGS_1984;117*0*0.5*0*0.9996 500000*1*0;WGS 84 / UTM zone 50N;Transverse Mercator");
	_cs.Add(3064, "GK_z23_Gdansk;23.1666666666667*0*0.5*0*0.9993 277731.874*0.9993*5772672.669;GK z23 Gdansk;Transverse Mercator");
	_cs.Add(3065, "GK_z17_Slupsk;17*0*0.5*0*0.9993 283150.361*0.9993*5743252.899;GK z17 Slupsk;Transverse Mercator");
	_cs.Add(3066, "GK_z11_Elblag;20.9166666666667*0*0.5*0*0.9993 261367.134*0.9993*5948278.057;GK z11 Elblag;Transverse Mercator");
	_cs.Add(3067, "GK_z14_Olsztyn;20.5833333333333*0*0.5*0*1 284979.066*1*5779058.563;GK14 Olsztyn;Transverse Mercator");
	_cs.Add(3068, "GK_z17_Mragowo;22.0833333333333*0*0.5*0*1 337157.678*1*5852062.315;GK17 Mragowo;Transverse Mercator");
	// The first-field name contains a space, so spaces cannot mark where the name ends; only the
	// semicolon does.
	_cs.Add(3069, "PUWG92-PL KUCAPY;18.75*0*0.5*0*0.999714802 306341.451*0.999714802*5830124.698;PUWG KUCAPY;Transverse Mercator");
	_cs.Add(3070, "GK_z20_NidaKlajpeda;21.0833333333333*0*0.5*0*0.9993 269398.952*0.9993*5931128.382;GK z20 NidaKlajpeda;Transverse Mercator");
	// The last value is written in exponent notation, so the numeric text here is not always plain
	// decimal.
	_cs.Add(3071, "GK_z30_KSIEG-Palanga;18.9166666666667*0*0.5*0*0.999998093 3315483.556*0.999998093*3.20000042892194E-08;GK z30 KSIEG-Palanga;Transverse Mercator");
	_cs.Add(3072, "Starosiolka-Kharkiv-z33;33.6666666666667*0*0.5*0*1 3365194.642*1*24555.35;GK Starosiolka Kharkiv z33;Transverse Mercator");
	// Same parameters as 3074 apart from the final value of the second group, -6000000 against 0.
	_cs.Add(3073, "LKS92_Latvia_TM;24*0*0.5*0*0.9996 500000*1*-6000000;TM LKS 92 Latvia;Transverse Mercator");
	_cs.Add(3074, "LKS94_Latvia_TM;24*0*0.5*0*0.9996 500000*1*0;TM LKS 94 Latvia;Transverse Mercator");
	// From TM30 to TM39 the first value stays at 0 while the fourth steps by 6: TM30 has -30, TM35
	// has 0, TM39 has 24. In 3033 the same role is reversed, with 15 as the first value and 0 as
	// the fourth.
	_cs.Add(3075, "ETRS_1989_TM30;0*0*0.5*-30*0.9996 500000*1*0;ETRS89 TM 30;Transverse Mercator");
	_cs.Add(3076, "ETRS_1989_TM31;0*0*0.5*-24*0.9996 500000*1*0;ETRS89 TM 31;Transverse Mercator");
	_cs.Add(3077, "ETRS_1989_TM32;0*0*0.5*-18*0.9996 500000*1*0;ETRS89 TM 32;Transverse Mercator");
	_cs.Add(3078, "ETRS_1989_TM33;0*0*0.5*-12*0.9996 500000*1*0;ETRS89 TM 33;Transverse Mercator");
	_cs.Add(3079, "ETRS_1989_TM34;0*0*0.5*-6*0.9996 500000*1*0;ETRS89 TM 34;Transverse Mercator");
	_cs.Add(3080, "ETRS_1989_TM35;0*0*0.5*0*0.9996 500000*1*0;ETRS89 TM 35;Transverse Mercator");
	_cs.Add(3081, "ETRS_1989_TM36;0*0*0.5*6*0.9996 500000*1*0;ETRS89 TM 36;Transverse Mercator");
	_cs.Add(3082, "ETRS_1989_TM37;0*0*0.5*12*0.9996 500000*1*0;ETRS89 TM 37;Transverse Mercator");
	_cs.Add(3083, "ETRS_1989_TM38;0*0*0.5*18*0.9996 500000*1*0;ETRS89 TM 38;Transverse Mercator");
	_cs.Add(3084, "ETRS_1989_TM39;0*0*0.5*24*0.9996 500000*1*0;ETRS89 TM 39;Transverse Mercator");
	_cs.Add(3085, "ETRS_1989_LCC_N;25*64.25*0.5*19*81*1 1500000*1*0;ETRS89 LCC N;Lambert Conformal Conic");
	// Differs from 3088 only in the sixth value of the first group (0.9988085293 against 1) and in
	// the name and display name.
	_cs.Add(3086, "ETRS_1989_LCC_C;25*54.75*0.5*19*81*0.9988085293 1500000*1*0;ETRS89 LCC C;Lambert Conformal Conic");
	_cs.Add(3087, "ETRS_1989_LCC_S;25*63.15*0.5*61*69*1 1500000*1*0;ETRS89 LCC S;Lambert Conformal Conic");
	_cs.Add(3088, "ETRS_1989_LCC_safe;25*54.75*0.5*19*81*1 1500000*1*0;ETRS89 LCC safe;Lambert Conformal Conic");
	_cs.Add(3089, "TG07S_LAMB_1;35.625*0*0.5*0*0.99986 2300000*1*0;TG07S Lamb 1;Transverse Mercator");
	_cs.Add(3090, "TG07S_LAMB_3;39.625*0*0.5*0*0.99986 2500000*1*0;TG07S Lamb 3;Transverse Mercator");
	_cs.Add(3091, "TG07S_LAMB_5;43.6300875*0*0.5*0*0.99986 2700000*1*0;TG07S Lamb 5;Transverse Mercator");
	// Both opening values are negative and the first group has five values, ending in -48.
	_cs.Add(3092, "Chatham_LCC;-176.333333333333*-44*0.5*39*-48 300000*1*300000;Chatham LCC;Lambert Conformal Conic");
	_cs.Add(3093, "BEL72_Lambert_II_wide;4.3679*0*0.5*0*1 150000*0.999989*5400088.438;BEL72 Lambert II wide;Transverse Mercator");
	_cs.Add(3094, "ETRS_1989_TmBaltic93;24*0*0.5*0*0.9996 500000*1*0;ETRS89 TM Baltic93;Transverse Mercator");
	_cs.Add(3095, "NAD_1983_Accra_Ghana_National_Grid;0*0*0.5*0*0.99975 274377.636*1*-4493277.659;NAD83 Accra Ghana grid;Transverse Mercator");
	// Key 3096 is given exactly the same string as 3095, so both keys receive one text.
	_cs.Add(3096, "NAD_1983_Accra_Ghana_National_Grid;0*0*0.5*0*0.99975 274377.636*1*-4493277.659;NAD83 Accra Ghana grid;Transverse Mercator");
	// The name field holds several words separated by spaces.
	_cs.Add(3097, "ETRS 1989 LCC Netherlands Zuid-Holland Islands;5.88722222222227*51.0527777777778*0.5*0*1 50000*1*50000;ZHTRS08 Eilanden LCC;Lambert Conformal Conic");
	_cs.Add(3098, "NAD_1983_Maracaibo_Lambert_Colombia_West;-74.7765392735653*4.20095237594446*0.5*0*1 726943.937*1*325110.253;Maracaibo - Colombia West;Lambert Conformal Conic");
	// The last entry made by this method, at key 3099; its family label "Equirectangular" appears
	// in no other entry here.
	_cs.Add(3099, "World_Equidistant_Cylindrical;0*0*0.5*0*1 0*1*0;WGS 84 / World Equidistant Cylindrical;Equirectangular");
    }

    /// <summary>
    /// Makes one Add per listed key, in ascending order but with gaps between key runs. Each string
    /// has five semicolon-separated fields: a name, one '*'-separated group, then three single
    /// values. Values are never grouped with spaces here, so 25884 carries the same numbers as 3094
    /// in the other table ("24*0*0.5*0*0.9996 500000*1*0") but splits them as
    /// "24*0*0.5*0*0.9996;500000;1;0".
    /// </summary>
    private static void _addESRItoEPSG(T_esriNamesMap _cs)
    {
	// The group here ends with 500000, where most entries in this table end with a value near 1
	// such as 0.9996 or 1.
	_cs.Add(23850, "TM_1998_Brunei_3_degree_GTM;114.296657033333*4.83308525*0.5*0*500000;550000;1;5341522.935");
	_cs.Add(23851, "TM65_Ireland_Grid;-8.00000003375*53.5*0.5*0*1.000035;200001.018;0.99982;250000");
	_cs.Add(23852, "TM75_Irish_Grid;-8.00000003375*53.5*0.5*0*0.09999966;200000.018;1;250000");
	_cs.Add(23853, "MTM_NAD83_Michigan_Old_Michigan_2_degree;-84.35877229*44.2383145833333*0.5*0*0.9999;304801;1;0");
	// In each GK_Zone entry the first value rises by 3 and the next field by 1000000 per zone:
	// zone 3 has 9 and 3500000, zone 4 has 12 and 4500000, and so on to zone 9 with 27 and
	// 9500000.
	_cs.Add(23866, "GK_Zone_3;9*0*0.5*0*1;3500000;1;0");
	_cs.Add(23867, "GK_Zone_4;12*0*0.5*0*1;4500000;1;0");
	_cs.Add(23868, "GK_Zone_5;15*0*0.5*0*1;5500000;1;0");
	_cs.Add(23869, "GK_Zone_6;18*0*0.5*0*1;6500000;1;0");
	_cs.Add(23870, "GK_Zone_7;21*0*0.5*0*1;7500000;1;0");
	_cs.Add(23871, "GK_Zone_8;24*0*0.5*0*1;8500000;1;0");
	_cs.Add(23872, "GK_Zone_9;27*0*0.5*0*1;9500000;1;0");
	// The same names and values as 23866 to 23872 reappear with the last field set to 250000
	// instead of 0, and the run goes on to zone 10 (30 and 10500000).
	_cs.Add(23877, "GK_Zone_3;9*0*0.5*0*1;3500000;1;250000");
	_cs.Add(23878, "GK_Zone_4;12*0*0.5*0*1;4500000;1;250000");
	_cs.Add(23879, "GK_Zone_5;15*0*0.5*0*1;5500000;1;250000");
	_cs.Add(23880, "GK_Zone_6;18*0*0.5*0*1;6500000;1;250000");
	_cs.Add(23881, "GK_Zone_7;21*0*0.5*0*1;7500000;1;250000");
	_cs.Add(23882, "GK_Zone_8;24*0*0.5*0*1;8500000;1;250000");
	_cs.Add(23883, "GK_Zone_9;27*0*0.5*0*1;9500000;1;250000");
	_cs.Add(23884, "GK_Zone_10;30*0*0.5*0*1;10500000;1;250000");
	_cs.Add(23886, "TM65_Irish_Grid;-8.00000003375*53.5*0.5*0*1.000035;200001.017778;1;0");
	_cs.Add(23887, "TM_65_Irish_Nat_Grid;-8.00000003375*53.5*0.5*0*1.000035;200001.017778;0.99982;300000");
	_cs.Add(23888, "Ran_TM45_5d;45*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(23889, "Ran_TM49_5d;49*0*0.5*0*1;500000;0.9999;0");
	// The texts for 23890 and 23891 match 23888 and 23889 exactly, and 23892 to 23894 match 23886,
	// 23887 and 23852, so those keys come in pairs with one text.
	_cs.Add(23890, "Ran_TM45_5d;45*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(23891, "Ran_TM49_5d;49*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(23892, "TM65_Irish_Grid;-8.00000003375*53.5*0.5*0*1.000035;200001.017778;1;0");
	_cs.Add(23893, "TM_65_Irish_Nat_Grid;-8.00000003375*53.5*0.5*0*1.000035;200001.017778;0.99982;300000");
	_cs.Add(23894, "TM75_Irish_Grid;-8.00000003375*53.5*0.5*0*0.09999966;200000.018;1;250000");
	_cs.Add(23946, "TM45_Iran;45*0*0.5*0*0.9999;500000;0.99999884;0");
	_cs.Add(23947, "Qatar_National_Grid;51.2167146097222*24.4514193805556*0.5*0*1;100000;0.99999;100000");
	// Same text as 23947.
	_cs.Add(23948, "Qatar_National_Grid;51.2167146097222*24.4514193805556*0.5*0*1;100000;0.99999;100000");
	_cs.Add(24047, "German_Rd_Map_Grid;12*0*0.5*0*1;2520000;1;0");
	// Differs from 24047 only in the second field (6500000 against 2520000).
	_cs.Add(24048, "German_Rd_Map_Grid;12*0*0.5*0*1;6500000;1;0");
	_cs.Add(24100, "LKS_1994_Lithuania_TM;24*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24200, "JAD2001_Jamaica_Grid;0*18*0.5*-77*1;250000;1;150000");
	_cs.Add(24305, "Batavia_3DegreeTM_zone_5;105*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(24306, "Batavia_3DegreeTM_zone_6;108*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(24311, "Batavia_3DegreeTM_zone_11;123*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(24312, "Batavia_3DegreeTM_zone_12;126*0*0.5*0*1;500000;0.9999;0");
	_cs.Add(24313, "Batavia_3DegreeTM_zone_13;129*0*0.5*0*1;500000;0.9999;0");
	// The opening value is in exponent notation, and 24345 and 24373 use a negative exponent-form
	// value, so plain, signed and exponent-form numbers all occur.
	_cs.Add(24342, "GDA_UTM_zone_42;1.00772432583333E-08*0*0.5*93*0.9996;500000;1;10000000");
	_cs.Add(24343, "GDA_UTM_zone_43;1.00772432583333E-08*0*0.5*99*0.9996;500000;1;10000000");
	_cs.Add(24344, "GDA_UTM_zone_44;1.00772432583333E-08*0*0.5*105*0.9996;500000;1;10000000");
	_cs.Add(24345, "GDA_UTM_zone_45;-5.03862162916667E-09*0*0.5*111*0.9996;500000;1;10000000");
	_cs.Add(24346, "GDA_UTM_zone_46;1.00772432583333E-08*0*0.5*117*0.9996;500000;1;10000000");
	_cs.Add(24347, "GDA_UTM_zone_47;1.00772432583333E-08*0*0.5*123*0.9996;500000;1;10000000");
	// The GDA_MGA entries for zones 42 to 47 repeat the numbers of the GDA_UTM entries for the
	// same zones; the MGA run then goes on to zone 55, raising the fourth value by 6 each zone,
	// from 93 at zone 42 to 171 at zone 55.
	_cs.Add(24370, "GDA_MGA_zone_42;1.00772432583333E-08*0*0.5*93*0.9996;500000;1;10000000");
	_cs.Add(24371, "GDA_MGA_zone_43;1.00772432583333E-08*0*0.5*99*0.9996;500000;1;10000000");
	_cs.Add(24372, "GDA_MGA_zone_44;1.00772432583333E-08*0*0.5*105*0.9996;500000;1;10000000");
	_cs.Add(24373, "GDA_MGA_zone_45;-5.03862162916667E-09*0*0.5*111*0.9996;500000;1;10000000");
	_cs.Add(24374, "GDA_MGA_zone_46;1.00772432583333E-08*0*0.5*117*0.9996;500000;1;10000000");
	_cs.Add(24375, "GDA_MGA_zone_47;1.00772432583333E-08*0*0.5*123*0.9996;500000;1;10000000");
	_cs.Add(24376, "GDA_MGA_zone_48;1.00772432583333E-08*0*0.5*129*0.9996;500000;1;10000000");
	_cs.Add(24377, "GDA_MGA_zone_49;1.00772432583333E-08*0*0.5*135*0.9996;500000;1;10000000");
	_cs.Add(24378, "GDA_MGA_zone_50;1.00772432583333E-08*0*0.5*141*0.9996;500000;1;10000000");
	_cs.Add(24379, "GDA_MGA_zone_51;1.00772432583333E-08*0*0.5*147*0.9996;500000;1;10000000");
	_cs.Add(24380, "GDA_MGA_zone_52;1.00772432583333E-08*0*0.5*153*0.9996;500000;1;10000000");
	_cs.Add(24381, "GDA_MGA_zone_53;1.00772432583333E-08*0*0.5*159*0.9996;500000;1;10000000");
	_cs.Add(24382, "GDA_MGA_zone_54;1.00772432583333E-08*0*0.5*165*0.9996;500000;1;10000000");
	_cs.Add(24383, "GDA_MGA_zone_55;1.00772432583333E-08*0*0.5*171*0.9996;500000;1;10000000");
	_cs.Add(24500, "RGF_1993_Lambert_Conformal_Conic;3*46.5*0.5*44*49;1700000;1;5200000");
	_cs.Add(24547, "TM_Zone_47_North;117*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24548, "TM_Zone_48_North;123*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24571, "TM_Zone_51_North;141*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24718, "UTM_18_Mexico;-105*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24719, "UTM_19_Mexico;-99*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24720, "UTM_20_Mexico;-93*0*0.5*0*0.9996;500000;1;0");
	// These five entries end in 10000000, while the SAD69 entries 24877 to 24882 with the same
	// first values (-81 to -51) end in 0.
	_cs.Add(24817, "UTM_17_South;-81*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24818, "UTM_18_South;-75*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24819, "UTM_19_South;-69*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24820, "UTM_20_South;-63*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24821, "UTM_21_South;-57*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24877, "SAD69_UTM_zone_17N;-81*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24878, "SAD69_UTM_zone_18N;-75*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24879, "SAD69_UTM_zone_19N;-69*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24880, "SAD69_UTM_zone_20N;-63*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24881, "SAD69_UTM_zone_21N;-57*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(24882, "SAD69_UTM_zone_22N;-51*0*0.5*0*0.9996;500000;1;0");
	// SAD69_UTM_zone_21N appears at 24881 and here, differing only in the last field (0 against
	// 10000000).
	_cs.Add(24891, "SAD69_UTM_zone_21N;-57*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24892, "SAD69_UTM_zone_22N;-51*0*0.5*0*0.9996;500000;1;10000000");
	_cs.Add(24893, "SAD69_UTM_zone_23N;-45*0*0.5*0*0.9996;500000;1;10000000");
	// Same values as 23946; only the name differs, by a trailing underscore.
	_cs.Add(25000, "TM45_Iran_;45*0*0.5*0*0.9999;500000;0.99999884;0");
	// The name has a trailing underscore like 25000, but unlike that entry the numbers also differ
	// from 23947: the second and last fields are 0 here against 100000 there.
	_cs.Add(25231, "Qatar_National_Grid_;51.2167146097222*24.4514193805556*0.5*0*1;0;0.99999;0");
	_cs.Add(25391, "Luzon_1911_Luzon_zone_I;122*16.5*0.5*0*0.99995;300000;1;800000");
	_cs.Add(25392, "Luzon_1911_Luzon_zone_II;122*14.5*0.5*0*0.99995;500000;1;800000");
	_cs.Add(25393, "Luzon_1911_Luzon_zone_III;121*14*0.5*0*0.99995;500000;1;800000");
	_cs.Add(25394, "Luzon_1911_Luzon_zone_IV;121*13*0.5*0*0.99995;500000;1;800000");
	_cs.Add(25395, "Luzon_1911_Luzon_zone_V;121*8*0.5*0*0.99995;500000;1;800000");
	// The first value steps by 6 from -15 at zone 28 to 45 at zone 38; zone 33 has 15, the value
	// 3033 also opens with.
	_cs.Add(25828, "ETRS89_UTM_zone_28;-15*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25829, "ETRS89_UTM_zone_29;-9*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25830, "ETRS89_UTM_zone_30;-3*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25831, "ETRS89_UTM_zone_31;3*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25832, "ETRS89_UTM_zone_32;9*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25833, "ETRS89_UTM_zone_33;15*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25834, "ETRS89_UTM_zone_34;21*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25835, "ETRS89_UTM_zone_35;27*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25836, "ETRS89_UTM_zone_36;33*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25837, "ETRS89_UTM_zone_37;39*0*0.5*0*0.9996;500000;1;0");
	_cs.Add(25838, "ETRS89_UTM_zone_38;45*0*0.5*0*0.9996;500000;1;0");
	// The last key this method passes to Add; its values match 24100 and the parameters of 3094 in
	// the other table.
	_cs.Add(25884, "ETRS89_TM_Baltic_1993;24*0*0.5*0*0.9996;500000;1;0");
    }
 }
}
