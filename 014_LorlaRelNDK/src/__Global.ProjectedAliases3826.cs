/*
 * Registers alternative names for projected coordinate systems by adding name-to-code pairs to a
 * DRAROVEL_CSProjectedCoordinateSystemList passed in by the caller. The single method holds no
 * state of its own and only writes into that list. Each call pairs one name string with one
 * integer code and passes -1 as the first argument every time. Most codes are literals, while a
 * few come from named constants of the same partial class.
 */
namespace LorlaRel.NDK
{
    using System.Data.SqlTypes;
    using System.Windows.Forms;
    using LorlaRel.NDK;

    /// <summary>
    ///   Global constant values.
    /// </summary>
    public static partial class __Global
    {


        #region Wkt
        /// <summary>
        /// Makes one AddAlias call per entry in a fixed order, with no branching and no return
        /// value. If AddAlias throws, the entries after the failing one are not added. The literal
        /// codes rise from 3826 to 4434, and the first of them matches the number in the method
        /// name. Adding new entries in code order keeps the list easy to scan for gaps and repeats.
        /// </summary>
        private static void addProjectedAliasesFrom3826(DRAROVEL_CSProjectedCoordinateSystemList _cs)
        {

            // Each alias is registered under the exact string written here. A near-duplicate
            // spelling therefore counts as a separate alias: "TWD97 TM2 zone 119" maps to 3829,
            // and "TWD97 / TM2 zone 119" below maps to 4400.
            _cs.AddAlias(-1, "NSIDC EASE-Grid North", 3826);
            _cs.AddAlias(-1, "NSIDC EASE-Grid South", 3827);
            _cs.AddAlias(-1, "TWD97 120(2010)", 3828);
            _cs.AddAlias(-1, "TWD97 TM2 zone 119", 3829);
            _cs.AddAlias(-1, "NAD83(HARN) / Virginia North (ftUS)", 3832);
            _cs.AddAlias(-1, "NAD83(HARN) / Virginia South (ftUS)", 3833);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 15N", 3834);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 16N", 3835);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 17N", 3836);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 18N", 3837);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 19N", 3838);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 4N", 3839);
            // For this entry, for "JGD2000 / UTM zone 55S" and for "WGS 84 / AGD66 zone i55", the
            // code comes from a named constant rather than a literal. Changing that constant for
            // any other use also changes the code registered here.
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 5N", PS_ENDCAP_MASK);
            _cs.AddAlias(-1, "NAD83(HARN) / UTM zone 6N", 3841);
            _cs.AddAlias(-1, "NAD83(HARN) / Oregon Lambert (m)", 3844);
            _cs.AddAlias(-1, "NAD83(HARN) / Oregon Lambert (ft)", 3851);
            _cs.AddAlias(-1, "NAD83(HARN) / Oregon LCC (m)", 3854);
            _cs.AddAlias(-1, "BD74 / Belize TM", 3857);
            _cs.AddAlias(-1, "WGS 84 / TM 106 NE", 3873);
            _cs.AddAlias(-1, "WGS 84 / TM 116", 3874);
            _cs.AddAlias(-1, "WGS 84 / TM 118", 3875);
            _cs.AddAlias(-1, "WGS 84 / TM 120 SE", 3876);
            _cs.AddAlias(-1, "WGS 84 / TM 122", 3877);
            _cs.AddAlias(-1, "WGS 84 / TM 124", 3878);
            _cs.AddAlias(-1, "WGS 84 / TM 126 SE", 3879);
            _cs.AddAlias(-1, "WGS 84 / TM 128", 3880);
            _cs.AddAlias(-1, "WGS 84 / TM 14 NE", 3881);
            _cs.AddAlias(-1, "WGS 84 / North Pole LAEA Bering Sea", 3882);
            _cs.AddAlias(-1, "WGS 84 / North Pole LAEA Alaska", 3883);
            _cs.AddAlias(-1, "WGS 84 / North Pole LAEA Canada", 3884);
            _cs.AddAlias(-1, "WGS 84 / North Pole LAEA Atlantic", 3885);
            _cs.AddAlias(-1, "WGS 84 / North Pole LAEA Europe", 3893);
            _cs.AddAlias(-1, "MGI Balkans 7", 3907);
            _cs.AddAlias(-1, "MGI Balkans 8", 3908);
            _cs.AddAlias(-1, "MGI Balkans 5", 3909);
            _cs.AddAlias(-1, "MGI Balkans 6", 3910);
            // Zones 51N to 56N take 3942 to 3947, and 51S to 53S continue at 3948 to 3950. From
            // 54S on, the codes jump to the 3968 range, so the code cannot be worked out from the
            // zone number alone.
            _cs.AddAlias(-1, "JGD2000 / UTM zone 51N", 3942);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 52N", 3943);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 53N", 3944);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 54N", 3945);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 55N", 3946);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 56N", 3947);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 51S", 3948);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 52S", 3949);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 53S", 3950);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 54S", 3968);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 55S", GIS_DGNLT_SECONDARY);
            _cs.AddAlias(-1, "JGD2000 / UTM zone 56S", 3970);
            _cs.AddAlias(-1, "FinEst97 / Finland UTM zone 35", 3973);
            _cs.AddAlias(-1, "FinEst97 / Finland UTM zone 35 + N60", 3974);
            _cs.AddAlias(-1, "Fiji 1986 / Fiji Map Grid", 3976);
            _cs.AddAlias(-1, "MGI Slovenia Grid", 3978);
            _cs.AddAlias(-1, "Flemish Belfast (Irish Grid) feet", 3979);
            _cs.AddAlias(-1, "WGS 84 / UTM zone 60S", 3991);
            _cs.AddAlias(-1, "NAD83(CORS96) / Indiana West (ftUS)", 3992);
            _cs.AddAlias(-1, "NAD83(CORS96) / Indiana West (m)", 3994);
            _cs.AddAlias(-1, "WGS 72BE / UTM zone 47N", 3995);
            _cs.AddAlias(-1, "WGS 72BE / UTM zone 48N", 3996);
            _cs.AddAlias(-1, "WGS 84 / UTM zone 27S", 3997);
            // These two names are written "WGS84" without a space, unlike the "WGS 84" entries
            // around them. The string is stored as written, so this spelling is a separate alias
            // from the spaced form.
            _cs.AddAlias(-1, "WGS84 / TMzn 35N", 4037);
            _cs.AddAlias(-1, "WGS84 / TMzn 36N", 4038);
            _cs.AddAlias(-1, "Zanderij / TM 54 NW", 4093);
            _cs.AddAlias(-1, "WGS 84 / AGD66 zone i58", 4094);
            _cs.AddAlias(-1, "WGS 84 / AGD66 zone i55", MAXMAXCODE);
            _cs.AddAlias(-1, "WGS 84 / AGD66 zone i56", 4096);
            _cs.AddAlias(-1, "NAD27 / BLM 59N (ftUS)", 4217);
            _cs.AddAlias(-1, "LKS94(ETRS89) / Lithuania TM", 4399);
            // The TWD97 and TWD67 aliases alternate by zone: 119 gets 4400 and 4401, and 121 gets
            // 4402 and 4403. The "(2010)" variants follow at 4406 and 4407.
            _cs.AddAlias(-1, "TWD97 / TM2 zone 119", 4400);
            _cs.AddAlias(-1, "TWD67 / TM2 zone 119", 4401);
            _cs.AddAlias(-1, "TWD97 / TM2 zone 121", 4402);
            _cs.AddAlias(-1, "TWD67 / TM2 zone 121", 4403);
            _cs.AddAlias(-1, "ISN2004 / Lambert 2004", 4404);
            _cs.AddAlias(-1, "ISD93 / Lambert 1993", 4405);
            _cs.AddAlias(-1, "TWD97 (2010) / TM2 zone 119", 4406);
            _cs.AddAlias(-1, "TWD97 (2010) / TM2 zone 121", 4407);
            // The three Gauss-Kruger aliases here carry no datum prefix. The next three repeat the
            // same zones with a "Pulkovo 1995" prefix and take the following three codes, 4411 to
            // 4413.
            _cs.AddAlias(-1, "3-degree Gauss-Kruger zone 20 (E-N)", 4408);
            _cs.AddAlias(-1, "3-degree Gauss-Kruger zone 21 (E-N)", 4409);
            _cs.AddAlias(-1, "3-degree Gauss-Kruger CM 123E (E-N)", 4410);
            _cs.AddAlias(-1, "Pulkovo 1995 / 3-degree Gauss-Kruger zone 20", 4411);
            _cs.AddAlias(-1, "Pulkovo 1995 / 3-degree Gauss-Kruger zone 21", 4412);
            _cs.AddAlias(-1, "Pulkovo 1995 / 3-degree Gauss-Kruger CM 123E", 4413);
            _cs.AddAlias(-1, "GDBD2009 / Benin TM 2000", 4414);
            _cs.AddAlias(-1, "NAD83(CSRS) / MTM zone 11", 4417);
            _cs.AddAlias(-1, "NAD83(CSRS) / New Brunswick Stereographic", 4418);
            _cs.AddAlias(-1, "NAD83(CSRS) / MTM zone 1", 4419);
            _cs.AddAlias(-1, "NAD83(CSRS) / MTM zone 2", 4420);
            _cs.AddAlias(-1, "NAD83(CSRS) / MTM zone 3", 4421);
            _cs.AddAlias(-1, "NAD83(CSRS) / MTM zone 4", 4422);
            _cs.AddAlias(-1, "NAD83(CSRS) / MTM zone 5", 4423);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 17N", 4424);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 18N", 4425);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 19N", 4426);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 20N", 4427);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 21N", 4428);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 22N", 4429);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 13N", 4430);
            // These four names repeat UTM zones 17N to 20N from 4424 to 4427 with a "(deprecated)"
            // suffix. Each of those zones is therefore reachable under two names with two
            // different codes.
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 17N (deprecated)", 4431);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 18N (deprecated)", 4432);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 19N (deprecated)", 4433);
            _cs.AddAlias(-1, "NAD83(CSRS) / UTM zone 20N (deprecated)", 4434);
        }
        #endregion
    }
}
