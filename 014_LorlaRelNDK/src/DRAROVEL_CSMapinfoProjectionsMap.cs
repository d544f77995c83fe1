/*
 * Fills a list of projection entries when Init runs. Each entry pairs an EPSG code, confirmed
 * against the global projection list by checkedEpsg, with a string fetched from
 * eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL, combined through __Global._t and passed to the
 * inherited Add. Nothing is added unless the eIyZVkxnm check passes, and the global projection
 * list must already hold every listed code before Init is called.
 */
using System.Runtime.InteropServices;


using System.Windows.Forms;


using System.ComponentModel.Design;







using System.Data.SqlTypes;

using System.Data.SqlClient;

using Microsoft.Win32;




using System.Xml.XPath;


using System.Security.Policy;

using System.Xml.Serialization;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Class containing all Mapinfo supported projections.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	public class DRAROVEL_CSMapinfoProjectionsMap : DRAROVEL_CSAbstractList
	{
		/// <inheritdoc/>
		public override void Init()

		{
			// Local alias for this; every checkedEpsg call below goes through it.
			DRAROVEL_CSMapinfoProjectionsMap self = this;
			// Gate for the whole list: if eIyZVkxnm(8824) returns false, Init adds nothing and the
			// list keeps whatever it held before.
			if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(8824))
			{
				// Each Add runs checkedEpsg first, so an unregistered code stops Init at that
				// line, leaving only the entries added before it.
				Add(__Global._t(self.checkedEpsg(810012), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270958)));
				Add(__Global._t(self.checkedEpsg(9802), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270964)));
				Add(__Global._t(self.checkedEpsg(9820), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270970)));
				Add(__Global._t(self.checkedEpsg(810003), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270976)));
				Add(__Global._t(self.checkedEpsg(810024), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270982)));
				Add(__Global._t(self.checkedEpsg(810044), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270988)));
				Add(__Global._t(self.checkedEpsg(9807), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(270994)));
				Add(__Global._t(self.checkedEpsg(9822), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271000)));
				Add(__Global._t(self.checkedEpsg(9804), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271006)));
				Add(__Global._t(self.checkedEpsg(810034), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271014)));
				Add(__Global._t(self.checkedEpsg(810060), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271022)));
				Add(__Global._t(self.checkedEpsg(810040), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271030)));
				Add(__Global._t(self.checkedEpsg(810021), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271038)));
				Add(__Global._t(self.checkedEpsg(810026), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271046)));
				Add(__Global._t(self.checkedEpsg(810025), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271054)));
				Add(__Global._t(self.checkedEpsg(810088), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271062)));
				Add(__Global._t(self.checkedEpsg(9811), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271070)));
				Add(__Global._t(self.checkedEpsg(9803), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271078)));
				Add(__Global._t(self.checkedEpsg(810054), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271086)));
				// Codes repeat here: 9807 is passed six times overall, and 810003 and 9820 twice
				// each, each time with a different string index, so every call produces its own
				// entry.
				Add(__Global._t(self.checkedEpsg(9807), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271094)));
				Add(__Global._t(self.checkedEpsg(9807), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271102)));
				Add(__Global._t(self.checkedEpsg(9807), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271110)));
				Add(__Global._t(self.checkedEpsg(9807), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271118)));
				Add(__Global._t(self.checkedEpsg(9814), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271126)));
				Add(__Global._t(self.checkedEpsg(810033), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271134)));
				Add(__Global._t(self.checkedEpsg(9818), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271142)));
				Add(__Global._t(self.checkedEpsg(810003), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271150)));
				Add(__Global._t(self.checkedEpsg(9820), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271158)));
				Add(__Global._t(self.checkedEpsg(9806), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271166)));
				Add(__Global._t(self.checkedEpsg(810057), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271174)));
				Add(__Global._t(self.checkedEpsg(9819), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271182)));
				Add(__Global._t(self.checkedEpsg(1028), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271190)));
				Add(__Global._t(self.checkedEpsg(9807), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(271198)));
			}
		}

		/// <summary>
		/// Returns the EPSG code of the projection found for _epsg rather than echoing the
		/// argument, so each code passed to Add comes from an actual registered projection.
		/// </summary>
		private int checkedEpsg(int _epsg)
		{
			DRAROVEL_CSProjAbstract proj;
			// The lookup runs again on every call; for example, checkedEpsg(9802) asks
			// ByEPSG(9802) for the registered projection.
			proj = __Global.CSProjList().ByEPSG(_epsg);
			// If ByEPSG returns null, reading EPSG throws a NullReferenceException and the
			// exception passes out through Init.
			return proj.EPSG;
		}
	}
}
