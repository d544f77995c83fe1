using System;
using System.IO;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	#region DRAROVEL_FilePixelStoreAdo2
	/// <summary>
	/// Gis-grid implementation for ADO.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public partial class DRAROVEL_FilePixelStoreAdo2 : DRAROVEL_FilePixelStoreAbstract2
	{
		#region sqlQueryGetCell
		/// <summary>
		/// Obtain blob stream for cell.
		/// </summary>
		/// <param name="_name">
		/// name
		/// </param>
		/// <returns>
		/// blob stream
		/// </returns>
		protected override System.IO.Stream sqlQueryGetCell(string _name)
		{
			// Reads the named blob field from the current row of table slot 0.
			System.IO.Stream result = oGisDB.sqlQueryGetBlob(_name, 0);

			return result;
		}
		#endregion sqlQueryGetCell

		#region sqlTableOpenWrite
		/// <summary>
		/// Open a table for write access.
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_filter">
		/// where clause
		/// </param>
		protected override void sqlTableOpenWrite(string _table, string _filter)
		{
			// Every table operation here works on slot 0 of the database object, so only one table
			// is open for writing at a time.
			oGisDB.sqlTableOpenWrite(0, prepareSelectCommand(_table, _filter));
		}
		#endregion sqlTableOpenWrite

		#region sqlTableAppend
		/// <summary>
		/// Append new row to a table.
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		protected override void sqlTableAppend(string _table)
		{
			// Cell indices of -1 build a filter for the append query, so the append opens with a
			// filter made from those values rather than from a real cell.
			string lsql = prepareSelectCommand(_table, prepareFilterCell(-1, -1, -1));
			oGisDB.sqlTableAppend(0, lsql);
		}
		#endregion sqlTableAppend

		#region sqlTableSetCell
		/// <summary>
		/// Save a row.
		/// </summary>
		/// <param name="_name">
		/// field name
		/// </param>
		/// <param name="_blob">
		/// full blob of the filed
		/// </param>
		protected override void sqlTableSetCell(string _name, DRAROVEL_MemoryStream _blob)
		{
			// Copies exactly Size bytes of the blob's memory into a fresh byte array, even when
			// the underlying buffer is larger, and passes that array as the field value.
			object obj;byte[] lcb = null;
			obj = LorlaRel.RTL.__Global.VarArrayCreate(new int[]{
				0,
				(int)LorlaRel.RTL.TStreamExtender.Size(_blob)}, 5);
			LorlaRel.RTL.__Global.SetLength(ref lcb, (int)(LorlaRel.RTL.TStreamExtender.Size(_blob)));System.Array.Copy((System.Array)(_blob.Memory), (System.Array)(lcb), LorlaRel.RTL.TStreamExtender.Size(_blob));obj = lcb;
			oGisDB.sqlTableSetGeometry(0, _name, obj, null);
			// The variant is reset once the field has been set, so the local no longer refers to
			// the byte array.
			obj = LorlaRel.RTL.__Global.Unassigned();
		}
		#endregion sqlTableSetCell

		#region destructor doDestroy
		protected override void doDestroy()
		{
			#region Free
			// The database object is created by this store, so it is freed here before the base
			// destroy runs.
			object lock_oGisDB = oGisDB;
			__Global.FreeObject(ref lock_oGisDB);
			oGisDB = (DRAROVEL_DbAbstract)(lock_oGisDB);
			#endregion Free

			base.doDestroy();
		}
		#endregion doDestroy

		#region constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public DRAROVEL_FilePixelStoreAdo2():base()
		{

			oGisDB       = new DRAROVEL_DbAdo();
		}
		#endregion constructor

		#region Prerecognize
		/// <summary>
		/// See: DRAROVEL_PixelStore.Prerecognize.
		/// </summary>
		public override bool Prerecognize(string _path)
		{
			// Only a prerecognize result of exactly 1 counts as a match.
			bool result = (doPrerecognize(_path) == 1);
			return result;
		}
		#endregion Prerecognize

		#region MetaClass
		/// <summary>
		/// Return a metaobject for this object.
		/// </summary>
		/// <returns>
		/// DRAROVEL_FilePixel.MetaClass
		/// </returns>
		public override DRAROVEL_FilePixel.MetaClass GetMetaClass() {return DRAROVEL_FilePixelStoreAdo2.MetaClass.Instance;}

		#region MetaClass
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public new class MetaClass : DRAROVEL_FilePixelStoreAbstract2.MetaClass
		{
			/// <summary>
			/// A single metaclass instance is created by the static constructor and returned by
			/// Instance.
			/// </summary>
			internal static readonly DRAROVEL_FilePixelStoreAdo2.MetaClass fInstance;
			public MetaClass():base() {}
			/// <summary>
			/// Return a singleton instance of a metaclass.
			/// </summary>
			public static new DRAROVEL_FilePixelStoreAdo2.MetaClass Instance { get { return fInstance; } }
			/// <summary>
			/// Actual type of an object.
			/// </summary>
			public override System.Type ActualType { get { return typeof(LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2); } }
			public override object @new() { return new DRAROVEL_FilePixelStoreAdo2(); }
			public override object @new(
				string _path,
				DRAROVEL_Extent _ext,
				int _width,
				int _height,
				int _compression,
				int _subformat,
				int _dpi,
				DRAROVEL_CSCoordinateSystem _cs
			)
			{
				return new DRAROVEL_FilePixelStoreAdo2(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs);
			}
		    static MetaClass()
		    {
				fInstance = new DRAROVEL_FilePixelStoreAdo2.MetaClass();
		    }
		}
		#endregion MetaClass
		#endregion MetaClass
	}
	#endregion DRAROVEL_FilePixelStoreAdo2
}
