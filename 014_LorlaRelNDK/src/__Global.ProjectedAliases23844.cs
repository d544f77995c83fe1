/*
 * Registers a fixed batch of named aliases on the projected coordinate system list passed in by
 * the caller. The one private method calls AddAlias once per entry, each time with -1 first, a
 * name string second and an integer code third. The calls run in ascending code order from 23844
 * to 26714, and no state is kept here.
 */
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    /// <summary>
	/// A static class containing helper methods.
	/// </summary>
    public static partial class __Global
    {
        #region Pvt

#region BASE_CS
		/// <summary>
		/// Reads nothing but the list it fills and returns nothing, so calling it twice on one list
		/// repeats every AddAlias call; how that affects existing entries is up to AddAlias.
		/// </summary>
		private static void AddProjectedAliases23844To26714(DRAROVEL_CSProjectedCoordinateSystemList _cs)
		{
			{
							
		// To add an entry, copy a line and keep the codes rising, so the bounds in the method name
		// still hold.
		_cs.AddAlias (-1, "ATF (Paris) / Nord de Guerre", 23844);

		
							
		_cs.AddAlias (-1, "NTF (Paris) / Nord de Guerre", 23845);

		
							
		_cs.AddAlias (-1, "British National Grid", 23846);

		
							
		_cs.AddAlias (-1, "Point Noire / UTM zone 32S", 23847);

		
							
		// Zone numbers in the GDA94 MGA run rise by one, but codes go 23848 to 23853 and then jump
		// to 23866 for zone 54, so a code cannot be computed from its zone.
		_cs.AddAlias (-1, "GDA94 / MGA zone 48", 23848);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 49", 23849);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 50", 23850);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 51", 23851);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 52", 23852);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 53", 23853);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 54", 23866);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 55", 23867);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 56", 23868);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 57", 23869);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 58", 23870);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 59", 23871);

		
							
		_cs.AddAlias (-1, "GDA94 / MGA zone 60", 23872);

		
							
		// The AGD66 MGA run covers zones 48 to 58 with codes 23877 to 23888 and skips 23885
		// between zones 55 and 56.
		_cs.AddAlias (-1, "AGD66 / MGA zone 48", 23877);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 49", 23878);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 50", 23879);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 51", 23880);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 52", 23881);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 53", 23882);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 54", 23883);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 55", 23884);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 56", 23886);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 57", 23887);

		
							
		_cs.AddAlias (-1, "AGD66 / MGA zone 58", 23888);

		
							
		_cs.AddAlias (-1, "AGD84 / MGA zone 48", 23889);

		
							
		_cs.AddAlias (-1, "AGD84 / MGA zone 49", 23890);

		
							
		_cs.AddAlias (-1, "AGD84 / MGA zone 50", 23891);

		
							
		_cs.AddAlias (-1, "AGD84 / MGA zone 51", 23892);

		
							
		_cs.AddAlias (-1, "AGD84 / MGA zone 52", 23893);

		
							
		_cs.AddAlias (-1, "AGD84 / MGA zone 53", 23894);

		
							
		// From here the zone runs give way to single systems with unevenly spaced codes.
		_cs.AddAlias (-1, "Karbala 1979 / UTM zone 38N", 24100);

		
							
		_cs.AddAlias (-1, "Naparima 1955 / UTM zone 20N", 24200);

		
							
		_cs.AddAlias (-1, "Peru96 / UTM zone 17S", 24373);

		
							
		_cs.AddAlias (-1, "Peru96 / UTM zone 18S", 24374);

		
							
		_cs.AddAlias (-1, "SIRGAS 2000 / UTM zone 21N", 24381);

		
							
		_cs.AddAlias (-1, "SIRGAS 2000 / UTM zone 23N", 24383);

		
							
		_cs.AddAlias (-1, "Indian 1975 / UTM zone 47N", 24500);

		
							
		_cs.AddAlias (-1, "SIRGAS 96 / UTM zone 17N", 24547);

		
							
		_cs.AddAlias (-1, "SIRGAS 96 / UTM zone 18N", 24548);

		
							
		_cs.AddAlias (-1, "SIRGAS 96 / UTM zone 21N", 24571);

		
							
		// The five GDA94 continental entries take 24817 to 24821, and the matching AGD66 five sit
		// exactly 60 codes higher in the same order.
		_cs.AddAlias (-1, "GDA94 / Geoscience Australia Lambert", 24817);

		
							
		_cs.AddAlias (-1, "GDA94 / Geoscience Australia Albers", 24818);

		
							
		_cs.AddAlias (-1, "GDA94 / National Mapping Australia Lambert", 24819);

		
							
		_cs.AddAlias (-1, "GDA94 / National Mapping Australia Albers", 24820);

		
							
		_cs.AddAlias (-1, "GDA94 / North Australian Lambert", 24821);

		
							
		_cs.AddAlias (-1, "AGD66 / Geoscience Australia Lambert", 24877);

		
							
		_cs.AddAlias (-1, "AGD66 / Geoscience Australia Albers", 24878);

		
							
		_cs.AddAlias (-1, "AGD66 / National Mapping Australia Lambert", 24879);

		
							
		_cs.AddAlias (-1, "AGD66 / National Mapping Australia Albers", 24880);

		
							
		_cs.AddAlias (-1, "AGD66 / North Australian Lambert", 24881);

		
							
		_cs.AddAlias (-1, "Amersfoort / RDNAP Netherlands New", 24882);

		
							
		_cs.AddAlias (-1, "CGCS2000 / Gauss-Kruger CM 105E", 24891);

		
							
		_cs.AddAlias (-1, "CGCS2000 / Gauss-Kruger CM 111E", 24892);

		
							
		_cs.AddAlias (-1, "CGCS2000 / Gauss-Kruger CM 117E", 24893);

		
							
		_cs.AddAlias (-1, "Stockholm 1900 / SWEREF99 TM", 25000);

		
							
		// The parenthesised suffix is part of the string given to AddAlias, so these names differ
		// from the plain zone 32N and 33N entries at 25832 and 25833.
		_cs.AddAlias (-1, "ETRS89 / UTM zone 32N (ETRS89-DK)", 25391);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 33N (ETRS89-DK)", 25392);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 32N (ETRS89-Greenland)", 25393);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 33N (ETRS89-Greenland)", 25394);

		
							
		// This same text is passed again below with 25835; how a repeated name is stored is
		// decided by AddAlias.
		_cs.AddAlias (-1, "ETRS89 / UTM zone 35N", 25395);

		
							
		// Zones 28N to 38N map to 25828 to 25838, so the last two digits of each code equal the
		// zone number.
		_cs.AddAlias (-1, "ETRS89 / UTM zone 28N", 25828);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 29N", 25829);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 30N", 25830);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 31N", 25831);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 32N", 25832);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 33N", 25833);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 34N", 25834);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 35N", 25835);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 36N", 25836);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 37N", 25837);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 38N", 25838);

		
							
		_cs.AddAlias (-1, "ETRS89-extended / LCC Europe", 25884);

		
							
		_cs.AddAlias (-1, "ETRS89 / LAEA Europe", 26191);

		
							
		// This name is a generic label that embeds its own code.
		_cs.AddAlias (-1, "Projected CS 26192", 26192);

		
							
		_cs.AddAlias (-1, "Moldova 1999 / Stereo 70", 26193);

		
							
		// SCoPQ zones 2 to 4 use 26391 to 26393, then zones 5 and 6 jump to 26591 and 26592.
		_cs.AddAlias (-1, "NAD27(CGQ77) / SCoPQ zone 2", 26391);

		
							
		_cs.AddAlias (-1, "NAD27(CGQ77) / SCoPQ zone 3", 26392);

		
							
		_cs.AddAlias (-1, "NAD27(CGQ77) / SCoPQ zone 4", 26393);

		
							
		_cs.AddAlias (-1, "NAD27(CGQ77) / SCoPQ zone 5", 26591);

		
							
		_cs.AddAlias (-1, "NAD27(CGQ77) / SCoPQ zone 6", 26592);

		
							
		_cs.AddAlias (-1, "Batavia / NEIEB", 26632);

		
							
		_cs.AddAlias (-1, "ETRS89 / Kosovo TM", 26692);

		
							
		// Zones 1N to 14N map to 26701 to 26714, again with the zone in the last two digits,
		// ending at the upper bound in the method name.
		_cs.AddAlias (-1, "ETRS89 / UTM zone 1N", 26701);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 2N", 26702);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 3N", 26703);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 4N", 26704);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 5N", 26705);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 6N", 26706);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 7N", 26707);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 8N", 26708);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 9N", 26709);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 10N", 26710);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 11N", 26711);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 12N", 26712);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 13N", 26713);

		
							
		_cs.AddAlias (-1, "ETRS89 / UTM zone 14N", 26714);

		
			}
		}
#endregion

        #endregion
    }
}
