/*
 * Registers a fixed batch of alias strings for projected coordinate system codes 2857 through 2967
 * on a list that the caller passes in. Each alias text is fetched from StringResources.Decoder by
 * a numeric key rather than written inline, and the whole batch depends on one availability check
 * of that decoder. The list is the only state this code changes. Every call goes through its
 * AddAlias method, with -1 as the first argument, the decoded string second and the code third.
 * Codes in that range that have no line here get no alias from this method.
 */
using System.Text;

using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;



namespace LorlaRel.NDK
{
	public static unsafe partial class __Global
	{
		/// <summary>
		/// Takes the list to extend and changes it in place. It returns nothing, so the caller
		/// can't tell whether any alias was added. Being private and static on the partial __Global
		/// class, it can only be reached from code inside that class. A null list would throw a
		/// NullReferenceException at the first AddAlias call, but only after the availability check
		/// has passed.
		/// </summary>
		private static void AddProjectedAliases_2857_2967(global::LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystemList _cs)
		{
			// The 100 AddAlias calls below run only when this check for key 14404 returns true.
			// When it returns false, the method returns without adding any alias from this batch
			// and without raising an error.
			if (StringResources.Decoder.IsAvailable(14404))
			{
				// Each line pairs one decoded string with one code. Here the text stored under key
				// 1346918 becomes an alias of code 2857. The first argument is the same -1 on
				// every line in this method, and the string keys rise from line to line.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1346918), 2857);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347030), 2858);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347142), 2859);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347246), 2860);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347354), 2861);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347458), 2862);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347556), 2863);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347670), 2864);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347784), 2865);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1347882), 2866);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348008), 2867);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348126), 2868);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348250), 2869);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348368), 2870);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348476), 2871);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348586), 2872);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348698), 2873);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348808), 2874);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1348916), 2875);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349026), 2876);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349138), 2877);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349254), 2878);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349366), 2879);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349472), 2880);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349572), 2881);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349680), 2882);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349788), 2883);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1349898), 2884);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350006), 2885);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350114), 2886);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350218), 2887);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350328), 2888);
				// Codes 2889 and 2890 are skipped, so the codes jump from 2888 to 2891 while the
				// string keys keep rising without a matching gap.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350432), 2891);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350544), 2892);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350656), 2893);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350756), 2894);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1350884), 2895);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351008), 2896);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351130), 2897);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351256), 2898);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351378), 2899);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351494), 2900);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351610), 2901);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351718), 2902);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351832), 2903);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1351952), 2904);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352066), 2905);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352176), 2906);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352292), 2907);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352402), 2908);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352526), 2909);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352656), 2910);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352786), 2911);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1352898), 2912);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353010), 2913);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353128), 2914);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353246), 2915);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353348), 2916);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353454), 2917);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353576), 2918);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353686), 2919);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353808), 2920);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1353914), 2921);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354028), 2922);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354146), 2923);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354260), 2924);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354372), 2925);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354484), 2926);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354600), 2927);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354716), 2928);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354830), 2929);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1354948), 2930);
				// Code 2931 has no entry, so the batch resumes at 2932.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355062), 2932);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355122), 2933);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355178), 2934);
				// Codes 2935 to 2941 are passed over, so the next alias registered is for 2942.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355236), 2942);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355298), 2943);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355368), 2944);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355422), 2945);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355464), 2946);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355506), 2947);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355548), 2948);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355590), 2949);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355632), 2950);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355674), 2951);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355716), 2952);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355760), 2953);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355846), 2954);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355918), 2955);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1355974), 2956);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356030), 2957);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356086), 2958);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356142), 2959);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356198), 2960);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356254), 2961);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356310), 2962);
				// Code 2963 is not registered, and the sequence continues at 2964.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356366), 2964);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356424), 2965);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356522), 2966);
				// This last call registers code 2967, the upper bound named in the method. After
				// it the list holds whatever these calls added, and no final step or check
				// follows.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1356620), 2967);
			}
		}
	}
}
