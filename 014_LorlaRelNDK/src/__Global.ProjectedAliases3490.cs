/*
 * Registers a run of aliases on a projected coordinate system list for the codes 3490 through
 * 3589. One guard call decides up front whether anything is registered. If it passes, each of the
 * 100 codes gets exactly one AddAlias call, in ascending order. Each call pairs the code with a
 * string fetched from StringProtection.Strings by its own numeric key, and passes the same leading
 * argument of -1. The list passed in is the only state touched, and the calls build on it in
 * sequence.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;

namespace LorlaRel.NDK
{
public static partial class __Global
{
  /// <summary>
  /// Adds one alias per code from 3490 to 3589 inclusive to _cs, so the name's bounds match the
  /// first and last code used below. The method is private to __Global, and its only effect is on
  /// _cs. If _cs is null and the guard does not return, the first AddAlias call throws a
  /// NullReferenceException before any alias is added.
  /// </summary>
  private static void AddProjectedAliases3490To3589( DRAROVEL_CSProjectedCoordinateSystemList _cs )
  {
    // Checked before any string is fetched or any alias added. When ShouldSkip(14420) is true, the
    // method returns with _cs untouched, so the whole range is registered or none of it is, at
    // least as far as this guard goes. The key 14420 is used only here.
    if ( StringProtection.Strings.ShouldSkip( 14420 ) )
      return;
    
    // Each call has the same shape: the first argument is always -1, the second is the string for
    // a key, and the third is the code. Here key 1377352 goes with code 3490. Each later line
    // raises the code by exactly one, and the key also rises on every line, so lines can be
    // checked by position.
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1377352 ) , 3490 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1377470 ) , 3491 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1377578 ) , 3492 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1377698 ) , 3493 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1377808 ) , 3494 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1377930 ) , 3495 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378038 ) , 3496 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378158 ) , 3497 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378264 ) , 3498 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378382 ) , 3499 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378490 ) , 3500 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378610 ) , 3501 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378724 ) , 3502 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378850 ) , 3503 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1378960 ) , 3504 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379082 ) , 3505 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379192 ) , 3506 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379314 ) , 3507 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379418 ) , 3508 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379534 ) , 3509 );
    // Halfway check: the code here is 3510, twenty past the first, which matches its position as
    // the 21st call.
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379632 ) , 3510 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379742 ) , 3511 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379848 ) , 3512 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1379966 ) , 3513 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380042 ) , 3514 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380150 ) , 3515 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380270 ) , 3516 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380376 ) , 3517 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380494 ) , 3518 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380600 ) , 3519 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380718 ) , 3520 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380824 ) , 3521 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1380942 ) , 3522 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381050 ) , 3523 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381170 ) , 3524 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381272 ) , 3525 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381386 ) , 3526 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381488 ) , 3527 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381602 ) , 3528 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381710 ) , 3529 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381830 ) , 3530 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1381938 ) , 3531 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382058 ) , 3532 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382164 ) , 3533 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382282 ) , 3534 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382388 ) , 3535 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382506 ) , 3536 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382608 ) , 3537 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382722 ) , 3538 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382824 ) , 3539 );
    // Code 3540 here; the keys keep rising, though the step between neighbouring keys is not
    // constant, so a key cannot be worked out from the code alone.
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1382938 ) , 3540 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383044 ) , 3541 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383162 ) , 3542 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383268 ) , 3543 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383386 ) , 3544 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383496 ) , 3545 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383618 ) , 3546 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383716 ) , 3547 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383826 ) , 3548 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1383936 ) , 3549 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384058 ) , 3550 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384170 ) , 3551 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384294 ) , 3552 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384406 ) , 3553 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384530 ) , 3554 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384616 ) , 3555 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384696 ) , 3556 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384776 ) , 3557 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384878 ) , 3558 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1384980 ) , 3559 );
    // If an AddAlias call throws partway through, the calls before it have already run on _cs and
    // nothing here undoes them, so the list is left holding only part of the range.
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385078 ) , 3560 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385172 ) , 3561 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385260 ) , 3562 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385348 ) , 3563 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385436 ) , 3564 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385524 ) , 3565 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385612 ) , 3566 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385710 ) , 3567 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385804 ) , 3568 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1385908 ) , 3569 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386016 ) , 3570 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386120 ) , 3571 );
    // The gaps between successive keys narrow from here on, but the order is still strictly
    // ascending in both key and code.
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386194 ) , 3572 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386260 ) , 3573 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386326 ) , 3574 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386396 ) , 3575 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386462 ) , 3576 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386528 ) , 3577 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386582 ) , 3578 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386628 ) , 3579 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386684 ) , 3580 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386764 ) , 3581 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386854 ) , 3582 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1386964 ) , 3583 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1387086 ) , 3584 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1387212 ) , 3585 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1387338 ) , 3586 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1387466 ) , 3587 );
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1387580 ) , 3588 );
    // Last call, for 3589, which closes the range named by the method; a code past this point
    // would fall outside what the name promises.
    _cs.AddAlias( -1 , StringProtection.Strings.Get( 1387710 ) , 3589 );
  }
} // __Global
} // namespace LorlaRel.NDK
