using System ;
using System.Runtime.InteropServices ;
using LorlaRel.RTL ;

namespace LorlaRel {
	namespace NDK {
		/// <summary>
		/// Structure containing one LRU unit info.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
		internal class T_lruItem : DRAROVEL_ObjectDisposable {

			public int ScopeFactor ;

			public System.Drawing.Point ScopePos ;

			public DRAROVEL_MemoryStream objStream ;


			/// <summary>Destroy an instance.</summary>
			protected override void doDestroy() {
				// FreeObject takes a ref object, so the field is copied out and the result is
				// written back to clear the reference.
				object obj = objStream ;
				__Global.FreeObject( ref obj ) ;
				objStream = (DRAROVEL_MemoryStream)obj ;
				base.doDestroy() ;
			}

			public  T_lruItem(

			) {
				objStream = new DRAROVEL_MemoryStream( ) ;
				ScopePos = LorlaRel.RTL.Types.Point( 0, 0 )	 ;
			}

		}

		// The LRU cache of the ADO pixel store (DRAROVEL_FilePixelStoreAbstract2), which stays out of the build.
#if GIS_PIXELSTORE
		/// <summary>
		/// List of LRU items.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
		internal class T_lruList : DRAROVEL_List, System.IDisposable {

			int FMaxSize											 ;

			DRAROVEL_FilePixelStoreAbstract2 FPixelStore				 ;


			void setMaxSize(
				int _value
			) {
				if( _value < 0 ) FMaxSize = 0 ;
				else             FMaxSize = _value ;

				// Shrinking the capacity frees items from the tail, which is the least recently
				// used end, until Count equals MaxSize. A negative value has already been clamped
				// to 0, which empties the list.
				for( int i = Count - 1 ; i >= MaxSize ; i-- ) {
					T_lruItem objLru = (T_lruItem)( this[i] ) ;
					object obj = objLru ;
					__Global.FreeObject( ref obj ) ;
					Delete( i ) ;
				}
			}

			void moveToTop(
				int _index
			) {
				// Position 0 is already the most recent, so there is nothing to do.
				if( _index == 0 ) return ;
				T_lruItem objLru = (T_lruItem)( this[_index] ) ;
				Delete( _index ) ;
				Insert( 0, objLru ) ;
			}

			protected virtual void Dispose(
			) {
				// Iterates backwards so that Delete does not shift the indices that are still to
				// be visited.
				for( int i = Count - 1 ; i >= 0 ; i-- ) {
					T_lruItem objLru = (T_lruItem)( this[i] ) ;
					object obj = objLru ;
					__Global.FreeObject( ref obj ) ;
					Delete( i ) ;
				}

				GC.SuppressFinalize( this ) ;
			}

			void System.IDisposable.Dispose(
			) {
				Dispose();
			}

			public  T_lruList(
				DRAROVEL_FilePixelStoreAbstract2 _pixelStore
			) {
				FPixelStore = _pixelStore ;
				// Default capacity is twice the number of 512-pixel tiles, plus one per axis, that
				// cover the primary screen, with a floor of 15. Example: at 1920x1080,
				// (4+1)*(3+1)*2 = 40 items.
				FMaxSize = LorlaRel.RTL.__Global.Max( 15, ( LorlaRel.RTL.__Global.Ceil( 1.0 * LorlaRel.RTL.__Global.GetSystemMetrics( 0 ) / 512 ) + 1 ) *
					           ( LorlaRel.RTL.__Global.Ceil( 1.0 * LorlaRel.RTL.__Global.GetSystemMetrics( 1 ) / 512 ) + 1 ) *
					           2
							 );
			}

			public bool Fetch(
				int _scopeFactor,
				System.Drawing.Point _scopePos
			) {
				T_lruItem objLru 									 ;

				 Boolean result 								 = false;
				for( int i = 0 ; i <= Count - 1 ; i++ ) {
					objLru = (T_lruItem)( this[i] ) ;
					if( ( objLru.ScopeFactor == _scopeFactor ) &&
						( objLru.ScopePos.X == _scopePos.X )   &&
						( objLru.ScopePos.Y == _scopePos.Y )
					  ) {
						// Grid and bitmap caches share one store. FIsGrid decides which object is
						// rebuilt from the stream, so it must be the same as when the item was
						// saved.
						if( FPixelStore.FIsGrid ) {
							// The stream has to be rewound because save leaves Position at the end
							// of the written data.
							objLru.objStream.Position = 0 ;
							FPixelStore.objGrid.LoadFromStream( objLru.objStream ) ;
						}
						else {
							// The current bitmap is freed before it is replaced, so the earlier
							// instance is not left for the finalizer.
							object bmpObj = FPixelStore.objBmp ;
							__Global.FreeObject( ref bmpObj ) ;
							FPixelStore.objBmp = (System.Drawing.Bitmap)bmpObj ;
							objLru.objStream.Position = 0 ;
							System.IO.MemoryStream bmpStream = new System.IO.MemoryStream() ;
							objLru.objStream.CopyTo( bmpStream ) ;
							bmpStream.Position = 0 ;
							FPixelStore.objBmp = new System.Drawing.Bitmap( bmpStream ) ;
						}
						// A hit moves the item to the front, so the tail always holds the least
						// recently used entry.
						moveToTop( i ) ;
						result = true ;
						return result ;
					}
				}

				return result;
			}

			public bool Update(
				int _scopeFactor,
				System.Drawing.Point _scopePos
			) {
				 Boolean result 								 ;
				int i 												 ;
				T_lruItem objLru 									 ;

				result = false ;
				for( i = 0 ; i <= Count - 1 ; i++ ) {
					objLru = (T_lruItem)( this[i] ) ;
					if( ( objLru.ScopeFactor == _scopeFactor ) &&
						( objLru.ScopePos.X == _scopePos.X )   &&
						( objLru.ScopePos.Y == _scopePos.Y )
					  ) {
						// An existing entry with the same key is overwritten in place and then
						// promoted to the front. The key is ScopeFactor plus the X and Y of
						// ScopePos.
						save( objLru, _scopeFactor, _scopePos ) ;
						result = true ;
						moveToTop(i); ;
						return result ;
					}
				}

				// Makes room by freeing the last item, the one used least recently, when the list
				// is full. Count > 0 guards the case MaxSize = 0, where nothing can be evicted but
				// a new item is still inserted.
				if( ( Count > 0 ) & ( Count >= MaxSize ) ) {
					objLru = (T_lruItem)( this[Count - 1] ) ;
					object obj = objLru ;
					__Global.FreeObject( ref obj ) ;
					Delete( Count - 1 ) ;
				}

				// The new item is inserted without removing any existing entry, and the method
				// still returns false. A false result therefore means "added" rather than
				// "failed".
				objLru = new T_lruItem() ;
				save( objLru, _scopeFactor, _scopePos ) ;
				Insert( 0, objLru );

				return result;
			}

			/// <summary>
			/// Size of LRU list.
			/// </summary>
			public int MaxSize {
				get { return FMaxSize; }
				set { setMaxSize( value ); }
			}

			/// <summary>
			/// Serialises the pixel store's current grid or bitmap into the item's stream, tagged
			/// with its key.
			/// </summary>
			void save(
				T_lruItem _item ,
				int _scopeFactor ,
				System.Drawing.Point _scopePos
			) {
				_item.ScopeFactor = _scopeFactor ;
				_item.ScopePos.X = _scopePos.X ;
				_item.ScopePos.Y = _scopePos.Y ;

				// The stream is emptied and rewound before saving.
				_item.objStream.SetLength( 0 ) ;
				_item.objStream.Position = 0 ;
				if( FPixelStore.FIsGrid )
					FPixelStore.objGrid.SaveToStream( _item.objStream ) ;
				else
					FPixelStore.objBmp.Save( _item.objStream, System.Drawing.Imaging.ImageFormat.Bmp ) ;
			}

		}

#endif
		/// <summary>
		/// Abstract class for all pixel file storage classes.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
		public partial class DRAROVEL_FilePixel : DRAROVEL_ObjectDisposable {

			/// <summary>
			///   Metadata of DRAROVEL_FilePixel class.
			/// </summary>
			[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
			public class MetaClass {

				internal static readonly DRAROVEL_FilePixel.MetaClass fInstance =
				 new DRAROVEL_FilePixel.MetaClass() ;

				/// <summary>
				///   Constructor.
				/// </summary>
				public MetaClass(
				) {
				}

				/// <summary>
				///   Fetch method instance.
				/// </summary>
				/// <returns>
				///   Instance.
				/// </returns>
				public static DRAROVEL_FilePixel.MetaClass Instance {
					get { return fInstance ; }
				}

				/// <summary>
				///   Return internal implementation type.
				/// </summary>
				/// <returns>
				///   Internal implementation type.
				/// </returns>
				public virtual Type ActualType {
					get { return typeof( DRAROVEL_FilePixel ) ; }
				}

				/// <summary>
				///   Create empty instance of DRAROVEL_FilePixel.
				/// </summary>
				/// <returns>
				///   Instance.
				/// </returns>
				public virtual object @new(
				) {
					 return new DRAROVEL_FilePixel(
					) ;
				}

				/// <summary>
				///   Create instance of DRAROVEL_FilePixel.
				/// </summary>
				/// <param name="_path">
				///   path to a file to create
				/// </param>
				/// <param name="_ext">
				///   map extent (in pixels) of the image;
				/// </param>
				/// <param name="_width">
				///   image width
				/// </param>
				/// <param name="_height">
				///   image height
				/// </param>
				/// <returns>
				///   Instance.
				/// </returns>
				public object @new(
					string _path ,
					DRAROVEL_Extent _ext ,
					int _width ,
					int _height
				) {
					 return new DRAROVEL_FilePixel( _path, _ext, _width,
						 _height) ;
				}

				/// <summary>
				///   Create instance of DRAROVEL_FilePixel.
				/// </summary>
				/// <param name="_path">
				///   path to a file to create
				/// </param>
				/// <param name="_ext">
				///   map extent (in pixels) of the image;
				/// </param>
				/// <param name="_width">
				///   image width
				/// </param>
				/// <param name="_height">
				///   image height
				/// </param>
				/// <param name="_compression">
				///   compression level (0-best - 100)
				/// </param>
				/// <param name="_subformat">
				///   TIFF file format type(0-Uncompressed<br />
				///   1-PixelInterleaved<br />
				///   2-BandInterleaved<br />
				///   3-Tiled<br />
				///   4-Striped<br />
				///   5-JPEG)
				/// </param>
				/// <param name="_dpi">
				///   resolution of TIFF file
				/// </param>
				/// <param name="_cs">
				///   coordinate system used export
				/// </param>
				/// <returns>
				///   Instance.
				/// </returns>
				public virtual object @new(
					string _path ,
					DRAROVEL_Extent _ext ,
					int _width ,
					int _height ,
					int _compression ,
					int _subformat ,
					int _dpi ,
					DRAROVEL_CSCoordinateSystem _cs
				) {
					 return new DRAROVEL_FilePixel( _path, _ext, _width,
						 _height, _compression, _subformat, _dpi, _cs) ;
				}
			}

			/// <summary>
			///  Path to the file.
			/// </summary>
			protected string FPath                               ;

			/// <summary>
			///  Image width in pixels.
			/// </summary>
			protected int FWidth                                 ;

			/// <summary>
			///  Image height in pixels.
			/// </summary>
			protected int FHeight                                ;

			/// <summary>
			///  Tile width.
			/// </summary>
			protected int FWriteTileWidth                        ;

			/// <summary>
			///  Tile height.
			/// </summary>
			protected int FWriteTileHeight                       ;

			/// <summary>
			///  Image extent.
			/// </summary>
			protected DRAROVEL_Extent FExtent                        ;

			/// <summary>
			///  Compression level (0-Best - 100).
			/// </summary>
			protected int FCompression                           ;

			/// <summary>
			///  DPI.
			/// </summary>
			protected int FDpi                                   ;

			/// <summary>
			///  Pixel format.
			/// </summary>
			protected System.Drawing.Imaging.PixelFormat FPixelFormat ;

			/// <summary>
			///  List of all available capabilities.
			/// </summary>
			protected DRAROVEL_ObjectList FCapabilities              ;

			/// <summary>
			///  Event procedure for the Busy event.
			/// </summary>
			protected DRAROVEL_BusyEvent FOnBusy                     ;

			/// <summary>
			///  Used CS.
			/// </summary>
			protected DRAROVEL_CSCoordinateSystem FCS                ;

			/// <summary>
			///   Capabilities list.
			/// </summary>
			protected DRAROVEL_PixelCapabilities subFormat           ;


			protected void writeWorldFile(
				DRAROVEL_Extent _extent,
				string _ext,
				DRAROVEL_CSCoordinateSystem _cs
			) {
				// The size of a cell in map units per pixel. Example: an extent 1000 wide over 500
				// pixels gives cellX = 2.
				double cellX = ( _extent.XMax - _extent.XMin ) / Width ;
				double cellY = ( _extent.YMax - _extent.YMin ) / Height ;
				DRAROVEL_StringList rowWorldFile = new DRAROVEL_StringList() ;
				try {
					// World-file order is: cell width, two rotation terms fixed at 0, negative
					// cell height because rows run downward, then the centre of the top-left
					// pixel, offset by half a cell from the corner.
					rowWorldFile.Text = LorlaRel.RTL.SysUtils.Format( String_RDP_ENGLISH(), new object[] {
							__Global.DotFloatToStr( cellX ),
							0,
							0,
							__Global.DotFloatToStr( -cellY ),
							__Global.DotFloatToStr( _extent.XMin + 0.5 * cellX ),
							__Global.DotFloatToStr( _extent.YMax - 0.5 * cellY )
						} ) ;
					// The world file takes the image path with its extension replaced by _ext. The
					// MapInfo file below always uses ".mif" next to it.
					rowWorldFile.SaveToFile( __Global.GetPathNoExt( Path ) + _ext );

					// Control points pair ground coordinates with pixel corners (0,0), (Width,0)
					// and (Width,Height). The georeference itself comes from Extent, while cellX
					// and cellY come from _extent.
					rowWorldFile.Text = LorlaRel.RTL.__Global.Format( String_GISMAPINFO_MIF_MID_HEADER(), new object[] {
							__Global.GetFileName( Path ),
							__Global.DotFloatToStr( Extent.XMin + 0.5 * cellX ),
							__Global.DotFloatToStr( Extent.YMax - 0.5 * cellY ),
							0,
							0,
							__Global.DotFloatToStr( Extent.XMax - 0.5 * cellX ),
							__Global.DotFloatToStr( Extent.YMax - 0.5 * cellY ),
							Width,
							0,
							__Global.DotFloatToStr( Extent.XMax - 0.5 * cellX ),
							__Global.DotFloatToStr( Extent.YMin + 0.5 * cellY ),
							Width,
							Height,
							__Global.GisMapinfoCsToText( _cs )
						} ) ;
					rowWorldFile.SaveToFile( __Global.GetPathNoExt( Path ) + ".mif" );

				} finally {
					object obj = rowWorldFile ;
					__Global.FreeObject( ref obj );
				}
			}

			/// <summary>
			/// Method makes possible to bypass system functions when writing.
			/// This is intended only for image exporters.
			/// </summary>
			/// <param name="_buffer">
			///   a buffer to store geometry line
			/// </param>
			/// <param name="_linenr">
			///   destination line number
			/// </param>
			/// <param name="_start">
			///   start position in buffer
			/// </param>
			/// <param name="_bytes">
			///   number of bytes to the write
			/// </param>
			/// <returns>
			///  Number of written bytes.
			///  0 - direct writing not supported.
			/// </returns>
			protected virtual int writeLine(
				byte[] _buffer,
				int _linenr,
				int _start,
				int _bytes
			) {
				 // Returning 0 tells callers that direct line writing is not supported. Subclasses
				 // override this to write data.
				 Int32 result 								 = 0;
				return result ;
			}

			/// <summary>
			/// Initialize list of capabilities.
			/// </summary>
			protected virtual void prepareCapabilities(
			) {
				// The list is created with ownership true, so its items are freed together with it
				// in doDestroy.
				FCapabilities = new DRAROVEL_ObjectList( true ) ;
			}

			/// <summary>
			///  Destroy an instance of class.
			/// </summary>
			protected override void doDestroy(
			) {
				object obj = FCapabilities ;
				__Global.FreeObject( ref obj ) ;
				FCapabilities = (DRAROVEL_ObjectList)obj ;
				base.doDestroy();
			}

			/// <summary>
			///   Constructor.
			/// </summary>
			public  DRAROVEL_FilePixel(
			) {
				FWriteTileWidth = 0 ;
				FWriteTileHeight = 0 ;
				// Capabilities are built during construction through a virtual call, so overrides
				// run before the subclass constructor body.
				prepareCapabilities() ;
			}

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="_path">
			///   path to a file to create
			/// </param>
			/// <param name="_ext">
			///   map extent (in pixels) of the image;
			/// </param>
			/// <param name="_width">
			///   image width
			/// </param>
			/// <param name="_height">
			///   image height
			/// </param>
			public  DRAROVEL_FilePixel(
				string _path ,
				DRAROVEL_Extent _ext ,
				int _width ,
				int _height
			) : this( _path, _ext, _width, _height, 90, 0, 300, null ) {
			}

			/// <summary>
			/// Write a bitmap/pixels to a file.
			/// </summary>
			/// <param name="_x">
			///   horizontal position
			/// </param>
			/// <param name="_y">
			///   vertical position
			/// </param>
			/// <param name="_bmp">
			///   original bitmap
			/// </param>
			public virtual void Write(
				int _x,
				int _y,
				System.Drawing.Bitmap _bmp
			) {
				Int32 rw 										 ;
				Int32 rh 										 ;
				IntPtr ptr 										 = new IntPtr(0);
				byte[] row 										 = null;
				TBitmapEx bmp;
				bool hasAlpha;
				int j;
				int i;

				rw = _bmp.Width ;
				rh = _bmp.Height ;
				// Clips the source to the image's right and bottom edges. An _x or _y beyond the
				// edge gives rw or rh of zero or less, and then no rows are written.
				if( rw + _x > FWidth  ) rw = FWidth  - _x;
				if( rh + _y > FHeight ) rh = FHeight - _y ;

				bmp = new TBitmapEx( _bmp ) ;

				// The output row is always packed 24-bit RGB, 3 bytes per pixel.
				LorlaRel.RTL.__Global.SetLength( ref row, rw * 3 );
				for( int line = 0 ; line < rh ; line++ ) {
					hasAlpha = false ;
					ptr = bmp[line];
					// Any format other than 24bpp is read as 4 bytes per pixel, and only the first
					// 3 bytes of each pixel are copied.
					if( (int)bmp.PixelFormat != (int)System.Drawing.Imaging.PixelFormat.Format24bppRgb )
						hasAlpha = true ;
					if( hasAlpha ) {
						j = 0 ;
						for( i = 0 ; i <= rw-1 ; i++ ) {
							Marshal.Copy( ptr, row, j, 3 ) ;
							ptr = IntPtr.Add( ptr, 4 ) ;
							j = j + 3 ;
						}
					}
					else
						Marshal.Copy( ptr, row, 0, row.Length ) ;

					// The start offset is given in bytes (_x * 3), matching the packed 3-byte
					// layout. The return value is ignored, and the base writeLine writes nothing.
					writeLine( row, _y + line, _x * 3, rw * 3 ) ;
				}

				row = null;
				object obj = bmp ;
				__Global.FreeObject( ref obj ) ;
			} // Write

			/// <summary>
			/// Write a grid to a file.
			/// </summary>
			/// <param name="_x">
			///   horizontal position
			/// </param>
			/// <param name="_y">
			///   vertical position
			/// </param>
			/// <param name="_grd">
			///   original grid
			/// </param>
			public virtual void WriteGrid(
				int _x,
				int _y,
				float[][] _grd
			) {
			} // WriteGrid

			/// <summary>
			/// Close the image; call it to be sure that all data was written in the file.
			/// </summary>
			public virtual void FinalizeWrite(
			) {
			} // FinalizeWrite

			/// <summary>
			/// Fetch an instance of MetaClass describing this class.
			/// </summary>
			/// <returns>
			///  MetaClass instance.
			/// </returns>
			public virtual DRAROVEL_FilePixel.MetaClass GetMetaClass(
			) {
				 return DRAROVEL_FilePixel.MetaClass.Instance ;
			}

			/// <summary>
			/// Path to the file.
			/// </summary>
			public string Path {
				get { return FPath; }
			}

			/// <summary>
			/// Image width in pixels.
			/// </summary>
			public int Width {
				get { return FWidth; }
			}

			/// <summary>
			/// Image height in pixels.
			/// </summary>
			public int Height {
				get { return FHeight; }
			}

			/// <summary>
			/// Tile width.
			/// </summary>
			public int WriteTileWidth {
				// always 0 if not set
				get { return FWriteTileWidth; }
			}

			/// <summary>
			/// Tile height.
			/// </summary>
			public int WriteTileHeight {
				// always 0 if not set
				get { return FWriteTileHeight; }
			}

			/// <summary>
			/// Image extent.
			/// </summary>
			public DRAROVEL_Extent Extent {
				get { return FExtent; }
			}

			/// <summary>
			/// Compression level (0-Best - 100).
			/// </summary>
			public int Compression {
				get { return FCompression; }
			}

			/// <summary>
			/// DPI.
			/// </summary>
			public int Dpi {
				get { return FDpi; }
			}

			/// <summary>
			/// Pixel format.
			/// </summary>
			public System.Drawing.Imaging.PixelFormat PixelFormat {
				get { return FPixelFormat; }
			}

			/// <summary>
			/// List of all available capabilities.
			/// </summary>
			public DRAROVEL_ObjectList Capabilities {
				get { return FCapabilities; }
			}

			/// <summary>
			/// Event procedure for the Busy event.
			/// </summary>
			public event DRAROVEL_BusyEvent Busy {
				add    { FOnBusy = (DRAROVEL_BusyEvent)Delegate.Combine( FOnBusy, value); }
				remove { FOnBusy = (DRAROVEL_BusyEvent)Delegate.Remove( FOnBusy, value) ;  }
			}

		}

	}
}
