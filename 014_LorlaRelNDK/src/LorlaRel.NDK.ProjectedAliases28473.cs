
/*
 * Adds a fixed set of aliases to the list object the caller passes in. The single method first
 * calls eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm to decide whether to skip the work, and
 * only when that returns false does it make 100 AddAlias calls in a row. Each call passes -1, then
 * a value that eRBOVaylL returns for an integer key, then an integer code. The codes ascend from
 * 28473 to 31600, the bounds written into the method name, and one of them is taken from the
 * GIS_DGNLT_RIS constant. The method keeps no state of its own, and all of its effects land in the
 * list object.
 */
using System.Windows.Forms;





using System.Drawing.Drawing2D;




using LorlaRel.NDK;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
    #region Global
    public static partial class __Global
    {
        /// <summary>
        /// Holds 29179, the only code in the list given by name rather than as a literal. Because
        /// it is internal, other code in the assembly can share the value. Changing it changes the
        /// code registered at its call site and can break the ascending order between 29178 and
        /// 29180.
        /// </summary>
        internal const int GIS_DGNLT_RIS = 29179;
        /// <summary>
        /// Declared without an access modifier, so it is private and only code inside __Global can
        /// call it. It returns nothing, so the caller sees its result only through the aliases now
        /// held in _cs. _cs is not checked for null here.
        /// </summary>
        static void AddProjectedAliases28473To31600(DRAROVEL_CSProjectedCoordinateSystemList _cs)
        {
            // The guard runs before any alias is added. If eIyZVkxnm returns true for key 14468,
            // the method exits with _cs unchanged, so a caller cannot assume the aliases below
            // exist after the call.
            if (!eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(14468))
            {
            // Every call has the same shape: -1, then the value eRBOVaylL returns for a key, then
            // a code. Each line pairs one key with one code, so moving a code to another line
            // attaches it to a different looked-up value. Nothing catches exceptions here, so if
            // any AddAlias or eRBOVaylL call throws, the aliases already added stay in _cs and the
            // later ones are skipped.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460646), 28473);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460698), 28474);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460750), 28475);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460802), 28476);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460854), 28477);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460906), 28478);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1460958), 28479);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461010), 28480);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461062), 28481);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461114), 28482);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461166), 28483);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461218), 28484);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461270), 28485);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461322), 28486);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461374), 28487);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461426), 28488);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461478), 28489);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461530), 28490);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461582), 28491);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461634), 28492);
            // The codes are not contiguous. After 28492 the next codes are 28600 and then 28991,
            // so only the codes written out here receive an alias, not every number in the
            // method's range.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461686), 28600);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461728), 28991);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461744), 28992);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461760), 29100);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461814), 29101);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461868), 29118);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461914), 29119);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1461960), 29120);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462006), 29121);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462052), 29122);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462098), 29168);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462144), 29169);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462190), 29170);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462236), 29171);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462282), 29172);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462328), 29177);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462374), 29178);
            // This line reads GIS_DGNLT_RIS (29179) instead of a literal, and its value falls
            // between 29178 and 29180. Editing the constant changes the code registered here
            // without any change to this line.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462420), GIS_DGNLT_RIS);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462466), 29180);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462512), 29181);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462558), 29182);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462604), 29183);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462650), 29184);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462696), 29185);
            // The codes jump from 29185 to 29187, so this method adds no alias for 29186.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462742), 29187);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462788), 29188);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462834), 29189);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462880), 29190);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462926), 29191);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1462972), 29192);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463018), 29193);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463064), 29194);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463110), 29195);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463156), 29738);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463216), 29739);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463276), 29871);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463342), 29872);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463404), 29873);
            // From 30161 to 30179 the codes run without a gap, nineteen consecutive values, each
            // paired with its own key.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463470), 30161);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463498), 30162);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463526), 30163);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463554), 30164);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463582), 30165);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463610), 30166);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463638), 30167);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463666), 30168);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463694), 30169);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463722), 30170);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463752), 30171);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463782), 30172);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463812), 30173);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463842), 30174);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463872), 30175);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463902), 30176);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463932), 30177);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463962), 30178);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1463992), 30179);
            // The sequence jumps from 30179 to 30491. The codes between them get no alias from
            // this method.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464022), 30491);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464068), 30492);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464112), 30791);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464186), 30792);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464258), 30800);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464304), 31028);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464352), 31121);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464408), 31251);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464462), 31252);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464522), 31253);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464576), 31275);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464606), 31276);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464636), 31277);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464666), 31278);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464696), 31279);
            // 31280 is skipped. The codes go from 31279 straight to 31281.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464726), 31281);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464764), 31282);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464808), 31283);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464846), 31291);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464884), 31292);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464928), 31293);
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1464966), 31370);
            // This is the last call. 31600 is the highest code and matches the upper bound in the
            // method name, just as 28473 on the first call matches the lower bound.
            _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1465006), 31600);
            }
        }
    }
    #endregion
}
