/*
 * Registers a fixed batch of aliases on a projected coordinate system list. Each listed integer
 * code from 26997 through 28472 is paired with a string obtained from StringResources.Decoder. The
 * single method is private to the partial __Global class, so another member of that class must
 * supply the list and decide when registration happens. All work sits behind one IsEnabled check,
 * and when it fails the list is left untouched. The calls run in strictly ascending code order
 * with no error handling, so an exception from the decoder or from AddAlias stops the batch and
 * leaves the earlier entries in place.
 */
namespace LorlaRel.NDK
{
	using System.Data;
	using System.Windows.Forms;
	using System.Runtime.Serialization.Formatters;
	using System.Security.Permissions;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Versioning;

	public static partial class __Global
	{
		/// <summary>
		/// Changes the passed list in place and returns nothing, so callers see the result only
		/// through the list itself. The range in the method name matches the first and last codes
		/// added, but codes inside that range that are not listed below get no alias here.
		/// </summary>
		private static void AddProjectedAliases26997To28472(DRAROVEL_CSProjectedCoordinateSystemList _cs)
		{
			// One check guards all 100 calls, so with respect to this flag the batch is all or
			// nothing: when it is false, no alias is registered at all.
			if (StringResources.Decoder.IsEnabled(14464))
			{
				// Every call has the same shape. The first argument is always -1, the second is
				// the alias text fetched with its own retrieval key, and the third is the code it
				// attaches to. Both the keys and the codes rise strictly down the list, so no code
				// is repeated within this method.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455334), 26997);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455430), 26998);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455520), 27200);
				// After single entries at 26997, 26998 and 27200, the codes from 27205 to 27232
				// form an unbroken run of 28 entries.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455580), 27205);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455640), 27206);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455706), 27207);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455768), 27208);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455828), 27209);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455884), 27210);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455942), 27211);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1455998), 27212);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456056), 27213);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456116), 27214);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456178), 27215);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456230), 27216);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456284), 27217);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456336), 27218);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456384), 27219);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456434), 27220);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456496), 27221);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456552), 27222);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456606), 27223);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456670), 27224);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456738), 27225);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456790), 27226);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456842), 27227);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456904), 27228);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1456972), 27229);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457032), 27230);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457106), 27231);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457170), 27232);
				// The codes jump from 27232 to 27258 here, so anything in between gets no alias
				// from this method.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457220), 27258);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457268), 27259);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457316), 27260);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457364), 27291);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457416), 27292);
				// After the pair 27291 and 27292, a run of eight codes follows, 27391 through
				// 27398.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457468), 27391);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457526), 27392);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457584), 27393);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457642), 27394);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457700), 27395);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457758), 27396);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457816), 27397);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457874), 27398);
				// 27500, 27700 and 28193 stand alone, and each is followed by a gap before the
				// next listed code.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457932), 27500);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1457964), 27700);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458010), 28193);
				// A contiguous run of eleven codes, 28348 through 28358.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458072), 28348);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458116), 28349);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458160), 28350);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458204), 28351);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458248), 28352);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458292), 28353);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458336), 28354);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458380), 28355);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458424), 28356);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458468), 28357);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458512), 28358);
				// The longest run here, 31 consecutive codes from 28402 through 28432.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458556), 28402);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458604), 28403);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458652), 28404);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458700), 28405);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458748), 28406);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458796), 28407);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458844), 28408);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458892), 28409);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458940), 28410);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1458990), 28411);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459040), 28412);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459090), 28413);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459140), 28414);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459190), 28415);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459240), 28416);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459290), 28417);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459340), 28418);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459390), 28419);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459440), 28420);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459490), 28421);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459540), 28422);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459590), 28423);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459640), 28424);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459690), 28425);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459740), 28426);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459790), 28427);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459840), 28428);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459890), 28429);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459940), 28430);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1459990), 28431);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460040), 28432);
				// A final run of eleven codes, 28462 through 28472, follows a gap of 29 unlisted
				// codes after 28432.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460090), 28462);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460140), 28463);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460190), 28464);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460240), 28465);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460290), 28466);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460340), 28467);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460390), 28468);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460440), 28469);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460490), 28470);
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460542), 28471);
				// 28472 is the last code added and matches the upper bound in the method name.
				_cs.AddAlias(-1, StringResources.Decoder.GetString(1460594), 28472);
			}
		}
	}
}
