/*
 * Fills two caller-supplied collections with fixed pairs of an integer code and a name, one
 * hard-coded Add call per entry and 100 entries each. AddEPSGsTable writes the codes 3724 through
 * 3823, with no gaps, into a DRAROVEL_CSAreaList, each paired with a datum or survey name.
 * AddESRIsTable writes codes between 32118 and 32236, with gaps, into a T_esriNamesMap, each
 * paired with an underscore-joined projection name. The two methods share no state and neither
 * touches the other's collection, so they can be called in either order. Both are private static
 * members of the partial __Global class, so only code within that class can invoke them.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// The keys run in ascending order with no gaps, one per line, so the key on any line is
        /// 3724 plus its position counted from zero. For example, position 27 holds 3751, the first
        /// "S-JTSK". Names are not unique, since long runs of keys carry the same text, so a name
        /// alone cannot lead back to a single code in this table.
        /// </summary>
        static void AddEPSGsTable(LorlaRel.NDK.DRAROVEL_CSAreaList _cs)
        {
          // Some names differ only in their trailing part, as 3724 and 3725 do, so anything
          // comparing names must treat such values as distinct.
          _cs.Add (3724, "BHP Australia - 1967") ;
          _cs.Add (3725, "BHP Australia - 1967 - AGD") ;
          _cs.Add (3726, "BHP Australia - 1984") ;
          _cs.Add (3727, "Geocentric datum of Australia") ;
          _cs.Add (3728, "GDA94 / Australian Antarctic Lambert") ;
          _cs.Add (3729, "GDA94 / Australian Height") ;
          _cs.Add (3730, "Geodetic datum of Malaysia 2000") ;
          // 3731 and 3732 carry identical text, as do the runs below, so only the key tells such
          // entries apart.
          _cs.Add (3731, "Katar 2000") ;
          _cs.Add (3732, "Katar 2000") ;
          // The seven keys 3733 through 3739 share this name.
          _cs.Add (3733, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3734, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3735, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3736, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3737, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3738, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3739, "Ordnance Survey of Great Britain 1936") ;
          _cs.Add (3740, "New National Grid") ;
          // Two pairs follow whose names differ only in the bracketed part: 3741 and 3742 read
          // "(83)", while 3743 and 3744 read "(58)".
          _cs.Add (3741, "Pulkovo 1942(83)") ;
          _cs.Add (3742, "Pulkovo 1942(83)") ;
          _cs.Add (3743, "Pulkovo 1942(58)") ;
          _cs.Add (3744, "Pulkovo 1942(58)") ;
          // The six keys 3745 through 3750 share this name.
          _cs.Add (3745, "Qatar 1948") ;
          _cs.Add (3746, "Qatar 1948") ;
          _cs.Add (3747, "Qatar 1948") ;
          _cs.Add (3748, "Qatar 1948") ;
          _cs.Add (3749, "Qatar 1948") ;
          _cs.Add (3750, "Qatar 1948") ;
          // From here to the end of the method, every key carries this same name, which makes 3823
          // minus 3751 plus one, or 73 entries.
          _cs.Add (3751, "S-JTSK") ;
          _cs.Add (3752, "S-JTSK") ;
          _cs.Add (3753, "S-JTSK") ;
          _cs.Add (3754, "S-JTSK") ;
          _cs.Add (3755, "S-JTSK") ;
          _cs.Add (3756, "S-JTSK") ;
          _cs.Add (3757, "S-JTSK") ;
          _cs.Add (3758, "S-JTSK") ;
          _cs.Add (3759, "S-JTSK") ;
          _cs.Add (3760, "S-JTSK") ;
          _cs.Add (3761, "S-JTSK") ;
          _cs.Add (3762, "S-JTSK") ;
          _cs.Add (3763, "S-JTSK") ;
          _cs.Add (3764, "S-JTSK") ;
          _cs.Add (3765, "S-JTSK") ;
          _cs.Add (3766, "S-JTSK") ;
          _cs.Add (3767, "S-JTSK") ;
          _cs.Add (3768, "S-JTSK") ;
          _cs.Add (3769, "S-JTSK") ;
          _cs.Add (3770, "S-JTSK") ;
          _cs.Add (3771, "S-JTSK") ;
          _cs.Add (3772, "S-JTSK") ;
          _cs.Add (3773, "S-JTSK") ;
          _cs.Add (3774, "S-JTSK") ;
          _cs.Add (3775, "S-JTSK") ;
          _cs.Add (3776, "S-JTSK") ;
          _cs.Add (3777, "S-JTSK") ;
          _cs.Add (3778, "S-JTSK") ;
          _cs.Add (3779, "S-JTSK") ;
          _cs.Add (3780, "S-JTSK") ;
          _cs.Add (3781, "S-JTSK") ;
          _cs.Add (3782, "S-JTSK") ;
          _cs.Add (3783, "S-JTSK") ;
          _cs.Add (3784, "S-JTSK") ;
          _cs.Add (3785, "S-JTSK") ;
          _cs.Add (3786, "S-JTSK") ;
          _cs.Add (3787, "S-JTSK") ;
          _cs.Add (3788, "S-JTSK") ;
          _cs.Add (3789, "S-JTSK") ;
          _cs.Add (3790, "S-JTSK") ;
          _cs.Add (3791, "S-JTSK") ;
          _cs.Add (3792, "S-JTSK") ;
          _cs.Add (3793, "S-JTSK") ;
          _cs.Add (3794, "S-JTSK") ;
          _cs.Add (3795, "S-JTSK") ;
          _cs.Add (3796, "S-JTSK") ;
          _cs.Add (3797, "S-JTSK") ;
          _cs.Add (3798, "S-JTSK") ;
          _cs.Add (3799, "S-JTSK") ;
          _cs.Add (3800, "S-JTSK") ;
          _cs.Add (3801, "S-JTSK") ;
          _cs.Add (3802, "S-JTSK") ;
          _cs.Add (3803, "S-JTSK") ;
          _cs.Add (3804, "S-JTSK") ;
          _cs.Add (3805, "S-JTSK") ;
          _cs.Add (3806, "S-JTSK") ;
          _cs.Add (3807, "S-JTSK") ;
          _cs.Add (3808, "S-JTSK") ;
          _cs.Add (3809, "S-JTSK") ;
          _cs.Add (3810, "S-JTSK") ;
          _cs.Add (3811, "S-JTSK") ;
          _cs.Add (3812, "S-JTSK") ;
          _cs.Add (3813, "S-JTSK") ;
          _cs.Add (3814, "S-JTSK") ;
          _cs.Add (3815, "S-JTSK") ;
          _cs.Add (3816, "S-JTSK") ;
          _cs.Add (3817, "S-JTSK") ;
          _cs.Add (3818, "S-JTSK") ;
          _cs.Add (3819, "S-JTSK") ;
          _cs.Add (3820, "S-JTSK") ;
          _cs.Add (3821, "S-JTSK") ;
          _cs.Add (3822, "S-JTSK") ;
          // This is the highest key of the method, where the unbroken run that began at 3724 ends.
          _cs.Add (3823, "S-JTSK") ;
        }
        /// <summary>
        /// Like AddEPSGsTable, this adds 100 entries in ascending key order, but here the keys have
        /// gaps. The keys 32131-32132, 32159-32160, 32162-32163, 32168-32179 and 32200 get no
        /// entry. Every name is distinct, and each joins its zone words and a four-digit FIPS
        /// number with underscores.
        /// </summary>
        static void AddESRIsTable(LorlaRel.NDK.T_esriNamesMap _cs)
        {
         // The keys 32118 through 32126 carry names without a unit suffix.
         _cs.Add(32118, "NAD_1983_HARN_StatePlane_Washington_South_FIPS_4602");
         _cs.Add(32119, "NAD_1983_HARN_StatePlane_West_Virginia_North_FIPS_4701");
         _cs.Add(32120, "NAD_1983_HARN_StatePlane_West_Virginia_South_FIPS_4702");
         _cs.Add(32121, "NAD_1983_HARN_StatePlane_Wisconsin_North_FIPS_4801");
         _cs.Add(32122, "NAD_1983_HARN_StatePlane_Wisconsin_South_FIPS_4802");
         _cs.Add(32123, "NAD_1983_HARN_StatePlane_Wyoming_East_FIPS_4901");
         _cs.Add(32124, "NAD_1983_HARN_StatePlane_Wyoming_East_Central_FIPS_4902");
         _cs.Add(32125, "NAD_1983_HARN_StatePlane_Wyoming_West_Central_FIPS_4903");
         _cs.Add(32126, "NAD_1983_HARN_StatePlane_Wyoming_West_FIPS_4904");
         // From 32127 onward, most names end in "_Feet". The only exceptions are 32164 through
         // 32167.
         _cs.Add(32127, "NAD_1983_HARN_StatePlane_Utah_North_FIPS_4301_Feet");
         _cs.Add(32128, "NAD_1983_HARN_StatePlane_Utah_Central_FIPS_4302_Feet");
         _cs.Add(32129, "NAD_1983_HARN_StatePlane_Utah_South_FIPS_4303_Feet");
         _cs.Add(32130, "NAD_1983_HARN_StatePlane_Vermont_FIPS_4400_Feet");
         // 32133 follows 32130 directly, so 32131 and 32132 get no entry.
         _cs.Add(32133, "NAD_1983_HARN_StatePlane_Virginia_North_FIPS_4501_Feet");
         _cs.Add(32134, "NAD_1983_HARN_StatePlane_Virginia_South_FIPS_4502_Feet");
         _cs.Add(32135, "NAD_1983_HARN_StatePlane_Washington_North_FIPS_4601_Feet");
         _cs.Add(32136, "NAD_1983_HARN_StatePlane_Washington_South_FIPS_4602_Feet");
         // Key order does not follow FIPS order: after Washington at 32136, the sequence restarts
         // from Alabama, zone 0101.
         _cs.Add(32137, "NAD_1983_HARN_StatePlane_Alabama_East_FIPS_0101_Feet");
         _cs.Add(32138, "NAD_1983_HARN_StatePlane_Alabama_West_FIPS_0102_Feet");
         _cs.Add(32139, "NAD_1983_HARN_StatePlane_Arkansas_North_FIPS_0301_Feet");
         _cs.Add(32140, "NAD_1983_HARN_StatePlane_California_I_FIPS_0401_Feet");
         _cs.Add(32141, "NAD_1983_HARN_StatePlane_California_II_FIPS_0402_Feet");
         _cs.Add(32142, "NAD_1983_HARN_StatePlane_California_III_FIPS_0403_Feet");
         _cs.Add(32143, "NAD_1983_HARN_StatePlane_California_IV_FIPS_0404_Feet");
         _cs.Add(32144, "NAD_1983_HARN_StatePlane_California_V_FIPS_0405_Feet");
         _cs.Add(32145, "NAD_1983_HARN_StatePlane_California_VI_FIPS_0406_Feet");
         _cs.Add(32146, "NAD_1983_HARN_StatePlane_Colorado_North_FIPS_0501_Feet");
         _cs.Add(32147, "NAD_1983_HARN_StatePlane_Colorado_Central_FIPS_0502_Feet");
         _cs.Add(32148, "NAD_1983_HARN_StatePlane_Colorado_South_FIPS_0503_Feet");
         _cs.Add(32149, "NAD_1983_HARN_StatePlane_Connecticut_FIPS_0600_Feet");
         _cs.Add(32150, "NAD_1983_HARN_StatePlane_Delaware_FIPS_0700_Feet");
         _cs.Add(32151, "NAD_1983_HARN_StatePlane_Florida_East_FIPS_0901_Feet");
         _cs.Add(32152, "NAD_1983_HARN_StatePlane_Florida_West_FIPS_0902_Feet");
         _cs.Add(32153, "NAD_1983_HARN_StatePlane_Florida_North_FIPS_0903_Feet");
         _cs.Add(32154, "NAD_1983_HARN_StatePlane_Georgia_East_FIPS_1001_Feet");
         _cs.Add(32155, "NAD_1983_HARN_StatePlane_Georgia_West_FIPS_1002_Feet");
         _cs.Add(32156, "NAD_1983_HARN_StatePlane_Idaho_East_FIPS_1101_Feet");
         _cs.Add(32157, "NAD_1983_HARN_StatePlane_Idaho_Central_FIPS_1102_Feet");
         _cs.Add(32158, "NAD_1983_HARN_StatePlane_Idaho_West_FIPS_1103_Feet");
         // Illinois East is the only entry between 32158 and 32164, so 32159, 32160, 32162 and
         // 32163 are skipped.
         _cs.Add(32161, "NAD_1983_HARN_StatePlane_Illinois_East_FIPS_1201_Feet");
         // The four keys 32164 to 32167 have names without "_Feet", unlike their neighbours on
         // both sides.
         _cs.Add(32164, "NAD_1983_HARN_StatePlane_Indiana_East_FIPS_1301");
         _cs.Add(32165, "NAD_1983_HARN_StatePlane_Indiana_West_FIPS_1302");
         _cs.Add(32166, "NAD_1983_HARN_StatePlane_Iowa_North_FIPS_1401");
         _cs.Add(32167, "NAD_1983_HARN_StatePlane_Iowa_South_FIPS_1402");
         // The keys jump from 32167 to 32180, leaving 32168 through 32179 without entries.
         _cs.Add(32180, "NAD_1983_HARN_StatePlane_Kansas_North_FIPS_1501_Feet");
         _cs.Add(32181, "NAD_1983_HARN_StatePlane_Kansas_South_FIPS_1502_Feet");
         _cs.Add(32182, "NAD_1983_HARN_StatePlane_Kentucky_North_FIPS_1601_Feet");
         // Within Kentucky, the keys are 32182 for North (1601), 32183 for the whole-state zone
         // 1600, and 32184 for South (1602). Sorting by key therefore does not match sorting by
         // FIPS number.
         _cs.Add(32183, "NAD_1983_HARN_StatePlane_Kentucky_FIPS_1600_Feet");
         _cs.Add(32184, "NAD_1983_HARN_StatePlane_Kentucky_South_FIPS_1602_Feet");
         _cs.Add(32185, "NAD_1983_HARN_StatePlane_Louisiana_North_FIPS_1701_Feet");
         _cs.Add(32186, "NAD_1983_HARN_StatePlane_Louisiana_South_FIPS_1702_Feet");
         _cs.Add(32187, "NAD_1983_HARN_StatePlane_Maine_East_FIPS_1801_Feet");
         _cs.Add(32188, "NAD_1983_HARN_StatePlane_Maine_West_FIPS_1802_Feet");
         _cs.Add(32189, "NAD_1983_HARN_StatePlane_Maryland_FIPS_1900_Feet");
         _cs.Add(32190, "NAD_1983_HARN_StatePlane_Massachusetts_Mainland_FIPS_2001_Feet");
         _cs.Add(32191, "NAD_1983_HARN_StatePlane_Massachusetts_Island_FIPS_2002_Feet");
         _cs.Add(32192, "NAD_1983_HARN_StatePlane_Michigan_North_FIPS_2111_Feet");
         _cs.Add(32193, "NAD_1983_HARN_StatePlane_Michigan_Central_FIPS_2112_Feet");
         _cs.Add(32194, "NAD_1983_HARN_StatePlane_Michigan_South_FIPS_2113_Feet");
         _cs.Add(32195, "NAD_1983_HARN_StatePlane_Minnesota_North_FIPS_2201_Feet");
         _cs.Add(32196, "NAD_1983_HARN_StatePlane_Minnesota_Central_FIPS_2202_Feet");
         _cs.Add(32197, "NAD_1983_HARN_StatePlane_Minnesota_South_FIPS_2203_Feet");
         _cs.Add(32198, "NAD_1983_HARN_StatePlane_Mississippi_East_FIPS_2301_Feet");
         _cs.Add(32199, "NAD_1983_HARN_StatePlane_Mississippi_West_FIPS_2302_Feet");
         // Key 32200 is skipped between Mississippi West at 32199 and Missouri East here.
         _cs.Add(32201, "NAD_1983_HARN_StatePlane_Missouri_East_FIPS_2401_Feet");
         _cs.Add(32202, "NAD_1983_HARN_StatePlane_Missouri_Central_FIPS_2402_Feet");
         _cs.Add(32203, "NAD_1983_HARN_StatePlane_Missouri_West_FIPS_2403_Feet");
         _cs.Add(32204, "NAD_1983_HARN_StatePlane_Montana_FIPS_2500_Feet");
         _cs.Add(32205, "NAD_1983_HARN_StatePlane_Nebraska_FIPS_2600_Feet");
         _cs.Add(32206, "NAD_1983_HARN_StatePlane_Nevada_East_FIPS_2701_Feet");
         _cs.Add(32207, "NAD_1983_HARN_StatePlane_Nevada_Central_FIPS_2702_Feet");
         _cs.Add(32208, "NAD_1983_HARN_StatePlane_Nevada_West_FIPS_2703_Feet");
         _cs.Add(32209, "NAD_1983_HARN_StatePlane_New_Hampshire_FIPS_2800_Feet");
         _cs.Add(32210, "NAD_1983_HARN_StatePlane_New_Jersey_FIPS_2900_Feet");
         _cs.Add(32211, "NAD_1983_HARN_StatePlane_New_Mexico_East_FIPS_3001_Feet");
         _cs.Add(32212, "NAD_1983_HARN_StatePlane_New_Mexico_Central_FIPS_3002_Feet");
         _cs.Add(32213, "NAD_1983_HARN_StatePlane_New_Mexico_West_FIPS_3003_Feet");
         _cs.Add(32214, "NAD_1983_HARN_StatePlane_New_York_East_FIPS_3101_Feet");
         _cs.Add(32215, "NAD_1983_HARN_StatePlane_New_York_Central_FIPS_3102_Feet");
         _cs.Add(32216, "NAD_1983_HARN_StatePlane_New_York_West_FIPS_3103_Feet");
         _cs.Add(32217, "NAD_1983_HARN_StatePlane_New_York_Long_Island_FIPS_3104_Feet");
         _cs.Add(32218, "NAD_1983_HARN_StatePlane_North_Carolina_FIPS_3200_Feet");
         _cs.Add(32219, "NAD_1983_HARN_StatePlane_North_Dakota_North_FIPS_3301_Feet");
         _cs.Add(32220, "NAD_1983_HARN_StatePlane_North_Dakota_South_FIPS_3302_Feet");
         _cs.Add(32221, "NAD_1983_HARN_StatePlane_Ohio_North_FIPS_3401_Feet");
         _cs.Add(32222, "NAD_1983_HARN_StatePlane_Ohio_South_FIPS_3402_Feet");
         _cs.Add(32223, "NAD_1983_HARN_StatePlane_Oklahoma_North_FIPS_3501_Feet");
         _cs.Add(32224, "NAD_1983_HARN_StatePlane_Oklahoma_South_FIPS_3502_Feet");
         _cs.Add(32225, "NAD_1983_HARN_StatePlane_Oregon_North_FIPS_3601_Feet");
         _cs.Add(32226, "NAD_1983_HARN_StatePlane_Oregon_South_FIPS_3602_Feet");
         _cs.Add(32227, "NAD_1983_HARN_StatePlane_Pennsylvania_North_FIPS_3701_Feet");
         _cs.Add(32228, "NAD_1983_HARN_StatePlane_Pennsylvania_South_FIPS_3702_Feet");
         _cs.Add(32229, "NAD_1983_HARN_StatePlane_Rhode_Island_FIPS_3800_Feet");
         _cs.Add(32230, "NAD_1983_HARN_StatePlane_South_Carolina_FIPS_3900_Feet");
         _cs.Add(32231, "NAD_1983_HARN_StatePlane_South_Dakota_North_FIPS_4001_Feet");
         _cs.Add(32232, "NAD_1983_HARN_StatePlane_South_Dakota_South_FIPS_4002_Feet");
         _cs.Add(32233, "NAD_1983_HARN_StatePlane_Tennessee_FIPS_4100_Feet");
         _cs.Add(32234, "NAD_1983_HARN_StatePlane_Texas_North_FIPS_4201_Feet");
         _cs.Add(32235, "NAD_1983_HARN_StatePlane_Texas_North_Central_FIPS_4202_Feet");
         // This is the highest key in the method, 32236, and no entry follows it.
         _cs.Add(32236, "NAD_1983_HARN_StatePlane_Texas_Central_FIPS_4203_Feet");
        }
    }
}
