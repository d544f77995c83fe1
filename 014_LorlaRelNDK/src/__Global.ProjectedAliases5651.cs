/*
 * Registers 100 alias entries on a projected coordinate system list, all behind one condition. The
 * single private method first asks eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm about key
 * 14444. Only if that returns true does it call AddAlias once per entry. Each call pairs a name,
 * fetched from eRBOVaylL with an integer key, with an integer code, and every call passes -1 as
 * its first argument. The calls run in source order, so codes reach the list in ascending order
 * from 5651 up to 20355, in six runs separated by gaps.
 */
using System.Data.Common;
using System.Windows.Forms;
using LorlaRel.NDK;
using System.Data.SqlTypes;

namespace LorlaRel.NDK
{
    public static partial class __Global
    {
        /// <summary>
        /// Fills _cs with the entries whose codes the method name bounds. The lowest code added is
        /// 5651 and the highest is 20355, but many codes between them are skipped. The method
        /// returns nothing, so its only visible effect on the caller is through the list passed in.
        /// </summary>
        private static void AddProjectedAliases5651To20355(DRAROVEL_CSProjectedCoordinateSystemList _cs)
        {
		// Whether anything is added depends on this one check alone. When it returns false, the
		// method returns without a single AddAlias call, leaving _cs exactly as it was passed in.
		if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(14444))
		{
		 // First run of five consecutive codes, 5651 to 5655. Each line pairs its own lookup key
		 // with its own code, and the keys rise with the codes: 1423314 goes with 5651 and 1423372
		 // with 5652. A new entry therefore needs its own key rather than reusing a neighbour's.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423314), 5651);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423372), 5652);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423430), 5653);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423488), 5654);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423588), 5655);
		 // Second run: the codes jump from 5655 to 5663, so 5656 to 5662 get no alias from this
		 // method. The run then steps by one up to 5680, giving 18 entries.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423696), 5663);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423770), 5664);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423844), 5665);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423918), 5666);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1423978), 5667);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424038), 5668);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424112), 5669);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424186), 5670);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424278), 5671);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424370), 5672);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424462), 5673);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424554), 5674);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424646), 5675);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424738), 5676);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424796), 5677);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424854), 5678);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424912), 5679);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1424970), 5680);
		 // Third run: the codes jump from 5680 to 20004, then rise by one without a gap to 20032,
		 // which is 29 entries. Keeping the ascending order means a code added inside this span
		 // belongs between its numeric neighbours.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425028), 20004);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425076), 20005);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425124), 20006);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425172), 20007);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425220), 20008);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425268), 20009);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425316), 20010);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425366), 20011);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425416), 20012);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425466), 20013);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425516), 20014);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425566), 20015);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425616), 20016);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425666), 20017);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425716), 20018);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425766), 20019);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425816), 20020);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425866), 20021);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425916), 20022);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1425966), 20023);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426016), 20024);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426066), 20025);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426116), 20026);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426166), 20027);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426216), 20028);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426266), 20029);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426316), 20030);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426366), 20031);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426416), 20032);
		 // Fourth run, 20064 to 20092, again 29 entries. Codes 20033 to 20063 lie between the
		 // third and fourth runs and are not registered here.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426466), 20064);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426516), 20065);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426566), 20066);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426616), 20067);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426666), 20068);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426716), 20069);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426766), 20070);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426818), 20071);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426870), 20072);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426922), 20073);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1426974), 20074);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427026), 20075);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427078), 20076);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427130), 20077);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427182), 20078);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427234), 20079);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427286), 20080);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427338), 20081);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427390), 20082);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427442), 20083);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427494), 20084);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427546), 20085);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427598), 20086);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427650), 20087);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427702), 20088);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427754), 20089);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427806), 20090);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427858), 20091);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427910), 20092);
		 // Fifth run, 20248 to 20258, 11 entries, after a gap that leaves out 20093 to 20247.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1427962), 20248);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428006), 20249);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428050), 20250);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428094), 20251);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428138), 20252);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428182), 20253);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428226), 20254);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428270), 20255);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428314), 20256);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428358), 20257);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428402), 20258);
		 // Sixth and last run, 20348 to 20355, 8 entries. It ends at the upper bound that the
		 // method name states.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428446), 20348);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428490), 20349);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428534), 20350);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428578), 20351);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428622), 20352);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428666), 20353);
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428710), 20354);
		 // Tally of the runs: 5 + 18 + 29 + 29 + 11 + 8 = 100, one AddAlias call per line from the
		 // first call in the block down to this one. Adding a code above 20355 would put it
		 // outside the range the method name gives.
		 _cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(1428754), 20355);
		}
        }
    }
}
