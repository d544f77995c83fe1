/*
 * Fills two caller-supplied lists with fixed lookup data: Australian area codes with their
 * descriptions, and datum codes 6700 to 6761 with names, two integers each and extra alias names.
 * Both methods just pass literal values to the list's Add and AddAlias methods in the order
 * written, and keep no state of their own. How duplicate names, ordering or the integer values are
 * handled is therefore decided by DRAROVEL_CSAreaList and DRAROVEL_CSDatumList, not here. Both
 * methods are private static members of the partial __Global class, so only code in that class can
 * call them.
 */
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Adds 100 area entries, each an integer code and a description, to the list given as _cs.
        /// Every code here is distinct, but several descriptions repeat word for word, so only the
        /// code identifies an area. Calling this twice on the same list passes every pair in again;
        /// what that does depends on the list's Add.
        /// </summary>
        private static void addAreasAustralia( DRAROVEL_CSAreaList _cs )
{	_cs.Add( 1748, "AUSTRALIA - New South Wales" );
	// In the 3670–3693 block the meridian spans of sub-regions overlap. For example, 3683 covers
	// Meridian 118 to 124 while 3684 covers 122 to 124, so a single meridian can fall in more than
	// one entry.
	_cs.Add( 3670, "AUSTRALIA - Western Australia - North West WA - Archipelagos" );
	_cs.Add( 3671, "AUSTRALIA - Western Australia - North West WA - South North West Cape to Meeberrie" );
	_cs.Add( 3672, "AUSTRALIA - Western Australia - North West WA - Meridian 114 to Meridian 118" );
	_cs.Add( 3673, "AUSTRALIA - Western Australia - North West WA -Meridian 110 to Meridian 114" );
	_cs.Add( 3674, "AUSTRALIA - Western Australia - Pilbara Region 1 - Meridian 118 to Meridian 120" );
	_cs.Add( 3675, "AUSTRALIA - Western Australia - Pilbara Region 2 - Meridian 120 to Meridian 122" );
	_cs.Add( 3676, "AUSTRALIA - Western Australia - Pilbara Region 3 - Meridian 122 to Meridian 124" );
	_cs.Add( 3677, "AUSTRALIA - Western Australia - Pilbara Region 4 - Meridian 124 to Meridian 126" );
	_cs.Add( 3678, "AUSTRALIA - Western Australia - Central Region - Meridian 126 to Meridian 128" );
	_cs.Add( 3679, "AUSTRALIA - Western Australia - Eastern Goldfileds - Meridian 128 to Meridian 130" );
	_cs.Add( 3680, "AUSTRALIA - Western Australia - Eastern Goldfileds - Meridian 130 to Meridian 132" );
	// This description joins two adjacent spans, 124 to 126 and 126 to 128, which together reach
	// from Meridian 124 to 128. Entries 3682, 3683 and 3686 use the same two-span form.
	_cs.Add( 3681, "AUSTRALIA - Western Australia - Nullarbor - Meridian 124 to Meridian 126 and from Meridian 126 to Meridian 128" );
	_cs.Add( 3682, "AUSTRALIA - Western Australia - Nullarbor - Meridian 128 to Meridian 130 and from Meridian 130 to Meridian 132" );
	_cs.Add( 3683, "AUSTRALIA - Western Australia - South Coastal Region - Meridian 118 to Meridian 122 and from Meridian 122 to Meridian 124" );
	_cs.Add( 3684, "AUSTRALIA - Western Australia - South Coastal Region - Meridian 122 to Meridian 124" );
	_cs.Add( 3685, "AUSTRALIA - Western Australia - South Coastal Region - Meridian 124 to Meridian 126" );
	_cs.Add( 3686, "AUSTRALIA - Western Australia - South West Corner - Meridian 113 to Meridian 116 and from Meridian 116 to Meridian 119" );
	_cs.Add( 3687, "AUSTRALIA - Western Australia - South West Corner - Meridian 116 to Meridian 119" );
	_cs.Add( 3688, "AUSTRALIA - Western Australia - South West Corner - Meridian 119 to Meridian 122" );
	_cs.Add( 3689, "AUSTRALIA - Western Australia - South West Corner - Meridian 122 to Meridian 124" );
	_cs.Add( 3690, "AUSTRALIA - Western Australia - South West WA - Meridian 115 to Meridian 118" );
	_cs.Add( 3691, "AUSTRALIA - Western Australia - South West WA - Meridian 118 to Meridian 121" );
	_cs.Add( 3692, "AUSTRALIA - Western Australia - South West WA - Meridian 121 to Meridian 124" );
	_cs.Add( 3693, "AUSTRALIA - Western Australia - South West WA - Meridian 124 to Meridian 126" );
	// Entry 1599 has the same text as 3673 under a different code. Matching areas by description
	// cannot tell them apart, so callers need the numeric code.
	_cs.Add( 1599, "AUSTRALIA - Western Australia - North West WA -Meridian 110 to Meridian 114" );
	_cs.Add( 1600, "AUSTRALIA - Western Australia - Meridian 114 to Meridian 118" );
	_cs.Add( 1601, "AUSTRALIA - Western Australia - Meridian 118 to Meridian 122" );
	_cs.Add( 1602, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 126" );
	_cs.Add( 1603, "AUSTRALIA - Western Australia - Meridian 126 to Meridian 130" );
	_cs.Add( 1604, "AUSTRALIA - Western Australia - Meridian 112 to Meridian 116" );
	_cs.Add( 1605, "AUSTRALIA - Western Australia - Meridian 116 to Meridian 120" );
	_cs.Add( 1606, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 124" );
	_cs.Add( 1607, "AUSTRALIA - Western Australia - Meridian 124 to Meridian 128" );
	_cs.Add( 1608, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 128" );
	_cs.Add( 1609, "AUSTRALIA - Western Australia - Meridian 124 to Meridian 130" );
	_cs.Add( 1610, "AUSTRALIA - Western Australia - Meridian 113 to Meridian 118" );
	_cs.Add( 1611, "AUSTRALIA - Western Australia - Meridian 118 to Meridian 123" );
	_cs.Add( 1612, "AUSTRALIA - Western Australia - Meridian 123 to Meridian 128" );
	_cs.Add( 1613, "AUSTRALIA - Western Australia - Meridian 114 to Meridian 118" );
	_cs.Add( 1614, "AUSTRALIA - Western Australia - Meridian 118 to Meridian 122" );
	// The text "Meridian 122 to Meridian 126" also appears for 1602, 1620, 1625 and 1640, so five
	// codes share one description in this block alone.
	_cs.Add( 1615, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 126" );
	_cs.Add( 1616, "AUSTRALIA - Western Australia - Meridian 126 to Meridian 128" );
	_cs.Add( 1617, "AUSTRALIA - Western Australia - Meridian 128 to Meridian 131" );
	_cs.Add( 1618, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 134" );
	_cs.Add( 1619, "AUSTRALIA - Western Australia - Meridian 134 to Meridian 136" );
	_cs.Add( 1620, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 126" );
	_cs.Add( 1621, "AUSTRALIA - Western Australia - Meridian 126 to Meridian 130" );
	_cs.Add( 1622, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 125" );
	_cs.Add( 1623, "AUSTRALIA - Western Australia - Meridian 115 to Meridian 118" );
	_cs.Add( 1624, "AUSTRALIA - Western Australia - Meridian 118 to Meridian 122" );
	_cs.Add( 1625, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 126" );
	_cs.Add( 1626, "AUSTRALIA - Western Australia - Meridian 126 to Meridian 130" );
	_cs.Add( 1627, "AUSTRALIA - Western Australia - Meridian 128 to Meridian 131" );
	_cs.Add( 1628, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 134" );
	_cs.Add( 1629, "AUSTRALIA - Western Australia - Meridian 134 to Meridian 137" );
	_cs.Add( 1630, "AUSTRALIA - Western Australia - Meridian 137 to Meridian 140" );
	_cs.Add( 1631, "AUSTRALIA - Western Australia - Meridian 113 to Meridian 117" );
	_cs.Add( 1632, "AUSTRALIA - Western Australia - Meridian 117 to Meridian 121" );
	_cs.Add( 1633, "AUSTRALIA - Western Australia - Meridian 121 to Meridian 125" );
	_cs.Add( 1634, "AUSTRALIA - Western Australia - Meridian 125 to Meridian 128" );
	_cs.Add( 1635, "AUSTRALIA - Western Australia - Meridian 128 to Meridian 131" );
	_cs.Add( 1636, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 134" );
	_cs.Add( 1637, "AUSTRALIA - Western Australia - Meridian 134 to Meridian 136" );
	_cs.Add( 1638, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 124" );
	_cs.Add( 1639, "AUSTRALIA - Western Australia - Meridian 124 to Meridian 128" );
	_cs.Add( 1640, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 126" );
	_cs.Add( 1641, "AUSTRALIA - Western Australia - Meridian 117 to Meridian 121" );
	_cs.Add( 1642, "AUSTRALIA - Western Australia - Meridian 121 to Meridian 125" );
	_cs.Add( 1643, "AUSTRALIA - Western Australia - Meridian 125 to Meridian 131" );
	_cs.Add( 1644, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 137" );
	// Spans in this block vary in width. 1645 covers seven meridians (113 to 120), while the
	// neighbouring 1647 covers three (125 to 128).
	_cs.Add( 1645, "AUSTRALIA - Western Australia - Meridian 113 to Meridian 120" );
	_cs.Add( 1646, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 125" );
	_cs.Add( 1647, "AUSTRALIA - Western Australia - Meridian 125 to Meridian 128" );
	_cs.Add( 1648, "AUSTRALIA - Western Australia - Meridian 128 to Meridian 131" );
	_cs.Add( 1649, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 134" );
	_cs.Add( 1650, "AUSTRALIA - Western Australia - Meridian 134 to Meridian 136" );
	_cs.Add( 1651, "AUSTRALIA - Western Australia - Meridian 115 to Meridian 120" );
	_cs.Add( 1652, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 123" );
	_cs.Add( 1653, "AUSTRALIA - Western Australia - Meridian 123 to Meridian 128" );
	_cs.Add( 1654, "AUSTRALIA - Western Australia - Meridian 128 to Meridian 134" );
	_cs.Add( 1655, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 124" );
	_cs.Add( 1656, "AUSTRALIA - Western Australia - Meridian 124 to Meridian 127" );
	_cs.Add( 1657, "AUSTRALIA - Western Australia - Meridian 127 to Meridian 131" );
	_cs.Add( 1658, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 134" );
	_cs.Add( 1659, "AUSTRALIA - Western Australia - Meridian 116 to Meridian 119" );
	_cs.Add( 1660, "AUSTRALIA - Western Australia - Meridian 119 to Meridian 122" );
	_cs.Add( 1661, "AUSTRALIA - Western Australia - Meridian 122 to Meridian 125" );
	_cs.Add( 1662, "AUSTRALIA - Western Australia - Meridian 125 to Meridian 128" );
	_cs.Add( 1663, "AUSTRALIA - Western Australia - Meridian 128 to Meridian 131" );
	_cs.Add( 1664, "AUSTRALIA - Western Australia - Meridian 131 to Meridian 134" );
	_cs.Add( 1665, "AUSTRALIA - Western Australia - Meridian 116 to Meridian 120" );
	_cs.Add( 1666, "AUSTRALIA - Western Australia - Meridian 120 to Meridian 123" );
	_cs.Add( 1667, "AUSTRALIA - Western Australia - Meridian 123 to Meridian 126" );
	_cs.Add( 1668, "AUSTRALIA - Western Australia - Meridian 126 to Meridian 129" );
	_cs.Add( 1669, "AUSTRALIA - Western Australia - Meridian 129 to Meridian 133" );
	_cs.Add( 1670, "AUSTRALIA - Western Australia - Meridian 133 to Meridian 136" );
	_cs.Add( 1671, "AUSTRALIA - Western Australia - Meridian 115 to Meridian 121" );
	_cs.Add( 1672, "AUSTRALIA - Western Australia - Meridian 121 to Meridian 127" );
	// This is the last area call. Codes 1599 to 1673 form an unbroken run of 75 entries, and each
	// one is added exactly once.
	_cs.Add( 1673, "AUSTRALIA - Western Australia - Meridian 127 to Meridian 134" );
}
/// <summary>
/// Adds 62 datum entries, one for every code from 6700 through 6761, in ascending order. Each Add
/// passes a code, a name, and two further integers taken as they stand. Each AddAlias passes -1, an
/// alternative name, and the code of an entry already added.
/// </summary>
private static void addDatums6700( DRAROVEL_CSDatumList _cs )
{	_cs.Add( 6700, "Not specified (based on Hughes 1980 ellipsoid)", 7012, 0 );
	_cs.Add( 6701, "Adindan, Mean Africa", 7012, 15787 );
	// Every AddAlias call in this method comes directly after the Add for the code it names as its
	// last argument. Here, two aliases follow the Add for 6701. Keeping that placement means each
	// target code is already in the list when its alias is added.
	_cs.AddAlias( -1, "Adindan", 6701 );
	_cs.AddAlias( -1, "Adindan, Axis Port, South Africa", 6701 );
	_cs.Add( 6702, "Afgooye", 7019, 15860 );
	_cs.Add( 6703, "Agadez, CFA Franc/Niger area", 7012, 0 );
	_cs.AddAlias( -1, "Agadez", 6703 );
	_cs.Add( 6704, "Lisbon 1937, Angola-Namibia", 7022, 0 );
	_cs.AddAlias( -1, "Lisbon 1937, Namibia", 6704 );
	_cs.Add( 6705, "Lisbon, CFA Franc - Congo", 7022, 0 );
	_cs.Add( 6706, "Aratu", 7020, 15846 );
	_cs.AddAlias( -1, "Aratu, Brazil", 6706 );
	// The third argument comes from a small set of values shared by many entries. For example,
	// 7022 appears on most Arc 1950 entries and 7012 on 6700, 6701 and 6703. The method does not
	// check these values.
	_cs.Add( 6707, "Arc 1950, Arc 1950 Mean", 7022, 15795 );
	_cs.Add( 6708, "Arc 1960", 7003, 15794 );
	_cs.Add( 6709, "Ain el Abd 1970, Bahrain", 7022, 15796 );
	_cs.Add( 6710, "Arc 1950, Aasvoegelfontein, South Africa", 7022, 15798 );
	_cs.Add( 6711, "Arc 1950, Swaziland", 7022, 15799 );
	_cs.Add( 6712, "Arc 1950 Mean, Rhodesia and Nyasaland", 7022, 15797 );
	_cs.Add( 6713, "Ammassalik 1958, Greenland", 7012, 15800 );
	_cs.Add( 6714, "Arc 1950 Mean", 7022, 15801 );
	// This alias differs from the name of its entry, 6714 ("Arc 1950 Mean"), so both texts end up
	// tied to the same code.
	_cs.AddAlias( -1, "Arc1950, Mean AU, GE, JO, LB, MW, SO, ZR, and ZW", 6714 );
	_cs.Add( 6715, "Arc 1950 Mean, Burundi, Rwanda, and Zaire", 7022, 15802 );
	_cs.Add( 6716, "Arc 1950 Mean, Arc 1950, refraction of 0.16 to 0.275", 7022, 15803 );
	_cs.Add( 6717, "N. Amer. 1960, Antigua, Antigua Is., Barbados, Barbuda, Caicos Is., Cuba, Cuba North, Cuba South, Grand Cayman, Jamaica North, Jamaica South, Turks Is., and the Bahamas", 7008, 15804 );
	_cs.Add( 6718, "Arc 1950, Arc 1950, refraction of 0.3 to 0.428", 7022, 15805 );
	_cs.Add( 6719, "Arc 1950, Arc 1950, refraction of 0.36 to 0.534", 7022, 15806 );
	_cs.Add( 6720, "Arc 1960, Uganda, Kenya,  and Tanzania", 7043, 15876 );
	_cs.AddAlias( -1, "Arc 1960 Mean", 6720 );
	_cs.AddAlias( -1, "Arc 1960 Mean AO, BI, BW, KE, LS, MW, TZ, UG, ZM, and ZW", 6720 );
	_cs.Add( 6721, "Arc 1950, Arc 1950, refraction of 0.5 to 0.92", 7022, 15875 );
	_cs.Add( 6722, "Arc 1960, Ala, refraction of 0.4 to 1.5", 7022, 15813 );
	_cs.Add( 6723, "GRS 1967, Australia", 7008, 6142 );
	_cs.AddAlias( -1, "Austr. 1966", 6723 );
	_cs.AddAlias( -1, "Australian National Spheroid", 6723 );
	_cs.Add( 6724, "Australian 1966, Australia", 7022, 15808 );
	_cs.Add( 6725, "AGD66, Australia, Tasmania", 7022, 15809 );
	_cs.AddAlias( -1, "Australian Geodetic Datum 1966", 6725 );
	_cs.Add( 6726, "AGD84, Australia", 7008, 6143 );
	_cs.AddAlias( -1, "Australian Geodetic Datum 1984", 6726 );
	_cs.AddAlias( -1, "AGD84", 6726 );
	_cs.Add( 6727, "Ayabelle Lighthouse, Djibouti", 7022, 15818 );
	_cs.Add( 6728, "Arc 1950, Arc 1950, refraction of 0.69 to 0.95", 7022, 15815 );
	// The bare name "Arc 1950" is tied to 6728 only, even though the names of 6707, 6710, 6711 and
	// many other entries also begin with it.
	_cs.AddAlias( -1, "Arc 1950", 6728 );
	_cs.AddAlias( -1, "Arc1950, Arc 1950, refraction of 0.69 to 0.95", 6728 );
	_cs.Add( 6729, "Arc 1950, Arc 1950, refraction of 0.59 to 0.732", 7022, 15819 );
	_cs.Add( 6730, "Arc 1950, Arc 1950, refraction of 0.62 to 1.8", 7022, 15820 );
	// This alias differs from the entry name on the line above only by a missing space and an
	// extra one. Whether the list treats the two as one name depends on how it compares text.
	_cs.AddAlias( -1, "Arc1950,  Arc 1950, refraction of 0.62 to 1.8", 6730 );
	_cs.Add( 6731, "Arc 1950, Malta", 7012, 15821 );
	_cs.Add( 6732, "Provisional South American 1956, Bolivia, N. Chile and S. Peru", 7053, 15822 );
	_cs.Add( 6733, "Arc 1950, Mean Sweden and Norway", 7022, 15823 );
	_cs.Add( 6734, "Arc 1950, Arc 1950, refraction of 0.9 to 1.15", 7022, 15816 );
	_cs.Add( 6735, "Arc 1960, Arc 1960, refraction of 0.744", 7022, 15810 );
	_cs.Add( 6736, "European 1950 Mean, Cyprus", 7012, 15812 );
	_cs.Add( 6737, "Potsdam, GDR variant", 7019, 15831 );
	_cs.AddAlias( -1, "Rauenberg 1983", 6737 );
	_cs.Add( 6738, "Monte Mario, Italy 1", 7007, 0 );
	_cs.AddAlias( -1, "Monte Mario", 6738 );
	_cs.Add( 6739, "Tete, Mozambique", 7022, 15842 );
	_cs.AddAlias( -1, "Santo 1965", 6739 );
	_cs.Add( 6740, "South American 1956, Semimajor 6378155.000 meters", 7054, 1244 );
	_cs.AddAlias( -1, "Provisional South American 1956", 6740 );
	_cs.Add( 6741, "SAD69", 7022, 0 );
	_cs.AddAlias( -1, "South American Datum 1969", 6741 );
	_cs.Add( 6742, "Sapper Hill 1943", 7019, 0 );
	_cs.AddAlias( -1, "Sapper Hill 1943 / Sapper Hill 1943", 6742 );
	// The alias "Schwarzeck" is added here for 6743 and again below for 6747. "Sao Braz" is
	// likewise the Add name of 6745 and also an alias for 6746. Which code a lookup by one of
	// these names returns depends on DRAROVEL_CSDatumList.
	_cs.Add( 6743, "Schwarzeck, Namibia", 7012, 5078 );
	_cs.AddAlias( -1, "Schwarzeck", 6743 );
	_cs.Add( 6744, "Segora, Portugal", 7012, 0 );
	_cs.Add( 6745, "Sao Braz", 7004, 15868 );
	_cs.AddAlias( -1, "Sao Braz, Azores, Santa Maria Is.", 6745 );
	_cs.Add( 6746, "Sao Braz, Azores, Sao Miguel, Santa Maria Islands", 7004, 15867 );
	// This alias gives 6746 the text that the Add on the line above already uses as the main name
	// of 6745.
	_cs.AddAlias( -1, "Sao Braz", 6746 );
	_cs.Add( 6747, "Schwarzeck 1960", 7019, 15879 );
	_cs.AddAlias( -1, "Schwarzeck", 6747 );
	_cs.Add( 6748, "Selvagem Grande 1938", 7055, 15878 );
	_cs.AddAlias( -1, "Selvagem Grande", 6748 );
	_cs.Add( 6749, "NZGD49, New Zealand", 7019, 15880 );
	_cs.AddAlias( -1, "New Zealand Geodetic Datum 1949", 6749 );
	_cs.AddAlias( -1, "NZGD49", 6749 );
	_cs.Add( 6750, "Velasco 1905, Chile", 7030, 15881 );
	_cs.Add( 6751, "South American 1969, Brazil", 7056, 0 );
	_cs.Add( 6752, "New British 1936 /New British PSAD56 Datum  1956, Trinidad", 7055, 15897 );
	_cs.AddAlias( -1, "New British 1936", 6752 );
	_cs.Add( 6753, "Indian 1960 / Vietnam 16N", 7022, 0 );
	_cs.AddAlias( -1, "N Vietnam 2000", 6753 );
	_cs.Add( 6754, "NAD27, Antigua Island No.14, Antigua Is.", 7022, 15908 );
	_cs.AddAlias( -1, "Antigua", 6754 );
	_cs.Add( 6755, "WGS 72BE", 7030, 15912 );
	_cs.AddAlias( -1, "WGS 72BE, Bermuda", 6755 );
	// This alias repeats the main name of 6755, so the same text reaches the list both as an entry
	// name and as an alias for that code.
	_cs.AddAlias( -1, "WGS 72BE", 6755 );
	_cs.AddAlias( -1, "World Geodetic System 1972 BE", 6755 );
	_cs.Add( 6756, "WGS 84, Bermuda", 7030, 5194 );
	// The alias text "World Geodetic System 1984" points to 6756, whose own name is "WGS 84,
	// Bermuda". Aliases are free text and need not resemble the entry name.
	_cs.AddAlias( -1, "World Geodetic System 1984", 6756 );
	_cs.Add( 6757, "Xichang 1982 / Beijing 1954", 7030, 0 );
	_cs.Add( 6758, "Bermuda 1957, Bermuda", 7030, 15925 );
	_cs.AddAlias( -1, "Bermuda", 6758 );
	_cs.Add( 6759, "NZGD49, North Island", 7019, 15931 );
	_cs.Add( 6760, "Xian 1980", 7025, 0 );
	_cs.AddAlias( -1, "Xian 2000", 6760 );
	// 6761 ends the run. Every code from 6700 to 6761 has exactly one Add call, and the AddAlias
	// calls add names only, never new codes.
	_cs.Add( 6761, "WGS 66 / NZGD2000", 7019, 15966 );
}
    }
}
