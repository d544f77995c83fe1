/*
 * Keeps two integer-keyed lookup tables for S-57 metadata, one of object classes and one of
 * attributes. The constructor creates both tables and then calls fillMetadata. On destruction
 * every table entry is freed, then the tables themselves. The newStyleDef, newObjectClass and
 * newAttr helpers only copy their arguments into new records.
 */
using System;
using System.Collections.Generic;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	#region T_S57Metadata
	internal partial class T_S57Metadata : DRAROVEL_Object
	{
		protected internal LorlaRel.RTL.TDictionary<int, T_S57ObjectClass> lstOC;
		protected internal LorlaRel.RTL.TDictionary<int, T_S57Attr> lstAT;
		/// <summary>
		/// Destroy an instance.
		/// </summary>
		protected override void doDestroy()
		{
			// Teardown order is each object class's style definition, then the class, then every
			// attribute, then the two dictionaries, and finally the base class.
			System.Collections.Generic.Dictionary<int, T_S57ObjectClass>.Enumerator lock_lstOC = default(Dictionary<int, T_S57ObjectClass>.Enumerator);System.Collections.Generic.KeyValuePair<int, T_S57ObjectClass> oItem = default(KeyValuePair<int, T_S57ObjectClass>);System.Collections.Generic.Dictionary<int, T_S57Attr>.Enumerator lock_lstAT = default(Dictionary<int, T_S57Attr>.Enumerator);{

				if (lstOC != null)
				{
					lock_lstOC = lstOC.GetEnumerator();
					try
					{
						while (lock_lstOC.MoveNext())
						{
							oItem = lock_lstOC.Current;
							// The style definition is reached through oItem.Value, so it is freed
							// while that owning class still exists.
							__Global.FreeObjectNotNil(oItem.Value.st);
							__Global.FreeObjectNotNil(oItem.Value);
						}
					}
					finally { ((IDisposable)lock_lstOC).Dispose(); }
				}

				lstOC.Clear();
				#region Free
				// FreeObject takes a ref object, so the field goes through a local and the result
				// is written back into lstOC.
				object lock_oc = lstOC;
				__Global.FreeObject(ref lock_oc);
				lstOC = (LorlaRel.RTL.TDictionary<int, T_S57ObjectClass>)(lock_oc);
				#endregion Free

				if (lstAT != null)
				{
					lock_lstAT = lstAT.GetEnumerator();
					try
					{
						while (lock_lstAT.MoveNext())
							__Global.FreeObjectNotNil(lock_lstAT.Current.Value);
					}
					finally { ((IDisposable)lock_lstAT).Dispose(); }
				}

				lstAT.Clear();
				#region Free
				object lock_at = lstAT;
				__Global.FreeObject(ref lock_at);
				lstAT = (LorlaRel.RTL.TDictionary<int, T_S57Attr>)(lock_at);
				#endregion Free

				// Base cleanup runs only after both tables are released.
				base.doDestroy();
			}
		}

		public T_S57Metadata():base()
		{
			lstOC = new LorlaRel.RTL.TDictionary<int, T_S57ObjectClass>();
			lstAT = new LorlaRel.RTL.TDictionary<int, T_S57Attr>();
			// Both dictionaries are created before this call.
			fillMetadata();
		}
		#region PrivateDeclarations

		private T_S57StyleDef newStyleDef(
			int _style,
			int _linecolor , int _areacolor)
		{
			T_S57StyleDef result = new T_S57StyleDef();
			result.style = _style;
			result.linecolor = _linecolor;
			result.areacolor = _areacolor;

			return result;
		}

		private T_S57ObjectClass newObjectClass(
			int _ic,
			string _ac, string _oc, 
			int    _gt,  int       _dp, T_S57StyleDef       _st)
		{
			T_S57ObjectClass result = new T_S57ObjectClass();
			result.ic   = _ic;
			result.ac   = _ac;
			result.oc   = _oc;
			result.gt   = _gt;
			result.dp   = _dp;
			// The style definition stored here is freed later by doDestroy along with its class.
			result.st   = _st;

			return result;
		}

		private T_S57Attr newAttr(
			int _ai,
			string _an, char _at)
		{
			T_S57Attr result = new T_S57Attr();
			result.ai   = _ai;
			result.an   = _an;
			result.at   = _at;

			return result;
		}
		#endregion PrivateDeclarations
	}
	#endregion T_S57Metadata
}
