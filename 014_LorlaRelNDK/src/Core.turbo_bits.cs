using System;
using System.IO;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	#region DRAROVEL_PixelStoreCell2
	/// <summary>
	/// Storage cache class. Internal class.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public class DRAROVEL_PixelStoreCell2 : DRAROVEL_ObjectDisposable
	{
		#region fields
		/// <summary>
		/// Holds one cached tile as a bitmap or a grid, with its extent and an in-memory stream.
		/// </summary>
		internal System.Drawing.Bitmap FBitmap;
		internal bool FModified;
		internal DRAROVEL_GridClass FGrid;
		internal DRAROVEL_Extent FExtent;
		internal DRAROVEL_MemoryStream FStream;
		internal double FProgress;

		#endregion fields

		#region destructor
		/// <summary>
		/// Destroy an instance.
		/// </summary>
		protected override void doDestroy()
		{
			#region Free
			// Only the stream is created by this cell, so only the stream is freed here; the
			// bitmap and grid are not freed.
			object lock_FStream = FStream;
			__Global.FreeObject(ref lock_FStream);
			FStream = (DRAROVEL_MemoryStream)(lock_FStream);
			#endregion Free

			base.doDestroy();
		}
		#endregion destructor

		#region constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public DRAROVEL_PixelStoreCell2():base()
		{
			FStream = new DRAROVEL_MemoryStream();
			// A new cell starts unmodified; callers set Bitmap_Modified when its content changes.
			FModified = false;
		}
		#endregion constructor

		#region properties
			/// <summary>
			/// Given bitmap.
			/// </summary>
			public System.Drawing.Bitmap Bitmap { get { return FBitmap; } }

			/// <summary>
			/// Given grid.
			/// </summary>
			public DRAROVEL_GridClass Grid { get { return FGrid; } }

			/// <summary>
			/// Given extent.
			/// </summary>
			public DRAROVEL_Extent Extent { get { return FExtent; } }

			/// <summary>
			/// Given stream.
			/// </summary>
			public DRAROVEL_MemoryStream Stream { get { return FStream; } }

			/// <summary>
			/// Given write progress.
			/// </summary>
			public double Progress { get { return FProgress; } }

			/// <summary>
			/// Is content modified.
			/// </summary>
			public bool Bitmap_Modified {get {return FModified; } set { FModified = value; }}
		#endregion properties
	}
	#endregion DRAROVEL_PixelStoreCell2
}
