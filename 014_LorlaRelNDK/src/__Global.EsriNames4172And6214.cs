/*
 * Fills a caller-supplied T_esriNamesMap with two blocks of integer keys. Each key is paired with
 * the value that eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL returns for a fixed integer
 * argument. Each of the two private static methods first tests its own flag through eIyZVkxnm, and
 * only when that returns true does it make its 100 Add calls in ascending key order. Neither
 * method keeps any state of its own; the map passed in is the only thing written. The key ranges
 * 6214–6668 and 4172–4276 do not overlap, so the two methods add disjoint keys and yield the same
 * final set of keys in either call order.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
  public static partial class __Global
  {
    /// <summary>
    /// Adds 100 entries keyed from 6214 up to 6668 to _cs when its guard holds; otherwise it
    /// returns having added nothing. Only 100 of the 455 integers in that range appear as keys. It
    /// returns no value, so the caller learns what happened only by looking at the map afterwards.
    /// </summary>
    private static void AddDatumNames6214To6668(T_esriNamesMap _cs)
    {
      // The check runs before any Add, so a false result leaves _cs exactly as it came in rather
      // than partly filled. The argument 13780 belongs to this block alone, while the geographic
      // block below tests 13784.
      if(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(13780))
      {
        // Each line pairs a key with what eRBOVaylL returns for that line's own argument. Those
        // arguments rise strictly from one line to the next (539644, 539676, 539704, ...). Because
        // each key carries its own argument, reordering lines would not change which value a key
        // receives.
        _cs.Add(6214,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539644));
        _cs.Add(6215,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539676));
        _cs.Add(6216,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539704));
        // Keys are not contiguous: 6217 is skipped between 6216 and 6218, so a lookup of 6217 gets
        // nothing from this method.
        _cs.Add(6218,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539736));
        _cs.Add(6219,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539756));
        _cs.Add(6220,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539788));
        _cs.Add(6221,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539812));
        _cs.Add(6222,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539850));
        _cs.Add(6223,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539866));
        _cs.Add(6224,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539890));
        _cs.Add(6225,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539906));
        _cs.Add(6226,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539942));
        _cs.Add(6227,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(539976));
        _cs.Add(6228,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540006));
        _cs.Add(6229,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540026));
        _cs.Add(6230,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540054));
        _cs.Add(6231,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540088));
        _cs.Add(6232,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540122));
        // 6233 is skipped here, as are 6248 and 6264 further down. The list holds only the keys
        // written out, not every integer in the range.
        _cs.Add(6234,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540140));
        _cs.Add(6235,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540160));
        _cs.Add(6236,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540200));
        _cs.Add(6237,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540230));
        _cs.Add(6238,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540266));
        _cs.Add(6239,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540304));
        _cs.Add(6240,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540334));
        _cs.Add(6241,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540364));
        _cs.Add(6242,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540396));
        _cs.Add(6243,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540428));
        _cs.Add(6244,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540464));
        _cs.Add(6245,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540490));
        _cs.Add(6246,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540510));
        _cs.Add(6247,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540554));
        _cs.Add(6249,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540578));
        _cs.Add(6250,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540594));
        _cs.Add(6251,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540614));
        _cs.Add(6252,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540646));
        _cs.Add(6253,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540662));
        _cs.Add(6254,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540690));
        _cs.Add(6255,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540728));
        _cs.Add(6256,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540758));
        _cs.Add(6257,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540784));
        _cs.Add(6258,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540808));
        _cs.Add(6259,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540834));
        _cs.Add(6260,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540866));
        _cs.Add(6261,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540886));
        _cs.Add(6262,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540910));
        _cs.Add(6263,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540932));
        _cs.Add(6265,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540950));
        _cs.Add(6266,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(540980));
        // From here the keys thin out (6274, 6283, 6288, 6289, 6306), then come 6312–6317 and
        // 6319, with 6318 absent.
        _cs.Add(6274,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541006));
        _cs.Add(6283,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541030));
        _cs.Add(6288,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541054));
        _cs.Add(6289,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541088));
        _cs.Add(6306,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541116));
        _cs.Add(6312,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541142));
        _cs.Add(6313,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541156));
        _cs.Add(6314,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541184));
        _cs.Add(6315,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541246));
        _cs.Add(6316,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541278));
        _cs.Add(6317,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541326));
        _cs.Add(6319,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541374));
        // Keys 6320 through 6599 are all absent. The 6600s block keeps its own gaps: for example,
        // 6605–6607 and 6610 are not added.
        _cs.Add(6600,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541410));
        _cs.Add(6601,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541444));
        _cs.Add(6602,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541476));
        _cs.Add(6603,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541510));
        _cs.Add(6604,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541542));
        _cs.Add(6608,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541580));
        _cs.Add(6609,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541636));
        _cs.Add(6611,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541672));
        _cs.Add(6612,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541708));
        _cs.Add(6613,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541732));
        _cs.Add(6621,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541766));
        _cs.Add(6623,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541798));
        _cs.Add(6625,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541822));
        _cs.Add(6630,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541852));
        _cs.Add(6632,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541890));
        _cs.Add(6633,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541922));
        _cs.Add(6634,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541952));
        _cs.Add(6639,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(541996));
        _cs.Add(6641,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542014));
        _cs.Add(6646,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542042));
        _cs.Add(6647,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542076));
        _cs.Add(6648,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542102));
        _cs.Add(6649,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542128));
        _cs.Add(6650,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542154));
        _cs.Add(6651,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542180));
        _cs.Add(6652,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542206));
        _cs.Add(6653,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542232));
        _cs.Add(6654,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542258));
        _cs.Add(6655,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542284));
        _cs.Add(6656,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542310));
        _cs.Add(6658,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542336));
        _cs.Add(6659,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542368));
        _cs.Add(6660,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542416));
        _cs.Add(6661,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542444));
        // 6662 and 6663 are absent before this final run 6664–6668, the five highest keys in the
        // block.
        _cs.Add(6664,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542474));
        _cs.Add(6665,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542538));
        _cs.Add(6666,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542600));
        _cs.Add(6667,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542630));
        // Last of the 100 entries and the upper bound of the method's range; after this line the
        // method returns with no result to report.
        _cs.Add(6668,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542688));
      }
    }

    /// <summary>
    /// Adds 100 entries keyed 4172 through 4276 under a separate guard. It writes into the same map
    /// type as the datum block, and being private it is reached only from code within __Global.
    /// </summary>
    private static void AddGeographicNames4172To4276(T_esriNamesMap _cs)
    {
      // Same all-or-nothing guard as the datum block, but tested with its own argument 13784, so
      // either block can be added while the other is left out.
      if(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(13784))
      {
        // The eRBOVaylL arguments here start at 542722, just above the 542688 used for the final
        // datum entry, and keep rising. No argument is therefore shared between the two blocks.
        _cs.Add(4172,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542722));
        _cs.Add(4173,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542746));
        _cs.Add(4174,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542774));
        _cs.Add(4175,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542820));
        _cs.Add(4176,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542866));
        // 4177 is skipped between 4176 and 4178, so a caller asking for that key finds nothing
        // from this method.
        _cs.Add(4178,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542928));
        _cs.Add(4179,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(542982));
        _cs.Add(4180,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543036));
        _cs.Add(4181,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543072));
        _cs.Add(4182,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543114));
        _cs.Add(4183,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543170));
        _cs.Add(4184,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543220));
        _cs.Add(4185,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543272));
        // Both 4186 and 4187 are absent. This jump from 4185 to 4188 is one of the gaps that leave
        // 100 entries out of the 105 integers in 4172–4276.
        _cs.Add(4188,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543308));
        _cs.Add(4189,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543338));
        _cs.Add(4190,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543362));
        _cs.Add(4191,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543396));
        _cs.Add(4192,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543434));
        _cs.Add(4193,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543468));
        _cs.Add(4194,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543502));
        _cs.Add(4195,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543536));
        _cs.Add(4196,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543582));
        // 4197 is skipped here, the fourth of the five missing keys in this block.
        _cs.Add(4198,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543624));
        _cs.Add(4199,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543652));
        _cs.Add(4200,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543684));
        _cs.Add(4201,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543720));
        _cs.Add(4202,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543746));
        _cs.Add(4203,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543788));
        _cs.Add(4204,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543830));
        _cs.Add(4205,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543872));
        _cs.Add(4206,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543898));
        _cs.Add(4207,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543922));
        _cs.Add(4208,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543946));
        _cs.Add(4209,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543968));
        _cs.Add(4210,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(543996));
        _cs.Add(4211,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544024));
        _cs.Add(4212,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544050));
        _cs.Add(4213,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544088));
        _cs.Add(4214,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544116));
        _cs.Add(4215,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544152));
        _cs.Add(4216,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544184));
        // 4217 is the fifth and last gap. From 4218 through 4276 every key is present, 59 in a
        // row, which with the 41 earlier keys gives the 100 total.
        _cs.Add(4218,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544220));
        _cs.Add(4219,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544244));
        _cs.Add(4220,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544280));
        _cs.Add(4221,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544308));
        _cs.Add(4222,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544350));
        _cs.Add(4223,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544370));
        _cs.Add(4224,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544398));
        _cs.Add(4225,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544418));
        _cs.Add(4226,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544458));
        _cs.Add(4227,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544496));
        _cs.Add(4228,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544530));
        _cs.Add(4229,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544554));
        _cs.Add(4230,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544586));
        _cs.Add(4231,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544624));
        _cs.Add(4232,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544662));
        _cs.Add(4233,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544684));
        _cs.Add(4234,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544724));
        _cs.Add(4235,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544748));
        _cs.Add(4236,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544792));
        _cs.Add(4237,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544826));
        _cs.Add(4238,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544866));
        _cs.Add(4239,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544908));
        _cs.Add(4240,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544942));
        _cs.Add(4241,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(544976));
        _cs.Add(4242,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545012));
        _cs.Add(4243,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545048));
        _cs.Add(4244,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545088));
        _cs.Add(4245,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545118));
        _cs.Add(4246,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545142));
        _cs.Add(4247,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545190));
        _cs.Add(4248,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545218));
        _cs.Add(4249,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545284));
        _cs.Add(4250,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545304));
        _cs.Add(4251,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545328));
        _cs.Add(4252,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545364));
        _cs.Add(4253,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545384));
        _cs.Add(4254,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545416));
        _cs.Add(4255,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545458));
        _cs.Add(4256,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545492));
        _cs.Add(4257,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545522));
        _cs.Add(4258,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545550));
        _cs.Add(4259,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545580));
        _cs.Add(4260,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545616));
        _cs.Add(4261,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545640));
        _cs.Add(4262,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545668));
        _cs.Add(4263,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545694));
        _cs.Add(4264,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545716));
        _cs.Add(4265,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545738));
        _cs.Add(4266,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545772));
        _cs.Add(4267,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545802));
        _cs.Add(4268,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545852));
        _cs.Add(4269,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545910));
        _cs.Add(4270,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545960));
        _cs.Add(4271,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(545996));
        _cs.Add(4272,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(546034));
        _cs.Add(4273,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(546078));
        _cs.Add(4274,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(546106));
        _cs.Add(4275,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(546134));
        _cs.Add(4276,eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(546152));
      }
    }
  }
}
