/*
 * Registers, on the DRAROVEL_CSProjectedCoordinateSystemList instance passed in, one alias per
 * block for the numbers named in the EPSG comments, 3590 through 3689, a hundred blocks in all.
 * Each block sets a six-digit code string, appends it to a shared prefix that opens an AUTHORITY
 * clause naming EPSG, and hands that text together with -1 and an integer to AddAlias. The method
 * keeps no state beyond its two locals, so the blocks do not depend on one another except through
 * the reused code variable. The calls run in a single pass in ascending order, and the method
 * returns nothing: whatever AddAlias records stays in the list instance.
 */
namespace LorlaRel.NDK
{
  using System.IO.Compression;

  public static partial class __Global
  {

    /// <summary>
    /// Register EPSG aliases for DRAROVEL_CSProjectedCoordinateSystemList class.
    /// </summary>
    /// <param name="_cs">
    /// DRAROVEL_CSProjectedCoordinateSystemList class instance.
    /// </param>
    static void RegisterEPSG(DRAROVEL_CSProjectedCoordinateSystemList _cs)
    {
      // Both locals are shared by every block: path is set once and never changed, while code is
      // overwritten just before each call, so a block added without its own code assignment would
      // quietly reuse the previous block's value.
      string path, code;

      // The prefix stops right after the opening quote of the second field, so the text sent to
      // AddAlias is the prefix with the code appended directly, for example
      // AUTHORITY["EPSG","102417 in the first block, with nothing added after the digits.
      path = "AUTHORITY[\"EPSG\",\"";

      // EPSG:3590
      if (true)
      {
        // Codes start at 102417 and rise by one per block; wherever the last argument is a
        // literal, the code minus that number is always 98827, so 3590 plus 98827 gives the 102417
        // set here.
        code = "102417";
        // The first argument is the same -1 in every call, and path + code builds a fresh string
        // per call because path itself is never modified.
        _cs.AddAlias(-1, path + code, 3590);
      }

      // EPSG:3591
      if (true)
      {
        // The if (true) wrapper has no condition that can fail, so every registration in this
        // method runs each time it is called; the braces give no scope of their own since both
        // locals are declared above.
        code = "102418";
        _cs.AddAlias(-1, path + code, 3591);
      }

      // EPSG:3592
      if (true)
      {
        // Trace: 3592 plus 98827 gives 102419, matching the code assigned here and keeping the
        // one-step rise from the previous two blocks.
        code = "102419";
        _cs.AddAlias(-1, path + code, 3592);
      }

      // EPSG:3593
      if (true)
      {
        code = "102420";
        _cs.AddAlias(-1, path + code, 3593);
      }

      // EPSG:3594
      if (true)
      {
        code = "102421";
        _cs.AddAlias(-1, path + code, 3594);
      }

      // EPSG:3595
      if (true)
      {
        code = "102422";
        _cs.AddAlias(-1, path + code, 3595);
      }

      // EPSG:3596
      if (true)
      {
        code = "102423";
        _cs.AddAlias(-1, path + code, 3596);
      }

      // EPSG:3597
      if (true)
      {
        code = "102424";
        _cs.AddAlias(-1, path + code, 3597);
      }

      // EPSG:3598
      if (true)
      {
        code = "102425";
        _cs.AddAlias(-1, path + code, 3598);
      }

      // EPSG:3599
      if (true)
      {
        code = "102426";
        // 3599 pairs with 102426, the last code before the numbering in the comments crosses into
        // the 3600s.
        _cs.AddAlias(-1, path + code, 3599);
      }

      // EPSG:3600
      if (true)
      {
        code = "102427";
        _cs.AddAlias(-1, path + code, PDF_TILE_SIZE);
      }

      // EPSG:3601
      if (true)
      {
        // 3601 pairs with 102428, so the codes keep their one-per-block rhythm straight through
        // the 3600 block above.
        code = "102428";
        _cs.AddAlias(-1, path + code, 3601);
      }

      // EPSG:3602
      if (true)
      {
        code = "102429";
        _cs.AddAlias(-1, path + code, 3602);
      }

      // EPSG:3603
      if (true)
      {
        code = "102430";
        _cs.AddAlias(-1, path + code, 3603);
      }

      // EPSG:3604
      if (true)
      {
        code = "102431";
        _cs.AddAlias(-1, path + code, 3604);
      }

      // EPSG:3605
      if (true)
      {
        code = "102432";
        _cs.AddAlias(-1, path + code, 3605);
      }

      // EPSG:3606
      if (true)
      {
        code = "102433";
        _cs.AddAlias(-1, path + code, 3606);
      }

      // EPSG:3607
      if (true)
      {
        code = "102434";
        _cs.AddAlias(-1, path + code, 3607);
      }

      // EPSG:3608
      if (true)
      {
        code = "102435";
        _cs.AddAlias(-1, path + code, 3608);
      }

      // EPSG:3609
      if (true)
      {
        code = "102436";
        _cs.AddAlias(-1, path + code, 3609);
      }

      // EPSG:3610
      if (true)
      {
        // Trace for a later block: 3610 plus 98827 gives 102437, the value assigned on this line.
        code = "102437";
        _cs.AddAlias(-1, path + code, 3610);
      }

      // EPSG:3611
      if (true)
      {
        code = "102438";
        _cs.AddAlias(-1, path + code, 3611);
      }

      // EPSG:3612
      if (true)
      {
        code = "102439";
        _cs.AddAlias(-1, path + code, 3612);
      }

      // EPSG:3613
      if (true)
      {
        code = "102440";
        _cs.AddAlias(-1, path + code, 3613);
      }

      // EPSG:3614
      if (true)
      {
        code = "102441";
        _cs.AddAlias(-1, path + code, 3614);
      }

      // EPSG:3615
      if (true)
      {
        code = "102442";
        _cs.AddAlias(-1, path + code, 3615);
      }

      // EPSG:3616
      if (true)
      {
        code = "102443";
        _cs.AddAlias(-1, path + code, 3616);
      }

      // EPSG:3617
      if (true)
      {
        code = "102444";
        _cs.AddAlias(-1, path + code, 3617);
      }

      // EPSG:3618
      if (true)
      {
        code = "102445";
        _cs.AddAlias(-1, path + code, 3618);
      }

      // EPSG:3619
      if (true)
      {
        code = "102446";
        _cs.AddAlias(-1, path + code, 3619);
      }

      // EPSG:3620
      if (true)
      {
        code = "102447";
        // 3620 pairs with 102447; each group of ten blocks advances the code by exactly ten.
        _cs.AddAlias(-1, path + code, 3620);
      }

      // EPSG:3621
      if (true)
      {
        code = "102448";
        _cs.AddAlias(-1, path + code, 3621);
      }

      // EPSG:3622
      if (true)
      {
        code = "102449";
        _cs.AddAlias(-1, path + code, 3622);
      }

      // EPSG:3623
      if (true)
      {
        code = "102450";
        _cs.AddAlias(-1, path + code, 3623);
      }

      // EPSG:3624
      if (true)
      {
        code = "102451";
        _cs.AddAlias(-1, path + code, 3624);
      }

      // EPSG:3625
      if (true)
      {
        code = "102452";
        _cs.AddAlias(-1, path + code, 3625);
      }

      // EPSG:3626
      if (true)
      {
        code = "102453";
        _cs.AddAlias(-1, path + code, 3626);
      }

      // EPSG:3627
      if (true)
      {
        code = "102454";
        _cs.AddAlias(-1, path + code, 3627);
      }

      // EPSG:3628
      if (true)
      {
        code = "102455";
        _cs.AddAlias(-1, path + code, 3628);
      }

      // EPSG:3629
      if (true)
      {
        code = "102456";
        _cs.AddAlias(-1, path + code, 3629);
      }

      // EPSG:3630
      if (true)
      {
        code = "102457";
        // Midpoint check: 3630 plus 98827 gives 102457, so the pairing has not drifted after forty
        // blocks.
        _cs.AddAlias(-1, path + code, 3630);
      }

      // EPSG:3631
      if (true)
      {
        code = "102458";
        _cs.AddAlias(-1, path + code, 3631);
      }

      // EPSG:3632
      if (true)
      {
        code = "102459";
        _cs.AddAlias(-1, path + code, 3632);
      }

      // EPSG:3633
      if (true)
      {
        code = "102460";
        _cs.AddAlias(-1, path + code, 3633);
      }

      // EPSG:3634
      if (true)
      {
        code = "102461";
        _cs.AddAlias(-1, path + code, 3634);
      }

      // EPSG:3635
      if (true)
      {
        code = "102462";
        _cs.AddAlias(-1, path + code, 3635);
      }

      // EPSG:3636
      if (true)
      {
        code = "102463";
        _cs.AddAlias(-1, path + code, 3636);
      }

      // EPSG:3637
      if (true)
      {
        code = "102464";
        _cs.AddAlias(-1, path + code, 3637);
      }

      // EPSG:3638
      if (true)
      {
        code = "102465";
        _cs.AddAlias(-1, path + code, 3638);
      }

      // EPSG:3639
      if (true)
      {
        code = "102466";
        _cs.AddAlias(-1, path + code, 3639);
      }

      // EPSG:3640
      if (true)
      {
        code = "102467";
        // 3640 pairs with 102467; every code in this method is distinct, so no two blocks pass the
        // same alias text.
        _cs.AddAlias(-1, path + code, 3640);
      }

      // EPSG:3641
      if (true)
      {
        code = "102468";
        _cs.AddAlias(-1, path + code, 3641);
      }

      // EPSG:3642
      if (true)
      {
        code = "102469";
        _cs.AddAlias(-1, path + code, 3642);
      }

      // EPSG:3643
      if (true)
      {
        code = "102470";
        _cs.AddAlias(-1, path + code, 3643);
      }

      // EPSG:3644
      if (true)
      {
        code = "102471";
        _cs.AddAlias(-1, path + code, 3644);
      }

      // EPSG:3645
      if (true)
      {
        code = "102472";
        _cs.AddAlias(-1, path + code, 3645);
      }

      // EPSG:3646
      if (true)
      {
        code = "102473";
        _cs.AddAlias(-1, path + code, 3646);
      }

      // EPSG:3647
      if (true)
      {
        code = "102474";
        _cs.AddAlias(-1, path + code, 3647);
      }

      // EPSG:3648
      if (true)
      {
        code = "102475";
        _cs.AddAlias(-1, path + code, 3648);
      }

      // EPSG:3649
      if (true)
      {
        code = "102476";
        _cs.AddAlias(-1, path + code, 3649);
      }

      // EPSG:3650
      if (true)
      {
        code = "102477";
        // 3650 pairs with 102477, continuing the same offset of 98827.
        _cs.AddAlias(-1, path + code, 3650);
      }

      // EPSG:3651
      if (true)
      {
        code = "102478";
        _cs.AddAlias(-1, path + code, 3651);
      }

      // EPSG:3652
      if (true)
      {
        code = "102479";
        _cs.AddAlias(-1, path + code, 3652);
      }

      // EPSG:3653
      if (true)
      {
        code = "102480";
        _cs.AddAlias(-1, path + code, 3653);
      }

      // EPSG:3654
      if (true)
      {
        code = "102481";
        _cs.AddAlias(-1, path + code, 3654);
      }

      // EPSG:3655
      if (true)
      {
        code = "102482";
        _cs.AddAlias(-1, path + code, 3655);
      }

      // EPSG:3656
      if (true)
      {
        code = "102483";
        _cs.AddAlias(-1, path + code, 3656);
      }

      // EPSG:3657
      if (true)
      {
        code = "102484";
        _cs.AddAlias(-1, path + code, 3657);
      }

      // EPSG:3658
      if (true)
      {
        code = "102485";
        _cs.AddAlias(-1, path + code, 3658);
      }

      // EPSG:3659
      if (true)
      {
        code = "102486";
        _cs.AddAlias(-1, path + code, 3659);
      }

      // EPSG:3660
      if (true)
      {
        code = "102487";
        // 3660 pairs with 102487; the alias text differs from the neighbouring blocks only in the
        // last digits of the code.
        _cs.AddAlias(-1, path + code, 3660);
      }

      // EPSG:3661
      if (true)
      {
        code = "102488";
        _cs.AddAlias(-1, path + code, 3661);
      }

      // EPSG:3662
      if (true)
      {
        code = "102489";
        _cs.AddAlias(-1, path + code, 3662);
      }

      // EPSG:3663
      if (true)
      {
        code = "102490";
        _cs.AddAlias(-1, path + code, 3663);
      }

      // EPSG:3664
      if (true)
      {
        code = "102491";
        _cs.AddAlias(-1, path + code, 3664);
      }

      // EPSG:3665
      if (true)
      {
        code = "102492";
        _cs.AddAlias(-1, path + code, 3665);
      }

      // EPSG:3666
      if (true)
      {
        code = "102493";
        _cs.AddAlias(-1, path + code, 3666);
      }

      // EPSG:3667
      if (true)
      {
        code = "102494";
        _cs.AddAlias(-1, path + code, 3667);
      }

      // EPSG:3668
      if (true)
      {
        code = "102495";
        _cs.AddAlias(-1, path + code, 3668);
      }

      // EPSG:3669
      if (true)
      {
        code = "102496";
        _cs.AddAlias(-1, path + code, 3669);
      }

      // EPSG:3670
      if (true)
      {
        code = "102497";
        _cs.AddAlias(-1, path + code, 3670);
      }

      // EPSG:3671
      if (true)
      {
        code = "102498";
        _cs.AddAlias(-1, path + code, 3671);
      }

      // EPSG:3672
      if (true)
      {
        code = "102499";
        _cs.AddAlias(-1, path + code, 3672);
      }

      // EPSG:3673
      if (true)
      {
        // 102500 is set here for 3673; all codes stay six digits across the range from 102417 to
        // 102516, so the alias strings share one length.
        code = "102500";
        _cs.AddAlias(-1, path + code, 3673);
      }

      // EPSG:3674
      if (true)
      {
        code = "102501";
        _cs.AddAlias(-1, path + code, 3674);
      }

      // EPSG:3675
      if (true)
      {
        code = "102502";
        _cs.AddAlias(-1, path + code, 3675);
      }

      // EPSG:3676
      if (true)
      {
        code = "102503";
        _cs.AddAlias(-1, path + code, 3676);
      }

      // EPSG:3677
      if (true)
      {
        code = "102504";
        _cs.AddAlias(-1, path + code, 3677);
      }

      // EPSG:3678
      if (true)
      {
        code = "102505";
        _cs.AddAlias(-1, path + code, 3678);
      }

      // EPSG:3679
      if (true)
      {
        code = "102506";
        _cs.AddAlias(-1, path + code, 3679);
      }

      // EPSG:3680
      if (true)
      {
        code = "102507";
        // 3680 pairs with 102507, still one above the previous block's code.
        _cs.AddAlias(-1, path + code, 3680);
      }

      // EPSG:3681
      if (true)
      {
        code = "102508";
        _cs.AddAlias(-1, path + code, 3681);
      }

      // EPSG:3682
      if (true)
      {
        code = "102509";
        _cs.AddAlias(-1, path + code, 3682);
      }

      // EPSG:3683
      if (true)
      {
        code = "102510";
        _cs.AddAlias(-1, path + code, 3683);
      }

      // EPSG:3684
      if (true)
      {
        code = "102511";
        _cs.AddAlias(-1, path + code, 3684);
      }

      // EPSG:3685
      if (true)
      {
        code = "102512";
        _cs.AddAlias(-1, path + code, 3685);
      }

      // EPSG:3686
      if (true)
      {
        code = "102513";
        _cs.AddAlias(-1, path + code, 3686);
      }

      // EPSG:3687
      if (true)
      {
        code = "102514";
        _cs.AddAlias(-1, path + code, 3687);
      }

      // EPSG:3688
      if (true)
      {
        code = "102515";
        // 3688 pairs with 102515, the second-to-last registration.
        _cs.AddAlias(-1, path + code, 3688);
      }

      // EPSG:3689
      if (true)
      {
        code = "102516";
        // Final call: 3689 plus 98827 gives 102516, closing the hundred blocks, and the method
        // returns once this alias has been added.
        _cs.AddAlias(-1, path + code, 3689);
      }
    }
  }
}
