/*
 * Fills two caller-supplied lists with fixed runs of integer keys, each paired with an empty
 * string, through two private static helpers of the partial __Global class. AddAreas3100To3199
 * adds every key from 3100 to 3199 in rising order to a DRAROVEL_CSAreaList.
 * AddEsriNames25932To26799 adds 100 selected keys between 25932 and 26799, also in rising order,
 * to a T_esriNamesMap. The helpers share no state, touch only the list they are given, and can be
 * called in either order.
 */
using System.Runtime.InteropServices;
using System.Data.SqlTypes;
using LorlaRel.NDK;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
  public static partial class __Global
	{
		#region private
		/// <summary>
		/// FIPSZC population helper.
		/// </summary>
		/// <param name="_cs">
		/// list to be populated
		/// </param>
		private static void AddAreas3100To3199( DRAROVEL_CSAreaList _cs )
		{
			// Keys here run one step apart, so the n-th call adds 3099 plus n; for example, the
			// 51st call adds 3150. The block makes 100 calls in all, one for each key in the range
			// in the method name.
			_cs.Add( 3100, "" );
			_cs.Add( 3101, "" );
			_cs.Add( 3102, "" );
			_cs.Add( 3103, "" );
			_cs.Add( 3104, "" );
			_cs.Add( 3105, "" );
			_cs.Add( 3106, "" );
			_cs.Add( 3107, "" );
			_cs.Add( 3108, "" );
			_cs.Add( 3109, "" );
			_cs.Add( 3110, "" );
			_cs.Add( 3111, "" );
			_cs.Add( 3112, "" );
			_cs.Add( 3113, "" );
			_cs.Add( 3114, "" );
			_cs.Add( 3115, "" );
			_cs.Add( 3116, "" );
			_cs.Add( 3117, "" );
			_cs.Add( 3118, "" );
			_cs.Add( 3119, "" );
			_cs.Add( 3120, "" );
			_cs.Add( 3121, "" );
			_cs.Add( 3122, "" );
			_cs.Add( 3123, "" );
			_cs.Add( 3124, "" );
			_cs.Add( 3125, "" );
			_cs.Add( 3126, "" );
			_cs.Add( 3127, "" );
			_cs.Add( 3128, "" );
			_cs.Add( 3129, "" );
			_cs.Add( 3130, "" );
			_cs.Add( 3131, "" );
			_cs.Add( 3132, "" );
			_cs.Add( 3133, "" );
			_cs.Add( 3134, "" );
			_cs.Add( 3135, "" );
			_cs.Add( 3136, "" );
			_cs.Add( 3137, "" );
			_cs.Add( 3138, "" );
			_cs.Add( 3139, "" );
			_cs.Add( 3140, "" );
			_cs.Add( 3141, "" );
			_cs.Add( 3142, "" );
			_cs.Add( 3143, "" );
			_cs.Add( 3144, "" );
			_cs.Add( 3145, "" );
			_cs.Add( 3146, "" );
			_cs.Add( 3147, "" );
			_cs.Add( 3148, "" );
			_cs.Add( 3149, "" );
			// Halfway point: the 50 keys 3100 to 3149 have already been added before this call.
			_cs.Add( 3150, "" );
			_cs.Add( 3151, "" );
			_cs.Add( 3152, "" );
			_cs.Add( 3153, "" );
			_cs.Add( 3154, "" );
			_cs.Add( 3155, "" );
			_cs.Add( 3156, "" );
			_cs.Add( 3157, "" );
			_cs.Add( 3158, "" );
			_cs.Add( 3159, "" );
			_cs.Add( 3160, "" );
			_cs.Add( 3161, "" );
			_cs.Add( 3162, "" );
			_cs.Add( 3163, "" );
			_cs.Add( 3164, "" );
			_cs.Add( 3165, "" );
			_cs.Add( 3166, "" );
			_cs.Add( 3167, "" );
			_cs.Add( 3168, "" );
			_cs.Add( 3169, "" );
			_cs.Add( 3170, "" );
			_cs.Add( 3171, "" );
			_cs.Add( 3172, "" );
			_cs.Add( 3173, "" );
			_cs.Add( 3174, "" );
			_cs.Add( 3175, "" );
			_cs.Add( 3176, "" );
			_cs.Add( 3177, "" );
			_cs.Add( 3178, "" );
			_cs.Add( 3179, "" );
			_cs.Add( 3180, "" );
			_cs.Add( 3181, "" );
			_cs.Add( 3182, "" );
			_cs.Add( 3183, "" );
			_cs.Add( 3184, "" );
			_cs.Add( 3185, "" );
			_cs.Add( 3186, "" );
			_cs.Add( 3187, "" );
			_cs.Add( 3188, "" );
			_cs.Add( 3189, "" );
			_cs.Add( 3190, "" );
			_cs.Add( 3191, "" );
			_cs.Add( 3192, "" );
			_cs.Add( 3193, "" );
			_cs.Add( 3194, "" );
			_cs.Add( 3195, "" );
			_cs.Add( 3196, "" );
			_cs.Add( 3197, "" );
			_cs.Add( 3198, "" );
			// This is the last of the 100 calls; 3199 closes the range given in the method name.
			_cs.Add( 3199, "" );
		}

		/// <summary>
		/// NamesMap.DAT population helper.
		/// </summary>
		/// <param name="_cs">
		/// list to be populated
		/// </param>
		private static void AddEsriNames25932To26799( T_esriNamesMap _cs )
		{
			// Unlike the area block, this run is sparse. It opens at 25932, the lower bound in the
			// method name, then jumps straight to 26191, so no key in between is added.
			_cs.Add( 25932, "" );
			_cs.Add( 26191, "" );
			_cs.Add( 26192, "" );
			_cs.Add( 26193, "" );
			// Another gap follows: after 26193 the next key is 26237, and single keys or short
			// pairs continue up to 26692.
			_cs.Add( 26237, "" );
			_cs.Add( 26331, "" );
			_cs.Add( 26332, "" );
			_cs.Add( 26391, "" );
			_cs.Add( 26392, "" );
			_cs.Add( 26393, "" );
			_cs.Add( 26432, "" );
			_cs.Add( 26591, "" );
			_cs.Add( 26592, "" );
			_cs.Add( 26632, "" );
			_cs.Add( 26692, "" );
			// From 26701 the keys become consecutive and run up to 26722.
			_cs.Add( 26701, "" );
			_cs.Add( 26702, "" );
			_cs.Add( 26703, "" );
			_cs.Add( 26704, "" );
			_cs.Add( 26705, "" );
			_cs.Add( 26706, "" );
			_cs.Add( 26707, "" );
			_cs.Add( 26708, "" );
			_cs.Add( 26709, "" );
			_cs.Add( 26710, "" );
			_cs.Add( 26711, "" );
			_cs.Add( 26712, "" );
			_cs.Add( 26713, "" );
			_cs.Add( 26714, "" );
			_cs.Add( 26715, "" );
			_cs.Add( 26716, "" );
			_cs.Add( 26717, "" );
			_cs.Add( 26718, "" );
			_cs.Add( 26719, "" );
			_cs.Add( 26720, "" );
			_cs.Add( 26721, "" );
			_cs.Add( 26722, "" );
			// Keys 26723 to 26728 are skipped; the run resumes here and continues without a break
			// to 26760.
			_cs.Add( 26729, "" );
			_cs.Add( 26730, "" );
			_cs.Add( 26731, "" );
			_cs.Add( 26732, "" );
			_cs.Add( 26733, "" );
			_cs.Add( 26734, "" );
			_cs.Add( 26735, "" );
			_cs.Add( 26736, "" );
			_cs.Add( 26737, "" );
			_cs.Add( 26738, "" );
			_cs.Add( 26739, "" );
			_cs.Add( 26740, "" );
			_cs.Add( 26741, "" );
			_cs.Add( 26742, "" );
			_cs.Add( 26743, "" );
			_cs.Add( 26744, "" );
			_cs.Add( 26745, "" );
			_cs.Add( 26746, "" );
			_cs.Add( 26747, "" );
			_cs.Add( 26748, "" );
			_cs.Add( 26749, "" );
			_cs.Add( 26750, "" );
			_cs.Add( 26751, "" );
			_cs.Add( 26752, "" );
			_cs.Add( 26753, "" );
			_cs.Add( 26754, "" );
			_cs.Add( 26755, "" );
			_cs.Add( 26756, "" );
			_cs.Add( 26757, "" );
			_cs.Add( 26758, "" );
			_cs.Add( 26759, "" );
			_cs.Add( 26760, "" );
			// Keys 26761 to 26765 are skipped; this run goes on to 26787.
			_cs.Add( 26766, "" );
			_cs.Add( 26767, "" );
			_cs.Add( 26768, "" );
			_cs.Add( 26769, "" );
			_cs.Add( 26770, "" );
			_cs.Add( 26771, "" );
			_cs.Add( 26772, "" );
			_cs.Add( 26773, "" );
			_cs.Add( 26774, "" );
			_cs.Add( 26775, "" );
			_cs.Add( 26776, "" );
			_cs.Add( 26777, "" );
			_cs.Add( 26778, "" );
			_cs.Add( 26779, "" );
			_cs.Add( 26780, "" );
			_cs.Add( 26781, "" );
			_cs.Add( 26782, "" );
			_cs.Add( 26783, "" );
			_cs.Add( 26784, "" );
			_cs.Add( 26785, "" );
			_cs.Add( 26786, "" );
			_cs.Add( 26787, "" );
			// Keys 26788 to 26790 are skipped. The final run ends at 26799, the upper bound in the
			// method name, and brings the total to 100 calls.
			_cs.Add( 26791, "" );
			_cs.Add( 26792, "" );
			_cs.Add( 26793, "" );
			_cs.Add( 26794, "" );
			_cs.Add( 26795, "" );
			_cs.Add( 26796, "" );
			_cs.Add( 26797, "" );
			_cs.Add( 26798, "" );
			_cs.Add( 26799, "" );
		}
		#endregion
	}
}
