/*
 * Registers a fixed batch of 100 aliases on a projected coordinate system list, each pairing a
 * string fetched from AliasResources.KeyVerifier with an integer between 4437 and 5116. A single
 * private static method on the partial class __Global does all the work. It asks
 * KeyVerifier.CheckKey whether to proceed and, if so, calls AddAlias once per entry in source
 * order. The list passed in is the only state touched here, and nothing is cached or returned, so
 * callers learn nothing about whether the batch was added or skipped.
 */
namespace LorlaRel.NDK
{
  public static partial class __Global
  {
    /// <summary>
    /// The method returns void and reports nothing, so a caller that needs to know whether aliases
    /// were added must inspect _cs afterwards. Being private, it can be called only from members of
    /// __Global, including its other partial parts.
    /// </summary>
    private static void
        AddProjectedAliases4437To5116
      (
         DRAROVEL_CSProjectedCoordinateSystemList _cs
      )
    {
      // Everything below depends on this one boolean. When CheckKey(14436) returns false, the
      // method falls through with _cs unchanged and no string is fetched. A null _cs only throws
      // when this check passes, because the first member access on it is inside the branch.
      if ( AliasResources.KeyVerifier.CheckKey(14436) )
      {
        // Each call has the same shape: -1 first, a looked-up string second, and an integer third.
        // The third arguments rise in strictly ascending order through the whole list, which makes
        // a missing or misplaced entry easy to spot. There is no try/catch, so if any GetString or
        // AddAlias call throws, the exception leaves the method after the calls above it have
        // already run.
        _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1411864),
               4437
           );

          // GetString arguments are written as literals rather than computed, and the gaps between
          // them are uneven near the top. From 1411864 to 1411992 is 128, then 46 to 1412038 and
          // 46 again to 1412084, so no entry's argument can be worked out from its neighbour's.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1411992),
               4438
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412038),
               4439
           );

          // The third argument jumps here from 4439 to 4455, and the values in between are not
          // part of this batch. Keeping the ascending order means placing any new call between
          // these two, with its own GetString literal.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412084),
               4455
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412184),
               4456
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412288),
               4457
           );

          // Another jump, from 4457 to 4462, and the GetString argument steps by 110 twice:
          // 1412288 to 1412398 to 1412508.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412398),
               4462
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412508),
               4467
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412558),
               4471
           );

          // From 4484 through 4489 the third argument runs without gaps, and the GetString
          // argument climbs by exactly 66 per entry. It goes from 1412604 up to 1412934, then to
          // 1413000 for 4491.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412604),
               4484
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412670),
               4485
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412736),
               4486
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412802),
               4487
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412868),
               4488
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1412934),
               4489
           );

          // 4490 is skipped. From 4491 the longest unbroken run begins, covering every integer up
          // to 4554, 64 consecutive entries, with GetString stepping by 42 at first.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413000),
               4491
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413042),
               4492
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413084),
               4493
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413126),
               4494
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413168),
               4495
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413210),
               4496
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413252),
               4497
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413294),
               4498
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413336),
               4499
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413378),
               4500
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413420),
               4501
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413462),
               4502
           );

          // Inside the run the GetString stride changes. It is 42 up to 1413462, drops to 40 for
          // 4503 through 4507 (1413502 to 1413662), and returns to 42 at 4508.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413502),
               4503
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413542),
               4504
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413582),
               4505
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413622),
               4506
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413662),
               4507
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413704),
               4508
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413746),
               4509
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413788),
               4510
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413830),
               4511
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413872),
               4512
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413914),
               4513
           );

          // From 4514 the stride becomes 60. For example, 4514 uses 1413974 and 4534 uses 1413974
          // + 20 × 60 = 1415174.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1413974),
               4514
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414034),
               4515
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414094),
               4516
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414154),
               4517
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414214),
               4518
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414274),
               4519
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414334),
               4520
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414394),
               4521
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414454),
               4522
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414514),
               4523
           );

          // Each GetString literal and its third argument are paired only by sitting in the same
          // call. Changing one entry therefore means editing both numbers together; moving just
          // one of them silently attaches a string to a different integer.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414574),
               4524
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414634),
               4525
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414694),
               4526
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414754),
               4527
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414814),
               4528
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414874),
               4529
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414934),
               4530
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1414994),
               4531
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415054),
               4532
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415114),
               4533
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415174),
               4534
           );

          // 4535 through 4543 step by 58 instead (1415232 to 1415696). 4544 then resumes steps of
          // 60 with 1415756.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415232),
               4535
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415290),
               4536
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415348),
               4537
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415406),
               4538
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415464),
               4539
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415522),
               4540
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415580),
               4541
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415638),
               4542
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415696),
               4543
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415756),
               4544
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415816),
               4545
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415876),
               4546
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415936),
               4547
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1415996),
               4548
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416056),
               4549
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416116),
               4550
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416176),
               4551
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416236),
               4552
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416296),
               4553
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416356),
               4554
           );

          // 4555 to 4558 are absent, so 4559 stands alone after the run of 64. Its GetString
          // argument still follows the 60 stride: 1416356 + 60 = 1416416.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416416),
               4559
           );

          // From here the third argument makes the widest jumps in the list, 4559 to 4647 to 4826
          // to 4839 to 5048. The GetString steps differ at each entry: 38, 48, 52, 54.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416454),
               4647
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416502),
               4826
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416554),
               4839
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416608),
               5048
           );

          // 5069 through 5072 run without gaps, but their GetString steps are 44, 64, 64 and 74
          // rather than a steady stride.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416652),
               5069
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416716),
               5070
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416780),
               5071
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416854),
               5072
           );

          // After 5072 the list skips to 5105, and the final run from 5105 to 5116 is gapless. Its
          // twelve entries step GetString by 44 up to 5110 (1416936 to 1417156), then by 46 to the
          // end.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416936),
               5105
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1416980),
               5106
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417024),
               5107
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417068),
               5108
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417112),
               5109
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417156),
               5110
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417202),
               5111
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417248),
               5112
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417294),
               5113
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417340),
               5114
           );

          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417386),
               5115
           );

          // This is the last alias and the highest third argument, 5116, the upper bound in the
          // method's name. Nothing here records that the batch was added, so calling the method
          // again while CheckKey still passes issues all 100 AddAlias calls a second time.
          _cs.AddAlias
           (
               -1,
               AliasResources.KeyVerifier.GetString(1417432),
               5116
           );
      }
    }
  }
}
