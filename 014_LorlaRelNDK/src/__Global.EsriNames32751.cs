/*
 * Fills part of an integer-to-string map: twelve keys between 32751 and 32766 each get a string
 * read from ProtectedStrings.Table, and the batch is added only when IsAvailable(14300) returns
 * true.
 */
namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        private static void AddEsriNames32751To32766(T_esriNamesMap _cs)
        {
            // When this check fails, the map is left unchanged and none of these keys are added.
            if (ProtectedStrings.Table.IsAvailable(14300))
            {
                _cs.Add(32751, ProtectedStrings.Table.Get(1247042));
                _cs.Add(32752, ProtectedStrings.Table.Get(1247088));
                _cs.Add(32753, ProtectedStrings.Table.Get(1247134));
                _cs.Add(32754, ProtectedStrings.Table.Get(1247180));
                _cs.Add(32755, ProtectedStrings.Table.Get(1247226));
                _cs.Add(32756, ProtectedStrings.Table.Get(1247272));
                _cs.Add(32757, ProtectedStrings.Table.Get(1247318));
                _cs.Add(32758, ProtectedStrings.Table.Get(1247364));
                _cs.Add(32759, ProtectedStrings.Table.Get(1247410));
                _cs.Add(32760, ProtectedStrings.Table.Get(1247456));
                _cs.Add(32761, ProtectedStrings.Table.Get(1247502));
                // Keys 32762 to 32765 get no entry here; 32766 follows directly after 32761.
                _cs.Add(32766, ProtectedStrings.Table.Get(1247524));
            }
        }
    }
}
