/*
 * Fills a map supplied by the caller with integer keys and values, but only when one guard call
 * returns true. The keys run from 3176 to 3373, and each value is the result of an eRBOVaylL call
 * with a rising integer argument. The class keeps no state of its own. All output goes into the
 * map passed in, so the caller owns that map and decides when this runs. If the guard returns
 * false, nothing is added and the method simply returns.
 */
namespace LorlaRel.NDK
{
  #region Global

#pragma warning disable 1591
  public static partial class __Global
  {
    /// <summary>
    /// Returns nothing; its only effect is the entries it adds to _cs. The map must be non-null
    /// when the guard passes, because the first Add dereferences it. When the guard fails, _cs is
    /// never touched, so a null map goes unnoticed on that path.
    /// </summary>
    static void initialization( T_esriNamesMap _cs )
    {
      // Everything below depends on this single call with the fixed argument 14044. Only its bool
      // result is used, so the whole run of Add calls is either attempted in order or skipped
      // entirely. There is no partial selection of entries.
      if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(14044)){
 // Keys are added in ascending order but are not contiguous. Key 3177 is skipped here, so this
 // method adds no entry for it. Each value is whatever eRBOVaylL returns for its argument,
 // evaluated once at insertion time.
 _cs.Add(  3176, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(846728) );
 _cs.Add(  3178, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(846772) );
 _cs.Add(  3179, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(846830) );
 _cs.Add(  3180, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(846888) );
 _cs.Add(  3181, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(846946) );
 _cs.Add(  3182, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847004) );
 _cs.Add(  3183, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847062) );
 _cs.Add(  3184, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847120) );
 _cs.Add(  3185, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847178) );
 _cs.Add(  3186, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847236) );
 _cs.Add(  3187, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847294) );
 _cs.Add(  3188, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847352) );
 _cs.Add(  3189, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847410) );
 _cs.Add(  3190, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847468) );
 _cs.Add(  3191, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847518) );
 _cs.Add(  3192, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847568) );
 _cs.Add(  3193, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847618) );
 _cs.Add(  3194, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847668) );
 _cs.Add(  3195, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847718) );
 _cs.Add(  3196, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847770) );
 _cs.Add(  3197, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847822) );
 _cs.Add(  3198, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847874) );
 _cs.Add(  3199, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847926) );
 _cs.Add(  3200, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847970) );
 // The arguments are not evenly spaced. For example, 847970 to 847998 is a step of 28, while
 // 851854 to 851976 further down is a step of 122. The argument for a new entry therefore cannot
 // be derived from its neighbour by a fixed stride.
 _cs.Add(  3201, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(847998) );
 _cs.Add(  3202, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848042) );
 _cs.Add(  3203, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848086) );
 // The keys jump here from 3203 to 3294, so this method adds nothing for 3204 through 3293. The
 // argument sequence shows no matching jump: 848086 to 848130 is a step of 44, like several
 // earlier ones.
 _cs.Add(  3294, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848130) );
 _cs.Add(  3296, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848210) );
 _cs.Add(  3297, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848246) );
 _cs.Add(  3298, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848282) );
 _cs.Add(  3299, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848318) );
 // Key 3300 is skipped, just as 3295 was just above.
 _cs.Add(  3301, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848354) );
 _cs.Add(  3302, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848426) );
 _cs.Add(  3303, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848480) );
 _cs.Add(  3304, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848534) );
 _cs.Add(  3305, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848584) );
 _cs.Add(  3306, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848634) );
 _cs.Add(  3307, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848686) );
 _cs.Add(  3308, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848744) );
 _cs.Add(  3309, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848788) );
 _cs.Add(  3310, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848856) );
 _cs.Add(  3311, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(848924) );
 _cs.Add(  3312, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849002) );
 _cs.Add(  3313, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849048) );
 // Keys 3314 and 3315 are skipped, so the run resumes at 3316 right after 3313.
 _cs.Add(  3316, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849096) );
 _cs.Add(  3317, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849154) );
 _cs.Add(  3318, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849212) );
 _cs.Add(  3319, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849266) );
 _cs.Add(  3320, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849320) );
 _cs.Add(  3321, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849374) );
 _cs.Add(  3322, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849428) );
 _cs.Add(  3323, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849482) );
 _cs.Add(  3324, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849536) );
 _cs.Add(  3325, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849590) );
 _cs.Add(  3326, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849644) );
 _cs.Add(  3327, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849698) );
 _cs.Add(  3328, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849752) );
 _cs.Add(  3329, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849816) );
 _cs.Add(  3330, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849900) );
 _cs.Add(  3331, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(849984) );
 _cs.Add(  3332, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850068) );
 _cs.Add(  3333, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850152) );
 _cs.Add(  3334, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850218) );
 _cs.Add(  3335, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850284) );
 _cs.Add(  3336, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850350) );
 // Key 3337 is skipped; the run goes from 3336 straight to 3338.
 _cs.Add(  3338, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850412) );
 _cs.Add(  3339, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850460) );
 _cs.Add(  3340, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850516) );
 _cs.Add(  3341, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850572) );
 _cs.Add(  3342, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850628) );
 _cs.Add(  3343, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850676) );
 _cs.Add(  3344, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850736) );
 _cs.Add(  3345, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850796) );
 _cs.Add(  3346, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850856) );
 _cs.Add(  3347, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850902) );
 _cs.Add(  3348, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(850974) );
 // Key 3349 is skipped; the run goes from 3348 straight to 3350.
 _cs.Add(  3350, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851056) );
 _cs.Add(  3351, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851110) );
 _cs.Add(  3352, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851164) );
 _cs.Add(  3353, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851218) );
 _cs.Add(  3354, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851274) );
 _cs.Add(  3355, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851332) );
 _cs.Add(  3356, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851408) );
 _cs.Add(  3357, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851472) );
 _cs.Add(  3358, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851538) );
 // The argument steps widen from here on, to between 102 and 122 per entry. Earlier steps were
 // mostly around 50.
 _cs.Add(  3359, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851640) );
 _cs.Add(  3360, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851752) );
 _cs.Add(  3361, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851854) );
 _cs.Add(  3362, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(851976) );
 _cs.Add(  3363, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852086) );
 _cs.Add(  3364, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852206) );
 _cs.Add(  3365, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852316) );
 // Key 3366 is skipped; the run goes from 3365 straight to 3367.
 _cs.Add(  3367, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852436) );
 _cs.Add(  3368, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852494) );
 _cs.Add(  3369, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852552) );
 _cs.Add(  3370, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852610) );
 _cs.Add(  3371, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852656) );
 _cs.Add(  3372, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852702) );
 // This is the last of the 100 Add calls, and its key 3373 is the highest one added. No key
 // repeats within this method, so these calls cannot collide with one another. Whether they
 // collide with entries already in _cs depends on the map.
 _cs.Add(  3373, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(852748) );
      }
    }
  }
#pragma warning restore 1591

  #endregion
}
