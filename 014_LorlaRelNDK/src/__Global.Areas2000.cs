/*
 * Fills a caller-supplied DRAROVEL_CSAreaList with one hundred entries, codes 2000 through 2099,
 * each paired with a text fetched from ProtectedStrings.Store by a fixed lookup id. One check
 * against the same store gates the whole fill: when IsHidden(14052) is true, the list is left as
 * it was passed in. The method keeps no state of its own, and everything it produces goes into the
 * list argument. Entries are added in ascending code order, with one Add call per code.
 */
namespace LorlaRel.NDK
{
  public static partial class __Global
  {
    /// <summary>
    /// Receives the list to populate rather than creating one. Entries already in _cs are kept, and
    /// the new ones are added alongside them. The method returns nothing and gives the caller no
    /// sign of whether anything was added.
    /// </summary>
    private static void AddAreas2000(DRAROVEL_CSAreaList _cs)
    {
      // This check runs once, before any Add, so the fill is all or nothing. A true result skips
      // all hundred entries and no text lookups happen. Only a false result leads to the lookups
      // and adds in the else branch.
      if(ProtectedStrings.Store.IsHidden(14052)) {
      } else {
        // Each line pairs an area code with its own lookup id: for example, 2000 takes the text
        // stored under 857730, and 2001 the text under 857834. The pairing is written out line by
        // line rather than computed. Moving, inserting or deleting a line therefore changes which
        // text a code receives.
        _cs.Add(2000, ProtectedStrings.Store.Get(857730));
        _cs.Add(2001, ProtectedStrings.Store.Get(857834));
        _cs.Add(2002, ProtectedStrings.Store.Get(857938));
        _cs.Add(2003, ProtectedStrings.Store.Get(858042));
        _cs.Add(2004, ProtectedStrings.Store.Get(858146));
        _cs.Add(2005, ProtectedStrings.Store.Get(858250));
        _cs.Add(2006, ProtectedStrings.Store.Get(858354));
        _cs.Add(2007, ProtectedStrings.Store.Get(858458));
        _cs.Add(2008, ProtectedStrings.Store.Get(858562));
        _cs.Add(2009, ProtectedStrings.Store.Get(858666));
        _cs.Add(2010, ProtectedStrings.Store.Get(858770));
        _cs.Add(2011, ProtectedStrings.Store.Get(858874));
        _cs.Add(2012, ProtectedStrings.Store.Get(858978));
        _cs.Add(2013, ProtectedStrings.Store.Get(859082));
        _cs.Add(2014, ProtectedStrings.Store.Get(859186));
        _cs.Add(2015, ProtectedStrings.Store.Get(859290));
        _cs.Add(2016, ProtectedStrings.Store.Get(859394));
        _cs.Add(2017, ProtectedStrings.Store.Get(859498));
        _cs.Add(2018, ProtectedStrings.Store.Get(859602));
        _cs.Add(2019, ProtectedStrings.Store.Get(859706));
        _cs.Add(2020, ProtectedStrings.Store.Get(859810));
        _cs.Add(2021, ProtectedStrings.Store.Get(859914));
        _cs.Add(2022, ProtectedStrings.Store.Get(860018));
        _cs.Add(2023, ProtectedStrings.Store.Get(860122));
        _cs.Add(2024, ProtectedStrings.Store.Get(860226));
        _cs.Add(2025, ProtectedStrings.Store.Get(860330));
        _cs.Add(2026, ProtectedStrings.Store.Get(860434));
        // The gap between consecutive lookup ids is not constant. Up to here it is 104; from 2027
        // on it drops to 102 and then 100, and later lines use other gaps. An id for a new code
        // therefore cannot be worked out from its neighbours.
        _cs.Add(2027, ProtectedStrings.Store.Get(860536));
        _cs.Add(2028, ProtectedStrings.Store.Get(860638));
        _cs.Add(2029, ProtectedStrings.Store.Get(860738));
        _cs.Add(2030, ProtectedStrings.Store.Get(860838));
        _cs.Add(2031, ProtectedStrings.Store.Get(860938));
        _cs.Add(2032, ProtectedStrings.Store.Get(861038));
        _cs.Add(2033, ProtectedStrings.Store.Get(861138));
        _cs.Add(2034, ProtectedStrings.Store.Get(861238));
        _cs.Add(2035, ProtectedStrings.Store.Get(861338));
        _cs.Add(2036, ProtectedStrings.Store.Get(861438));
        _cs.Add(2037, ProtectedStrings.Store.Get(861538));
        _cs.Add(2038, ProtectedStrings.Store.Get(861638));
        _cs.Add(2039, ProtectedStrings.Store.Get(861738));
        _cs.Add(2040, ProtectedStrings.Store.Get(861838));
        _cs.Add(2041, ProtectedStrings.Store.Get(861938));
        _cs.Add(2042, ProtectedStrings.Store.Get(862038));
        _cs.Add(2043, ProtectedStrings.Store.Get(862138));
        _cs.Add(2044, ProtectedStrings.Store.Get(862238));
        _cs.Add(2045, ProtectedStrings.Store.Get(862338));
        _cs.Add(2046, ProtectedStrings.Store.Get(862438));
        _cs.Add(2047, ProtectedStrings.Store.Get(862538));
        _cs.Add(2048, ProtectedStrings.Store.Get(862638));
        _cs.Add(2049, ProtectedStrings.Store.Get(862738));
        _cs.Add(2050, ProtectedStrings.Store.Get(862838));
        _cs.Add(2051, ProtectedStrings.Store.Get(862938));
        _cs.Add(2052, ProtectedStrings.Store.Get(863038));
        _cs.Add(2053, ProtectedStrings.Store.Get(863138));
        _cs.Add(2054, ProtectedStrings.Store.Get(863238));
        _cs.Add(2055, ProtectedStrings.Store.Get(863338));
        _cs.Add(2056, ProtectedStrings.Store.Get(863438));
        _cs.Add(2057, ProtectedStrings.Store.Get(863536));
        _cs.Add(2058, ProtectedStrings.Store.Get(863634));
        _cs.Add(2059, ProtectedStrings.Store.Get(863730));
        _cs.Add(2060, ProtectedStrings.Store.Get(863826));
        _cs.Add(2061, ProtectedStrings.Store.Get(863922));
        _cs.Add(2062, ProtectedStrings.Store.Get(864018));
        _cs.Add(2063, ProtectedStrings.Store.Get(864116));
        _cs.Add(2064, ProtectedStrings.Store.Get(864214));
        _cs.Add(2065, ProtectedStrings.Store.Get(864314));
        _cs.Add(2066, ProtectedStrings.Store.Get(864414));
        _cs.Add(2067, ProtectedStrings.Store.Get(864514));
        _cs.Add(2068, ProtectedStrings.Store.Get(864614));
        _cs.Add(2069, ProtectedStrings.Store.Get(864714));
        _cs.Add(2070, ProtectedStrings.Store.Get(864814));
        _cs.Add(2071, ProtectedStrings.Store.Get(864914));
        _cs.Add(2072, ProtectedStrings.Store.Get(865014));
        _cs.Add(2073, ProtectedStrings.Store.Get(865114));
        _cs.Add(2074, ProtectedStrings.Store.Get(865214));
        _cs.Add(2075, ProtectedStrings.Store.Get(865314));
        _cs.Add(2076, ProtectedStrings.Store.Get(865414));
        _cs.Add(2077, ProtectedStrings.Store.Get(865514));
        _cs.Add(2078, ProtectedStrings.Store.Get(865614));
        _cs.Add(2079, ProtectedStrings.Store.Get(865714));
        _cs.Add(2080, ProtectedStrings.Store.Get(865814));
        _cs.Add(2081, ProtectedStrings.Store.Get(865914));
        _cs.Add(2082, ProtectedStrings.Store.Get(866014));
        _cs.Add(2083, ProtectedStrings.Store.Get(866114));
        _cs.Add(2084, ProtectedStrings.Store.Get(866214));
        _cs.Add(2085, ProtectedStrings.Store.Get(866314));
        _cs.Add(2086, ProtectedStrings.Store.Get(866414));
        _cs.Add(2087, ProtectedStrings.Store.Get(866514));
        _cs.Add(2088, ProtectedStrings.Store.Get(866614));
        _cs.Add(2089, ProtectedStrings.Store.Get(866714));
        _cs.Add(2090, ProtectedStrings.Store.Get(866814));
        _cs.Add(2091, ProtectedStrings.Store.Get(866914));
        _cs.Add(2092, ProtectedStrings.Store.Get(867014));
        _cs.Add(2093, ProtectedStrings.Store.Get(867116));
        _cs.Add(2094, ProtectedStrings.Store.Get(867218));
        _cs.Add(2095, ProtectedStrings.Store.Get(867322));
        _cs.Add(2096, ProtectedStrings.Store.Get(867426));
        _cs.Add(2097, ProtectedStrings.Store.Get(867530));
        _cs.Add(2098, ProtectedStrings.Store.Get(867634));
        // This is the last entry. Codes run from 2000 to 2099 with no gaps or repeats, so this
        // method adds no code outside that range.
        _cs.Add(2099, ProtectedStrings.Store.Get(867738));
      }
    }
  }
}
