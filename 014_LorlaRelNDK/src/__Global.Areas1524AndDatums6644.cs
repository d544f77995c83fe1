/*
 * Fills two lists with fixed entries: one method adds 100 area entries keyed by integer code, and
 * the other adds 54 datum entries plus 46 aliases that point back at them. Each entry's second
 * argument comes from eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL, called with an integer that
 * rises strictly from one call to the next through both methods. Each method is gated by its own
 * eIyZVkxnm check, and the two gates work in opposite senses: the area method bails out when its
 * check is true, while the datum method adds entries only when its check is true. Neither method
 * keeps state of its own; everything goes into the list passed in.
 */
using System.Windows.Forms;
namespace LorlaRel.NDK
{
    public static partial class __Global
    {

        /// <summary>
        /// Because this is a public const, the value 1536 is copied into any assembly compiled
        /// against it, so a change here reaches other assemblies only once they are rebuilt.
        /// </summary>
        public const int CADRG_RGBMBITMAP_DIMSIZE = 1536;

        /// <summary>
        /// Adds area entries to the given list, each keyed by an integer code with a value from
        /// eRBOVaylL; nothing is returned, and the list is left untouched when the guard below
        /// returns early.
        /// </summary>
        private static void AddAreas1524To1747(DRAROVEL_CSAreaList _cs)
        {
            // The check runs once, before any Add, so its result decides for the whole block: a
            // true result skips all 100 additions. This is the reverse of the guard in
            // AddDatums6644To6699, where true is what lets the entries in.
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(13948))
                return;
            // Codes run contiguously from 1524 to 1598, which is 75 entries, and each has its own
            // eRBOVaylL argument. Those arguments climb in uneven steps, for example 720628, then
            // 720694 (+66), then 720764 (+70), so no argument can be worked out from its code by a
            // fixed stride; each one has to be kept exactly as written.
            _cs.Add(1524, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(720628));
            _cs.Add(1525, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(720694));
            _cs.Add(1526, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(720764));
            _cs.Add(1527, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(720834));
            _cs.Add(1528, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(720904));
            _cs.Add(1529, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(720974));
            _cs.Add(1530, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721044));
            _cs.Add(1531, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721094));
            _cs.Add(1532, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721182));
            _cs.Add(1533, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721270));
            _cs.Add(1534, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721332));
            _cs.Add(1535, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721406));
            _cs.Add(1536, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721480));
            _cs.Add(1537, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721552));
            _cs.Add(1538, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721624));
            _cs.Add(1539, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721734));
            _cs.Add(1540, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721790));
            _cs.Add(1541, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721860));
            _cs.Add(1542, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(721930));
            _cs.Add(1543, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722020));
            _cs.Add(1544, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722056));
            _cs.Add(1545, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722114));
            _cs.Add(1546, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722172));
            _cs.Add(1547, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722258));
            _cs.Add(1548, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722374));
            _cs.Add(1549, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722436));
            _cs.Add(1550, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722500));
            _cs.Add(1551, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722566));
            _cs.Add(1552, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722652));
            _cs.Add(1553, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722758));
            _cs.Add(1554, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722808));
            _cs.Add(1555, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722872));
            _cs.Add(1556, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722936));
            _cs.Add(1557, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(722992));
            _cs.Add(1558, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723048));
            _cs.Add(1559, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723104));
            _cs.Add(1560, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723160));
            _cs.Add(1561, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723216));
            _cs.Add(1562, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723272));
            _cs.Add(1563, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723328));
            _cs.Add(1564, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723384));
            _cs.Add(1565, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723440));
            _cs.Add(1566, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723496));
            _cs.Add(1567, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723552));
            _cs.Add(1568, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723652));
            _cs.Add(1569, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723752));
            _cs.Add(1570, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723810));
            _cs.Add(1571, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(723918));
            _cs.Add(1572, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724026));
            _cs.Add(1573, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724092));
            _cs.Add(1574, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724158));
            _cs.Add(1575, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724224));
            _cs.Add(1576, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724314));
            _cs.Add(1577, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724424));
            _cs.Add(1578, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724530));
            _cs.Add(1579, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724618));
            _cs.Add(1580, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724750));
            _cs.Add(1581, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(724876));
            _cs.Add(1582, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725022));
            _cs.Add(1583, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725108));
            _cs.Add(1584, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725238));
            _cs.Add(1585, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725332));
            _cs.Add(1586, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725426));
            _cs.Add(1587, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725522));
            _cs.Add(1588, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725566));
            _cs.Add(1589, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725610));
            _cs.Add(1590, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725654));
            _cs.Add(1591, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725698));
            _cs.Add(1592, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725744));
            _cs.Add(1593, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725808));
            _cs.Add(1594, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725872));
            _cs.Add(1595, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(725936));
            _cs.Add(1596, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726000));
            _cs.Add(1597, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726064));
            _cs.Add(1598, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726110));
            // The codes jump from 1598 straight to 1723, so nothing in 1599 through 1722 is added.
            // The method name gives only the two bounds, 1524 and 1747, not a full range. The run
            // from 1723 to 1747 adds 25 more entries, for 100 in all.
            _cs.Add(1723, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726166));
            _cs.Add(1724, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726220));
            _cs.Add(1725, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726274));
            _cs.Add(1726, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726328));
            _cs.Add(1727, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726374));
            _cs.Add(1728, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726416));
            _cs.Add(1729, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726472));
            _cs.Add(1730, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726532));
            _cs.Add(1731, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726580));
            _cs.Add(1732, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726652));
            _cs.Add(1733, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726728));
            _cs.Add(1734, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726800));
            _cs.Add(1735, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726916));
            _cs.Add(1736, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(726962));
            _cs.Add(1737, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727022));
            _cs.Add(1738, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727082));
            _cs.Add(1739, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727144));
            _cs.Add(1740, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727206));
            _cs.Add(1741, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727268));
            _cs.Add(1742, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727302));
            _cs.Add(1743, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727338));
            _cs.Add(1744, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727376));
            _cs.Add(1745, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727412));
            _cs.Add(1746, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727446));
            // This is the last area entry. The datum method's first eRBOVaylL argument, 727520,
            // continues the same rising sequence from 727482.
            _cs.Add(1747, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727482));
        }

        /// <summary>
        /// Adds datum entries with Add(code, value, a, b) and alternate names with AddAlias(-1,
        /// value, code), all into the list passed in. Unlike the area method, the whole body sits
        /// inside the guard rather than behind an early return.
        /// </summary>
        private static void AddDatums6644To6699(DRAROVEL_CSDatumList _cs)
        {
            // Here a true result is what allows the additions; on false the method returns with
            // the list unchanged. The argument 13952 differs from the 13948 used by the area
            // method, so the two checks are made separately and can give different results.
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(13952))
            {
                // The third argument of every Add here is one of ten values: 7004, 7008, 7011,
                // 7012, 7015, 7019, 7022, 7024, 7030 and 7051. The most frequent is 7022 with 19
                // entries, then 7019 with 15. The fourth argument is 0 in 17 entries and a nonzero
                // number in the rest.
                _cs.Add(6644, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727520), 7022, 15904);
                _cs.Add(6645, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727548), 7022, 1920);
                // Every AddAlias call passes -1 first and names, as its last argument, a code
                // added just above it. Each alias comes directly after the Add for its target or
                // after another alias of the same target, so the target is already in the list
                // when the alias goes in. Here 6645 gets one alias.
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727634), 6645);
                _cs.Add(6646, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727650), 7022, 5521);
                // Codes 6647 through 6653 form a uniform run of seven entries. Each uses 7019 with
                // a fourth argument of 0 and has exactly two aliases. The eRBOVaylL arguments of
                // consecutive Add calls step by 190: 727680, 727870, 728060 and so on. A new
                // member of this run would follow the same order, with Add first and then its
                // aliases.
                _cs.Add(6647, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727680), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727776), 6647);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727792), 6647);
                _cs.Add(6648, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727870), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727966), 6648);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(727982), 6648);
                _cs.Add(6649, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728060), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728156), 6649);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728172), 6649);
                _cs.Add(6650, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728250), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728346), 6650);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728362), 6650);
                _cs.Add(6651, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728440), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728536), 6651);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728552), 6651);
                _cs.Add(6652, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728630), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728726), 6652);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728742), 6652);
                _cs.Add(6653, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728820), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728916), 6653);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(728932), 6653);
                _cs.Add(6654, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729010), 7019, 0);
                // From 6654 to 6656 the pattern of 7019 with 0 continues, but each of these codes
                // gets one alias instead of two.
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729106), 6654);
                _cs.Add(6655, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729122), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729218), 6655);
                _cs.Add(6656, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729234), 7019, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729330), 6656);
                // 6657 is the only entry that uses 7051 as its third argument.
                _cs.Add(6657, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729350), 7051, 1994);
                _cs.Add(6658, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729382), 7022, 1951);
                _cs.Add(6659, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729410), 7019, 1952);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729446), 6659);
                _cs.Add(6660, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729460), 7022, 1957);
                _cs.Add(6661, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729484), 7019, 1958);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729510), 6661);
                // Code 6662 is skipped, since the list goes from 6661 straight to 6663, so this
                // method never adds 6662.
                _cs.Add(6663, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729524), 7022, 1966);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729560), 6663);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729578), 6663);
                _cs.Add(6664, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729622), 7022, 1968);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729682), 6664);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729702), 6664);
                _cs.Add(6665, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729746), 7022, 1972);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729804), 6665);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729824), 6665);
                // 6665 has three aliases. Only one other code here, 6674, also has three.
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729866), 6665);
                // 6666 is the only entry with third argument 7004.
                _cs.Add(6666, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729884), 7004, 1986);
                _cs.Add(6667, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729910), 7030, 1993);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729976), 6667);
                _cs.Add(6668, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(729994), 7022, 15752);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730036), 6668);
                // Code 6669 is also skipped, so the method adds 54 of the 56 codes from 6644 to
                // 6699.
                _cs.Add(6670, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730048), 7030, 1098);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730120), 6670);
                // 6671 is the only entry with third argument 7011, and 6682 below is the only one
                // with 7015.
                _cs.Add(6671, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730134), 7011, 0);
                _cs.Add(6672, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730160), 7022, 1080);
                _cs.Add(6673, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730216), 7022, 1081);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730272), 6673);
                _cs.Add(6674, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730288), 7019, 15894);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730404), 6674);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730430), 6674);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730552), 6674);
                _cs.Add(6675, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730576), 7008, 1070);
                _cs.Add(6676, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730598), 7024, 0);
                _cs.Add(6677, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730630), 7024, 0);
                _cs.Add(6678, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730650), 7024, 1065);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730700), 6678);
                // Codes 6679 through 6681 share 7012, with fourth arguments 15870, 15709 and 0.
                // These nonzero values are not ordered by code, so nothing here can be sorted or
                // derived from the code.
                _cs.Add(6679, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730720), 7012, 15870);
                _cs.Add(6680, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730744), 7012, 15709);
                _cs.Add(6681, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730778), 7012, 0);
                _cs.Add(6682, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730812), 7015, 15779);
                _cs.Add(6683, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730838), 7008, 15708);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730906), 6683);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730920), 6683);
                _cs.Add(6684, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730964), 7022, 15713);
                _cs.Add(6685, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(730984), 7022, 0);
                _cs.Add(6686, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731006), 7019, 15738);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731090), 6686);
                _cs.Add(6687, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731118), 7019, 15832);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731208), 6687);
                _cs.Add(6688, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731220), 7022, 15772);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731246), 6688);
                _cs.Add(6689, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731266), 7022, 15773);
                _cs.Add(6690, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731296), 7022, 4835);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731318), 6690);
                _cs.Add(6691, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731346), 7022, 15769);
                _cs.Add(6692, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731368), 7022, 15771);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731392), 6692);
                _cs.Add(6693, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731412), 7030, 15746);
                _cs.Add(6694, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731444), 7030, 1210);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731522), 6694);
                _cs.Add(6695, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731544), 7008, 4066);
                // 6696 and 6697 both use 7012 with a fourth argument of 0, but only 6697 gets an
                // alias.
                _cs.Add(6696, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731572), 7012, 0);
                _cs.Add(6697, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731596), 7012, 0);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731676), 6697);
                _cs.Add(6698, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731734), 7022, 15850);
                _cs.Add(6699, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731774), 7012, 15784);
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731804), 6699);
                // This is the last of the 46 aliases, and 6699 ends the list with two of them. The
                // argument 731850 is the highest eRBOVaylL argument in the file.
                _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(731850), 6699);
            }
        }
    }
}
