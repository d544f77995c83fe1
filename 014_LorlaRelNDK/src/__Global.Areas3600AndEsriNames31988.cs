/*
 * Registers two fixed sets of numeric codes paired with names read from EncodedStrings.Table: one
 * set goes into a DRAROVEL_CSAreaList, the other into a T_esriNamesMap. Both helpers are private
 * static members of __Global, so only code inside __Global can call them, and each one fills
 * whatever collection it is handed. Each helper first reads a flag from the same table, and the
 * two flags work in opposite directions. The area names are skipped when Flag(14252) is true, and
 * the addEsriNames pairs are skipped when Flag(14256) is false. When a helper goes ahead, it
 * fetches each name through Table.Get at call time and passes the pairs to the collection's Add
 * one at a time.
 */
namespace LorlaRel.NDK
{
  using System.Windows.Forms;
  using System.Runtime.InteropServices;

  /// <exclude />
  public static partial class __Global
  {
    /// <summary>
    /// Fixed code 32047, which addEsriNames uses as the key of the pair between 32046 and 32048.
    /// Changing this value moves that name to another key and leaves 32047 without an entry from
    /// that method. Because it is an internal const, its value is built into any other code in this
    /// assembly that reads it.
    /// </summary>
    internal const int     GIS_DGNLT_ASSOC_ID = 32047;

    /// <summary>
    /// Fills the area list with fixed pairs of a numeric area code and a name read from the encoded
    /// string table. Each call adds every pair again, so the list is expected to receive them once
    /// per fill. The outcome of adding a code twice depends on DRAROVEL_CSAreaList.Add.
    /// </summary>
    private static void addAreaNames(
      DRAROVEL_CSAreaList _cs
    )
    {
      // When Flag(14252) reports true, the method returns before the first Add and leaves the list
      // exactly as it was passed in. On that path none of the pairs below are added.
      if(EncodedStrings.Table.Flag(14252))
	return;
      // The first code comes from PDF_TILE_SIZE rather than a literal, so this entry's key follows
      // that constant. If the constant ever equalled one of the literal codes below, the list
      // would receive that code twice.
      _cs.Add ( 
        PDF_TILE_SIZE, 
        EncodedStrings.Table.Get(1175766)
      );
      // Each Table.Get runs as an argument before its Add. If a lookup throws, the pairs added so
      // far stay in the list and the rest are never added. From here the literal codes rise by one
      // per call, from 3601 through 3669.
      _cs.Add ( 
        3601, 
        EncodedStrings.Table.Get(1175854)
      );
      _cs.Add ( 
        3602, 
        EncodedStrings.Table.Get(1175942)
      );
      _cs.Add ( 
        3603, 
        EncodedStrings.Table.Get(1176030)
      );
      _cs.Add ( 
        3604, 
        EncodedStrings.Table.Get(1176118)
      );
      _cs.Add ( 
        3605, 
        EncodedStrings.Table.Get(1176206)
      );
      _cs.Add ( 
        3606, 
        EncodedStrings.Table.Get(1176278)
      );
      _cs.Add ( 
        3607, 
        EncodedStrings.Table.Get(1176350)
      );
      _cs.Add ( 
        3608, 
        EncodedStrings.Table.Get(1176418)
      );
      _cs.Add ( 
        3609, 
        EncodedStrings.Table.Get(1176472)
      );
      _cs.Add ( 
        3610, 
        EncodedStrings.Table.Get(1176558)
      );
      _cs.Add ( 
        3611, 
        EncodedStrings.Table.Get(1176648)
      );
      _cs.Add ( 
        3612, 
        EncodedStrings.Table.Get(1176738)
      );
      _cs.Add ( 
        3613, 
        EncodedStrings.Table.Get(1176824)
      );
      _cs.Add ( 
        3614, 
        EncodedStrings.Table.Get(1176876)
      );
      _cs.Add ( 
        3615, 
        EncodedStrings.Table.Get(1176968)
      );
      _cs.Add ( 
        3616, 
        EncodedStrings.Table.Get(1177016)
      );
      _cs.Add ( 
        3617, 
        EncodedStrings.Table.Get(1177064)
      );
      _cs.Add ( 
        3618, 
        EncodedStrings.Table.Get(1177164)
      );
      _cs.Add ( 
        3619, 
        EncodedStrings.Table.Get(1177264)
      );
      _cs.Add ( 
        3620, 
        EncodedStrings.Table.Get(1177318)
      );
      _cs.Add ( 
        3621, 
        EncodedStrings.Table.Get(1177418)
      );
      _cs.Add ( 
        3622, 
        EncodedStrings.Table.Get(1177518)
      );
      _cs.Add ( 
        3623, 
        EncodedStrings.Table.Get(1177618)
      );
      _cs.Add ( 
        3624, 
        EncodedStrings.Table.Get(1177718)
      );
      _cs.Add ( 
        3625, 
        EncodedStrings.Table.Get(1177818)
      );
      _cs.Add ( 
        3626, 
        EncodedStrings.Table.Get(1177850)
      );
      _cs.Add ( 
        3627, 
        EncodedStrings.Table.Get(1177950)
      );
      _cs.Add ( 
        3628, 
        EncodedStrings.Table.Get(1178050)
      );
      _cs.Add ( 
        3629, 
        EncodedStrings.Table.Get(1178150)
      );
      _cs.Add ( 
        3630, 
        EncodedStrings.Table.Get(1178228)
      );
      _cs.Add ( 
        3631, 
        EncodedStrings.Table.Get(1178306)
      );
      _cs.Add ( 
        3632, 
        EncodedStrings.Table.Get(1178386)
      );
      _cs.Add ( 
        3633, 
        EncodedStrings.Table.Get(1178484)
      );
      _cs.Add ( 
        3634, 
        EncodedStrings.Table.Get(1178530)
      );
      _cs.Add ( 
        3635, 
        EncodedStrings.Table.Get(1178644)
      );
      _cs.Add ( 
        3636, 
        EncodedStrings.Table.Get(1178690)
      );
      _cs.Add ( 
        3637, 
        EncodedStrings.Table.Get(1178754)
      );
      _cs.Add ( 
        3638, 
        EncodedStrings.Table.Get(1178820)
      );
      _cs.Add ( 
        3639, 
        EncodedStrings.Table.Get(1178956)
      );
      _cs.Add ( 
        3640, 
        EncodedStrings.Table.Get(1179018)
      );
      _cs.Add ( 
        3641, 
        EncodedStrings.Table.Get(1179082)
      );
      _cs.Add ( 
        3642, 
        EncodedStrings.Table.Get(1179146)
      );
      _cs.Add ( 
        3643, 
        EncodedStrings.Table.Get(1179210)
      );
      _cs.Add ( 
        3644, 
        EncodedStrings.Table.Get(1179270)
      );
      _cs.Add ( 
        3645, 
        EncodedStrings.Table.Get(1179364)
      );
      _cs.Add ( 
        3646, 
        EncodedStrings.Table.Get(1179452)
      );
      _cs.Add ( 
        3647, 
        EncodedStrings.Table.Get(1179540)
      );
      _cs.Add ( 
        3648, 
        EncodedStrings.Table.Get(1179602)
      );
      _cs.Add ( 
        3649, 
        EncodedStrings.Table.Get(1179664)
      );
      _cs.Add ( 
        3650, 
        EncodedStrings.Table.Get(1179728)
      );
      _cs.Add ( 
        3651, 
        EncodedStrings.Table.Get(1179794)
      );
      _cs.Add ( 
        3652, 
        EncodedStrings.Table.Get(1179860)
      );
      _cs.Add ( 
        3653, 
        EncodedStrings.Table.Get(1179914)
      );
      _cs.Add ( 
        3654, 
        EncodedStrings.Table.Get(1179980)
      );
      _cs.Add ( 
        3655, 
        EncodedStrings.Table.Get(1180046)
      );
      _cs.Add ( 
        3656, 
        EncodedStrings.Table.Get(1180112)
      );
      _cs.Add ( 
        3657, 
        EncodedStrings.Table.Get(1180178)
      );
      _cs.Add ( 
        3658, 
        EncodedStrings.Table.Get(1180244)
      );
      _cs.Add ( 
        3659, 
        EncodedStrings.Table.Get(1180310)
      );
      _cs.Add ( 
        3660, 
        EncodedStrings.Table.Get(1180404)
      );
      _cs.Add ( 
        3661, 
        EncodedStrings.Table.Get(1180470)
      );
      _cs.Add ( 
        3662, 
        EncodedStrings.Table.Get(1180536)
      );
      _cs.Add ( 
        3663, 
        EncodedStrings.Table.Get(1180602)
      );
      _cs.Add ( 
        3664, 
        EncodedStrings.Table.Get(1180668)
      );
      _cs.Add ( 
        3665, 
        EncodedStrings.Table.Get(1180746)
      );
      _cs.Add ( 
        3666, 
        EncodedStrings.Table.Get(1180812)
      );
      _cs.Add ( 
        3667, 
        EncodedStrings.Table.Get(1180874)
      );
      _cs.Add ( 
        3668, 
        EncodedStrings.Table.Get(1180940)
      );
      // 3669 ends the first run. No code from 3670 to 3693 is added, so this method supplies no
      // name for a code in that range.
      _cs.Add ( 
        3669, 
        EncodedStrings.Table.Get(1181006)
      );
      // A second run starts at 3694 and rises by one per call up to 3723.
      _cs.Add ( 
        3694, 
        EncodedStrings.Table.Get(1181072)
      );
      _cs.Add ( 
        3695, 
        EncodedStrings.Table.Get(1181154)
      );
      _cs.Add ( 
        3696, 
        EncodedStrings.Table.Get(1181254)
      );
      _cs.Add ( 
        3697, 
        EncodedStrings.Table.Get(1181314)
      );
      _cs.Add ( 
        3698, 
        EncodedStrings.Table.Get(1181372)
      );
      _cs.Add ( 
        3699, 
        EncodedStrings.Table.Get(1181458)
      );
      _cs.Add ( 
        3700, 
        EncodedStrings.Table.Get(1181570)
      );
      _cs.Add ( 
        3701, 
        EncodedStrings.Table.Get(1181628)
      );
      _cs.Add ( 
        3702, 
        EncodedStrings.Table.Get(1181726)
      );
      _cs.Add ( 
        3703, 
        EncodedStrings.Table.Get(1181748)
      );
      _cs.Add ( 
        3704, 
        EncodedStrings.Table.Get(1181824)
      );
      _cs.Add ( 
        3705, 
        EncodedStrings.Table.Get(1181920)
      );
      _cs.Add ( 
        3706, 
        EncodedStrings.Table.Get(1181998)
      );
      _cs.Add ( 
        3707, 
        EncodedStrings.Table.Get(1182094)
      );
      _cs.Add ( 
        3708, 
        EncodedStrings.Table.Get(1182174)
      );
      _cs.Add ( 
        3709, 
        EncodedStrings.Table.Get(1182278)
      );
      _cs.Add ( 
        3710, 
        EncodedStrings.Table.Get(1182374)
      );
      _cs.Add ( 
        3711, 
        EncodedStrings.Table.Get(1182474)
      );
      _cs.Add ( 
        3712, 
        EncodedStrings.Table.Get(1182572)
      );
      _cs.Add ( 
        3713, 
        EncodedStrings.Table.Get(1182670)
      );
      _cs.Add ( 
        3714, 
        EncodedStrings.Table.Get(1182746)
      );
      _cs.Add ( 
        3715, 
        EncodedStrings.Table.Get(1182838)
      );
      _cs.Add ( 
        3716, 
        EncodedStrings.Table.Get(1182936)
      );
      _cs.Add ( 
        3717, 
        EncodedStrings.Table.Get(1183014)
      );
      _cs.Add ( 
        3718, 
        EncodedStrings.Table.Get(1183110)
      );
      _cs.Add ( 
        3719, 
        EncodedStrings.Table.Get(1183204)
      );
      _cs.Add ( 
        3720, 
        EncodedStrings.Table.Get(1183300)
      );
      _cs.Add ( 
        3721, 
        EncodedStrings.Table.Get(1183418)
      );
      _cs.Add ( 
        3722, 
        EncodedStrings.Table.Get(1183530)
      );
      // Last pair. Counting the PDF_TILE_SIZE entry, 3601 to 3669 and 3694 to 3723, the method
      // makes 100 Add calls when the guard lets it go ahead.
      _cs.Add ( 
        3723, 
        EncodedStrings.Table.Get(1183624)
      );
    }

    /// <summary>
    /// Fills the given map with fixed pairs of a numeric code and a name from EncodedStrings.Table,
    /// in ascending code order from 31988 to 32117 with gaps. It neither clears the map nor checks
    /// for an existing key, so what a repeated call does with codes already present depends on
    /// T_esriNamesMap.Add.
    /// </summary>
    private static void addEsriNames(
      T_esriNamesMap _cs
    )
    {
      // This guard is the reverse of the one in addAreaNames: the pairs are added only when
      // Flag(14256) reports true. A false flag returns at once and leaves the map untouched.
      if(!EncodedStrings.Table.Flag(14256))
	return;
      // As in addAreaNames, each name is fetched while the arguments are evaluated, so a throwing
      // lookup leaves the map holding only the earlier pairs. Codes 31988 to 32003 follow one per
      // call.
      _cs.Add( 
        31988,
        EncodedStrings.Table.Get(1183718)
      );
      _cs.Add( 
        31989,
        EncodedStrings.Table.Get(1183760)
      );

      _cs.Add( 
        31990,
        EncodedStrings.Table.Get(1183802)
      );

      _cs.Add( 
        31991,
        EncodedStrings.Table.Get(1183844)
      );

      _cs.Add( 
        31992,
        EncodedStrings.Table.Get(1183886)
      );
      _cs.Add( 
        31993,
        EncodedStrings.Table.Get(1183928)
      );
      _cs.Add( 
        31994,
        EncodedStrings.Table.Get(1183970)
      );
      _cs.Add( 
        31995,
        EncodedStrings.Table.Get(1184012)
      );
      _cs.Add( 
        31996,
        EncodedStrings.Table.Get(1184054)
      );
      _cs.Add( 
        31997,
        EncodedStrings.Table.Get(1184096)
      );
      _cs.Add( 
        31998,
        EncodedStrings.Table.Get(1184138)
      );
      _cs.Add( 
        31999,
        EncodedStrings.Table.Get(1184180)
      );
      _cs.Add( 
        32000,
        EncodedStrings.Table.Get(1184222)
      );
      _cs.Add( 
        32001,
        EncodedStrings.Table.Get(1184264)
      );
      _cs.Add( 
        32002,
        EncodedStrings.Table.Get(1184354)
      );
      // 32003 ends the first run. 32004 is skipped, so the next pair jumps to 32005.
      _cs.Add( 
        32003,
        EncodedStrings.Table.Get(1184448)
      );
      _cs.Add( 
        32005,
        EncodedStrings.Table.Get(1184538)
      );
      _cs.Add( 
        32006,
        EncodedStrings.Table.Get(1184630)
      );
      _cs.Add( 
        32007,
        EncodedStrings.Table.Get(1184722)
      );
      _cs.Add( 
        32008,
        EncodedStrings.Table.Get(1184808)
      );
      _cs.Add( 
        32009,
        EncodedStrings.Table.Get(1184900)
      );
      _cs.Add( 
        32010,
        EncodedStrings.Table.Get(1184986)
      );
      _cs.Add( 
        32011,
        EncodedStrings.Table.Get(1185076)
      );
      _cs.Add( 
        32012,
        EncodedStrings.Table.Get(1185160)
      );
      _cs.Add( 
        32013,
        EncodedStrings.Table.Get(1185254)
      );
      _cs.Add( 
        32014,
        EncodedStrings.Table.Get(1185354)
      );
      _cs.Add( 
        32015,
        EncodedStrings.Table.Get(1185448)
      );
      _cs.Add( 
        32016,
        EncodedStrings.Table.Get(1185538)
      );
      _cs.Add( 
        32017,
        EncodedStrings.Table.Get(1185634)
      );
      _cs.Add( 
        32018,
        EncodedStrings.Table.Get(1185724)
      );
      _cs.Add( 
        32019,
        EncodedStrings.Table.Get(1185828)
      );
      _cs.Add( 
        32020,
        EncodedStrings.Table.Get(1185920)
      );
      _cs.Add( 
        32021,
        EncodedStrings.Table.Get(1186020)
      );
      _cs.Add( 
        32022,
        EncodedStrings.Table.Get(1186120)
      );
      _cs.Add( 
        32023,
        EncodedStrings.Table.Get(1186204)
      );
      _cs.Add( 
        32024,
        EncodedStrings.Table.Get(1186288)
      );
      _cs.Add( 
        32025,
        EncodedStrings.Table.Get(1186380)
      );
      _cs.Add( 
        32026,
        EncodedStrings.Table.Get(1186472)
      );
      _cs.Add( 
        32027,
        EncodedStrings.Table.Get(1186560)
      );
      _cs.Add( 
        32028,
        EncodedStrings.Table.Get(1186648)
      );
      _cs.Add( 
        32029,
        EncodedStrings.Table.Get(1186748)
      );
      _cs.Add( 
        32030,
        EncodedStrings.Table.Get(1186848)
      );
      // 32031 is followed directly by 32033, so no pair for 32032 is added.
      _cs.Add( 
        32031,
        EncodedStrings.Table.Get(1186936)
      );
      _cs.Add( 
        32033,
        EncodedStrings.Table.Get(1187040)
      );
      _cs.Add( 
        32034,
        EncodedStrings.Table.Get(1187144)
      );
      _cs.Add( 
        32035,
        EncodedStrings.Table.Get(1187244)
      );
      _cs.Add( 
        32036,
        EncodedStrings.Table.Get(1187344)
      );
      _cs.Add( 
        32037,
        EncodedStrings.Table.Get(1187426)
      );
      _cs.Add( 
        32038,
        EncodedStrings.Table.Get(1187512)
      );
      _cs.Add( 
        32039,
        EncodedStrings.Table.Get(1187614)
      );
      _cs.Add( 
        32040,
        EncodedStrings.Table.Get(1187704)
      );
      _cs.Add( 
        32041,
        EncodedStrings.Table.Get(1187806)
      );
      _cs.Add( 
        32042,
        EncodedStrings.Table.Get(1187892)
      );
      _cs.Add( 
        32043,
        EncodedStrings.Table.Get(1187976)
      );
      _cs.Add( 
        32044,
        EncodedStrings.Table.Get(1188064)
      );
      _cs.Add( 
        32045,
        EncodedStrings.Table.Get(1188148)
      );
      _cs.Add( 
        32046,
        EncodedStrings.Table.Get(1188226)
      );
      // The key here is GIS_DGNLT_ASSOC_ID rather than a literal. This entry stays in sequence
      // only as long as that constant stays 32047.
      _cs.Add( 
        GIS_DGNLT_ASSOC_ID,
        EncodedStrings.Table.Get(1188318)
      );
      _cs.Add( 
        32048,
        EncodedStrings.Table.Get(1188410)
      );
      _cs.Add( 
        32049,
        EncodedStrings.Table.Get(1188506)
      );
      _cs.Add( 
        32050,
        EncodedStrings.Table.Get(1188602)
      );
      _cs.Add( 
        32051,
        EncodedStrings.Table.Get(1188704)
      );
      _cs.Add( 
        32052,
        EncodedStrings.Table.Get(1188806)
      );
      _cs.Add( 
        32053,
        EncodedStrings.Table.Get(1188900)
      );
      _cs.Add( 
        32054,
        EncodedStrings.Table.Get(1188998)
      );
      _cs.Add( 
        32055,
        EncodedStrings.Table.Get(1189092)
      );
      _cs.Add( 
        32056,
        EncodedStrings.Table.Get(1189180)
      );
      _cs.Add( 
        32057,
        EncodedStrings.Table.Get(1189284)
      );
      // After 32058, the codes 32059 and 32060 are absent. From here on the runs get shorter and
      // the gaps between them get wider.
      _cs.Add( 
        32058,
        EncodedStrings.Table.Get(1189388)
      );
      _cs.Add( 
        32061,
        EncodedStrings.Table.Get(1189476)
      );
      _cs.Add( 
        32062,
        EncodedStrings.Table.Get(1189528)
      );
      // 32063 is left out between 32062 and 32064.
      _cs.Add( 
        32064,
        EncodedStrings.Table.Get(1189576)
      );
      _cs.Add( 
        32065,
        EncodedStrings.Table.Get(1189622)
      );
      _cs.Add( 
        32066,
        EncodedStrings.Table.Get(1189668)
      );
      _cs.Add( 
        32067,
        EncodedStrings.Table.Get(1189714)
      );
      // 32068 through 32073 are skipped, and the next run covers 32074 to 32077.
      _cs.Add( 
        32074,
        EncodedStrings.Table.Get(1189760)
      );
      _cs.Add( 
        32075,
        EncodedStrings.Table.Get(1189806)
      );
      _cs.Add( 
        32076,
        EncodedStrings.Table.Get(1189852)
      );
      _cs.Add( 
        32077,
        EncodedStrings.Table.Get(1189898)
      );
      // 32078 through 32080 are skipped, and the run from 32081 to 32086 follows.
      _cs.Add( 
        32081,
        EncodedStrings.Table.Get(1189944)
      );
      _cs.Add( 
        32082,
        EncodedStrings.Table.Get(1189976)
      );
      _cs.Add( 
        32083,
        EncodedStrings.Table.Get(1190008)
      );
      _cs.Add( 
        32084,
        EncodedStrings.Table.Get(1190040)
      );
      _cs.Add( 
        32085,
        EncodedStrings.Table.Get(1190072)
      );
      _cs.Add( 
        32086,
        EncodedStrings.Table.Get(1190104)
      );
      // Codes 32087 through 32097 have no pair, and the sequence resumes at 32098.
      _cs.Add( 
        32098,
        EncodedStrings.Table.Get(1190136)
      );
      _cs.Add( 
        32099,
        EncodedStrings.Table.Get(1190186)
      );
      _cs.Add( 
        32100,
        EncodedStrings.Table.Get(1190286)
      );
      // 32101 to 32103 are skipped. 32104 then stands alone, because 32105 and 32106 are also
      // skipped.
      _cs.Add( 
        32104,
        EncodedStrings.Table.Get(1190364)
      );
      // A final unbroken run covers 32107 to 32117.
      _cs.Add( 
        32107,
        EncodedStrings.Table.Get(1190444)
      );
      _cs.Add( 
        32108,
        EncodedStrings.Table.Get(1190530)
      );
      _cs.Add( 
        32109,
        EncodedStrings.Table.Get(1190622)
      );
      _cs.Add( 
        32110,
        EncodedStrings.Table.Get(1190708)
      );
      _cs.Add( 
        32111,
        EncodedStrings.Table.Get(1190798)
      );
      _cs.Add( 
        32112,
        EncodedStrings.Table.Get(1190882)
      );
      _cs.Add( 
        32113,
        EncodedStrings.Table.Get(1190976)
      );
      _cs.Add( 
        32114,
        EncodedStrings.Table.Get(1191076)
      );
      _cs.Add( 
        32115,
        EncodedStrings.Table.Get(1191170)
      );
      _cs.Add( 
        32116,
        EncodedStrings.Table.Get(1191260)
      );
      // Last pair, at 32117. The method then returns without checking the map's size or contents,
      // so nothing here confirms that every Add took effect.
      _cs.Add( 
        32117,
        EncodedStrings.Table.Get(1191356)
      );

    }

  }

}
