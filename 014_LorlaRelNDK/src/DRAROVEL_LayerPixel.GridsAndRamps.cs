using System;
using System.Drawing;
using System.Drawing.Imaging;
using LorlaRel.NDK;
using LorlaRel.RTL;
namespace LorlaRel.NDK
{
	/// <summary>
	/// 	Class responsible for raster layers (grid,bmp,tiff,etc).
	/// </summary>
	public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
		/// <summary>
		/// Create a Grid from a given raster layer.
		/// </summary>
		/// <param name="_extent">
		/// source extent
		/// </param>
		/// <param name="_grid">
		/// destination grid
		/// </param>
		/// <returns>
		///	True if sucessful.
		/// </returns>
		public virtual bool PutGrid( DRAROVEL_Extent _extent,
									 float[][]  _grid )
		{
			uint width, height;
			DRAROVEL_LayerPixel dst;
			bool retvalue;
			object obj;
			
			retvalue = false ;

			if( impGrid == null )
				return retvalue ;

			if( _extent.XMax <= _extent.XMin || _extent.YMax <= _extent.YMin )
				return retvalue ;

			// Returns when the two extents do not overlap. Extents that only touch along an edge
			// also count as not overlapping.
			if( ( FExtent.XMin >= _extent.XMax ||
				  FExtent.XMax <= _extent.XMin ||
				  FExtent.YMin >= _extent.YMax ||
				  FExtent.YMax <= _extent.YMin )
			  ) return retvalue ;

			if( _grid == null )
				return retvalue ;

			height = (uint)(_grid        != null ? _grid       .Length : 0);
			// The width is taken from the first row only, and every row is treated as having this
			// length.
			width  = (uint)(_grid[0]     != null ? _grid[0]    .Length : 0);

			if( width == 0 || height == 0 )
				return retvalue ;

			dst = new DRAROVEL_LayerPixel(  ) ;
			
			// scaleY is negative because rows run from the top down. For example, an extent of
			// 0..100 by 0..50 with 10 columns and 5 rows gives scaleX 10 and scaleY -10.
			dst.scaleX = ( _extent.XMax - _extent.XMin ) / width;
			dst.scaleY = ( _extent.YMin - _extent.YMax ) / height;

			dst.impGrid = _grid;
			dst.FIsGridImage = true ;
			dst.setExtent( _extent );
			dst.FProjectedExtent = _extent;
			dst.baseProjectedExtent = _extent;

			dst.FBitWidth    =          (int)(  width      ) ;
			dst.FCellWidth   =          (int)(  width      ) ;
			dst.baseCellWidth = 		(int)(  width      ) ;

			dst.intLineWidth = 3 * (int)(  width      ) ;
			dst.realBitCount = 24;

			dst.FBitHeight 			= (int)(  height ) ;
			dst.FCellHeight 		= (int)(  height ) ;
			dst.baseCellHeight		= (int)(  height ) ;

			// The cast binds to (width + 1), so this is ((3 * width + 3) / 4) * 4, a 24-bit row
			// padded to a multiple of four bytes. For example, 10 pixels take 30 bytes and are
			// padded to 32.
			dst.realLineWidth 		= 3 * (int)(  width  + 1 ) / 4 * 4 ;

			dst.Viewer				= Viewer;
			// The temporary layer gets this layer's EPSG code, so the given extent is read in this
			// layer's coordinate system.
			dst.CS					= DRAROVEL_CSFactory.ByEPSG(CS.EPSG);

			dst.getLineFunc         = new T_GetLineFunc(dst.getLine);
			// Reads the temporary layer back into this layer's own grid over this layer's extent,
			// so the caller's values are resampled onto this layer's cells rather than replacing
			// its array.
			dst.GetGrid( FExtent, impGrid ) ;

			// The caller's array is detached before the temporary layer is freed, so the freed
			// layer keeps no reference to it.
			dst.impGrid = null;
			obj = dst ;
			__Global.FreeObject( ref obj ) ;
			dst = (DRAROVEL_LayerPixel)obj ;

			// The Z range is recomputed because the grid values have just changed.
			RecomputeGridRange();
			retvalue = true;

			return retvalue ;
		}

        /// <summary>
        ///  Return pixel data as Bitmap.
        /// </summary>
        /// <param name="_extent"">
        /// Extent of this layer
        /// </param>
        /// <param name="_bitmap">
        ///  Image on which pixels wil be put; Warning: empty Bitmap has dimensions 0x0!
        /// </param>
		/// <returns>
		///	True if sucessful.
		/// </returns>
		public virtual bool GetBitmapInternal( DRAROVEL_Extent _extent,
											   Bitmap      _bitmap
                      ) 
        {
            bool retval = true;

            bool transform = transformNeed();
            
            setupParams();

            if( transform )
            {
                // Only the transformed path can fail: it fails when the requested extent and the
                // layer's projected extent share no area.
                DRAROVEL_Extent ext = __Global.GisCommonExtent( _extent, FProjectedExtent ) ;
                if( ext.XMin == ext.XMax || ext.YMin == ext.YMax )
                {
                    retval = false;
                    return retval ;
                }

                T_TransClass tc = new T_TransClass( this ) ;
                int bmpHeight = _bitmap.Height ;
                int bmpWidth  = _bitmap.Width ;
                tc.getTransformedBitmapData( _bitmap, _extent, ref bmpWidth, ref bmpHeight ) ;
                                
                object obj = tc ;
                __Global.FreeObject( ref obj ) ;
                tc = (T_TransClass)obj ;
            }
            else
            {			    
                TBitmapEx _dbmp = new TBitmapEx( _bitmap ) ;  
                getBitmapData(_extent, _dbmp);
                
                object obj = _dbmp ;
                __Global.FreeObject( ref obj ) ;
                _dbmp = (TBitmapEx)obj ;
            }

            return retval;
        }

         /// <summary>
         /// Return pixel data as Bitmap.
         /// </summary>
         /// <param name="_extent"">
		 /// Extent of this layer
		 /// </param>
         /// <param name="_bitmap">
         ///  Image on which pixels wil be put; Warning: empty Bitmap has dimensions 0x0!
         /// </param>
		 /// <returns>
		 ///	True if sucessful.
		 /// </returns>
		 public virtual bool GetBitmap( DRAROVEL_Extent _extent,
									    Bitmap      _bitmap
                      ) 
        {
            Bitmap bmp, bmp2;
            Graphics g;
            object obj;

            bool retval = false;

            // An empty target cannot be drawn into, so the call returns false.
            if( _bitmap.Width == 0 || _bitmap.Height == 0 )
                return retval ;

            // The caller's image is copied onto a 24-bit RGB working bitmap, so the drawing code
            // always sees one pixel format and draws over the existing content.
            bmp = new Bitmap( _bitmap.Width, _bitmap.Height, PixelFormat.Format24bppRgb );
            g = Graphics.FromImage( bmp );
            try
            {
                g.DrawImage( _bitmap, __Global.MakePoint(0, 0) );
            }
            finally
            {
                obj = g ;
                __Global.FreeObject( ref obj ) ;
                g = (Graphics)obj ;
            }

            try
            {
                retval = GetBitmapInternal( _extent, bmp ) ;
            }
            finally
            {
                // The result is copied back only on success, so on failure the caller's bitmap is
                // left unchanged.
                if( retval )
                {
                    bmp2 = bmp ;
                    g = Graphics.FromImage( _bitmap );
                    try
                    {
                        g.DrawImage( bmp2, __Global.MakePoint(0, 0) );
                    }
                    finally
                    {
                        obj = g ;
                        __Global.FreeObject( ref obj ) ;
                        g = (Graphics)obj ;
                    }
                }
                bmp.Dispose();
            }

            return retval ;
        }

        /// <summary>
        /// Import raster data from a specified layer.
        /// </summary>
        /// <param name="_layer">
        ///   Source object from which raster should be read.
        /// </param>
        /// <param name="_extent">
        ///  extent of the new image
        /// </param>
		public virtual void ImportLayer( DRAROVEL_LayerPixel _layer,
									     DRAROVEL_Extent     _extent
                       ) 
        {
            ImportLayer( _layer, _extent, 0, 0 ) ;
        }
         
		/// <summary>
		/// Import raster data from a specified layer.
		/// </summary>
		/// <param name="_layer">
		///   Source object from which raster should be read.
		///  </param>
		/// <param name="_extent">
		/// extent of the new image
		/// </param>
		/// <param name="_width">
		/// Image width; 0 if based on _layer and _extent
		/// </param>
		/// <param name="_height">
		/// Image height; 0 if based on _layer and _extent
		/// </param>
		 public virtual void ImportLayer( DRAROVEL_LayerPixel _layer, 
			 						      DRAROVEL_Extent     _extent, 
										  uint _width,
										  uint _height
 
			           ) 
		{		   
			DRAROVEL_Extent  currentE;
			double  xspan, yspan;
			uint bmWidth, bmHeight ;
			int   w, l, i;
			byte[] alpha ;

		   currentE = _extent ;
		   
		   xspan = currentE.XMax - currentE.XMin;
		   if (xspan == 0) return;
		   
		   yspan = currentE.YMax - currentE.YMin;
		   if (yspan == 0) return;
		     
		   // When a size is 0, it is derived from the other size or from the source scale. For
		   // example, a 1000 x 500 extent with scaleX 2 and scaleY -2 gives 500 x 250, and _width
		   // 200 alone gives a height of 100.
		   if( _width == 0 )
		   {
				if( _height != 0 )
					bmWidth  = (uint)( LorlaRel.RTL.__Global.Round( _height * (xspan / yspan ) ) ) ;
				else
					bmWidth  = (uint)( LorlaRel.RTL.__Global.Round( xspan / _layer.scaleX ) ) ;
		   }
		   else
				bmWidth  = _width ;
		   
		   if( _height == 0 )
		   { 
				if( _width != 0 )
					bmHeight = (uint)( LorlaRel.RTL.__Global.Round( LorlaRel.RTL.__Global.Abs( _width * ( yspan / xspan ) ) ) ) ;
				else
					bmHeight = (uint)( LorlaRel.RTL.__Global.Round( LorlaRel.RTL.__Global.Abs( yspan / _layer.scaleY ) ) ) ;
		   }
		   else
				bmHeight = _height ;

		   internalTransparentColor = _layer.internalTransparentColor ;
		   // A source transparent colour that is not fully opaque is replaced with opaque black.
		   if( internalTransparentColor.rgbReserved != 255 )
		   {			
				internalTransparentColor.rgbReserved =255;
				internalTransparentColor.rgbBlue     =0;
				internalTransparentColor.rgbGreen    =0;
				internalTransparentColor.rgbRed      =0;
		   }

		   // Grid data is taken for native grids, and for grid images with more than three bands
		   // or 48 bits per pixel. All other sources are rendered to a 24-bit bitmap.
		   if( ( _layer.FIsNativeGridImage || ( _layer.FIsGridImage && ( _layer.FBandsCount > 3 || _layer.is48BitsPerPixel ) ) ) )
		   {
				NoDataValue = -99999;
				redTransp[0] = 1;
				greenTransp[0] = 1;
				blueTransp[0] = 1;
				
				// Every cell is first filled with NoDataValue, so cells the source does not cover
				// stay marked as no data. The value -99999 is also what ReadGridValue returns when
				// a read fails.
				LorlaRel.RTL.__Global.SetLength( ref impGrid, (int)(  bmHeight ), (int)(  bmWidth ) );
				for( l=0; l <= (int)(  bmHeight) - 1; l++ )
					for( w=0; w <= (int)(  bmWidth  - 1) ; w++ )
						impGrid[l][w] = NoDataValue;

				_layer.Alive() ;
				_layer.GetGrid( currentE, impGrid ) ;
				FIsNativeGridImage = true;
		   }
		   else
		   {			
				alpha = _layer.alphaBuffer;
				impBmp = new Bitmap( (int)(  bmWidth  ), (int)(  bmHeight  ), PixelFormat.Format24bppRgb ) ;
				
				_layer.Alive() ;
				
				if (_layer.isPartialTransparent || _layer.defaultPartialTransparent) {
					isPartialTransparent = _layer.isPartialTransparent;
					defaultPartialTransparent = _layer.defaultPartialTransparent;
					
					// The source's alpha buffer is swapped for a zeroed buffer of width * height
					// bytes, so its drawing fills this layer's impAlpha. The source's own buffer
					// is put back afterwards.
					LorlaRel.RTL.__Global.SetLength( ref impAlpha, (int)(  bmWidth  ) * (int)(  bmHeight  ) ) ;

					for( i = 0; i <= (int)(  bmWidth ) * (int)(  bmHeight ) - 1; i++)
						impAlpha[i] = 0;
				   
					_layer.alphaBuffer = impAlpha;
				}

				_layer.GetBitmapInternal( currentE, impBmp ) ;
				
				_layer.alphaBuffer = alpha;
		   }
		   
		   FBitWidth = (int)(  bmWidth );
		   FCellWidth = (int)(  bmWidth );
		   // Three bytes per pixel, with no row padding.
		   intLineWidth = 3 * (int)(  bmWidth );
		   
		   FBitHeight = (int)(  bmHeight );
		   FCellHeight = (int)(  bmHeight );
		   
		   baseCellWidth = FCellWidth ;
		   baseCellHeight = FCellHeight ;
		   
		   setExtent( currentE );

		   Params.Assign( _layer.Params );
		   // Set after Params.Assign so that the copied section does not overwrite the no-data
		   // value.
		   Params.Pixel.GridNoValue = NoDataValue;
		   

		   FIsGridImage      =	_layer.FIsGridImage;
		   FMinZ             =	_layer.FMinZ;
		   FMaxZ             =	_layer.FMaxZ;
		   FBandsCount       =	_layer.FBandsCount;
		   
		   // The remap array holds four entries, so it is copied only for sources with up to four
		   // bands. Otherwise an identity mapping is used.
		   if( _layer.FBandsCount <= 4 )
		   {
				bandsIdxReMapArray[0] = (int)(  _layer.bandsIdxReMapArray[0] );
				bandsIdxReMapArray[1] = (int)(  _layer.bandsIdxReMapArray[1] );
				bandsIdxReMapArray[2] = (int)(  _layer.bandsIdxReMapArray[2] );
				bandsIdxReMapArray[3] = (int)(  _layer.bandsIdxReMapArray[3] );
		   }
		   else
		   {
				bandsIdxReMapArray[0] = 0;
				bandsIdxReMapArray[1] = 1;
				bandsIdxReMapArray[2] = 2;
				bandsIdxReMapArray[3] = 3;
		   }
		   FGridBand		= _layer.FGridBand;

		   bitmapInfo.bmiHeader.biSize            = _layer.bitmapInfo.bmiHeader.biSize;
		   bitmapInfo.bmiHeader.biWidth           = _layer.bitmapInfo.bmiHeader.biWidth;
		   bitmapInfo.bmiHeader.biHeight          = _layer.bitmapInfo.bmiHeader.biHeight;
		   // Planes and bit count are forced to match the 24-bit impBmp.
		   bitmapInfo.bmiHeader.biPlanes          = 1;
		   bitmapInfo.bmiHeader.biBitCount        = 24;
		   bitmapInfo.bmiHeader.biCompression     = _layer.bitmapInfo.bmiHeader.biCompression;
		   bitmapInfo.bmiHeader.biSizeImage       = _layer.bitmapInfo.bmiHeader.biSizeImage;
		   bitmapInfo.bmiHeader.biXPelsPerMeter   = _layer.bitmapInfo.bmiHeader.biXPelsPerMeter;
		   bitmapInfo.bmiHeader.biYPelsPerMeter   = _layer.bitmapInfo.bmiHeader.biYPelsPerMeter;
		   bitmapInfo.bmiHeader.biClrUsed         = _layer.bitmapInfo.bmiHeader.biClrUsed;
		   bitmapInfo.bmiHeader.biClrImportant    = _layer.bitmapInfo.bmiHeader.biClrImportant;

		   for( i = 0; i <= 255; i++ )
			    bitmapInfo.bmiColors[i] = _layer.bitmapInfo.bmiColors[i];
		   
		   makeSomeCorrection     = _layer.makeSomeCorrection  ;
		   isFromNet              = _layer.isFromNet ;

		   CopyFrom(_layer);
        }

         /// <summary>
         /// Export raster data to a specified layer.
         /// </summary>
         /// <param name="_layer">
		 ///   Destination layer that will receive raster.
		 /// </param>
         /// <param name="_extent">
		 ///  extent of the new image
		 /// </param>
		 public virtual void ExportLayer( DRAROVEL_LayerPixel _layer,
									      DRAROVEL_Extent     _extent
                       ) 
         {
            ExportLayer( _layer, _extent, 0, 0 ) ;
         }

		/// <summary>
		/// Export raster data to a specified layer.
		/// </summary>
		/// <param name="_layer">
		///   Destination layer that will receive raster.
		/// </param>
		/// <param name="_extent">
		/// extent of the new image.
		/// </param>
		/// <param name="_width">
		/// Image width; 0 if based on _layer and _extent
		/// </param>
		/// <param name="_height">
		/// Image height; 0 if based on _layer and _extent
		/// </param>
		 public virtual void ExportLayer( DRAROVEL_LayerPixel _layer,
									      DRAROVEL_Extent     _extent, 
 									      uint _width,
										  uint _height
 
			           ) 
         {
            // The roles are reversed: the given layer imports from this one, so a size of 0 is
            // derived from this layer's scale.
            _layer.ImportLayer( this, _extent,  _width,  _height ) ;
        }

        /// <summary>
        /// Initializes a raster with a "no value";
        /// </summary>
        /// <param name="_bitWidth">
        /// New bitmap width.
        /// </param>
        /// <param name="_bitHeight">
        /// New bitmap height.
        /// </param>
        /// <param name="_minZ">
        /// New MinZ value.
        /// </param>
        /// <param name="_maxZ">
        /// New MaxZ value.
        /// </param>
        /// <param name="_noDataValue">
        /// New NoData value
        /// </param>
        /// <param name="_extent">
        /// New extent.
        /// </param>
        public void InitializeGrid( int _bitWidth, 
                                    int _bitHeight, 
                                    float _minZ, 
                                    float _maxZ, 
                                    float _noDataValue,
                                    DRAROVEL_Extent _extent
                       )
        {         
			int           w ;
			int           l ;
			DRAROVEL_Extent  currentE ;
			double  xspan ;
		    double yspan ;
		    
            currentE = _extent ;

		    xspan = currentE.XMax - currentE.XMin;
		    // A zero-width or zero-height extent leaves the layer unchanged.
		    if (xspan == 0) return;

		    yspan = currentE.YMax - currentE.YMin;
		    if (yspan == 0) return;
		   
		    NoDataValue = _noDataValue;
		    FMinZ = _minZ;
		    FMaxZ = _maxZ;
		    redTransp[0] = 1;
		    greenTransp[0] = 1;
		    blueTransp[0] = 1;
		    
		    // Both sizes must be non-negative. Every cell starts as _noDataValue.
		    LorlaRel.RTL.__Global.SetLength( ref impGrid, (int)(  _bitHeight ), (int)(  _bitWidth ) );

		    for( l = 0; l <= _bitHeight - 1 ; l++ )
		        for(  w = 0; w <= _bitWidth - 1 ; w++ )
		            impGrid[l][w] = NoDataValue;
		    
		    FBitWidth = (int)(  _bitWidth );
		    FCellWidth = (int)(  _bitWidth );
		    intLineWidth = 3 * _bitWidth;

		    FBitHeight = (int)(  _bitHeight );
		    FCellHeight = (int)(  _bitHeight );

		    baseCellWidth = FCellWidth ;
		    baseCellHeight = FCellHeight ;

		    setExtent( currentE );

            Params.Pixel.GridNoValue = NoDataValue;
            FIsGridImage      =  true ;
            FIsNativeGridImage =  true;
        }

        /// <summary>
        /// Remaps a value using color map (convert Z to RGB) internally.
        /// </summary>
        /// <param name="_params"> 
        /// ParamsSectionPixel to be used
        /// </param>
        /// <param name="_val">
        /// z value
        /// </param>
        /// <returns>
        /// RGB packed color
        /// </returns>  
        public virtual int MapGridValue( DRAROVEL_ParamsSectionPixel _params,
									     float                   _val
                               ) 
        {
            resetShadow(false);
            int intval = MapColorValue( _params, (int)(  GetColorRamp(  _val ) ) ) ;
            return intval ;
        }

		/// <summary>
		/// Read Band Of Red, Green, Blue colors into grid and return 
		/// collected height.
		/// </summary>
		/// <param name="_buffer">
		/// output buffer where result will be put
		/// </param>
		/// <param name="_line">
		/// source line to be sniffed
		/// </param>
		/// <param name="_left">
		/// source line position 0 (left)
		/// </param>
		/// <param name="_count">
		/// source line number of pixels
		/// </param>
		/// <returns>
		/// number of pixels readed
		/// </returns>  
		public virtual int ReadRGBLine( ref byte[] _buffer,
										 int        _line, 
										 int        _left, 
										 int        _count ) 
		{
			Rectangle r;
			bool wrk, rdy, rdpal;
			int result;

			r = LorlaRel.RTL.__Global.Rect(_left, _line, _left + _count - 1, _line);

			// A request that reaches outside the grid is rejected whole; it is not clipped.
			if( ( r.Left < 0 || r.Left >= baseCellWidth ) ||
				( r.Right >= baseCellWidth  ) ||
				( r.Top < 0 || r.Bottom >= baseCellHeight )
			  ) {
				result = 0;
				return result;
			}

			Alive() ;

			setFileScale( FBitWidth , FBitWidth  ) ;
			setFileView( r ) ;

			rdpal = false;
			wrk = false;
			rdy = true;
			// Polls until getAsyncState clears rdy.
			while( true ) {
				getAsyncState( ref rdpal, ref wrk, ref rdy );
				if( !rdy ) break;
			}

			 // Offsets and counts are in bytes, 3 per pixel. For example, _left 10 and _count 5
			 // ask for 15 bytes from offset 30, and 15 bytes read give 5 pixels.
			 result = getLineFunc( ref _buffer,
									0,
									_line,
									_left * 3,
									_count * 3
						);

			result /= 3;
			return result;
        }

		/// <summary>
		/// Read Grid of Z data into grid and return 
		/// collected height.
		/// </summary>
		/// <param name="_buffer">
		/// output buffer where result will be put
		/// </param>
		/// <param name="_line">
		/// source line to be sniffed
		/// </param>
		/// <param name="_left">
		/// source line position 0 (left)
		/// </param>
		/// <param name="_count">
		/// source line number of pixels
		/// </param>
		/// <returns>
		/// number of pixels readed
		/// </returns>  
		public virtual int ReadGridLine( ref float[] _buffer,
										  int        _line, 
										  int        _left, 
										  int        _count ) 
		{
			int result;
			
			Alive();
			
			if (_left < 0 || _count <= 0)
			{
				result = 0;
				return result;
			}

			if (_line >= baseCellHeight)
			{
				result = 0;
				return result;
			}

			// A span that passes the right edge is rejected whole rather than shortened.
			if (_left + _count > baseCellWidth)
			{
				result = 0;
				return result;
			}

			result = getNativeLine( ref _buffer,
									 _line, 
									 _left, 
									 _count 
				);

			return result;
        }

		/// <summary>
		/// Put a Z value in a given position of grid.
		/// </summary>
		/// <param name="_line">
		/// source line to be sniffed
		/// </param>
		/// <param name="_left">
		/// source line position 0 (left)
		/// </param>
		/// <param name="_value">
		/// value to be set
		/// </param>
		public virtual void WriteGridValue( int   _line, 
											 int  _left, 
											 float _value
											 ) 
		{
			if( _left < 0 || _line < 0 )
				return;

			// Out-of-range positions are ignored silently. This needs impGrid to be allocated, as
			// InitializeGrid does. The Z range is not refreshed here.
			if( _left < baseCellWidth && _line < baseCellHeight )
				impGrid[_line][ _left]  = _value;
        }

		/// <summary>
		/// Get a Z value from a given position in a grid.
		/// </summary>
		/// <param name="_line">
		/// source line to be sniffed
		/// </param>
		/// <param name="_left">
		/// source line position 0 (left)
		/// </param>
		/// <returns>
		/// value
		/// </returns>  
		public virtual float ReadGridValue( int _line, 
											int _left 
											) 
		{
			float result;
			
			// -99999 is returned both for positions outside the grid and for failed reads, so it
			// cannot be told apart from a stored -99999.
			result = -99999;

			if( _left < 0 || _line < 0 )
				return result;

			if( _left >= baseCellWidth || _line >= baseCellHeight )
				return result;

			// The single value is read through the shared gridValBuf field.
			LorlaRel.RTL.__Global.SetLength<float>( ref gridValBuf, 1 ) ;
			if( getNativeLine( ref gridValBuf, 
								_line, 
								_left, 
								1 
								) == 1 )
				result = gridValBuf[0];

			return result;
        }
        
		/// <summary>
		/// Generate raster ramp basing on input params.
		/// </summary>
		/// <param name="_startColor">
		/// start color of point
		/// </param>
		/// <param name="_middleColor">
		///  middle color of point
		/// </param>
		/// <param name="_endColor">
		/// end color point
		/// </param>
		/// <param name="_minValue">
		/// minimum value point
		/// </param>
		/// <param name="_midValue">
		/// middle value point
		/// </param>
		/// <param name="_maxValue">
		/// maximum value point
		/// </param>
		/// <param name="_useMiddle">
		/// if true the value between minimum and maximum will be consider as middle
		/// </param>
		/// <param name="_rampInterval">
		/// value interval of ramp
		///  </param>
		/// <param name="_legendInterval">
		/// value of legend
		///  </param>
		/// <param name="_params">
		/// parameters section to be parsed
		///  </param>
		/// <param name="_clearMapZones">
		///  TRUE if previous zone assign to the params is clear when assigning the zone coming from this function; FALSE if the zones will be added to the params, keeping the previous ones
		///  </param>
		public void GenerateRamp(
		  int _startColor, 
		  int _middleColor, 
		  int _endColor,
		  double _minValue,
		  double _midValue,
		  double _maxValue,
		  bool _useMiddle,
		  double  _rampInterval,
		  double _legendInterval, 
		  DRAROVEL_ParamsSectionPixel _params, 
          bool _clearMapZones
		  )
        {
			DRAROVEL_ParamsSectionPixel parms;
			double    val1, val3;
			int         precision;
			double oldLeg, legVal;
			String a;
			
			precision = 0 ;
			oldLeg = 0;
			
			parms = new DRAROVEL_ParamsSectionPixel(  ) ;
			try
{

			// With a flat range, a single zone in the end colour is written and the value
			// arguments are not used.
			if( FMinZ == FMaxZ )
			{
				a = "{0}..{1}, color={2}, legend=\"{3}\";" ;
				parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
					  new object[] {
					                  __Global.DotFloatToStr( FMinZ ),
				                      __Global.DotFloatToStr( FMaxZ ),
									  __Global.ConstructParamColor(  _endColor ),
									  __Global.DotFloatToStr( LorlaRel.RTL.__Global.RoundTo( FMinZ, -2 ) )
					  }
					  ) ) ;
			}
			else
		    {
				// Sets oldLeg and precision, which every later RoundToDecimals call depends on.
				CalculateNiceStep( ref oldLeg, _maxValue, _minValue, ref precision);
				parms.Pixel.GridBand = Params.Pixel.GridBand ;
				parms.Pixel.GridNoValue = Params.Pixel.GridNoValue ;
				
				if( _useMiddle )
				{
					legVal = RoundToDecimals( _minValue, precision, oldLeg );
					val1 = RoundToDecimals( _minValue, precision, oldLeg );
					val3 = RoundToDecimals( _minValue, precision, oldLeg );
					
					// _rampInterval must be greater than zero, or val3 never advances and the loop
					// does not end. The last zone may pass _midValue.
					while (val3 <= _midValue)
					{
					  val3 = RoundToDecimals(val1 + _rampInterval, precision, oldLeg );
					  
					  // A legend is written on the zone whose upper bound reaches legVal, and
					  // legVal then moves on by _legendInterval. For example, with 0..100, ramp 10
					  // and legend 20, and values left unchanged by rounding, every second zone is
					  // labelled.
					  if (val3 >= legVal)
					  {
						  a = "{0}..{1}, color={2}, legend=\"{3}\";";
						  
						  legVal += _legendInterval;
					  }
					  else
						  a = "{0}..{1}, color={2};";
					  
					  parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
							  new object[] { 
							                 __Global.DotFloatToStr( val1 ),
											 __Global.DotFloatToStr( val3 ),
											 __Global.ConstructParamColor( __Global.GradientColor( _startColor, _middleColor, _minValue, _midValue, val1 ) ),
											 __Global.DotFloatToStr( LorlaRel.RTL.__Global.RoundTo( val1, -2 ) )
							  }
							  ) ) ;
					  
					  val1 = val3;
					}
					
					val1 = RoundToDecimals( _midValue, precision, oldLeg );
					val3 = RoundToDecimals( _midValue, precision, oldLeg );
				   
					while (val1 < _maxValue)
					{
					  val3 = RoundToDecimals(val1 + _rampInterval, precision, oldLeg );
					  
					  if (val3 >= legVal)
					  {
						  a = "{0}..{1}, color={2}, legend=\"{3}\";";
						  
						  legVal += _legendInterval;
					  }
					  else
						  a = "{0}..{1}, color={2};";
					  
					  parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
							  new object[] { 
							                 __Global.DotFloatToStr( val1 ),
											 __Global.DotFloatToStr( val3 ),
											 __Global.ConstructParamColor( __Global.GradientColor( _middleColor, _endColor, _midValue, _maxValue, val1 ) ),
											 __Global.DotFloatToStr( val1 )
							  }
							  ) ) ;
					  
					  val1 = val3;
					}	  
				  
				    // The closing zone repeats the last step, with its colour taken at val3.
				    a = "{0}..{1}, color={2}, legend=\"{3}\";";
				  
				    parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
						  new object[] { 
						                 __Global.DotFloatToStr( val1 ),
										 __Global.DotFloatToStr( val3 ),
										 __Global.ConstructParamColor( __Global.GradientColor( _startColor, _endColor, _minValue, _maxValue, val3 ) ),
										 __Global.DotFloatToStr( val3 )
						  }
						  ) ) ;

				} // if ( _useMiddle)
				else
				{
					legVal = RoundToDecimals( _minValue, precision, oldLeg );
					val1 = RoundToDecimals( _minValue, precision, oldLeg );
					val3 = RoundToDecimals( _minValue, precision, oldLeg );
					
					while (val3 <= _maxValue)
					{
					  val3 = RoundToDecimals(val1 + _rampInterval, precision, oldLeg );
					  
					  if (val3 >= legVal)
					  {
						  // The colour is baked into the format text here, so only the {0}
						  // argument is used, and the legend shows val1.
						  a = "color=" + __Global.ConstructParamColor( __Global.GradientColor( _startColor, _endColor, _minValue, _maxValue, val1 ) ) + ", legend = \"{0}\";";
						  
						  legVal += _legendInterval;
					  }
					  else
						  a = "color=" + __Global.ConstructParamColor( __Global.GradientColor( _startColor, _endColor, _minValue, _maxValue, val1 ) ) + ";";

					  parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
							  new object[] { 
							                 __Global.DotFloatToStr( val1 ),
											 __Global.DotFloatToStr( val3 ),
											 __Global.ConstructParamColor( __Global.GradientColor( _startColor, _endColor, _minValue, _maxValue, val1 ) ),
											 __Global.DotFloatToStr( val1 )
							  }
							  ) ) ;
					  
					  val1 = val3;
					}
				  
				    a = "color=" + __Global.ConstructParamColor( __Global.GradientColor( _startColor, _endColor, _minValue, _maxValue, val3 ) ) + ", legend = \"{0}\";" ;
				  
				    parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
						  new object[] { 
						                 __Global.DotFloatToStr( val1 ),
										 __Global.DotFloatToStr( val3 ),
										 __Global.ConstructParamColor( __Global.GradientColor( _startColor, _endColor, _minValue, _maxValue, val3 ) ),
										 __Global.DotFloatToStr( val3 )
						  }
						  ) ) ;
				} // else if ( _useMiddle)
			}

			// A null _params targets this layer's own Params. _clearMapZones chooses between
			// replacing the whole section and appending only the zones.
			if( _params != null ) 
            {
                if( _clearMapZones )
					_params.Assign( parms ) ;
				else
					_params.Pixel.AltitudeMapZones.AddStrings(parms.Pixel.AltitudeMapZones);
            }
			else
            {
                if( _clearMapZones )
					Params.Assign( parms ) ;
				else
					Params.Pixel.AltitudeMapZones.AddStrings(parms.Pixel.AltitudeMapZones);
            }
            
}
finally
{
		object obj = parms ;
		__Global.FreeObject( ref obj ) ;
		parms = (DRAROVEL_ParamsSectionPixel)obj ;
}

        }// GenerateRamp

		/// <summary>
		/// Generate raster ramp basing on input params.
		/// </summary>
		/// <param name="_minValue">
		/// minimum value point
		/// </param>
		/// <param name="_maxValue">
		/// maximum value point
		/// </param>
		/// <param name="_colorMap">
		/// color points on a map
		///  </param>
		/// <param name="_params">
		/// parameters section to be parsed
		///  </param>
		public void GenerateRampEx(
		  double _minValue,
		  double _maxValue,
		  DRAROVEL_ColorMap[] _colorMap, 
		  DRAROVEL_ParamsSectionPixel _params
		  )
        {
 			DRAROVEL_ParamsSectionPixel parms;
			double    val1, val2, val3;
			int col1, col2;
			int         precision, i;
			double rVal1, rVal2, legVal, oldLeg;
			String a;
			double range;
			
			precision = 0 ;
			oldLeg = 0;
			
			CalculateNiceStepSecondary( ref oldLeg, _maxValue, _minValue, ref precision);
			
			parms = new DRAROVEL_ParamsSectionPixel(  ) ;
			try
            {
			    range = _maxValue - _minValue;
			    
			    legVal = 0;
			    rVal1 = RoundToDecimalsSecondary( 0, precision, oldLeg );
			    rVal2 = RoundToDecimalsSecondary( 0, precision, oldLeg );
			    
			    val1 = RoundToDecimalsSecondary( rVal1, precision, oldLeg ) ;
			    val3 = RoundToDecimalsSecondary(rVal1, precision, oldLeg ) ;

			    col1 = 0;
			    col2 = 0;

				// With a null map or fewer than two entries, the loop does not run. Only the
				// closing zone is added, built from the rounded zero start values and colour 0.
				for( i = 0; i <= ( _colorMap != null ? _colorMap.Length : 0 ) - 2; i++)
				{
				    col1 = _colorMap[i].RGB; 
				    col2 = _colorMap[i+1].RGB; 
				    
				    // Index is a percentage of the value range. For example, with _minValue 0,
				    // _maxValue 200 and Index 25, the stop falls at 50.
				    rVal1 = RoundToDecimalsSecondary( _minValue + range * _colorMap[i].Index / 100, precision, oldLeg );
				    rVal2 = RoundToDecimalsSecondary( _minValue + range * _colorMap[i+1].Index / 100, precision, oldLeg );
		 
				    // Skips stops whose rounded values coincide, so no zone of zero width is
				    // produced.
				    if( rVal2 - rVal1 == 0)
						continue;

				    val2 = RoundToDecimalsSecondary( ( rVal2 - rVal1 )/10, precision, oldLeg );

				    if ( val2 == 0)
						val2 = rVal2 - rVal1;

				    val1 = RoundToDecimalsSecondary( rVal1, precision, oldLeg );
				    val3 = RoundToDecimalsSecondary( rVal1, precision, oldLeg );

				 // Each segment is cut into steps of about one tenth of its span. If that step
				 // rounds to zero, the whole segment becomes a single step.
				 while (val3 < rVal2)
				 {
						 val3 = RoundToDecimalsSecondary(val1 + val2, precision, oldLeg );

						 // Only the first zone of each segment gets a legend, because legVal moves
						 // to the next segment index.
						 if (i >= legVal)
						 {
							 a = "{0}..{1}, color={2}, legend=\"{3}\";";
							 legVal = i + 1;
						 }
						 else
							 a = "{0}..{1}, color={2};";

					 parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
							 new object[] { 
												 __Global.DotFloatToStr( val1 ),
												 __Global.DotFloatToStr( val3 ),
												 __Global.ConstructParamColor( __Global.GradientColorRGB( col1, col2, rVal1, rVal2, val1 ) ),
												 __Global.DotFloatToStr( val1 )
							 }
							 ) ) ;

						 val1 = val3;
				 }//while	
				}// for
							    
				 a = "{0}..{1}, color={2}, legend = \"{3}\";" ;
					  
				 parms.Pixel.AltitudeMapZones.Add( LorlaRel.RTL.__Global.Format( a,
						 new object[] { 
											 __Global.DotFloatToStr( val1 ),
											 __Global.DotFloatToStr( val3 ),
											 __Global.ConstructParamColor( __Global.GradientColorRGB( col1, col2, rVal1, rVal2, val3 ) ),
											 __Global.DotFloatToStr( val3 )
						 }
						 ) ) ;

			 // This always replaces the whole section; unlike GenerateRamp, there is no append
			 // mode.
			 if( _params != null ) 
				 _params.Assign( parms ) ;
		     else
				 Params.Assign( parms ) ;
}
finally
{
		object obj = parms ;
		__Global.FreeObject( ref obj ) ;
		parms = (DRAROVEL_ParamsSectionPixel)obj ;
}
        }// GenerateRampEx

		/// <summary>
		/// Set current file scale.
		/// </summary>
		/// <param name="_dwidth">
		/// provides the width of the region in danstination file or monitor
		/// </param>
		/// <param name="_swidth">
		/// provides the width of the region in source file or monitor
		/// </param>
		public void SetCurrentFileScale( double _dwidth ,
 										   double _swidth )
		{
			setFileScale( _dwidth, _swidth ) ;
		}

		/// <summary>
		/// Set the world transformation.
		/// </summary>
		/// <param name="_a">
		/// scaleX
		/// </param>
		/// <param name="_d">
		/// rotateY
		/// </param>
		/// <param name="_b">
		/// rotateX
		/// </param>
		/// <param name="_e">
		/// scaleY
		/// </param>
		/// <param name="_c">
		/// top left X
		/// </param>
		/// <param name="_f">
		/// top left Y
		/// </param>
		public void SetWorld( double _a ,
 							    double _d ,
 							    double _b ,
 							    double _e ,
 							    double _c ,
 							    double _f )
        {
			DRAROVEL_Extent extent;
			double xSpan,	ySpan	;
			DRAROVEL_Point p1, np1;

			extent = new DRAROVEL_Extent(  ) ;
			p1 = new DRAROVEL_Point(  ) ;
			scaleX = _a;
			// A negative X scale is stored as its absolute value, and the sign is kept in
			// scaleXFactor.
			if( scaleX < 0 ) 
			{
				scaleX = -scaleX;
				scaleXFactor = (int)(  -1 ) ;
				baseRotation = true;
			}

			scaleY = _e;
			if (scaleY>0) {
				scaleY = -scaleY;
				scaleYFactor = (int)(  -1 ) ;
				baseRotation = true;
			}
		  
			// The extent starts as a single point at the top-left corner.
			extent.XMin = _c;
			extent.XMax = _c;
			extent.YMin = _f;
			extent.YMax = _f;

			xSpan = _b;
			ySpan = _d;

			// Rotation terms are computed when either skew term is non-zero, or when a negative _a
			// has already set baseRotation. Rotation stays on only if both terms are non-zero.
			if(!( xSpan == 0 && ySpan == 0 ) || baseRotation ){
				yRotDivSc = ySpan / scaleX;
				xRotDivSc = xSpan / scaleY;
				ScaleXRotationTerm = scaleXFactor - yRotDivSc * xRotDivSc * scaleYFactor;
				ScaleYRotationTerm = scaleYFactor - yRotDivSc * xRotDivSc * scaleXFactor;
				if(!(ScaleXRotationTerm == 0) && !(ScaleYRotationTerm == 0))
					baseRotation = true;
				else
					baseRotation = false;
			}

			FExtent = extent;

			if( baseRotation )
			{
				p1.X = FExtent.XMin + FBitWidth * scaleX;
				p1.Y = FExtent.YMin - FBitHeight * scaleY;
				np1 = basePointRot(p1);
				

				// If the bottom-right corner moves by less than a quarter of a cell in both axes,
				// the rotation is treated as none. For example, with scaleX 2 the tolerance is 0.5
				// map units. The Y test relies on scaleY being negative.
				if( LorlaRel.RTL.__Global.Abs( np1.X - p1.X ) < ( scaleX / 4 )
					&& LorlaRel.RTL.__Global.Abs( np1.Y - p1.Y ) < ( -scaleY / 4 ) )
					baseRotation = false;
			}

        }
    }
}
