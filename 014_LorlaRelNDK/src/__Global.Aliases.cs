/*
 * Registers extra names and code pairings on four coordinate-system lists: projected systems,
 * units, ellipsoids and datums. Each private static helper takes one list and feeds it fixed
 * values through that list's AddAlias or Alias method. The helpers share no fields in this class.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        private static void AddProjectedAliases2007To2139
            (
                DRAROVEL_CSProjectedCoordinateSystemList _cs
            )
        {
            // The codes are listed one by one because the range has gaps, such as 2040 to 2043 and
            // 2137, so only the listed codes get an alias.
            int[] codes =
            {
                2007, 2008, 2009, 2010, 2011, 2012, 2013, 2014, 2015, 2016,
                2017, 2018, 2019, 2020, 2021, 2022, 2023, 2024, 2025, 2026,
                2027, 2028, 2029, 2030, 2031, 2032, 2033, 2034, 2035, 2036,
                2037, 2038, 2039, 2044, 2045, 2058, 2059, 2060, 2061, 2065,
                2068, 2069, 2070, 2071, 2072, 2073, 2074, 2075, 2076, 2077,
                2078, 2079, 2080, 2084, 2085, 2086, 2087, 2089, 2090, 2091,
                2092, 2094, 2096, 2097, 2098, 2100, 2105, 2106, 2107, 2108,
                2109, 2110, 2111, 2112, 2113, 2114, 2115, 2116, 2117, 2118,
                2119, 2120, 2121, 2122, 2123, 2124, 2125, 2126, 2127, 2128,
                2129, 2130, 2131, 2132, 2133, 2134, 2135, 2136, 2138, 2139
            };

            // Each name is "ALIAS_" followed by the decimal code, so 2007 yields "ALIAS_2007" tied
            // to code 2007. The first argument is -1 on every call here, as it is for the datum
            // aliases.
            foreach (int code in codes)
                _cs.AddAlias(-1, "ALIAS_" + code.ToString(), code);
        }

        private static void AddUnitAliases
            (
                DRAROVEL_CSUnitsList _cs
            )
        {
            // Only one pair of unit codes is passed to Alias.
            _cs.Alias(9102, 9122);
        }

        private static void AddEllipsoidAliases
            (
                DRAROVEL_CSEllipsoidList _cs
            )
        {
            // The first argument differs on every call, but 7050 is the second argument for both
            // 7003 and 7023, so two codes are paired with the same one.
            _cs.Alias(1024, 7019);
            _cs.Alias(7031, 7030);
            _cs.Alias(7003, 7050);
            _cs.Alias(7023, 7050);
        }

        private static void AddDatumAliases1060To6896
            (
                DRAROVEL_CSDatumList _cs
            )
        {
            // Each datum name is tied to exactly one code, and no code repeats in this list.
            _cs.AddAlias(-1, "Datum73", 1060);
            _cs.AddAlias(-1, "Datum77", 1061);
            _cs.AddAlias(-1, "New_Greenwich", 6054);
            _cs.AddAlias(-1, "Nouvelle_Triangulation_Francaise", 6176);
            _cs.AddAlias(-1, "Beijing_1954", 6245);
            _cs.AddAlias(-1, "Datum_Geodesi_Nasional_1995", 6612);
            _cs.AddAlias(-1, "European_Terrestrial_Reference_System_89", 6623);
            _cs.AddAlias(-1, "China_2000", 6655);
            _cs.AddAlias(-1, "Hong_Kong_1980", 6656);
            _cs.AddAlias(-1, "Hong_Kong_Rectified_Grid_1963", 6659);
            _cs.AddAlias(-1, "Hong_Kong_Triangulation_1906", 6667);
            _cs.AddAlias(-1, "Israeli_Geodetic_Reference_Frame_2005", 6668);
            _cs.AddAlias(-1, "Japanese_Vertical_Datum_2000", 6670);
            _cs.AddAlias(-1, "Jamaica_2001", 6673);
            _cs.AddAlias(-1, "Korean_Datum_2005", 6686);
            _cs.AddAlias(-1, "Korean_Land_Datum_1996", 6688);
            _cs.AddAlias(-1, "Kuwait_Utility", 6691);
            _cs.AddAlias(-1, "Latvia_Geoid", 6692);
            _cs.AddAlias(-1, "Luzon_Datum_of_1911", 6706);
            _cs.AddAlias(-1, "Hong_Kong_Principal_Datum", 6715);
            _cs.AddAlias(-1, "Malongo_1987", 6726);
            _cs.AddAlias(-1, "Mines_Services_Geofis_Mars_1991", 6742);
            _cs.AddAlias(-1, "Vertical_Datum_1929_Serbia_and_Montenegro", 6896);
        }
    }
}
