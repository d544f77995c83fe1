/*
 * Fills two caller-supplied lists with fixed geodetic reference data. AddAreaEntries pairs numeric
 * area codes with "datum - region" display names. AddDatumEntries registers datum codes, each with
 * two numeric arguments, and adds alternate names through AddAlias. Neither method keeps state of
 * its own; each only calls Add or AddAlias on the list it receives, passing codes and names
 * exactly as written, with no checks.
 */
using System.Windows.Forms;
using System.Data.Common;
using System.Resources;
using System.Data.OleDb;
using System.Security;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Xml.Schema;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Makes one Add call per area code on the supplied list. There is no null check, so a null
        /// list throws at the first call.
        /// </summary>
        private static void AddAreaEntries(DRAROVEL_CSAreaList _cs)
        {
            _cs.Add(1674, "Adindan - Burkina Faso");
            _cs.Add(1675, "Adindan - Cameroon");
            _cs.Add(1676, "Adindan - Ethiopia");
            _cs.Add(1677, "Adindan - Mali");
            _cs.Add(1678, "Adindan - Mauritania");
            _cs.Add(1679, "Adindan - Senegal");
            _cs.Add(1680, "Adindan - Sudan");
            _cs.Add(1681, "AGD66 - Australia");
            _cs.Add(1682, "AGD84 - Australia");
            _cs.Add(1683, "Ain el Abd 1970 - Bahrain");
            _cs.Add(1684, "Ain el Abd 1970 - Saudi Arabia");
            _cs.Add(1685, "Amersfoort - Netherlands");
            _cs.Add(1686, "Aratu - Brazil");
            _cs.Add(1687, "Arc 1950 - Botswana");
            _cs.Add(1688, "Arc 1950 - Burundi");
            _cs.Add(1689, "Arc 1950 - Lesotho");
            _cs.Add(1690, "Arc 1950 - Malawi");
            _cs.Add(1691, "Arc 1950 - Swaziland");
            _cs.Add(1692, "Arc 1950 - Zaire");
            _cs.Add(1693, "Arc 1950 - Zambia");
            _cs.Add(1694, "Arc 1960 - Kenya");
            _cs.Add(1695, "Arc 1960 - Tanzania");
            _cs.Add(1696, "Ch 1903 - Switzerland");
            _cs.Add(1697, "CH1903+ - Switzerland");
            _cs.Add(1698, "Astro 1952 - Bahrain");
            _cs.Add(1699, "Beijing 1954 - China");
            _cs.Add(1700, "Bern 1898 - West Switzerland");
            _cs.Add(1701, "Bogota 1975 - Colombia");
            _cs.Add(1702, "Bukit Rimpah - Indonesia");
            _cs.Add(1703, "Camacupa - Angola");
            _cs.Add(1704, "Campo Inchauspe - Argentina");
            _cs.Add(1705, "Carthage - Tunisia");
            _cs.Add(1706, "Chua - Brazil");
            _cs.Add(1707, "Corrego Alegre 1970-72 - Brazil");
            // This string contains the non-ASCII character ô, so the source file must stay in an
            // encoding that keeps it, or the stored name changes.
            _cs.Add(1708, "Cote d'Ivoire - Côte d'Ivoire");
            _cs.Add(1709, "Deir ez Zor - Syria");
            _cs.Add(1710, "Douala 1948 - Cameroon");
            _cs.Add(1711, "Egypt 1907 - Egypt");
            _cs.Add(1712, "European 1950 - Cyprus");
            _cs.Add(1713, "European 1950 - Egypt");
            _cs.Add(1714, "European 1950 - England Gibraltar Ireland Scotland");
            _cs.Add(1715, "European 1950 - Greece");
            _cs.Add(1716, "European 1950 - Iran");
            _cs.Add(1717, "European 1950 - Iraq Israel Jordan Lebanon Kuwait Saudi Arabia Syria");
            _cs.Add(1718, "European 1950 - Libya");
            _cs.Add(1719, "European 1979 - Austria");
            _cs.Add(1720, "European 1979 - Finland");
            _cs.Add(1721, "European 1979 - Greece");
            _cs.Add(1722, "European 1979 - Norway");
            // The codes jump here from 1722 to 1749, so this method adds nothing for the 26 codes
            // from 1723 through 1748.
            _cs.Add(1749, "Final Datum 1958 - Spitsbergen (Norway)");
            _cs.Add(1750, "Gandajika 1970 - Republic of Maldives");
            _cs.Add(1751, "Garoua - Cameroon");
            _cs.Add(1752, "Geodetic Datum of 1949 - New Zealand");
            _cs.Add(1753, "Guam 1963 - Guam");
            _cs.Add(1754, "Gunung Segara - Indonesia");
            _cs.Add(1755, "GDA - Australia");
            _cs.Add(1756, "Guyane Francaise S-42 - French Guiana");
            _cs.Add(1757, "Hu Tzu Shan - Taiwan");
            _cs.Add(1758, "Hungarian Datum 1972 - Hungary");
            // Display names are not unique: "Indian 1975 - Thailand" is added under 1759, 1762,
            // 1771, 1773 and 1791, and several Vietnam names repeat as well. Only the numeric code
            // tells these entries apart.
            _cs.Add(1759, "Indian 1975 - Thailand");
            _cs.Add(1760, "Indian 1960 - Con Son Island (Vietnam)");
            _cs.Add(1761, "Indian 1960 - Vietnam (near 16N)");
            _cs.Add(1762, "Indian 1975 - Thailand");
            // 1761 and 1763 differ only by the space in "16N" versus "16 N", so an exact text
            // comparison treats them as two different names.
            _cs.Add(1763, "Indian 1960 - Vietnam (near 16 N)");
            _cs.Add(1764, "Indonesian Datum 1974 - Indonesia");
            _cs.Add(1765, "Indian 1956 - India, Nepal");
            _cs.Add(1766, "Indian 1956 - India");
            _cs.Add(1767, "Indian 1956 - Bangladesh");
            _cs.Add(1768, "Indian 1956 - Pakistan");
            _cs.Add(1769, "Indian 1956 - India");
            _cs.Add(1770, "Indian 1962 - Pakistan");
            _cs.Add(1771, "Indian 1975 - Thailand");
            _cs.Add(1772, "Indian 1962 - Afghanistan");
            _cs.Add(1773, "Indian 1975 - Thailand");
            _cs.Add(1774, "Indian 1962 - Bangladesh");
            _cs.Add(1775, "Indian 1960 - Vietnam (Con Son Island)");
            _cs.Add(1776, "Indian 1960 - Vietnam (near 16 N)");
            _cs.Add(1777, "Indian 1960 - Vietnam (near 16 N)");
            _cs.Add(1778, "Indian 1960 - Vietnam (Con Son Island)");
            _cs.Add(1779, "Indian 1960 - Vietnam (Hanoi)");
            _cs.Add(1780, "Indian 1960 - Vietnam (Hanoi)");
            _cs.Add(1781, "Indian 1954 - Myanmar (Burma)");
            _cs.Add(1782, "Indian 1960 - Vietnam (Hanoi)");
            _cs.Add(1783, "Indian 1960 - Vietnam (Con Son Island)");
            _cs.Add(1784, "Indian 1960 - Vietnam (Hanoi)");
            _cs.Add(1785, "Indian 1960 - Vietnam (16 N)");
            _cs.Add(1786, "Indian 1960 - Vietnam (16 N)");
            _cs.Add(1787, "Indian 1960 - Vietnam (Hanoi)");
            _cs.Add(1788, "Indian 1960 - Vietnam (16 N)");
            _cs.Add(1789, "Indian 1960 - Vietnam (Con Son Island)");
            _cs.Add(1790, "Indian 1960 - Vietnam (Hanoi)");
            _cs.Add(1791, "Indian 1975 - Thailand");
            _cs.Add(1792, "Indian 1960 - Vietnam (16 N)");
            _cs.Add(1793, "Institut Geographique du Congo Belge 1955 - Democratic Republic of Congo (Zaire), Rwanda, Burundi");
            _cs.Add(1794, "Inland Tasmania - Australia");
            _cs.Add(1795, "Inland Tasmania 2000 - Australia");
            _cs.Add(1796, "ISTS 061 STS 52 - South Atlantic Ocean");
            _cs.Add(1797, "ISTS 073 69 - South Atlantic Ocean");
            _cs.Add(1798, "Japanese Geodetic Datum 2000 - Japan");
            _cs.Add(1799, "Johnston Island 1961 - Johnston Island");
        }

        /// <summary>
        /// Uses Add(code, name, third, fourth) for primary entries and AddAlias(-1, name, code) for
        /// alternate names. Every alias except the first repeats the code of the Add call directly
        /// above it.
        /// </summary>
        private static void AddDatumEntries(DRAROVEL_CSDatumList _cs)
        {
            // This first alias points at 6761 rather than at a code added earlier in this method.
            // Like every alias here, it passes -1 as its first argument instead of a code of its
            // own.
            _cs.AddAlias(-1, "Australian Geodetic Datum 1966", 6761);
            // The third argument is shared across datums, not unique to one. For example, 7030
            // appears for both this entry and 6763, so it cannot serve as a per-datum key.
            _cs.Add(6762, "Australian Geodetic Datum 1984", 7030, 15971);
            _cs.AddAlias(-1, "Australian Geodetic Datum 1984 (WKT1)", 6762);
            _cs.Add(6763, "Geocentric Datum of Australia 1994", 7030, 15972);
            _cs.Add(6764, "Voirol 1875", 7019, 15974);
            _cs.AddAlias(-1, "Carthage 1934", 6764);
            _cs.Add(6765, "D73 (WGC)", 7019, 15976);
            // A code may receive several aliases through separate AddAlias calls. Here 6765 gets
            // two.
            _cs.AddAlias(-1, "Deutsches Hauptdreiecksnetz", 6765);
            _cs.AddAlias(-1, "Deutsches Hauptdreiecksnetz gerechnet ohne Bessel-", 6765);
            _cs.Add(6801, "Ancienne Triangulation Francaise", 7004, 1646);
            _cs.Add(6802, "Australian Height Datum", 7022, 1125);
            _cs.Add(6803, "Australian Height Datum 1971", 7022, 5038);
            _cs.Add(6804, "Belgian Ordnance Datum Ostend", 7004, 1837);
            _cs.Add(6805, "Baltic Sea", 7004, 1024);
            _cs.AddAlias(-1, "Baltic Sea chart datum", 6805);
            _cs.Add(6806, "Black Sea", 7022, 1088);
            _cs.AddAlias(-1, "Black Sea 1986 height system", 6806);
            _cs.Add(6807, "Bonifacio", 7011, 1193);
            // Several datums pass 0 as the fourth argument, among them 6808, 6809, 6814, 6815,
            // 6821 and all of 6896 to 6903. Whatever reads that argument sees 0 for these codes.
            _cs.Add(6808, "Caspian Sea", 7004, 0);
            _cs.Add(6809, "D73 (WGC) height datum", 7022, 0);
            _cs.Add(6810, "Darwin (height)", 7022, 1227);
            _cs.Add(6811, "Datum 73 height.", 7011, 1294);
            // Code 6812 is skipped between 6811 and 6813, so codes in this method are not
            // contiguous.
            _cs.Add(6813, "European Vertical Reference Frame 2000", 7004, 1123);
            _cs.Add(6814, "Marigram Zero Brandenburg 1879", 7004, 0);
            _cs.Add(6815, "Denmark Copenhagen 1912", 7004, 0);
            _cs.Add(6816, "Douala 1885", 7011, 1130);
            _cs.Add(6817, "Marigram Zero Amsterdam 1684", 7005, 1653);
            _cs.Add(6818, "DWL-1912", 7004, 1622);
            _cs.AddAlias(-1, "Development Work Department 1912", 6818);
            _cs.Add(6819, "Port Dakar 1913", 7012, 1253);
            _cs.Add(6820, "East German Height Datum 1976", 7004, 1838);
            _cs.AddAlias(-1, "Rosyjskiej Systemie Wysokosci 1977", 6820);
            _cs.Add(6821, "Port Thiers", 7011, 0);
            // After 6821 the codes jump to 6896 and then to 6901. The alias on the next line
            // repeats this exact name for the same code, so the text reaches the list once through
            // Add and once through AddAlias.
            _cs.Add(6896, "Gdansk Height datum 1959", 7019, 0);
            _cs.AddAlias(-1, "Gdansk Height datum 1959", 6896);
            // 6901 and 6902 each have an English or suffixed alias right after them, while 6903
            // has none.
            _cs.Add(6901, "Deutsche Haupthohennetz 1985", 7027, 0);
            _cs.AddAlias(-1, "German Height Datum 1985", 6901);
            _cs.Add(6902, "Deutsche Zentralhohennetz 1912", 7027, 0);
            _cs.AddAlias(-1, "Deutsche Zentralhohennetz 1912 HGHN", 6902);
            _cs.Add(6903, "Heiligendamm 1912", 7028, 0);
            // This is the final call and no alias follows it, so 6904 is registered under this one
            // name only.
            _cs.Add(6904, "Indian Geodetic Datum 1960", 7004, 1986);
        }

    }
}
