/*
 * Registers a fixed set of aliases on a projected coordinate system list. Each alias pairs a
 * string fetched from a shared resource table with a numeric code. A single private method in the
 * partial static class __Global does the work, so only code in the other parts of __Global can
 * call it, handing in the list to fill. The method first asks the resource table whether entry
 * 14480 is excluded, and if so leaves the list untouched. Otherwise it makes one hundred AddAlias
 * calls in a fixed order, resolving each alias string at call time instead of storing it.
 */
namespace LorlaRel.NDK {
using LorlaRel.NDK;
using System.Drawing.Printing; 

using System.Windows.Forms;
using System.Xml.Serialization;
public static partial class __Global
{
    /// <summary>
    /// Fills _cs in place and returns nothing, so the caller keeps the list and sees the added
    /// aliases through the same reference. The method holds no state of its own, so every call
    /// repeats the same hundred additions; whether a second run creates duplicates depends on
    /// AddAlias. If _cs is null and the group is not excluded, the first AddAlias call throws a
    /// NullReferenceException.
    /// </summary>
    private static void AddUtmProjectedAliases( DRAROVEL_CSProjectedCoordinateSystemList _cs )
    {
        // The single key 14480 switches the whole group on or off. When it reports excluded, the
        // method returns before any lookup, so none of the hundred aliases is added and no
        // resource string is read. This is the only check, so individual entries cannot be skipped
        // here.
        if ( StringResources.Table.IsExcluded( 14480 ) ) return; 
       // Every call passes -1 as the first argument and a code as the third, and the alias text
       // comes from Lookup with a key that rises on each line. This first run covers codes 32234
       // through 32260, one per line, for 27 entries. Calls run strictly in order, so if a lookup
       // or AddAlias throws, the remaining calls are skipped and nothing here removes the aliases
       // already added.
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479092 ), 32234);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479138 ), 32235);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479184 ), 32236);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479230 ), 32237);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479276 ), 32238);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479322 ), 32239);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479368 ), 32240);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479414 ), 32241);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479460 ), 32242);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479506 ), 32243);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479552 ), 32244);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479598 ), 32245);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479644 ), 32246);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479690 ), 32247);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479736 ), 32248);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479782 ), 32249);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479828 ), 32250);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479874 ), 32251);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479920 ), 32252);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1479966 ), 32253);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480012 ), 32254);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480058 ), 32255);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480104 ), 32256);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480150 ), 32257);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480196 ), 32258);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480242 ), 32259);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480288 ), 32260);
       // The codes jump here from 32260 to 32301 and then rise by one per line up to 32360, for 60
       // entries. The lookup keys keep increasing, so each code still gets its own distinct string
       // key.
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480334 ), 32301);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480378 ), 32302);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480422 ), 32303);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480466 ), 32304);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480510 ), 32305);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480554 ), 32306);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480598 ), 32307);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480642 ), 32308);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480686 ), 32309);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480730 ), 32310);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480776 ), 32311);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480822 ), 32312);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480868 ), 32313);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480914 ), 32314);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1480960 ), 32315);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481006 ), 32316);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481052 ), 32317);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481098 ), 32318);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481144 ), 32319);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481190 ), 32320);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481236 ), 32321);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481282 ), 32322);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481328 ), 32323);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481374 ), 32324);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481420 ), 32325);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481466 ), 32326);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481512 ), 32327);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481558 ), 32328);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481604 ), 32329);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481650 ), 32330);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481696 ), 32331);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481742 ), 32332);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481788 ), 32333);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481834 ), 32334);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481880 ), 32335);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481926 ), 32336);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1481972 ), 32337);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482018 ), 32338);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482064 ), 32339);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482110 ), 32340);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482156 ), 32341);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482202 ), 32342);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482248 ), 32343);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482294 ), 32344);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482340 ), 32345);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482386 ), 32346);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482432 ), 32347);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482478 ), 32348);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482524 ), 32349);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482570 ), 32350);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482616 ), 32351);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482662 ), 32352);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482708 ), 32353);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482754 ), 32354);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482800 ), 32355);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482846 ), 32356);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482892 ), 32357);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482938 ), 32358);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1482984 ), 32359);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483030 ), 32360);
       // A third run starts at 32601 and goes up to 32613, for 13 entries, bringing the total to
       // 27 + 60 + 13 = 100 calls.
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483076 ), 32601);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483120 ), 32602);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483164 ), 32603);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483208 ), 32604);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483252 ), 32605);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483296 ), 32606);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483340 ), 32607);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483384 ), 32608);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483428 ), 32609);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483472 ), 32610);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483518 ), 32611);
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483564 ), 32612);
       // After this last call the method simply returns with no final step. The order of the lines
       // above is therefore exactly the order in which AddAlias receives the codes.
       _cs.AddAlias(-1, StringResources.Table.Lookup( 1483610 ), 32613);
    }
}
}
