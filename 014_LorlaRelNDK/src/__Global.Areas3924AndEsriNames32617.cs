/*
 * Two static helpers each fill a caller-supplied collection with integer codes paired with
 * coordinate-system names, using nothing but a series of hard-coded Add calls. The first fills an
 * area list with descriptive names for codes 3924 to 4035. The second fills a names map with
 * underscore-joined names for codes 32617 to 32750. The helpers share no state except the constant
 * below, which is used as one key in the area list. Neither helper clears or reads its collection,
 * so whatever is already in it stays, and the result exists only in the collection passed in.
 */
namespace LorlaRel.NDK
{
  using System.Security.Cryptography;
  using LorlaRel.NDK;

  using LorlaRel.RTL;
  using LorlaRel.NDK;

  /// <summary>
  /// Internal static class. Do not use.
  /// </summary>
  public static partial class __Global
  {
    /// <summary>
    /// Key value 3969, used in place of the literal for one area-list entry. It sits between keys
    /// 3968 and 3970, so changing it moves that entry out of the ascending run.
    /// </summary>
    internal const int GIS_DGNLT_SECONDARY = 3969 ;

    #region private

      #region addAreaListDhdnGaussKruger

      /// <summary>
      /// Adds entries in ascending key order, each key once, while several name texts repeat under
      /// different keys. For example, "DHDN Zone 1" is added under 3924, 3944 and 3949, so a lookup
      /// by name cannot be mapped back to a single code. From 4011 on, the keys are no longer
      /// contiguous.
      /// </summary>
      static void addAreaListDhdnGaussKruger(
           DRAROVEL_CSAreaList _cs
          ) {
        // First run of five names, 3924 to 3928, where the zone number is key minus 3923.
        _cs.Add( 3924, "DHDN Zone 1" ) ;
        _cs.Add( 3925, "DHDN Zone 2" ) ;
        _cs.Add( 3926, "DHDN Zone 3" ) ;
        _cs.Add( 3927, "DHDN Zone 4" ) ;
        _cs.Add( 3928, "DHDN Zone 5" ) ;
        // Fifteen-zone run, 3929 to 3943, where the zone number is key minus 3928. For example,
        // 3935 gives zone 7.
        _cs.Add( 3929, "3-degree Gauss-Kruger zone 1" ) ;
        _cs.Add( 3930, "3-degree Gauss-Kruger zone 2" ) ;
        _cs.Add( 3931, "3-degree Gauss-Kruger zone 3" ) ;
        _cs.Add( 3932, "3-degree Gauss-Kruger zone 4" ) ;
        _cs.Add( 3933, "3-degree Gauss-Kruger zone 5" ) ;
        _cs.Add( 3934, "3-degree Gauss-Kruger zone 6" ) ;
        _cs.Add( 3935, "3-degree Gauss-Kruger zone 7" ) ;
        _cs.Add( 3936, "3-degree Gauss-Kruger zone 8" ) ;
        _cs.Add( 3937, "3-degree Gauss-Kruger zone 9" ) ;
        _cs.Add( 3938, "3-degree Gauss-Kruger zone 10" ) ;
        _cs.Add( 3939, "3-degree Gauss-Kruger zone 11" ) ;
        _cs.Add( 3940, "3-degree Gauss-Kruger zone 12" ) ;
        _cs.Add( 3941, "3-degree Gauss-Kruger zone 13" ) ;
        _cs.Add( 3942, "3-degree Gauss-Kruger zone 14" ) ;
        _cs.Add( 3943, "3-degree Gauss-Kruger zone 15" ) ;
        // Two more five-key runs, 3944 to 3948 and 3949 to 3953, repeat the same DHDN zone names.
        // In both, the zone is key minus 3943 or minus 3948 respectively.
        _cs.Add( 3944, "DHDN Zone 1" ) ;
        _cs.Add( 3945, "DHDN Zone 2" ) ;
        _cs.Add( 3946, "DHDN Zone 3" ) ;
        _cs.Add( 3947, "DHDN Zone 4" ) ;
        _cs.Add( 3948, "DHDN Zone 5" ) ;
        _cs.Add( 3949, "DHDN Zone 1" ) ;
        _cs.Add( 3950, "DHDN Zone 2" ) ;
        _cs.Add( 3951, "DHDN Zone 3" ) ;
        _cs.Add( 3952, "DHDN Zone 4" ) ;
        _cs.Add( 3953, "DHDN Zone 5" ) ;
        // Second fifteen-zone run, 3954 to 3968, with the same names as 3929 to 3943. Here the
        // zone number is key minus 3953. For example, 3960 gives zone 7.
        _cs.Add( 3954, "3-degree Gauss-Kruger zone 1" ) ;
        _cs.Add( 3955, "3-degree Gauss-Kruger zone 2" ) ;
        _cs.Add( 3956, "3-degree Gauss-Kruger zone 3" ) ;
        _cs.Add( 3957, "3-degree Gauss-Kruger zone 4" ) ;
        _cs.Add( 3958, "3-degree Gauss-Kruger zone 5" ) ;
        _cs.Add( 3959, "3-degree Gauss-Kruger zone 6" ) ;
        _cs.Add( 3960, "3-degree Gauss-Kruger zone 7" ) ;
        _cs.Add( 3961, "3-degree Gauss-Kruger zone 8" ) ;
        _cs.Add( 3962, "3-degree Gauss-Kruger zone 9" ) ;
        _cs.Add( 3963, "3-degree Gauss-Kruger zone 10" ) ;
        _cs.Add( 3964, "3-degree Gauss-Kruger zone 11" ) ;
        _cs.Add( 3965, "3-degree Gauss-Kruger zone 12" ) ;
        _cs.Add( 3966, "3-degree Gauss-Kruger zone 13" ) ;
        _cs.Add( 3967, "3-degree Gauss-Kruger zone 14" ) ;
        _cs.Add( 3968, "3-degree Gauss-Kruger zone 15" ) ;
        // Ten-key central-meridian run, 3969 to 3978, where degrees east equals key minus 3960.
        // For example, 3969 gives 9E and 3978 gives 18E. Only the first key of this run comes from
        // the constant.
        _cs.Add( GIS_DGNLT_SECONDARY, "3-degree Gauss-Kruger CM 9E" ) ;
        _cs.Add( 3970, "3-degree Gauss-Kruger CM 10E" ) ;
        _cs.Add( 3971, "3-degree Gauss-Kruger CM 11E" ) ;
        _cs.Add( 3972, "3-degree Gauss-Kruger CM 12E" ) ;
        _cs.Add( 3973, "3-degree Gauss-Kruger CM 13E" ) ;
        _cs.Add( 3974, "3-degree Gauss-Kruger CM 14E" ) ;
        _cs.Add( 3975, "3-degree Gauss-Kruger CM 15E" ) ;
        _cs.Add( 3976, "3-degree Gauss-Kruger CM 16E" ) ;
        _cs.Add( 3977, "3-degree Gauss-Kruger CM 17E" ) ;
        _cs.Add( 3978, "3-degree Gauss-Kruger CM 18E" ) ;
        // Shorter run of five, 3979 to 3983, covering only 9E to 13E. Degrees east equals key
        // minus 3970.
        _cs.Add( 3979, "3-degree Gauss-Kruger CM 9E" ) ;
        _cs.Add( 3980, "3-degree Gauss-Kruger CM 10E" ) ;
        _cs.Add( 3981, "3-degree Gauss-Kruger CM 11E" ) ;
        _cs.Add( 3982, "3-degree Gauss-Kruger CM 12E" ) ;
        _cs.Add( 3983, "3-degree Gauss-Kruger CM 13E" ) ;
        // Full ten-key run again, 3984 to 3993, covering 9E to 18E. Degrees east equals key minus
        // 3975. For example, 3990 gives 15E.
        _cs.Add( 3984, "3-degree Gauss-Kruger CM 9E" ) ;
        _cs.Add( 3985, "3-degree Gauss-Kruger CM 10E" ) ;
        _cs.Add( 3986, "3-degree Gauss-Kruger CM 11E" ) ;
        _cs.Add( 3987, "3-degree Gauss-Kruger CM 12E" ) ;
        _cs.Add( 3988, "3-degree Gauss-Kruger CM 13E" ) ;
        _cs.Add( 3989, "3-degree Gauss-Kruger CM 14E" ) ;
        _cs.Add( 3990, "3-degree Gauss-Kruger CM 15E" ) ;
        _cs.Add( 3991, "3-degree Gauss-Kruger CM 16E" ) ;
        _cs.Add( 3992, "3-degree Gauss-Kruger CM 17E" ) ;
        _cs.Add( 3993, "3-degree Gauss-Kruger CM 18E" ) ;
        // Seven WGS 84 names on consecutive keys 3994 to 4000, ending the contiguous part of the
        // list.
        _cs.Add( 3994, "WGS 84 / Mercator 41" ) ;
        _cs.Add( 3995, "WGS 84 / Arctic Polar Stereographic" ) ;
        _cs.Add( 3996, "WGS 84 / IBCAO Polar Stereographic" ) ;
        _cs.Add( 3997, "WGS 84 / Dubai Local TM" ) ;
        _cs.Add( 3998, "WGS 84 / NSIDC EASE-Grid North" ) ;
        _cs.Add( 3999, "WGS 84 / NSIDC EASE-Grid Global" ) ;
        _cs.Add( 4000, "WGS 84 / NSIDC EASE-Grid South" ) ;
        // Ellipsoid-only names begin here, and the keys skip values. For example, 4012, 4015,
        // 4016, 4018 and 4019 are not added by this method.
        _cs.Add( 4001, "Unknown datum based upon the Airy 1830 ellipsoid" ) ;
        _cs.Add( 4002, "Unknown datum based upon the Airy Modified 1849 ellipsoid" ) ;
        _cs.Add( 4003, "Unknown datum based upon the Australian National Spheroid" ) ;
        _cs.Add( 4004, "Unknown datum based upon the Bessel 1841 ellipsoid" ) ;
        _cs.Add( 4005, "Unknown datum based upon the Bessel Modified ellipsoid" ) ;
        _cs.Add( 4006, "Unknown datum based upon the Bessel Namibia ellipsoid" ) ;
        _cs.Add( 4007, "Unknown datum based upon the Clarke 1858 ellipsoid" ) ;
        _cs.Add( 4008, "Unknown datum based upon the Clarke 1866 ellipsoid" ) ;
        _cs.Add( 4009, "Unknown datum based upon the Clarke 1866 Michigan ellipsoid" ) ;
        _cs.Add( 4010, "Unknown datum based upon the Clarke 1880 (Benoit) ellipsoid" ) ;
        _cs.Add( 4011, "Unknown datum based upon the Clarke 1880 (IGN) ellipsoid" ) ;
        _cs.Add( 4013, "Unknown datum based upon the Clarke 1880 (RGS) ellipsoid" ) ;
        _cs.Add( 4014, "Unknown datum based upon the Clarke 1880 (Arc) ellipsoid" ) ;
        _cs.Add( 4017, "Unknown datum based upon the Everest (1830 Definition) ellipsoid" ) ;
        _cs.Add( 4020, "Unknown datum based upon the Fischer (Mercury Datum) ellipsoid" ) ;
        _cs.Add( 4021, "Unknown datum based upon the Modified Fischer 1960 ellipsoid" ) ;
        // Last entry. It follows a gap in which keys 4022 to 4034 are not added.
        _cs.Add( 4035, "Unknown datum based upon the Sphere" ) ;
      }

      #endregion

      #region addEsriNamesWgs84Utm

      /// <summary>
      /// Fills the names map in three key bands, each with its own zone arithmetic. North zones 17N
      /// to 60N use keys 32617 to 32660, where zone is key minus 32600. Two non-zone names follow.
      /// Four more north zones use keys where zone is key minus 32660. South zones 1S to 50S use
      /// keys 32701 to 32750, where zone is key minus 32700. Key 32663 and keys 32668 to 32700 are
      /// not added.
      /// </summary>
      static void addEsriNamesWgs84Utm(
           T_esriNamesMap _cs
         ) {
        // The north band starts at zone 17N, so codes 32601 to 32616 get no entry here.
        _cs.Add( 32617, "WGS84_UTM_zone_17N" ) ;
        _cs.Add( 32618, "WGS84_UTM_zone_18N" ) ;
        _cs.Add( 32619, "WGS84_UTM_zone_19N" ) ;
        _cs.Add( 32620, "WGS84_UTM_zone_20N" ) ;
        _cs.Add( 32621, "WGS84_UTM_zone_21N" ) ;
        _cs.Add( 32622, "WGS84_UTM_zone_22N" ) ;
        _cs.Add( 32623, "WGS84_UTM_zone_23N" ) ;
        _cs.Add( 32624, "WGS84_UTM_zone_24N" ) ;
        _cs.Add( 32625, "WGS84_UTM_zone_25N" ) ;
        _cs.Add( 32626, "WGS84_UTM_zone_26N" ) ;
        _cs.Add( 32627, "WGS84_UTM_zone_27N" ) ;
        _cs.Add( 32628, "WGS84_UTM_zone_28N" ) ;
        _cs.Add( 32629, "WGS84_UTM_zone_29N" ) ;
        _cs.Add( 32630, "WGS84_UTM_zone_30N" ) ;
        _cs.Add( 32631, "WGS84_UTM_zone_31N" ) ;
        _cs.Add( 32632, "WGS84_UTM_zone_32N" ) ;
        // Mid-band check of the pattern: 32633 minus 32600 gives zone 33, hence "33N".
        _cs.Add( 32633, "WGS84_UTM_zone_33N" ) ;
        _cs.Add( 32634, "WGS84_UTM_zone_34N" ) ;
        _cs.Add( 32635, "WGS84_UTM_zone_35N" ) ;
        _cs.Add( 32636, "WGS84_UTM_zone_36N" ) ;
        _cs.Add( 32637, "WGS84_UTM_zone_37N" ) ;
        _cs.Add( 32638, "WGS84_UTM_zone_38N" ) ;
        _cs.Add( 32639, "WGS84_UTM_zone_39N" ) ;
        _cs.Add( 32640, "WGS84_UTM_zone_40N" ) ;
        _cs.Add( 32641, "WGS84_UTM_zone_41N" ) ;
        _cs.Add( 32642, "WGS84_UTM_zone_42N" ) ;
        _cs.Add( 32643, "WGS84_UTM_zone_43N" ) ;
        _cs.Add( 32644, "WGS84_UTM_zone_44N" ) ;
        _cs.Add( 32645, "WGS84_UTM_zone_45N" ) ;
        _cs.Add( 32646, "WGS84_UTM_zone_46N" ) ;
        _cs.Add( 32647, "WGS84_UTM_zone_47N" ) ;
        _cs.Add( 32648, "WGS84_UTM_zone_48N" ) ;
        _cs.Add( 32649, "WGS84_UTM_zone_49N" ) ;
        _cs.Add( 32650, "WGS84_UTM_zone_50N" ) ;
        _cs.Add( 32651, "WGS84_UTM_zone_51N" ) ;
        _cs.Add( 32652, "WGS84_UTM_zone_52N" ) ;
        _cs.Add( 32653, "WGS84_UTM_zone_53N" ) ;
        _cs.Add( 32654, "WGS84_UTM_zone_54N" ) ;
        _cs.Add( 32655, "WGS84_UTM_zone_55N" ) ;
        _cs.Add( 32656, "WGS84_UTM_zone_56N" ) ;
        _cs.Add( 32657, "WGS84_UTM_zone_57N" ) ;
        _cs.Add( 32658, "WGS84_UTM_zone_58N" ) ;
        _cs.Add( 32659, "WGS84_UTM_zone_59N" ) ;
        _cs.Add( 32660, "WGS84_UTM_zone_60N" ) ;
        // Two keys whose names are not UTM zones sit between the north band and the low-zone tail.
        _cs.Add( 32661, "WGS84_UPS_North" ) ;
        _cs.Add( 32662, "WGS84_Plate_Carree" ) ;
        // These four keys break the key-minus-32600 rule. 32664 names zone 4N, not 64N, because
        // zone equals key minus 32660.
        _cs.Add( 32664, "WGS84_UTM_zone_4N" ) ;
        _cs.Add( 32665, "WGS84_UTM_zone_5N" ) ;
        _cs.Add( 32666, "WGS84_UTM_zone_6N" ) ;
        _cs.Add( 32667, "WGS84_UTM_zone_7N" ) ;
        // South band begins. Zone equals key minus 32700, so 32701 gives 1S.
        _cs.Add( 32701, "WGS84_UTM_zone_1S" ) ;
        _cs.Add( 32702, "WGS84_UTM_zone_2S" ) ;
        _cs.Add( 32703, "WGS84_UTM_zone_3S" ) ;
        _cs.Add( 32704, "WGS84_UTM_zone_4S" ) ;
        _cs.Add( 32705, "WGS84_UTM_zone_5S" ) ;
        _cs.Add( 32706, "WGS84_UTM_zone_6S" ) ;
        _cs.Add( 32707, "WGS84_UTM_zone_7S" ) ;
        _cs.Add( 32708, "WGS84_UTM_zone_8S" ) ;
        _cs.Add( 32709, "WGS84_UTM_zone_9S" ) ;
        _cs.Add( 32710, "WGS84_UTM_zone_10S" ) ;
        _cs.Add( 32711, "WGS84_UTM_zone_11S" ) ;
        _cs.Add( 32712, "WGS84_UTM_zone_12S" ) ;
        _cs.Add( 32713, "WGS84_UTM_zone_13S" ) ;
        _cs.Add( 32714, "WGS84_UTM_zone_14S" ) ;
        _cs.Add( 32715, "WGS84_UTM_zone_15S" ) ;
        _cs.Add( 32716, "WGS84_UTM_zone_16S" ) ;
        _cs.Add( 32717, "WGS84_UTM_zone_17S" ) ;
        _cs.Add( 32718, "WGS84_UTM_zone_18S" ) ;
        _cs.Add( 32719, "WGS84_UTM_zone_19S" ) ;
        _cs.Add( 32720, "WGS84_UTM_zone_20S" ) ;
        _cs.Add( 32721, "WGS84_UTM_zone_21S" ) ;
        _cs.Add( 32722, "WGS84_UTM_zone_22S" ) ;
        _cs.Add( 32723, "WGS84_UTM_zone_23S" ) ;
        _cs.Add( 32724, "WGS84_UTM_zone_24S" ) ;
        _cs.Add( 32725, "WGS84_UTM_zone_25S" ) ;
        _cs.Add( 32726, "WGS84_UTM_zone_26S" ) ;
        _cs.Add( 32727, "WGS84_UTM_zone_27S" ) ;
        _cs.Add( 32728, "WGS84_UTM_zone_28S" ) ;
        _cs.Add( 32729, "WGS84_UTM_zone_29S" ) ;
        _cs.Add( 32730, "WGS84_UTM_zone_30S" ) ;
        _cs.Add( 32731, "WGS84_UTM_zone_31S" ) ;
        // For example, 32732 minus 32700 gives zone 32, hence "32S".
        _cs.Add( 32732, "WGS84_UTM_zone_32S" ) ;
        _cs.Add( 32733, "WGS84_UTM_zone_33S" ) ;
        _cs.Add( 32734, "WGS84_UTM_zone_34S" ) ;
        _cs.Add( 32735, "WGS84_UTM_zone_35S" ) ;
        _cs.Add( 32736, "WGS84_UTM_zone_36S" ) ;
        _cs.Add( 32737, "WGS84_UTM_zone_37S" ) ;
        _cs.Add( 32738, "WGS84_UTM_zone_38S" ) ;
        _cs.Add( 32739, "WGS84_UTM_zone_39S" ) ;
        _cs.Add( 32740, "WGS84_UTM_zone_40S" ) ;
        _cs.Add( 32741, "WGS84_UTM_zone_41S" ) ;
        _cs.Add( 32742, "WGS84_UTM_zone_42S" ) ;
        _cs.Add( 32743, "WGS84_UTM_zone_43S" ) ;
        _cs.Add( 32744, "WGS84_UTM_zone_44S" ) ;
        _cs.Add( 32745, "WGS84_UTM_zone_45S" ) ;
        _cs.Add( 32746, "WGS84_UTM_zone_46S" ) ;
        _cs.Add( 32747, "WGS84_UTM_zone_47S" ) ;
        _cs.Add( 32748, "WGS84_UTM_zone_48S" ) ;
        _cs.Add( 32749, "WGS84_UTM_zone_49S" ) ;
        // Last south entry is 50S. Codes 32751 and above get no entry from this method.
        _cs.Add( 32750, "WGS84_UTM_zone_50S" ) ;
      }

      #endregion

    #endregion
  }
}
