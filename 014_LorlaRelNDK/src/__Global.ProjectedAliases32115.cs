/*
 * Registers a fixed table of aliases on a projected coordinate system list passed in by the
 * caller. The single method first checks one availability flag from the ProtectedStrings provider.
 * If the flag is false it does nothing. Otherwise it makes 100 AddAlias calls, each pairing a
 * string looked up by integer key with an integer id between 32115 and 32233. The list object is
 * the only state touched; the method keeps nothing of its own between calls.
 */
using System.Text;

using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.Common;
using System.Reflection.Emit;




namespace LorlaRel.NDK
{
	static public partial class __Global
	{
		/// <summary>
		/// Private and static, so only other members of the partial __Global class can call it; it
		/// mutates the list it is given and returns nothing. It keeps no record of having run, so
		/// calling it twice repeats every AddAlias call with the same arguments, and what that does
		/// to the list depends on AddAlias.
		/// </summary>
		static private void AddProjectedAliases32115To32233( DRAROVEL_CSProjectedCoordinateSystemList _cs )
		{
			// The flag is checked once, before any lookup, rather than per alias. When IsAvailable
			// returns false, the method returns without adding anything and without raising an
			// error, so the caller cannot tell from the return value whether aliases were added.
			if ( LorlaRel.NDK.ProtectedStrings.Provider.IsAvailable( 14476 ) )
			{
			// Each call follows the same shape: -1 as the first argument, a string fetched with
			// GetString, and the target id as the third argument. Here key 1472586 is paired with
			// id 32115. C# evaluates arguments left to right, so each lookup runs just before its
			// own AddAlias; if a lookup throws, the aliases already added stay in the list and
			// none of the later ones are added.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1472586 ) , 32115 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1472676 ) , 32116 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1472772 ) , 32117 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1472862 ) , 32118 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1472966 ) , 32119 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473058 ) , 32120 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473158 ) , 32121 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473258 ) , 32122 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473342 ) , 32123 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473426 ) , 32124 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473518 ) , 32125 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473610 ) , 32126 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473698 ) , 32127 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473786 ) , 32128 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473886 ) , 32129 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1473986 ) , 32130 );
			// The ids jump from 32130 to 32133, so 32131 and 32132 get no alias here; a new entry
			// for either would go between these two lines to keep the ascending order.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474074 ) , 32133 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474166 ) , 32134 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474266 ) , 32135 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474366 ) , 32136 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474448 ) , 32137 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474534 ) , 32138 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474636 ) , 32139 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474726 ) , 32140 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474828 ) , 32141 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474914 ) , 32142 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1474998 ) , 32143 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475086 ) , 32144 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475170 ) , 32145 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475248 ) , 32146 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475340 ) , 32147 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475432 ) , 32148 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475528 ) , 32149 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475624 ) , 32150 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475726 ) , 32151 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475828 ) , 32152 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1475922 ) , 32153 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476020 ) , 32154 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476114 ) , 32155 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476202 ) , 32156 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476306 ) , 32157 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476410 ) , 32158 );
			// Ids 32159 and 32160 are skipped; this call maps straight from 32158 to 32161.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476498 ) , 32161 );
			// Ids 32162 and 32163 are skipped as well, so the entry for 32164 follows 32161
			// directly.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476614 ) , 32164 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476670 ) , 32165 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476726 ) , 32166 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476782 ) , 32167 );
			// The largest gap in the table: ids 32168 through 32179, twelve values, have no alias,
			// and the run resumes at 32180.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476838 ) , 32180 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476882 ) , 32181 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476914 ) , 32182 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476946 ) , 32183 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1476978 ) , 32184 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477010 ) , 32185 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477042 ) , 32186 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477074 ) , 32187 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477106 ) , 32188 );
			// From 32180 to 32199 the ids run without a break, and the lookup keys rise with them,
			// as everywhere in this method. Keeping keys and ids in step makes a mismatched pair
			// easier to spot.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477138 ) , 32189 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477170 ) , 32190 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477204 ) , 32191 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477238 ) , 32192 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477272 ) , 32193 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477306 ) , 32194 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477340 ) , 32195 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477374 ) , 32196 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477408 ) , 32197 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477442 ) , 32198 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477492 ) , 32199 );
			// Id 32200 is the last value skipped; 32199 is followed directly by 32201, and the ids
			// run unbroken from here to 32233.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477592 ) , 32201 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477636 ) , 32202 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477680 ) , 32203 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477724 ) , 32204 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477768 ) , 32205 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477812 ) , 32206 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477856 ) , 32207 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477900 ) , 32208 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477944 ) , 32209 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1477988 ) , 32210 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478034 ) , 32211 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478080 ) , 32212 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478126 ) , 32213 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478172 ) , 32214 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478218 ) , 32215 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478264 ) , 32216 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478310 ) , 32217 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478356 ) , 32218 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478402 ) , 32219 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478448 ) , 32220 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478494 ) , 32221 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478540 ) , 32222 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478586 ) , 32223 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478632 ) , 32224 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478678 ) , 32225 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478724 ) , 32226 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478770 ) , 32227 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478816 ) , 32228 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478862 ) , 32229 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478908 ) , 32230 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1478954 ) , 32231 );
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1479000 ) , 32232 );
			// Last entry, matching the upper bound in the method name. Counting the gaps above (2
			// + 2 + 2 + 12 + 1 = 19 skipped ids) against the 119 values in 32115..32233 gives the
			// 100 calls in this block. Any new alias for an id in this range belongs inside the
			// IsAvailable check so it follows the same all-or-nothing gate.
			_cs.AddAlias( -1, LorlaRel.NDK.ProtectedStrings.Provider.GetString( 1479046 ) , 32233 );
			}
		}
	}
}
