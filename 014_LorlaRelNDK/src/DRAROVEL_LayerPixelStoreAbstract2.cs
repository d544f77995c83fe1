/*
 * Shows a raster or grid layer whose data lives in a store that hands out tiles ("cells"), reading
 * and drawing it one cell at a time. setUp opens the store and derives pixel size, bitmap size,
 * grid mode and extent from it, so it must run before any drawing or lookup. Draw, getBitmapData,
 * getGridData and prepareMinMaxZ all follow one pattern: set the store's scope to an extent and
 * resolution, walk the cells with MoveFirst/Eof/MoveNext, and call readCurrentCell before using
 * each cell. Pixel rows reach the base renderer through getLine or, when antialiasing,
 * getScaledLine, which reads the resampled copy setFileScale builds. Draw keeps one resampled
 * bitmap per cell position in scaledBitmaps and swaps it in and out of bmpScaled around each cell.
 */
namespace LorlaRel.NDK {
	using System ;
	using System.Drawing ;
	using System.IO ;

	using LorlaRel.RTL ;
	using LorlaRel.NDK ;

	/// <summary>
	///   Abstract class for Pixel Store Layers.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
	public partial class DRAROVEL_LayerPixelStoreAbstract2 : DRAROVEL_LayerPixelSqlAbstract
	{

		#region Private fields

		/// <summary>
		/// Current cell's bitmap resampled by setFileScale and read by getScaledLine; during an
		/// antialiased Draw it holds the bitmap of the slot being drawn.
		/// </summary>
		private Bitmap bmpScaled  ; // = nil;
		/// <summary>
		/// FExtent at the time bmpScaled was built; setFileScale rebuilds the bitmap when XMin or
		/// YMin no longer match.
		/// </summary>
		private DRAROVEL_Extent scaledExtent  ;
		/// <summary>
		/// One slot per cell position in the layer, indexed as raCols * row + column in Draw; slots
		/// start null.
		/// </summary>
		private DRAROVEL_List scaledBitmaps  ; // = nil;
		/// <summary>
		/// Slot count of scaledBitmaps as last allocated; setUp sets -1 so the first antialiased
		/// Draw always allocates.
		/// </summary>
		private int scaledBmpListCount  ;

		/// <summary>
		/// Source of cells; opened in setUp, scoped and iterated by the drawing and lookup methods,
		/// released in doDestroy.
		/// </summary>
		protected DRAROVEL_FilePixelStoreAbstract2 FStore  ; // = nil;

		#endregion //-- Private fields

		#region Protected fields

		/// <summary>
		/// Float values of the current grid cell, indexed [row][column]; prepareMinMaxZ assigns it
		/// from each cell it scans, and getLine, getNativeValue and getNativeLine read it.
		/// </summary>
		protected float [][] arGrid  ; // = null;

		#endregion //-- Protected fields

		#region Protected functions

			// See DRAROVEL_LayerAbstract docs.
			protected internal override unsafe void setUp(
				)
			{
				// Every failure during setup, including one from Open, is rethrown below as a
				// layer SQL error naming the path or table.
				try  {
					// Path and name are copied to the store before Open is called on it.
					FStore.Path = Path ;
					FStore.Name = Name ;
					if ( ( Viewer != null ) && ( Viewer.ProjectFile != null ) ) {
						FStore.RelativePath = Viewer.ProjectName ;
					}

					// Forces the next antialiased Draw to build the scaled bitmap list, since no
					// slot count equals -1.
					scaledBmpListCount = -1 ;
					// Subscribed before Open so a password request raised while opening reaches
					// FOnPassword; doDestroy removes the handler.
					FStore.Password  += FireEventPassword  ;
					FStore.Open() ;

					scaleX = FStore.PixelSize ;
					// Negative because rows run downward from the top edge; Locate also measures
					// row offsets from YMax.
					scaleY = -FStore.PixelSize  ;

					FBitWidth = 0 ;
					FCellWidth = 0 ;
					FBitHeight = 0  ;
					FCellHeight = 0  ;
					// With a zero pixel size all four sizes stay 0 and no division happens.
					// Example: extent 0..1000 wide, pixel size 2.5, gives FBitWidth = 400.
					if( FStore.PixelSize != 0 ) {
						FBitWidth = ( int )LorlaRel.RTL.__Global.Trunc( ( FStore.Extent.XMax - FStore.Extent.XMin ) / FStore.PixelSize ) ;
						FBitHeight = ( int )LorlaRel.RTL.__Global.Trunc( ( FStore.Extent.YMax - FStore.Extent.YMin ) / FStore.PixelSize ) ;

						FCellHeight = FStore.CellSize ;
						FCellWidth = FStore.CellSize ;
					}

					// Three bytes per pixel in blue, green, red order, matching the 3-byte steps
					// in getLine and getScaledLine.
					realBitCount = 24 ;
					intBitCount = 24  ;

					IsGridImage = FStore.IsGrid ;
					FIsNativeGridImage = FStore.IsGrid  ;

					if( FStore.IsGrid ) {
						// use initial values
						bitmapInfo.bmiHeader.biSize = (uint)sizeof( TBitmapInfoHeader ) ;
						bitmapInfo.bmiHeader.biWidth = 0 ;
						bitmapInfo.bmiHeader.biHeight = 0 ;
						bitmapInfo.bmiHeader.biPlanes = 1 ;
						bitmapInfo.bmiHeader.biBitCount = 24 ;
						bitmapInfo.bmiHeader.biCompression = 0 ;
						bitmapInfo.bmiHeader.biSizeImage = 0 ;
						bitmapInfo.bmiHeader.biXPelsPerMeter = 0 ;
						bitmapInfo.bmiHeader.biYPelsPerMeter = 0 ;
						bitmapInfo.bmiHeader.biClrUsed = 0 ;
						bitmapInfo.bmiHeader.biClrImportant = 0 ;

						intBitCount = 24 ;
						// Bytes per row. Example: FBitWidth 400 at 24 bits gives (9600 + 7) / 8 =
						// 1200, and intLineWidth is also 400 * 3 = 1200.
						realLineWidth = ( FBitWidth * realBitCount + 7 ) / 8 ;
						intLineWidth = FBitWidth * ( intBitCount/8 ) ;

						// An existing file description is kept; only an empty one gets the "info :
						// width X height" text.
						if( String.IsNullOrEmpty( FFileInfo ) )
							FFileInfo = string.Format("{0} : {1}X{2}", B.BitmapFileInfo, FBitWidth, FBitHeight ) ;

						// A grid has a single band of float values.
						FBandsCount = 1 ;
					}
					else {
						if( String.IsNullOrEmpty( FFileInfo ) ) {
							FFileInfo = string.Format("{0} : {1}X{2}", B.BitmapFileInfo, FBitWidth, FBitHeight ) ;
						}
					}

					base.setUp() ;

					// Coordinate system and extent come from the store only after base.setUp has
					// run.
					SetCSByWKT( FStore.WKT ) ;
					Extent = FStore.Extent ;

					// Grids need their value range for the colour ramp; images get antialiasing,
					// although setAntialias ignores the flag for grids.
					if( IsGridImage )
						prepareMinMaxZ() ;
					else
						Antialias = true ;
					

					return ;
					
				}
					catch( Exception e )
				{
					// Without a path the message names the store's table; otherwise it names the
					// path as returned by GetSafeSQLPath.
					if( string.IsNullOrEmpty(Path) )
						throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_LAYERSQLERROR ),
							                                String.Format( "{0}. {1}",
								                                           FStore.Table,
								                                           e.Message
							                                             )
							                               ,0);
					else
						throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_LAYERSQLERROR ),
					                                   String.Format( "{0}. {1}",
								                                       __Global.GetSafeSQLPath( Path ),
								                                       e.Message
							                                         )
							                              ,0);
				}
			}

			// See DRAROVEL_LayerAbstract docs.
			protected internal override void setLineFuncAddr(
				ref T_GetLineFunc _func
				)
			{
				// Binds the row reader used for rendering and by Locate; setAntialias calls this
				// again whenever the flag changes.
				if( Antialias )
					_func = new T_GetLineFunc( getScaledLine ) ;
				else
					_func = new T_GetLineFunc( getLine ) ;
			}


		/// <summary>
		/// Returns scale.
		/// </summary>
		/// <param name="_dwidth">drawn width</param>
		/// <param name="_swidth">source width</param>
		/// <returns>scale</returns>
		protected internal override double setFileScale(
			 double _dwidth ,
			 double _swidth
		  )
		{
			int scaledWidth ;
			int scaledHeight ;
			double result ;
			double ratio ;
			int width  ;
			int height  ;

			byte red = 0, green = 0, blue = 0 ;
			
			IntPtr ptr = default(IntPtr) ;
			TBitmapEx bitmap = null ;

			// Ratio is drawn width over source width, clamped into 0.125..1. Example: 100 drawn
			// over 1000 source gives 0.1, raised to 0.125; a 512-pixel cell then scales to 64.
			if( Antialias ) {
				ratio = _dwidth / _swidth ;
				if( ratio >= 1 )
					ratio = 1 ;
				if( ratio < 0.125 )
					ratio = 0.125 ;
				else
					if( ratio > 2 )
						ratio = 2;

				// Source is the store's current cell, so the caller must have positioned the store
				// first.
				Bitmap srcBitmap = FStore.CurrentCell().Bitmap ;

				width = srcBitmap.Width ;
				height = srcBitmap.Height ;

				// Rounded to whole pixels, never below 1.
				scaledWidth = ( int )Convert.ChangeType( Math.Round( width * ratio ), typeof( int ) ) ;
				if( scaledWidth < 1 )
					scaledWidth = 1 ;

				scaledHeight = ( int )Convert.ChangeType( Math.Round( height * ratio ), typeof( int ) ) ;
				if( scaledHeight < 1 )
					scaledHeight = 1 ;

				// When size and origin match the last build, bmpScaled is reused and only the
				// ratio is returned.
				if ( ( scaledWidth != this.scaledWidth ) ||
					 ( scaledHeight != this.scaledHeight ) ||
					 ( scaledExtent.XMin != FExtent.XMin ) ||
					 ( scaledExtent.YMin != FExtent.YMin )
				   ) {
					scaledExtent = FExtent;
					this.scaledWidth = scaledWidth;
					this.scaledHeight = scaledHeight;

					DRAROVEL_Extent cellExtent = FStore.CurrentCell().Extent ;
					// A cell reaching past the layer's right edge keeps only the columns inside
					// it. Example: cell 0..1024 over 512 pixels (2 units each), layer XMax 1000,
					// gives 24 / 2 = 12 pixels cut and width 500; a non-positive result keeps the
					// full width.
					if( cellExtent.XMax > scaledExtent.XMax ) {
						width = ( int )( width - Math.Round( ( cellExtent.XMax - scaledExtent.XMax ) / ( ( cellExtent.XMax - cellExtent.XMin ) / width ) ) ) ;
						if( width <= 0 )
							width = srcBitmap.Width ;
					}

					// Same trimming for a cell reaching below the layer's bottom edge, measured
					// from YMin.
					if ( cellExtent.YMin < scaledExtent.YMin ) {
						height = ( int )( height - Math.Round( ( scaledExtent.YMin - cellExtent.YMin ) / ( ( cellExtent.YMax - cellExtent.YMin ) / height ) ) ) ;
						if( height <= 0 )
							height = srcBitmap.Height ;
					}

					// Columns right of the valid width are filled with the last valid column,
					// written through a TBitmapEx made from the source bitmap.
					if( ( width < srcBitmap.Width ) ) {
						bitmap = new TBitmapEx( srcBitmap ) ;
						fillRightColumns( width, height, bitmap, ref red, ref green, ref blue, srcBitmap.Width, ref ptr ) ;
					}

					// Rows below the valid height are filled with the last valid row, reusing the
					// wrapper if the column fill already made one.
					if( ( height < srcBitmap.Height ) ) {
						if( bitmap == null )
							bitmap = new TBitmapEx( srcBitmap ) ;

						fillBottomRows( height, srcBitmap.Height, srcBitmap.Width, bitmap, ref ptr, ref red, ref green, ref blue ) ;
					}

					// The wrapper is freed before the resize; bitmap is only used inside this
					// block.
					if( bitmap != null ) {
						object tmpBitmap = bitmap ;
						__Global.FreeObject( ref tmpBitmap ) ;
						bitmap = ( TBitmapEx )tmpBitmap ;
					}

					// The previous scaled bitmap is freed before a new one replaces it.
					object tmpScaled = bmpScaled ;
					__Global.FreeObject( ref tmpScaled ) ;
					bmpScaled = ( Bitmap )tmpScaled ;
					// Resamples the whole source cell bitmap to the scaled size.
					bmpScaled = new Bitmap( ( System.Drawing.Image )srcBitmap, scaledWidth, scaledHeight ) ;
				}
				result = ratio ;
			}
			else
				result = 1 ;

			return result ;
		}

		// See DRAROVEL_LayerAbstract docs.
		protected override void setAntialias(
			bool _value
		)
		{
			// Grid layers keep their current line reader whatever value is passed.
			if( IsGridImage )
				return   ;

			if( FAntialias != _value ) {
				FAntialias = _value ;
				// Rebinding the reader only on a real change keeps getLineFunc in step with
				// FAntialias.
				setLineFuncAddr( ref getLineFunc ) ;
			}
		}
		
		#endregion //-- Protected functions

		#region Protected internal functions

		protected internal override int getLine(
				 ref byte[] _buffer,
				 int _offset,
				 int _linenr,
				 int _start,
				 int _bytes
			   )
		{
			int result ;
			IntPtr ptr = default( IntPtr ) ;
			TBitmapEx bitmap ;

			int dwidth,
				col,
				wpc,
				tc,
				count ;

			// Grid rows are turned into 3-byte colours through GetColorRamp, one source column per
			// pixel.
			if( IsGridImage ) {
				try {
					// A row past the end of arGrid, or no grid at all, returns 0 bytes.
					if( _linenr >= ( ( arGrid != null ) ? arGrid.Length : 0 ) ) {
						result = 0 ;
						return result ;
					}

					// _start and _bytes count bytes, so both are divided by 3 to get columns.
					// Example: _start 30, _bytes 15 gives col 10 and wpc 5; the loop fills columns
					// 10..13 and column 14 is written after it.
					wpc = _bytes / 3 ;
					tc = _linenr ;
					result = _bytes ;
					col = _start / 3 ;
					// A request reaching past the row end is cut to the columns that exist, but
					// result still reports _bytes.
					if( col + wpc > arGrid[0].Length ) {
						wpc = arGrid[0].Length - col ;
					}

					count = 0 ;

					
					int tmp;

					// Stops one column short; the last column is written after the loop together
					// with the shadow state.
					for( dwidth = col ; dwidth <= col + wpc - 2; dwidth ++ ) {
						// no data color, make transparent, set flag, finish
						if( arGrid[tc][dwidth] == FNoDataValue ) {
							tmp = colorNoData ;
							// Lowest byte of the colour goes first, then the next two, shifting
							// tmp by 8 each time.
							_buffer[_offset + count] = (byte)tmp;
							_buffer[_offset + count + 1] = (byte)(tmp >>= 8) ;
							_buffer[_offset + count + 2] = (byte)(tmp >>= 8) ;

							makeTransparent = true ;
						}
						else {
							tmp = (int)GetColorRamp( arGrid[tc][dwidth] ) ;
							_buffer[_offset + count] = (byte)tmp;
							_buffer[_offset + count + 1] = (byte)(tmp >>= 8) ;
							_buffer[_offset + count + 2] = (byte)(tmp >>= 8) ;
						}

						count += 3 ;
					}

					if( arGrid[tc][col + wpc - 1] == FNoDataValue ) {
						makeTransparent = true ;
						tmp = colorNoData ;
					}
					else
						tmp = (int)GetColorRamp( arGrid[tc][col + wpc - 1] ) ;

					// Row tc of gridCol records the shadow value and delta left after this line;
					// resetShadowGrid clears these entries.
					gridCol[tc][0] = (float)prevShadow.value ;
					gridCol[tc][1] = (float)prevShadow.delta ;

					_buffer[_offset + count] = (byte)(tmp & 0xFF);
					tmp >>= 8 ;
					_buffer[_offset + count + 1] = (byte)(tmp & 0xFF);
					tmp >>= 8;
					_buffer[_offset + count + 2] = (byte)(tmp & 0xFF);
				}
				catch( Exception ) {
					// Any failure in the grid branch is rethrown as a file read error naming the
					// path.
					throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ),
													__Global.GetSafeSQLPath(Path)
													, 0);
				}
			}
			else {
				try {
					// Image rows come from the current cell's bitmap; the wrapper is built and
					// freed on every call.
					bitmap = new TBitmapEx( FStore.CurrentCell().Bitmap ) ;
					try {
						ptr = bitmap[_linenr];

					// For 32-bit rows the fourth byte of each pixel is skipped. Example: _start 30
					// is pixel 10, read from source offset 40.
					if( realBitCount == 32 ) {
						dwidth = _start / 3 * 4;
						count = 0;
						for (col = 0; col < _bytes / 3 ; col++ ) {
							_buffer[_offset + count] = System.Runtime.InteropServices.Marshal.ReadByte(
									ptr, dwidth + 4 * col) ;
							_buffer[_offset + count + 1] = System.Runtime.InteropServices.Marshal.ReadByte(
									ptr, dwidth + 4 * col + 1) ; 
							_buffer[_offset + count + 2] = System.Runtime.InteropServices.Marshal.ReadByte(
									ptr, dwidth + 4 * col + 2) ;
							count += 3 ;
						}
					}
					else
						System.Runtime.InteropServices.Marshal.Copy(
								(System.IntPtr)((long)ptr + (long)_start), _buffer, _offset, _bytes) ;
					}
					finally {
						// Freed in finally so the wrapper is released even when a read fails.
						object tmpBitmap = bitmap ;
						__Global.FreeObject( ref tmpBitmap );
						bitmap = ( TBitmapEx )tmpBitmap ;
					}
						
					result = _bytes ;
				}
				catch( Exception ) {
					throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ),
													__Global.GetSafeSQLPath( Path )
													, 0);
				}
			}

			return result ;
		}

		//two level scaling.
		//global and local interpolation
		//execpt validating transparency
		protected internal int getScaledLine(
			ref byte [] _buffer,
			int _offset,
			int _linenr,
			int _start,
			int _bytes
			)
		{
			int result ;
			int p,
				mm,
				count ;

			IntPtr ptr ;

			// At zoom 1 no resampling is needed and the raw cell row is read instead.
			if( extZoom == 1 ) {
				result = getLine( ref _buffer, _offset, _linenr, _start, _bytes ) ;
				return result ;
			}

			int linenr = _linenr;
			int bytes = _bytes;
			int start = _start;
			
			// Rows past the scaled bitmap repeat its last row.
			if( linenr >= scaledHeight )
				linenr = scaledHeight - 1 ;

			
			// mm is the byte width of a scaled row. Example: scaledWidth 64 gives 192; start 180
			// with 30 bytes moves start back to 162; start 0 with 300 bytes cuts bytes to 192.
			mm = scaledWidth * 3 ;
			if( start + bytes > mm ) {
				if( start > 0 ) {
					start = mm - bytes ;
					if( start < 0 ) {
						start = 0 ;
						bytes = mm ;
					}
				}
				else
					bytes = mm - start ;
			}

			// Nothing left to copy returns 0.
			if ( bytes <= 0  ) {
				result = 0 ;
				return result ;
			}

			count = 0 ;
			TBitmapEx sourceBitmap = new TBitmapEx( bmpScaled );
			try {
				ptr = sourceBitmap[linenr];

				// 24-bit rows copy three bytes per pixel; 32-bit ARGB rows skip the alpha byte;
				// any other pixel format copies nothing but still returns bytes.
				if( bmpScaled.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb ) {
					for( p = 0 ; p <= (bytes/3) - 1 ; p ++ ) {
						_buffer[ _offset + 3 * p] = System.Runtime.InteropServices.Marshal.ReadByte( ptr , start + 3 * p );
						_buffer[ _offset + 3 * p + 1] = System.Runtime.InteropServices.Marshal.ReadByte( ptr , start + 3 * p +1 );
						_buffer[ _offset + 3 * p + 2] = System.Runtime.InteropServices.Marshal.ReadByte( ptr , start + 3 * p +2 );
					}
				}
				else
					if( bmpScaled.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb ) {
						// bgr order for raw data
						count = start/3 * 4;
						int dwidth = 0;
						for( p = 0 ; p <= (bytes/3) - 1 ; p ++ ) {
							_buffer[ _offset + dwidth]    = System.Runtime.InteropServices.Marshal.ReadByte( ptr , count + 4 * p ) ;
							_buffer[ _offset + dwidth +1] = System.Runtime.InteropServices.Marshal.ReadByte( ptr , count + 4 * p +1 ) ;
							_buffer[ _offset + dwidth +2] = System.Runtime.InteropServices.Marshal.ReadByte( ptr , count + 4 * p +2 ) ;
							dwidth += 3 ;
						}
					}

				// When the request was shortened, the last pixel inside the requested length
				// repeats the pixel before it.
				if ( bytes < _bytes ) {
					_buffer[_bytes -3] = _buffer[_bytes - 6] ;
					_buffer[_bytes -2] = _buffer[_bytes - 5] ;
					_buffer[_bytes - 1] = _buffer[_bytes - 4] ;
				}
			}
			finally {
				// The wrapper around bmpScaled is freed in finally; bmpScaled itself stays for
				// later rows.
				object tmpBitmap = sourceBitmap ;
				__Global.FreeObject( ref tmpBitmap );
				sourceBitmap = ( TBitmapEx )tmpBitmap ;
			}

			// Returns the possibly shortened byte count, not the requested one.
			result = bytes ;
			return result ;
		}


		protected internal void freeScaledBmpList(
			)
		{
			object _obj ;

			// Frees entries from last to first, then empties the list; an empty list only gets
			// cleared, and Draw refills the slots afterwards.
			int count = scaledBitmaps.Count - 1 ;
			
			if( count >= 0 ) {
				do {
					_obj = scaledBitmaps[count] ;
					__Global.FreeObject( ref _obj ) ;
					count-- ;
				} while( count != -1 ) ;
			}

			scaledBitmaps.Clear() ;
		}

		protected internal override bool getNativeValue(
			Point _pt ,
			double [] _ar
		)
		{
			bool result = true ;
			// Reads arGrid at row Y, column X with no range check; the result is always true.
			_ar[0] = arGrid[ _pt.Y][_pt.X] ;

			return result ;
		}
		

		// Gets native grid line into _buffer at given _linenr.
		protected internal override int getNativeLine(
				ref float [] _buffer,
				int _linenr,
				int _startIdx,
				int _count
			)
		{
			int result ;
	 
			if( IsGridImage ) {
				result = 0 ;

				try {
					// Rows below 0 or above FBitHeight return 0; otherwise _count values starting
					// at column _startIdx are copied.
					if( ( _linenr < 0 ) || ( _linenr > FBitHeight ) ) {
						result = 0 ;
						return result ;
					}

					int rcount = _count ;
					result = _count ;

					int idx2 = _startIdx ;
					for( int idx = 0 ; idx < _count ; idx++) {
						_buffer[ idx ] = arGrid[ _linenr ] [ idx + idx2];
					}

					result = rcount ;
				}
				catch( Exception ) {
					// An index beyond the grid row is rethrown as a file read error.
					throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ),
													__Global.GetSafeSQLPath(Path)
													, 0);
				}
			}
			else
				result = base.getNativeLine( ref _buffer, _linenr, _startIdx, _count ) ;

			return result ;
		}


		/// <summary>
		/// Prepare minZ and MaxZ values.
		/// </summary>
		protected internal void prepareMinMaxZ(
		  )
		{
			int x,y ;

			// Start at opposite float extremes so the first valid value replaces both; if every
			// value is NoData they stay at these bounds.
			FMaxZ = -3.4e+38f ;
			FMinZ = 3.4e+38f ;

			// Resolution of 512 pixels across the whole layer width, used to pick the cells the
			// scan visits.
			double resX = 512.0/(Extent.XMax-Extent.XMin);

			FStore.SetScope(Extent, resX) ;
			FStore.MoveFirst() ;
			while(!FStore.Eof()  )
			{
				readCurrentCell() ;
				arGrid = FStore.CurrentCell().Grid.Grid ;

				// x walks rows and y walks columns over a baseCellHeight by baseCellWidth block,
				// skipping NoData values.
				for( x = 0 ; x <= baseCellHeight - 1 ; x ++ ) {
					for( y = 0 ; y <= baseCellWidth - 1 ; y ++ ) {
						if( arGrid[ x ][ y ] != NoDataValue ) {
							if( arGrid[ x ][ y ] < FMinZ )
								FMinZ = arGrid[ x ][ y ] ;
							if( arGrid[ x ][ y ] > FMaxZ )
								FMaxZ = arGrid[ x ][ y ] ;
						}
					}
				}
				FStore.MoveNext() ;
			}
		}

		// See DRAROVEL_LayerAbstract docs.
		protected internal override bool getBitmapData(
			DRAROVEL_Extent _extent ,
			TBitmapEx _bitmap
		)
		{
			bool result ;
			bool recent ;
			DRAROVEL_Extent oldFExtent ;
			DRAROVEL_Extent _extReal ;
			double resX ;

			result = false ;
			// During an incremental paint, a layer not marked for incremental painting draws
			// nothing.
			if( Viewer.InIncrementalPaint && !IncrementalPaint )
				return result ;

			if( _bitmap == null )
				return result ;
			
			// FExtent is narrowed to each cell so the base routine renders only that cell, then
			// restored along with the projected extent.
			oldFExtent = FExtent;
			_extReal = __Global.GisCommonExtent(_extent, Extent);
			// Target bitmap pixels per map unit, used to choose the store's cells.
			resX = _bitmap.Width / (_extent.XMax - _extent.XMin) ;

			// Base routines treat every cell as 512 by 512 pixels.
			baseCellWidth = 512;
			baseCellHeight = 512;

			FCellWidth = 512  ;
			FCellHeight= 512 ;

			FStore.SetScope(_extReal, resX) ;
			FStore.MoveFirst();

			while(!FStore.Eof())	
			{
				readCurrentCell() ;
				FExtent = FStore.CurrentCell().Extent;
				RecalcProjectedExtent() ;
				recent = base.getBitmapData( _extent, _bitmap ) ;
				// True once any cell reported data; later false results do not reset it.
				result = ( result ) ? true : recent;
				FStore.MoveNext() ;
			}
			
			FExtent = oldFExtent;
			RecalcProjectedExtent() ;
			return result ;
		}

		// See DRAROVEL_LayerAbstract docs.
		protected internal override bool getGridData(
			DRAROVEL_Extent _extent ,
			float[][] _grid
		)
		{
			DRAROVEL_Extent save ;
			DRAROVEL_Extent sav ;
			DRAROVEL_Extent _extReal ;

			bool result ;
			bool recent ;

			double resX ;

			result = false ;

			// Layer extent saved before the early return; after the loop it is written back into
			// FExtent.
			save = Extent;
			if( Viewer.InIncrementalPaint && !IncrementalPaint )
				return result ;			
			
			sav = _extent;
			_extReal = __Global.GisCommonExtent(_extent, Extent);

			// Grid columns per map unit over the part of the request that overlaps the layer.
			resX = ( ( _grid[0] != null ) ? _grid[0].Length : 0 ) / (_extReal.XMax - _extReal.XMin) ;

			FStore.SetScope(_extReal, resX) ;
			FStore.MoveFirst() ;
			while(!FStore.Eof())	
			{
				readCurrentCell() ;
				FExtent = FStore.CurrentCell().Extent;

				baseCellWidth = 512;
				baseCellHeight = 512;
				
				// Each cell fills its part of the grid for the full requested extent, not the
				// clipped one.
				recent = base.getGridData(sav, _grid);
				result  = (result  ) ? true : recent;
				FStore.MoveNext() ;
			}
			
			FExtent = save;
			return result ;
		}


		protected internal string FireEventPassword(
			object _sender,
			DRAROVEL_TemplateProducerEventArgs _e
		) {
			// Passes the store's password request on to FOnPassword; with no handler an empty
			// string is returned.
			if( FOnPassword != null )
				return FOnPassword( _sender, _e ) ;
			else
				return "" ;
		}

		protected override void doDestroy()
		{
			object tmpList;

			// Scaled bitmaps are freed before their list, and the password handler is removed
			// before the store is released.
			if( gridCol != null)
				LorlaRel.RTL.__Global.SetLength<float[]>( ref gridCol, 0 ) ;
			
			if( scaledBitmaps != null ) {
				freeScaledBmpList() ;
				tmpList = scaledBitmaps; __Global.FreeObject(ref tmpList); scaledBitmaps = (DRAROVEL_List) tmpList;
			}

			FStore.Password -= FireEventPassword  ;

			object tmpStore; tmpStore = FStore; __Global.FreeObject(ref tmpStore); FStore = (DRAROVEL_FilePixelStoreAbstract2)tmpStore;
			base.doDestroy();
		}
		#endregion //-- Protected internal functions

		#region public

		/// <summary>
		///   Create an instance.
		/// </summary>
		public DRAROVEL_LayerPixelStoreAbstract2()
			: base()
		{
			// Adds the Importable flag to the subtype set inherited from the base constructor.
			FSubType = __Global.ConvertSubTypeSet( __Global.ConvertSubTypeSet( FSubType ) + new Set<DRAROVEL_LayerSubType>( new byte[] { (byte)DRAROVEL_LayerSubType.Importable } ) ) ;
		}

		/// <summary>
		/// See DRAROVEL_LayerAbstract docs.
		/// </summary>
		public override bool Locate(
			DRAROVEL_Point         _ptg,
			ref DRAROVEL_RGBTriple _rgbMapped,
			ref double[]       _nativesVals,
			ref bool           _transparency
		)
		{
			DRAROVEL_Point ptgLocal ;
			DRAROVEL_Point ptgLocalExtRest = new DRAROVEL_Point() ;
			DRAROVEL_Point ptgStore = new DRAROVEL_Point() ;
			
			DRAROVEL_Extent extCell;
			bool found ;
			Point pt = new Point();
			Point ptCell = new Point();

			byte[] arBuf = null;
			int rgbLen;

			double delta1, delta2;

			bool isScaled = false;

			bool result = false;

			// Points outside the projected extent, or outside the layer extent once unprojected,
			// return false.
			if( ( _ptg.X < ProjectedExtent.XMin ) || ( _ptg.X > ProjectedExtent.XMax ) ||
				( _ptg.Y < ProjectedExtent.YMin ) || ( _ptg.Y > ProjectedExtent.YMax ) )
				return result ;

			ptgLocal = Unproject( _ptg) ;	

			if( ( ptgLocal.X > Extent.XMax ) || ( ptgLocal.Y > Extent.YMax ) ||
				( ptgLocal.X < Extent.XMin ) || ( ptgLocal.Y < Extent.YMin ) )
				return result ; 

			if( Viewer.InIncrementalPaint && !IncrementalPaint )
				return result ;
			
			// Tries the current cell first; otherwise scopes the store to the visible part of the
			// layer and scans for the cell containing the point, reading only that cell.
			extCell = FStore.CurrentCell().Extent ;
			found = false ;

			if(ptgLocal.X >=extCell.XMin && ptgLocal.X <= extCell.XMax &&
				ptgLocal.Y >=extCell.YMin && ptgLocal.Y <= extCell.YMax)
				found = true;
			else {
				FStore.SetScope(__Global.GisCommonExtent( drawExtent(), Extent ), Viewer.Zoom) ;
				FStore.MoveFirst();
				while(!FStore.Eof()) {
					extCell = FStore.CurrentCell().Extent ;
					if(ptgLocal.X >=extCell.XMin && ptgLocal.X <= extCell.XMax &&
						ptgLocal.Y >=extCell.YMin && ptgLocal.Y <= extCell.YMax) {
						readCurrentCell();
						found = true;
						break;
					}
					FStore.MoveNext();
				}
			}

			if(found) {
				// Offsets are taken from each top-left corner, so Y offsets are negative and
				// delta2 is negative too, giving positive row numbers. Example: cell 0..512 both
				// ways over 512 pixels, point (100.7, 500.2): delta1 1, delta2 -1, pt = (100, 11).
				ptgLocalExtRest.X = ptgLocal.X - extCell.XMin ;
				ptgLocalExtRest.Y = ptgLocal.Y - extCell.YMax ;

				ptgStore.X = ptgLocal.X - Extent.XMin ;
				ptgStore.Y = ptgLocal.Y - Extent.YMax ;

				delta1 = ( extCell.XMax - extCell.XMin )/baseCellWidth;
				delta2 = (extCell.YMin - extCell.YMax)/baseCellHeight;

				ptCell.X = (int)(LorlaRel.RTL.__Global.Trunc(ptgStore.X/delta1));
				ptCell.Y = (int)(LorlaRel.RTL.__Global.Trunc(ptgStore.Y/delta2));

				// Position within the whole layer must fall inside FBitWidth by FBitHeight, else
				// false.
				if( ptCell.Y < 0 )
					return result ;

				if( ptCell.Y >= FBitHeight )
					return result ;
				
				if( ptCell.X < 0 )
					return result ;

				if( ptCell.X >= FBitWidth )
					return result ;
				
				pt.X = (int)(LorlaRel.RTL.__Global.Trunc((ptgLocalExtRest.X)/delta1));
				pt.Y = (int)(LorlaRel.RTL.__Global.Trunc((ptgLocalExtRest.Y)/delta2));

				// Position within the cell must fall inside baseCellWidth by baseCellHeight, else
				// false.
				if( pt.Y < 0 )
					return result ;				

				if( pt.Y >= baseCellHeight )
					return result ;

				if( pt.X < 0 )
					return result ;

				if( pt.X >= baseCellWidth )
					return result ;

				
				// Antialiasing is turned off for the lookup on non-grid layers and turned back on
				// after a successful one.
				if( Antialias && !FIsNativeGridImage) {
					isScaled = true;
					Antialias = false;
				}
				
				// Equal widths give a ratio of 1, so any scaled state matches the unscaled cell.
				setFileScale( baseCellWidth, baseCellWidth );

				rgbLen = 3 ;
				// Room for one 3-byte pixel plus three spare bytes.
				LorlaRel.RTL.__Global.SetLength<byte>(ref arBuf, rgbLen +3);
				try
				{
					resetShadow(false);
					// Reads one pixel: row pt.Y, starting at byte 3 * pt.X, 3 bytes.
					getLineFunc(ref arBuf, 0, pt.Y, 3 * pt.X, rgbLen );

					// Grids report their float value; images report the raw blue, green, red bytes
					// before any colour correction.
					if( IsGridImage ) {
						LorlaRel.RTL.__Global.SetLength<double>( ref _nativesVals, 1 ) ;
						if ( !getNativeValue(pt, _nativesVals) ) {
							_nativesVals = null;
							return result;
						}
					}
					else {
						LorlaRel.RTL.__Global.SetLength<double>( ref _nativesVals, 3 ) ;
						_nativesVals[0] = arBuf[0] ;
						_nativesVals[1] = arBuf[1] ;
						_nativesVals[2] = arBuf[2] ;
					}

					makeLineSafe(arBuf, 0, rgbLen);

					// Grey-scale conversion or colour correction, then RGB mapping, apply to
					// images only.
					if( !IsGridImage ) {
						if ( this.Params.Pixel.GrayScale )
							full2Gray(ref arBuf, 0, rgbLen);
						else
							if ( makeSomeCorrection )
								fullCorrection(arBuf, 0, rgbLen);

						if ( makeFullRGBMap )
							fullRGBCorrection(arBuf, 0, rgbLen);
					}

					// The buffer holds blue, green, red, so byte 2 is red.
					_rgbMapped.rgbtRed = arBuf[2];
					_rgbMapped.rgbtGreen = arBuf[1];
					_rgbMapped.rgbtBlue = arBuf[0] ;

					// Transparent only when the red, green and blue tables all flag the mapped
					// value, since their bitwise AND must be non-zero.
					if ( makeTransparent ) {
						if( ( redTransp[_rgbMapped.rgbtRed] &
						 greenTransp[_rgbMapped.rgbtGreen] &
						 blueTransp[_rgbMapped.rgbtBlue] ) != 0  ) {
							_transparency = true ;
						}
						else
							_transparency = false ;
					}
					else
						_transparency = false;
				}
				finally {
					arBuf = null;
				}
				if( isScaled )
					Antialias = true ;

				result = true ;
			}

			return result ;
			}

		/// <summary>
		/// See DRAROVEL_LayerAbstract docs.
		/// </summary>
		public override bool GetGrid(
			DRAROVEL_Extent                 _extent,
			  float[][]                 _grid
		)
		{
			int rswidth, rsheight ;

			bool result = true;

			// The transformed path runs when both coordinate systems have positive EPSG codes that
			// differ, or the viewer is rotated, or the layer has a base rotation.
			if( this.CS.EPSG > 0 && Viewer.CS.EPSG > 0 && this.CS.EPSG != Viewer.CS.EPSG || 
				( Viewer.RotationAngle != 0 ) || baseRotation
			) {
				DRAROVEL_Extent cext = __Global.GisCommonExtent( _extent, FProjectedExtent) ;
				// A request that does not overlap the projected extent yields false.
				if( ( cext.XMin == cext.XMax ) || ( cext.YMin == cext.YMax ) ) {
					result = false ;
					return result ;
				}

				rsheight = _grid.Length;
				rswidth = ( _grid[0] != null ) ? _grid[0].Length : 0 ;

				// The transformed path sees the whole layer as a single cell; the sizes are set
				// back to 512 afterwards.
				baseCellWidth = FBitWidth;
				baseCellHeight = FBitHeight;

				// ok, first skip rows
				FCellWidth = FBitWidth;
				FCellHeight = FBitHeight;

				RecalcProjectedExtent() ;
				getTransformedGridData( _grid, _extent, ref rswidth, ref rsheight ) ;

				baseCellWidth = 512;
				baseCellHeight = 512;
				FCellWidth = 512;
				FCellHeight = 512;
			}
			else
				result = getGridData( _extent, _grid ) ; 
				
		    return result ;
		}


		/// <summary>
		/// See DRAROVEL_LayerAbstract docs.
		/// </summary>
		public override bool GetBitmapInternal(
			DRAROVEL_Extent _extent ,
			  Bitmap _bitmap
		)
		{
			int reflwidth ;
			int reflheight;

			bool result = true;

			if( this.CS.EPSG > 0 && Viewer.CS.EPSG > 0 && this.CS.EPSG != Viewer.CS.EPSG || 
				( Viewer.RotationAngle != 0 ) || baseRotation
			) {
				DRAROVEL_Extent cext = __Global.GisCommonExtent( _extent, FProjectedExtent) ;
				// A request that does not overlap the projected extent yields false.
				if( ( cext.XMin == cext.XMax ) || ( cext.YMin == cext.YMax ) ) {
					result = false ;
					return result ;
				}

				reflheight = _bitmap.Height;
				reflwidth = _bitmap.Width;
				RecalcProjectedExtent() ;
				getTransformedBitmapData( _bitmap, _extent, ref reflwidth, ref reflheight ) ;
			}
			else {
				// The untransformed path ignores getBitmapData's result and returns true.
				TBitmapEx bitmapBuffer = new TBitmapEx( _bitmap ) ;
				try {
					getBitmapData( _extent, bitmapBuffer ) ;
				}
				finally {
					object tmpBitmap = bitmapBuffer ;
					__Global.FreeObject( ref tmpBitmap ) ;
					bitmapBuffer = ( TBitmapEx )tmpBitmap ;
				}
			}
		    return result;
		}


		/// <summary>
		/// See DRAROVEL_LayerAbstract docs.
		/// </summary>
		public override bool Draw()
		{
			double oldScale, resY;
			DRAROVEL_Extent extRest, extCell, extPaint;
			double resX;
			DRAROVEL_Extent paintExtent;
			int raX, raY, raIdx, raWidth, raCols;
			double deltaX=1, deltaY = 1 ;
			bool result = false;

			if( Viewer.InIncrementalPaint && !IncrementalPaint )
				return result ;			

			// Screen pixels per layer unit: viewer zoom scaled by projected width over native
			// width.
			resX = Viewer.Zoom * ( baseProjectedExtent.XMax - baseProjectedExtent.XMin) / (FExtent.XMax - FExtent.XMin);

			// A rotated viewer's visible extent is unrotated first.
			if( Viewer.RotationAngle != 0 ) 
				paintExtent = Viewer.UnrotatedExtent( drawExtent() ) ;
			else
				paintExtent = drawExtent();
	 
			// Across different coordinate systems the visible area is clipped, converted into the
			// layer's system, and the resolution raised by a fifth.
			if( this.CS.EPSG > 0 && Viewer.CS.EPSG > 0 && this.CS.EPSG != Viewer.CS.EPSG ) {
				paintExtent = __Global.GisCommonExtent( paintExtent, baseProjectedExtent) ;
				extPaint = CS.ExtentFromCS( Viewer.CS, paintExtent ) ;
				resX *= 1.2;
			}
			else
				extPaint = paintExtent;

			extCell = __Global.GisCommonExtent( extPaint, FExtent );

			// No overlap with the layer draws nothing but still returns true.
			if( ( extCell.XMax <= extCell.XMin ) || ( extCell.YMax <= extCell.YMin ) )
			return true ;
			
			FStore.SetScope( extCell, resX );
			FStore.MoveFirst() ;
			// Cell width and height come from the first cell in scope. Columns and rows are layer
			// size over cell size, rounded. Example: layer 10000 wide, cells 1024 wide, gives
			// round(10512 / 1024) = 10 columns.
			if( Antialias ) {
				extRest = Store.CurrentCell().Extent ;
				deltaX = ( extRest.XMax - FStore.CurrentCell().Extent.XMin );
	    
				extRest = Store.CurrentCell().Extent ;
				deltaY = ( extRest.YMax - FStore.CurrentCell().Extent.YMin );
	    
				raY = (int)LorlaRel.RTL.__Global.Round(( FExtent.YMax - FExtent.YMin + deltaY/2)/deltaY);
				raCols = (int)LorlaRel.RTL.__Global.Round(( FExtent.XMax - FExtent.XMin + deltaX/2)/deltaX);
	    
				raWidth = raY * raCols ;
				// The list is rebuilt only when the slot count changes, so resampled bitmaps
				// survive between draws of the same layout.
				if ( raWidth != scaledBmpListCount ) {
					if ( scaledBitmaps == null )
						scaledBitmaps = new DRAROVEL_List();
					else
						freeScaledBmpList();

						scaledBitmaps.Capacity = raWidth ;
	    
					for( raY = 0 ; raY <= raWidth - 1 ; raY ++ )
						scaledBitmaps.Add( null ) ;
					
					scaledBmpListCount = raWidth;
				}
			}
			else {
				deltaY = 1;
				deltaX = 1;
				raCols = 0;
			}
		    
			oldScale = 0 ;

			// Grid drawing starts with cleared shadow state and remembers the first cell row's
			// YMin.
			if( IsGridImage ) {
				// probe for possible shadow in Grid images
				resetShadowGrid() ;

				extRest = Store.CurrentCell().Extent ;
				oldScale = extRest.YMin ;
			}
			
			while(!FStore.Eof())	 {
				// Drawing stops as soon as HourglassShake returns true.
				if( HourglassShake() )
					break ;

				readCurrentCell() ;

				extRest = FStore.CurrentCell().Extent ;
				
				if ( Antialias ) {
					// Slot index from the cell's row below the layer top and column right of its
					// left edge, clamped into the list.
					raY = ( int )( LorlaRel.RTL.__Global.Round(( FExtent.YMax - FStore.CurrentCell().Extent.YMax )/deltaY) ) ;
					raX = ( int )( LorlaRel.RTL.__Global.Round(( FStore.CurrentCell().Extent.XMin - FExtent.XMin )/deltaX) ) ;
					if ( raX < 0 )
						raX = 0 ;
					if ( raY < 0 )
						raY = 0 ;
					
					raIdx = raCols*raY+raX ;
					if( raIdx < 0 )
						raIdx = 0 ;
					
					if( raIdx >= scaledBitmaps.Count )
						raIdx = scaledBitmaps.Count-1 ;

					// The slot's bitmap and its size become the current scaled state; whatever
					// bmpScaled holds after drawing is stored back in the slot.
					bmpScaled = (scaledBitmaps[raIdx] as Bitmap) ;
					if( bmpScaled != null ) {
						scaledWidth = bmpScaled.Width;
						scaledHeight = bmpScaled.Height;
					}
					else {
						scaledWidth = 0;
						scaledHeight = 0;
					}

					// result is overwritten per cell, so it reflects the last cell drawn.
					result = drawInternalPS( extRest, false ) ;

					scaledBitmaps[raIdx] = bmpScaled;
				}
				else {
					result = drawInternalPS(extRest, false) ;
				}

				FStore.MoveNext();

				// we have new line in Grid Image
				if(IsGridImage) {
					extRest = FStore.CurrentCell().Extent ;

					paintExtent = extRest ;

					resY = paintExtent.YMin ;
					if( oldScale != resY )
						resetShadowGrid() ;

					oldScale = resY ;
				}
			}

			return result ;
		}


		/// <summary>
		///   Get information about all layers inside an input file.
		/// </summary>
		/// <returns>
		///   Array of layer names.
		/// </returns>
		public override DRAROVEL_Strings GetAvailableLayers()
		{
			// Path and name are copied first, so the store can list layers before setUp has run.
			FStore.Path = Path ;
			FStore.Name = Name ;
			return FStore.GetAvailableLayers() ;
		}

		/// <summary>
		///   See DRAROVEL_LayerAbstract docs.
		/// </summary>
		public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass()
		{
			return DRAROVEL_LayerPixelStoreAbstract2.MetaClass.fInstance ;
		}

		/// <summary>
		///   Class instance.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto )]
		public new class MetaClass : DRAROVEL_LayerPixelSqlAbstract.MetaClass   {
			/// <summary>
			///   Default constructor. Should not be used.
			/// </summary>
			public MetaClass()	: base()
			{
			}

			internal readonly static DRAROVEL_LayerPixelStoreAbstract2.MetaClass fInstance  ;
			
			static MetaClass(
			   ) {
				// The single MetaClass instance is created once, in the static constructor.
				fInstance = new DRAROVEL_LayerPixelStoreAbstract2.MetaClass() ;
			}

			/// <summary>
			///   Create new instance of layer.
			/// </summary>
			/// <returns>
			///   New DRAROVEL_LayerPixelStoreAbstract2 object.
			/// </returns>
			public override object @new()
			{
				return new DRAROVEL_LayerPixelStoreAbstract2() ;
				}

			/// <summary>
			///   Instance of  DRAROVEL_LayerPixelStoreAbstract2.MetaClass.
			/// </summary>
			new public static DRAROVEL_LayerPixelStoreAbstract2.MetaClass Instance
			{
				get{
					return fInstance ;
				}
			}

			/// <summary>
			///   Actual type return.
			/// </summary>
			public override Type ActualType
			{
				get {
					return typeof( DRAROVEL_LayerPixelStoreAbstract2 ) ;
				}
			}
		}

		/// <summary>
		///   Store to be visualized on the layer.
		/// </summary>
		public DRAROVEL_FilePixelStoreAbstract2 Store
		{
			get {
				return FStore ;
			}
		}

		#endregion //-- public

		#region private

		private void fillRightColumns(
			int _width,
			int _height,
			TBitmapEx _bitmap,
			ref byte _red,
			ref byte _green,
			ref byte _blue,
			int _srcWidth,
			ref IntPtr _ptr
		)
		{
			int i ;

			// For each valid row, the pixel at column _width - 1 is copied into every column from
			// _width to _srcWidth - 1, three bytes per pixel.
			for( int j = 0 ; j <= _height - 1 ; j ++ ) {
				_red = System.Runtime.InteropServices.Marshal.ReadByte( _bitmap[j],
					3 * ( _width - 1 ) ) ;
				_green = System.Runtime.InteropServices.Marshal.ReadByte( _bitmap[j],
					3 * ( _width - 1 ) + 1 ) ;
				_blue = System.Runtime.InteropServices.Marshal.ReadByte( _bitmap[j],
					3 * ( _width - 1 ) + 2 ) ;

				for( i = _width ; i <= _srcWidth - 1 ; i ++ ) {
					_ptr = (System.IntPtr)_bitmap[j] + 3 * i ;
					System.Runtime.InteropServices.Marshal.WriteByte( _ptr, 0, _red ) ;
					System.Runtime.InteropServices.Marshal.WriteByte( _ptr, 1, _green ) ;
					System.Runtime.InteropServices.Marshal.WriteByte( _ptr, 2, _blue ) ;
				}
			}
		}

		private void fillBottomRows(
			int _height,
			int _srcHeight,
			int _srcWidth,
			TBitmapEx _bitmap,
			ref IntPtr _ptr,
			ref byte _red,
			ref byte _green,
			ref byte _blue
		)
		{
			int i ;
			// Each row from _height to _srcHeight - 1 becomes a copy of row _height - 1, pixel by
			// pixel.
			for( int j = _height ; j <= _srcHeight - 1 ; j ++ ) {
				for( i = 0 ; i <= _srcWidth - 1; i ++ ) {
					_ptr = (System.IntPtr)_bitmap[j] + 3 * i ;
					_red = System.Runtime.InteropServices.Marshal.ReadByte( _bitmap[_height-1], 3*i );
					_green = System.Runtime.InteropServices.Marshal.ReadByte( _bitmap[_height-1], 3*i + 1 );
					_blue = System.Runtime.InteropServices.Marshal.ReadByte( _bitmap[_height-1], 3*i + 2 );
					System.Runtime.InteropServices.Marshal.WriteByte( _ptr, 0, _red ) ;
					System.Runtime.InteropServices.Marshal.WriteByte( _ptr, 1, _green ) ;
					System.Runtime.InteropServices.Marshal.WriteByte( _ptr, 2, _blue ) ;
				}
			}
		}


		private void resetShadowGrid() {
			// Shadow state and the first two entries of each of baseCellHeight gridCol rows are
			// set to the NoData value.
			prevShadow.value = FNoDataValue ;
			prevShadow.delta = FNoDataValue ;

			for( int i = 0 ; i <= baseCellHeight - 1 ; i ++ ) {
				gridCol[i] [0] = NoDataValue ;
				gridCol[i] [1] = NoDataValue ;
			}

		}

		#endregion //-- private
	}
}

//##############################################################################
