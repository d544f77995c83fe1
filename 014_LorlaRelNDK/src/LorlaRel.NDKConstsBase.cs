/*
 * Registers a fixed set of aliases on a DRAROVEL_CSProjectedCoordinateSystemList, as one private
 * helper on the partial __Global class. The helper first checks a guard flag from
 * eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS and, when that check returns true, adds nothing. Otherwise
 * it makes exactly 100 AddAlias calls in a fixed order. Each call pairs a value fetched from the
 * same helper class with an integer code from 2968 to 3115. The list passed in is the only state
 * the method changes, so callers must supply it already constructed.
 */
namespace LorlaRel.NDK {

	#pragma warning disable 1591

	static public partial class __Global {
		/// <summary>
		/// Because the method is private and static, it can only be called from code inside the
		/// __Global partial class, which must pass in the list it wants filled. The integer codes
		/// it adds run in ascending order but not every code in the range appears. For example,
		/// 2974, 2983 to 2986, 2989, 2990 and 3001 to 3002 have no entry, so a lookup of those
		/// codes must not rely on this method.
		/// </summary>
		private static void AddProjectedAliases2968To3115( DRAROVEL_CSProjectedCoordinateSystemList _cs ) {
			// The guard is checked once, before any alias is added, so the outcome is all or
			// nothing at entry: when eIyZVkxnm(14408) is true the list is left exactly as the
			// caller passed it, and when false all 100 calls below are attempted.
			if ( eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm( 14408 ) ) return ;
			// Every call passes -1 as the first argument and reads its second argument through
			// eRBOVaylL. The eRBOVaylL arguments grow from 1356728 here to 1362184 on the last
			// call, in step with the codes. Keep that pairing intact when editing: moving a code
			// to another line attaches it to a different fetched value.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1356728 ), 2968 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1356836 ), 2969 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1356880 ), 2970 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1356922 ), 2971 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1356958 ), 2972 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1356996 ), 2973 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357038 ), 2975 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357074 ), 2976 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357114 ), 2977 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357152 ), 2978 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357200 ), 2979 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357262 ), 2980 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357306 ), 2981 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357348 ), 2982 ) ;
			// From here the codes jump from 2982 to 2987, so 2983 through 2986 are not registered.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357404 ), 2987 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357482 ), 2988 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357510 ), 2991 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357580 ), 2992 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357670 ), 2993 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357750 ), 2994 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357850 ), 2995 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357890 ), 2996 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357944 ), 2997 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1357984 ), 2998 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358028 ), 2999 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358074 ), 3000 ) ;
			// Codes 3001 and 3002 are skipped, and the run 3003 to 3005 is followed by a jump
			// straight to 3019.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358116 ), 3003 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358158 ), 3004 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358200 ), 3005 ) ;
			// From 3019 to 3031 only odd codes appear, one per line: 3019, 3021, 3023, 3025, 3027,
			// 3029 and 3031, so the even codes in between have no alias here.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358264 ), 3019 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358294 ), 3021 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358324 ), 3023 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358354 ), 3025 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358384 ), 3027 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358414 ), 3029 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358444 ), 3031 ) ;
			// From 3032 the codes become consecutive again through 3035, then skip 3036 and 3037.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358524 ), 3032 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358626 ), 3033 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358704 ), 3034 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358734 ), 3035 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358766 ), 3038 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358808 ), 3039 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358850 ), 3040 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358892 ), 3041 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358934 ), 3042 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1358976 ), 3043 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359018 ), 3044 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359060 ), 3045 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359102 ), 3046 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359144 ), 3047 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359186 ), 3048 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359228 ), 3049 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359270 ), 3050 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359312 ), 3051 ) ;
			// After 3051 the sequence resumes at 3057, leaving 3052 to 3056 out, and then picks up
			// 3059 and 3060 before jumping to 3064.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359354 ), 3057 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359400 ), 3059 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359440 ), 3060 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359496 ), 3064 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359542 ), 3065 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359588 ), 3066 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359626 ), 3067 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359664 ), 3069 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359710 ), 3070 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359756 ), 3071 ) ;
			// The long consecutive run from 3069 to 3091 starts near here and is the largest
			// unbroken block in the method.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359812 ), 3072 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359874 ), 3073 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1359942 ), 3074 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360004 ), 3075 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360076 ), 3076 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360154 ), 3077 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360226 ), 3078 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360292 ), 3079 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360368 ), 3080 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360450 ), 3081 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360532 ), 3082 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360626 ), 3083 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360718 ), 3084 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360822 ), 3085 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360924 ), 3086 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1360982 ), 3087 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361050 ), 3088 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361130 ), 3089 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361220 ), 3090 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361310 ), 3091 ) ;
			// After 3091 the codes skip 3092 to 3096 and continue with 3097 to 3102.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361410 ), 3097 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361456 ), 3098 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361502 ), 3099 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361548 ), 3100 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361594 ), 3101 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361640 ), 3102 ) ;
			// Codes 3103 to 3105 are absent, and the remaining calls cover 3106 to 3115 without
			// gaps.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361692 ), 3106 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361746 ), 3107 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361814 ), 3108 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361864 ), 3109 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361940 ), 3110 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1361976 ), 3111 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1362016 ), 3112 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1362094 ), 3113 ) ;
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1362128 ), 3114 ) ;
			// This is the last call, adding code 3115, the upper end of the range in the method
			// name. Any alias added after this point would need its own eRBOVaylL argument above
			// 1362184 to keep the ascending order used throughout.
			_cs.AddAlias( -1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 1362184 ), 3115 ) ;
		}
	}
}
