/*
 * Registers a fixed table of numbered entries with a DRAROVEL_CSDatumList, covering codes 6014 to
 * 6164 plus extra alias names for some of them. Nothing runs unless the eIyZVkxnm call with 13812
 * returns true. Each Add call passes the entry's own code, a name string returned by eRBOVaylL for
 * a numeric argument, a second code and a trailing integer. Each AddAlias call attaches a further
 * name to an entry already added. The codes are not contiguous, so gaps such as 6017 or 6056 to
 * 6119 are not registered here.
 */
namespace LorlaRel.NDK
{
	public static partial class __Global
	{
		/// <summary>
		/// Takes the list from the caller and returns nothing, so its only effects are the Add and
		/// AddAlias calls it makes on _cs. Being private, it can be called only from code inside
		/// __Global.
		/// </summary>
		private static void AddDatums6014To6164(DRAROVEL_CSDatumList _cs)
		{
			// Every call below sits behind this one check, so a false result leaves _cs without
			// any code in this range. The check does not read _cs.
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(13812))
			{
				// In this first run the second code is the first code plus 1000 and the trailing
				// integer is 0, so 6014 pairs with 7014. The pattern breaks a few lines below, so
				// check the neighbours before copying a line.
				_cs.Add(6014, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(572804), 7014, 0);
				_cs.Add(6015, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(572914), 7015, 0);
				_cs.Add(6016, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573040), 7016, 0);
				_cs.Add(6018, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573166), 7018, 0);
				_cs.Add(6019, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573278), 7019, 0);
				_cs.Add(6020, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573364), 7020, 0);
				_cs.Add(6021, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573458), 7021, 0);
				_cs.Add(6022, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573564), 7022, 0);
				_cs.Add(6024, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573670), 7024, 0);
				_cs.Add(6025, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573770), 7025, 0);
				_cs.Add(6027, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573852), 7027, 0);
				_cs.Add(6028, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(573946), 7028, 0);
				_cs.Add(6029, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574038), 7029, 0);
				_cs.Add(6030, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574128), 7030, 0);
				_cs.Add(6031, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574210), 7031, 0);
				_cs.Add(6032, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574294), 7032, 0);
				_cs.Add(6033, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574376), 7033, 0);
				_cs.Add(6034, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574458), 7034, 0);
				_cs.Add(6035, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574550), 7035, 0);
				_cs.Add(6036, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574630), 7036, 0);
				_cs.Add(6041, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574716), 7041, 0);
				_cs.Add(6042, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574848), 7042, 0);
				_cs.Add(6043, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(574964), 7043, 0);
				_cs.Add(6044, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575046), 7044, 0);
				_cs.Add(6045, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575172), 7045, 0);
				// Here the pairing shifts: 6047 goes with 7048, not 7047, and 6046 is skipped.
				_cs.Add(6047, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575298), 7048, 0);
				_cs.Add(6052, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575396), 7052, 0);
				// From 6053 the offset becomes 1004, giving 6053 to 7057, 6054 to 7058 and 6055 to
				// 7059, while 6052 just above still maps to 7052.
				_cs.Add(6053, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575500), 7057, 0);
				_cs.Add(6054, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575618), 7058, 0);
				// 6055 is the only entry in the first run with a nonzero trailing integer, 15973,
				// and it ends that run before the jump to 6120.
				_cs.Add(6055, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575710), 7059, 15973);
				// From 6120 on, the second code no longer follows from the first. Values such as
				// 7004, 7008, 7019 and 7022 are shared by many entries, and the trailing integer
				// is often nonzero.
				_cs.Add(6120, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575768), 7004, 0);
				_cs.Add(6121, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575782), 7019, 1272);
				// AddAlias passes -1 where Add passes its own code, and its last argument is the
				// code from the nearest Add above, here 6121. Every alias in this method follows
				// the Add it names.
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575858), 6121);
				_cs.Add(6122, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575874), 7041, 0);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575940), 6122);
				_cs.Add(6123, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(575954), 7022, 10098);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576030), 6123);
				_cs.Add(6124, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576040), 7004, 1895);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576098), 6124);
				_cs.Add(6125, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576110), 7004, 1282);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576128), 6125);
				_cs.Add(6126, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576166), 7019, 1283);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576212), 6126);
				_cs.Add(6127, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576240), 7008, 1684);
				// 6128 and 6129 share the second code 7008 with 6127 but carry 0 as the trailing
				// integer, unlike 6127's 1684.
				_cs.Add(6128, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576252), 7008, 0);
				_cs.Add(6129, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576274), 7008, 0);
				_cs.Add(6130, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576302), 7030, 1302);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576332), 6130);
				_cs.Add(6131, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576348), 7015, 1542);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576374), 6131);
				_cs.Add(6132, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576414), 7012, 1513);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576450), 6132);
				_cs.Add(6133, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576462), 7019, 1331);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576490), 6133);
				_cs.Add(6134, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576504), 7012, 1439);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576550), 6134);
				_cs.Add(6135, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576564), 7008, 15824);
				_cs.Add(6136, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576592), 7008, 0);
				_cs.Add(6137, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576632), 7008, 0);
				_cs.Add(6138, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576664), 7008, 0);
				_cs.Add(6139, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576700), 7008, 1893);
				_cs.Add(6140, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576726), 7019, 1842);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576808), 6140);
				_cs.Add(6141, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576832), 7019, 1073);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576848), 6141);
				// An entry can carry more than one alias, each added by its own call; this is the
				// second alias for 6141.
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576886), 6141);
				_cs.Add(6142, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576896), 7012, 1469);
				_cs.Add(6143, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576924), 7012, 1470);
				_cs.Add(6144, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576952), 7015, 1155);
				_cs.Add(6145, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(576984), 7044, 1247);
				_cs.Add(6146, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577016), 7045, 1156);
				_cs.Add(6147, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577048), 7024, 1544);
				_cs.Add(6148, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577072), 7030, 1505);
				_cs.Add(6149, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577108), 7004, 1646);
				_cs.Add(6150, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577124), 7004, 1647);
				_cs.Add(6151, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577142), 7019, 1511);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577222), 6151);
				_cs.Add(6152, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577240), 7019, 1580);
				// 6152 gets five aliases on consecutive lines, more than any other entry here, and
				// all of them name 6152.
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577318), 6152);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577342), 6152);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577420), 6152);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577444), 6152);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577500), 6152);
				_cs.Add(6153, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577576), 7022, 1512);
				_cs.Add(6154, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577600), 7022, 1141);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577652), 6154);
				_cs.Add(6155, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577674), 7011, 1518);
				_cs.Add(6156, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577700), 7004, 1622);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577800), 6156);
				// 6157 is the only entry here with the second code 7007, and its trailing integer
				// is 0.
				_cs.Add(6157, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577816), 7007, 0);
				_cs.Add(6158, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577844), 7022, 1555);
				_cs.Add(6159, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577874), 7022, 1859);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577930), 6159);
				// 6160 gets an alias even though its trailing integer is 0, so alias calls here do
				// not depend on that value.
				_cs.Add(6160, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577944), 7022, 0);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(577978), 6160);
				_cs.Add(6161, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(578002), 7022, 15845);
				_cs.Add(6162, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(578042), 7004, 5191);
				_cs.Add(6163, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(578080), 7030, 1540);
				_cs.AddAlias(-1, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(578156), 6163);
				// The last entry, 6164, is the upper bound of the range this method fills, and it
				// has no alias.
				_cs.Add(6164, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(578172), 7024, 1682);
			}
		}
	}
}
