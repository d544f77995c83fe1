/*
 * Draws a raster layer onto the viewer canvas and prepares the state that drawing reads.
 * drawInternalPS takes one of two paths. When projection, rotation or transformation is needed, it
 * temporarily rewrites the layer's extent, scale, cell and bitmap sizes to fit the clipped visible
 * area, calls drawInternal, and then restores them. Otherwise it clips the image to the visible
 * extent, splits the work into row bands, fills a byte buffer per band through cutBitmapExt and
 * blits it with StretchDIBits. setUp fills in default sizes, band counts and extent, and picks a
 * line reader through setUpInternal before calling setupParams. setupParams turns Params.Pixel
 * into band mappings, correction flags and lookup tables.
 */
namespace LorlaRel.NDK {

	#region Imports

	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using LorlaRel.RTL;

	#endregion Imports

	public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract {
		#region cTImage

		#region Protected

		/// <summary>
		/// An internal version of DrawPS.
		/// </summary>
		/// <param name="_extent">
		/// area to be drawn
		/// </param>
		/// <param name="_border">
		/// if true then draw layer visible extent frame
		/// </param>
		/// <returns>
		/// True if anything was drawn.
		/// </returns>
		protected internal Boolean drawInternalPS(
			DRAROVEL_Extent         _extent,
			Boolean             _border
		) {
			#region cTImage::Draw

			DRAROVEL_LayerPixel ahp = this;
			DRAROVEL_Extent ext, paintR, commonExtent, cutExt, worldExt, extZone;
			Rectangle    rct, fullScrViewRect, ClRct, testRect ;
			Rectangle    fullImgViewRect ;
			Int32        lW, lH, wH, sH, ws, hs, x, y ;
			byte[]       bmpDataAnd = null ;
			byte[]       M ;
		    IntPtr ptrInfo;
			UInt32       RWO;
			Double       xX, yY;
		    int          maxwH, i0 ;
			bool         fullPaintTransparency;
			Boolean      result;

			bool         m_isProj;
			bool         m_isRotate;
			bool         m_isTransform;
			DRAROVEL_Extent  clipExtProjNew, clipExtZoomOut, destExtent, drawExt;
			double       sclX, sclY, w0, h0, shiftX, shiftY;
			DRAROVEL_Extent  r_baseProjectedExtent;
			Int32        r_baseCellWidth;
			Int32        r_baseCellHeight;
			int          r_imgHeight;
			int          r_imgWidth;
			DRAROVEL_Extent  r_imgExtent;
			Int32        r_imgCellWidth;
			Int32        r_imgCellHeight;
			Double       r_imgScaleX;
			Double       r_imgScaleY;
			DRAROVEL_Extent  r_prjExtent;
			Double       v;
			// result becomes true only in the standard branch, after at least one band has been
			// blitted; every earlier return reports false.
			result = false;

			// A non-positive zoom has no valid screen mapping, so nothing is drawn.
			if ( ahp.Viewer.Zoom <= 0.0 )
			     return result;

			// created pixel table with default settings
			ahp.prepareParamsCache( "" ) ;
			ahp.optimizeParamsCache( paramsCache.Count - 1 ) ;
			// Nothing is drawn when the parameter cache holds no entry after it has been prepared
			// and optimized.
			if ( paramsCache.Count <= 0 )
			     return result;

			if ( !ahp.Params.Visible )
			     return result;

			// makeTransparent is captured before setupParams can change it. The band loop calls
			// prepTransparent again only when transparency was off at entry but is on now.
			fullPaintTransparency = makeTransparent ;
			setupParams ();

			// During an incremental paint, layers not flagged for incremental painting are
			// skipped.
			if  (  ahp.Viewer.InIncrementalPaint && !ahp.IncrementalPaint
			   )
			   return result;

			ahp.Viewer.Canvas.Brush.Color = __Global.ConvertColor( 0x008080 );
			ahp.Viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;

			m_isProj       = ahp.projectionNeed() ;
			m_isRotate     = ahp.rotationNeed()   ;
			m_isTransform  = ahp.transformNeed()  ;

			// The transform branch saves every field it will overwrite, draws through drawInternal
			// with adjusted fields, restores all of them and returns. A new field changed here
			// must be added to both the save list and the restore list.
			if ( m_isTransform ) {
				// regeneration of an image in case of rotation or custom projection on the fly
				// images generation with restore old parameters
				r_imgHeight           = FBitHeight ;
				r_imgWidth            = FBitWidth  ;

				r_imgExtent           = FExtent ;
				r_imgCellWidth        = FCellWidth ;
				r_imgCellHeight       = FCellHeight ;
				r_imgScaleX           = scaleX ;
				r_imgScaleY           = scaleY ;

				r_prjExtent           = FProjectedExtent ;
				r_baseProjectedExtent = this.baseProjectedExtent;
				r_baseCellWidth       = this.baseCellWidth      ;
				r_baseCellHeight      = this.baseCellHeight     ;

				// drawExt is read before any layer field is overwritten, so it reflects the
				// layer's saved state.
				drawExt               = ahp.drawExtent() ;

				if ( m_isProj ) { // projection valid only!
					// The requested viewer extent is converted into the layer's coordinate system.
					// If both bounds of either axis exceed 1e30, the method returns without
					// drawing.
					ext = ahp.Viewer.CS.ExtentFromCS( ahp.CS, _extent ) ;
					if( ( ext.XMin > 1e30 && ext.XMax > 1e30 ) ||
						( ext.YMin > 1e30 && ext.YMax > 1e30 ) )
					{
						return result;
					}
				}
				else
					ext = _extent ;

				// The screen rectangle is used only for its size, to get map units per screen
				// pixel.
				rct = ahp.Viewer.MapToScreenRect( ext ) ;

				// create image size for the screen size and current extent
				sclX = ( _extent.XMax - _extent.XMin ) / ( rct.Right - rct.Left + 1 ) ;
				sclY = ( _extent.YMax - _extent.YMin ) / ( rct.Bottom - rct.Top + 1 ) ;

				// v is the diagonal of the base cell size, and w0 and h0 set a lower bound on the
				// margin. With base 300 x 400, v is 500. An extent 1000 wide then gives w0 = 2, so
				// a pixel scale of 1 is raised to 2.
				v  = LorlaRel.RTL.__Global.Sqrt(
						LorlaRel.RTL.__Global.Sqr( r_baseCellWidth ) +
						LorlaRel.RTL.__Global.Sqr( r_baseCellHeight )
					 )  ;

				w0 = ( _extent.XMax - _extent.XMin ) / v ;
				h0 = ( _extent.YMax - _extent.YMin ) / v ;

				if ( sclX < w0 ) sclX = w0 ;
				if ( sclY < h0 ) sclY = h0 ;

				// The requested extent is enlarged by the margin on every side so that edge pixels
				// are not lost.
				clipExtZoomOut = new DRAROVEL_Extent() ;
				clipExtZoomOut.XMin = _extent.XMin - sclX ;
				clipExtZoomOut.XMax = _extent.XMax + sclX ;

				clipExtZoomOut.YMin = _extent.YMin - sclY ;
				clipExtZoomOut.YMax = _extent.YMax + sclY ;

				// clipExtProjNew is the enlarged extent cut to the image's own extent.
				clipExtProjNew = __Global.GisCommonExtent( clipExtZoomOut, FExtent ) ;

				if ( m_isProj ) {
					// With projection, both clip extents are also limited to the layer-system
					// image of a longitude/latitude box just inside ±180 / ±90 (EPSG 4326).
					extZone = __Global.GisExtent( -179.9999, -89.9999, 179.9999, 89.9999 ) ;
					extZone = ahp.CS.ExtentFromCS( DRAROVEL_CSFactory.ByEPSG( 4326 ), extZone ) ;
					clipExtZoomOut = __Global.GisCommonExtent( clipExtZoomOut, extZone ) ;
					clipExtProjNew = __Global.GisCommonExtent( clipExtProjNew, extZone ) ;
				}

				// assure no repeat past image border drawing
				// base Width Height update
				v = _extent.XMax - _extent.XMin ;
				// Base sizes shrink by the share of the extent cut away. Extent X 0..1000, clip
				// XMin 200 and base width 500 remove round(0.2 * 500) = 100 cells. The Y steps
				// divide by the Y span held in v.
				if ( _extent.XMin < clipExtProjNew.XMin )
					baseCellWidth -= ( int )LorlaRel.RTL.__Global.Round( ( clipExtProjNew.XMin - _extent.XMin ) / v * r_baseCellWidth ) ;
				if ( _extent.XMax > clipExtProjNew.XMax )
					baseCellWidth -= ( int )LorlaRel.RTL.__Global.Round( ( _extent.XMax - clipExtProjNew.XMax ) / v * r_baseCellWidth ) ;
				v = _extent.YMax - _extent.YMin ;
				if ( _extent.YMin < clipExtProjNew.YMin )
					baseCellHeight -= ( int )LorlaRel.RTL.__Global.Round( ( clipExtProjNew.YMin - _extent.YMin ) / v * r_baseCellHeight ) ;
				if ( _extent.YMax > clipExtProjNew.YMax )
					baseCellHeight -= ( int )LorlaRel.RTL.__Global.Round( ( _extent.YMax - clipExtProjNew.YMax ) / v * r_baseCellHeight ) ;

				// Only the base sizes have changed at this point, so restoring those two is enough
				// before returning when either shrank to zero.
				if ( ( baseCellWidth == 0 ) || ( baseCellHeight == 0 ) ) {
					baseCellWidth  = r_baseCellWidth  ;
					baseCellHeight = r_baseCellHeight ;
					return result;
				}

				// The bitmap dimensions take the shrunken base sizes until the restore at the end
				// of this branch.
				FBitHeight = baseCellHeight ;
				FBitWidth  = baseCellWidth  ;

				// calculate current working cell size
				if ( m_isProj ) {
					// commonExtent becomes the clipped image area in projected coordinates. The
					// transformation object is released through FreeObject once both extents are
					// computed.
					T_TransClass tc = new T_TransClass( this );
					destExtent = tc.projectedExt( clipExtZoomOut ) ;
					destExtent = __Global.GisCommonExtent( destExtent, baseProjectedExtent ) ;

					commonExtent = tc.projectedExt( clipExtProjNew ) ;

					object tcObj = tc ;
					__Global.FreeObject( ref tcObj ) ;
				}
				else {
					destExtent = clipExtZoomOut ;
					commonExtent = clipExtProjNew ;
				}
				// With rotation, worldExt is the viewer's rotated bounding extent of commonExtent;
				// otherwise the two are equal.
				if ( m_isRotate ) {
					worldExt = ahp.Viewer.RotatedExtent( commonExtent ) ;
				}
				else {
					worldExt = commonExtent ;
				}

				// optimizing scales
				scaleX = ( commonExtent.XMax - commonExtent.XMin ) / baseCellWidth ;
				scaleY = -( commonExtent.YMax - commonExtent.YMin ) / baseCellHeight ;

				// A scale is zero when commonExtent has zero width or height; drawing is skipped,
				// but the restore below still runs.
				if ( ( scaleX != 0 ) && ( scaleY != 0 ) ) { // drawn only if scales are valid
					// set corrected viewer extents works without other params, draw and restore base params.
					baseProjectedExtent = commonExtent ;
					FProjectedExtent    = worldExt ;
					FExtent             = clipExtProjNew ;

					// Cell sizes follow worldExt at the new scales. With Y 0..300 and scaleY -2,
					// FCellHeight = (0 - 300) / -2 = 150.
					FCellWidth  = ( int )LorlaRel.RTL.__Global.Round( ( worldExt.XMax - worldExt.XMin ) / scaleX ) ;
					FCellHeight = ( int )LorlaRel.RTL.__Global.Round( ( worldExt.YMin - worldExt.YMax ) / scaleY ) ;

					// drawInternal receives worldExt cut to the draw extent captured before the
					// fields changed.
					ahp.drawInternal( __Global.GisCommonExtent(	worldExt, drawExt ) );
				}
				// restore old values for new paint cycles to work properly
				FExtent               = r_imgExtent ;
				scaleX                = r_imgScaleX ;
				scaleY                = r_imgScaleY ;
				FProjectedExtent      = r_prjExtent ;
				this.baseProjectedExtent = r_baseProjectedExtent;
				FCellWidth            = r_imgCellWidth  ;
				FCellHeight           = r_imgCellHeight ;
				FBitWidth             = r_imgWidth  ;
				FBitHeight            = r_imgHeight ;
				this.baseCellWidth    = r_baseCellWidth  ;
				this.baseCellHeight   = r_baseCellHeight ;

				return result;
			}
			// standard work only

			ext = _extent ;

			// need to repaint ?
			if ( !__Global.GisIsCommonExtent( ext, ahp.Extent ) ) {
				return result;
			}

			if ( ahp.HourglassShake() )
				return result;

			Alive() ;

			// lW and lH collect the pixels trimmed at the left and top. wH and sH start as the far
			// image bounds. paintR tracks the same trimmed area in fractional image pixels.
			lW = 0 ;
			lH = 0 ;

			wH = FCellWidth ;
			sH = FCellHeight ;

			paintR = __Global.GisExtent( 0.0, 0.0, FCellWidth, FCellHeight ) ;

			commonExtent = __Global.GisCommonExtent( ahp.drawExtent(), ahp.Extent ) ;

			xX = ext.XMax - ext.XMin ;
			yY = ext.YMax - ext.YMin ;

			// Each side is trimmed in proportion to the extent cut away. With FCellWidth 1000, an
			// extent X of 0..500 and a common XMin of 100, floor(1000 × 0.2) = 200 pixels are
			// skipped and paintR.XMin becomes 200. Trimming the Y minimum moves the bottom bound
			// (sH, paintR.YMax), and trimming the Y maximum moves the top (lH, paintR.YMin).
			if ( ext.XMin < commonExtent.XMin ) {
				lW += LorlaRel.RTL.__Global.Floor( FCellWidth * ( ( commonExtent.XMin - ext.XMin ) / xX ) );
				paintR.XMin = paintR.XMin + FCellWidth * ( ( commonExtent.XMin - ext.XMin ) / xX );
				ext.XMin            = commonExtent.XMin;
			}
			if ( ext.YMin < commonExtent.YMin ) {
				sH -= LorlaRel.RTL.__Global.Floor( FCellHeight * ( ( commonExtent.YMin - ext.YMin ) / yY ) );
				paintR.YMax          = paintR.YMax - FCellHeight * ( ( commonExtent.YMin - ext.YMin ) / yY );
				ext.YMin            = commonExtent.YMin;
			}
			if ( ext.XMax > commonExtent.XMax ) 	{
				// The right edge rounds with a 0.25 bias, while the other edges use Floor.
				wH -= ( int )LorlaRel.RTL.__Global.Round( FCellWidth * ( ( ext.XMax - commonExtent.XMax ) / xX ) + 0.25 );
				paintR.XMax          = paintR.XMax - FCellWidth * ( ( ext.XMax - commonExtent.XMax ) / xX );
				ext.XMax            = commonExtent.XMax;
			}
			if ( ext.YMax > commonExtent.YMax ) 	{
				lH += LorlaRel.RTL.__Global.Floor( FCellHeight * ( ( ext.YMax - commonExtent.YMax ) / yY ) );
				paintR.YMin          = paintR.YMin + FCellHeight * ( ( ext.YMax - commonExtent.YMax ) / yY );
				ext.YMax            = commonExtent.YMax;
			}
            // The far bounds are clamped to the last valid pixel index.
            if(wH >= FCellWidth)
                wH = FCellWidth - 1;
            if(sH >= FCellHeight)
                sH = FCellHeight - 1;
			// screen rectangle
			rct = __Global.MakeRectEx( lW, lH, wH, sH );
			ClRct = ahp.Viewer.MapToScreenRect( ext );
			testRect = rct ;
			fullScrViewRect = LorlaRel.RTL.__Global.Rect( ClRct.Left, ClRct.Top, ClRct.Right, ClRct.Bottom );

			// buffers dimensions
			ws = testRect.Right - testRect.Left;
			if ( ws == 0 ) ++ws;
			hs = testRect.Bottom - testRect.Top;
			if ( ( ws < 0 ) || ( hs < 0 ) ) return result;

			// lW and wH are reused here as the screen height and width.
			lW = fullScrViewRect.Bottom - fullScrViewRect.Top ;
			wH = fullScrViewRect.Right - fullScrViewRect.Left ;

			// x is the source row size in bytes for 24-bit pixels, rounded up to a multiple of 4:
			// ws 10 gives 30 bytes, rounded to 32. lH is the same rounding for screen width plus
			// 3: wH 10 gives 40.
			x = ( ( ws * 3 + 3 ) / 4 ) * 4;
			lH= ( ( ( wH + 3 ) * 3 + 3 ) / 4 ) * 4;
			// The buffer size sH comes from the source dimensions when the screen row is larger,
			// and otherwise from the screen height times the screen row size plus one source row.
			if ( lH > x ) {
				sH = ( testRect.Bottom - testRect.Top + 3 ) * ( testRect.Right - testRect.Left + 2 ) * 3;
			} else {
				sH = (lW + 1) * lH + x;
			}
			rowsNr = 1 ;
			workSrcRect = rct;
			workDestRect = fullScrViewRect;
			partSrcRect = this.workSrcRect;
			workImageExtent = paintR ;
			cutExt = paintR ;
			// The image is split into more row bands while the buffer would exceed 1,024,000
			// bytes, with no more bands than screen rows. For example, 3,000,000 bytes halves to
			// 750,000 with rowsNr = 4.
			while ( sH > 1024000 ) {
				rowsNr *= 2 ;
				sH /= 2 ;
				if ( rowsNr > lW ) {
					rowsNr = lW ;
					break;
				}
			}
			// With more than one band, the buffer size is recomputed from the first band's
			// rectangles.
			if ( rowsNr > 1 ) {
				testRect        = getImgViewRect( 0 ) ;
				fullScrViewRect = ahp.getScrViewRect( 0 ) ;
				ws = testRect.Right - testRect.Left ;
				if ( ws == 0 ) ++ws ;
				lW              = fullScrViewRect.Bottom - fullScrViewRect.Top ;
				sH              = lW * lH + x ;
			}
			// M starts as the same array as bmpDataAnd; a separate mask buffer is made only when
			// transparency needs one.
			LorlaRel.RTL.__Global.SetLength<byte>( ref bmpDataAnd, sH ) ;
			if ( bmpDataAnd == null ) return result ;

			M = bmpDataAnd;
			y = 0 ;
			// A zero screen height or width leaves nothing to blit.
			if ( ( lW==0 ) || ( wH==0 ) ) {
			    return result;
			}

			ahp.prepareShadow( ext, ws ) ;

			// bottom left corner
			if ( ( cutExt.XMax - cutExt.XMin ) >  ( double )FCellWidth )
				cutExt.XMax = FCellWidth + cutExt.XMin ;
			if ( ( cutExt.YMax - cutExt.YMin ) >  ( double )FCellHeight )
				cutExt.YMax = FCellHeight + cutExt.YMin ;

			// find vertical scale factor
			w0 = ( cutExt.XMax - cutExt.XMin );
			h0 = ( ( double )( workDestRect.Bottom - workDestRect.Top + 1 ) ) / ( workSrcRect.Bottom - workSrcRect.Top + 1 );
			if ( h0 > 1.0 )
				h0 = lW / ( cutExt.YMax - cutExt.YMin );
			sclX = wH / w0;
			if ( sclX > 1.0 )
				shiftX = ( cutExt.XMin - LorlaRel.RTL.__Global.Floor( cutExt.XMin ) ) * sclX;
			else
				shiftX = 0.0 ;

			// working cycle
			shiftY = 0.0 ;
			// Each band gets its own screen and image rectangles and its own image extent.
			for ( i0 = 0 ; i0 < rowsNr ; i0++ ) {
				// current region rectangles
				fullScrViewRect = ahp.getScrViewRect( i0 ) ;
				fullImgViewRect = ahp.getImgViewRect( i0 ) ;
				cutExt  = ahp.getImgViewExtent( i0 ) ;
				// When zoomed in, source rows are read at image scale (hs) and the destination
				// height lW is hs × h0 rounded. shiftY offsets the fractional top row the same way
				// shiftX does.
				if ( h0 >= 1.0 ) {
					shiftY = ( cutExt.YMin - LorlaRel.RTL.__Global.Floor( cutExt.YMin ) ) * h0 ;
					fullImgViewRect = __Global.MakeRectEx( fullImgViewRect.Left,
											LorlaRel.RTL.__Global.Floor( __Global.GisDMin( LorlaRel.RTL.__Global.Abs( cutExt.YMin ), LorlaRel.RTL.__Global.Abs( cutExt.YMax ) ) ),
											fullImgViewRect.Right, fullImgViewRect.Bottom ) ;
					hs = fullImgViewRect.Bottom - fullImgViewRect.Top + 1;
					lW = ( int )LorlaRel.RTL.__Global.Round( hs * h0 ) ;
					// When sclX is below 1, the buffer is already at screen width, so the
					// destination width equals the buffer width. Otherwise the buffer holds source
					// pixels and the destination width is scaled up.
					if ( sclX < 1.0 ) {
						maxwH = ( int )LorlaRel.RTL.__Global.Round( ( fullImgViewRect.Right - fullImgViewRect.Left + 1 ) * sclX ) ;
						wH = maxwH ;
					}
					else {
						maxwH = fullImgViewRect.Right - fullImgViewRect.Left + 1 ;
						wH = ( int )LorlaRel.RTL.__Global.Round( sclX * maxwH ) ;
					}
				}
				else {
					// When not zoomed in, the buffer height is already scaled by h0, so the
					// destination height equals it.
					hs = ( int )LorlaRel.RTL.__Global.Round( ( fullImgViewRect.Bottom - fullImgViewRect.Top + 1 ) * h0 ) ;
					if ( sclX >= 1.0 ) {
						maxwH = fullImgViewRect.Right - fullImgViewRect.Left + 1 ;
						wH = ( int )LorlaRel.RTL.__Global.Round( maxwH * sclX ) ;
					}
					else {
						maxwH = ( int )LorlaRel.RTL.__Global.Round( ( fullImgViewRect.Right - fullImgViewRect.Left + 1 ) * sclX ) ;
						wH = maxwH ;
					}
					 lW = hs;
				}
				// The bitmap header takes the buffer dimensions; empty bands are skipped.
				if ( hs > 0 && maxwH > 0 ) {
					bitmapInfo.bmiHeader.biHeight = hs ;
					bitmapInfo.bmiHeader.biWidth  = maxwH ;

					// When setFileScale returns a value other than 1, the source rectangle is
					// scaled by it before the buffer is filled.
					extZoom = setFileScale( ( ext.XMax - ext.XMin ) * ahp.Viewer.Zoom, cutExt.XMax - cutExt.XMin ) ;
					if ( extZoom != 1.0 ) {
						fullImgViewRect = LorlaRel.RTL.__Global.Rect( LorlaRel.RTL.__Global.Floor( fullImgViewRect.Left   * extZoom ),
												  LorlaRel.RTL.__Global.Floor( fullImgViewRect.Top    * extZoom ),
										  (int)LorlaRel.RTL.__Global.Round( fullImgViewRect.Right  * extZoom ),
										  (int)LorlaRel.RTL.__Global.Round( fullImgViewRect.Bottom * extZoom )
										) ;
					}

					// cutBitmapExt fills bmpDataAnd with the band's pixels at the size in the
					// header.
					ahp.cutBitmapExt( ref bmpDataAnd, sH, fullImgViewRect, hs, maxwH ) ;

					// Transparent drawing uses two blits. The mask from get24bAndMask is combined
					// with SRCAND, then the buffer reworked by get24bOrMask is combined with
					// SRCPAINT. The mask needs its own buffer of sH bytes, allocated once.
					if ( makeTransparent ) {
						if ( !fullPaintTransparency )
							ahp.prepTransparent() ;
						if ( M == bmpDataAnd ) {
							byte[] m4 = null ;
							LorlaRel.RTL.__Global.SetLength<byte>( ref m4, sH );
							M = m4 ;
						}
						ahp.get24bAndMask( bmpDataAnd, M ) ;
						{
							// The bitmap header is copied to unmanaged memory for each blit and
							// freed in finally, even if the blit throws.
							ptrInfo = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( TBitmapInfo ) ) );
							try {
							Marshal.StructureToPtr( bitmapInfo, ptrInfo, false );
							ahp.Viewer.Canvas.StretchDIBits(
									(int)( fullScrViewRect.Left - LorlaRel.RTL.__Global.Round( shiftX ) ),
									(int)( fullScrViewRect.Top  - LorlaRel.RTL.__Global.Round( shiftY ) )
									, wH, lW, y, 0, maxwH, hs, M, ptrInfo,
									0, 0x008800C6u // SRCAND
								);
							}
							finally {
					  			Marshal.FreeHGlobal( ptrInfo );
				  			}
						}
						ahp.get24bOrMask( bmpDataAnd, M ) ;
						RWO = 0x00EE0086u; // SRCPAINT
					}
					else {
						// Without transparency, the band is copied straight onto the canvas.
						RWO = 0x00CC0020u; // SRCCOPY
					}

					ptrInfo = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( TBitmapInfo ) ) );
					try {
					Marshal.StructureToPtr( bitmapInfo, ptrInfo, false );
					ahp.Viewer.Canvas.StretchDIBits(
						(int)( fullScrViewRect.Left - LorlaRel.RTL.__Global.Round( shiftX ) ),
						(int)( fullScrViewRect.Top  - LorlaRel.RTL.__Global.Round( shiftY ) )
						, wH, lW, y, 0, maxwH, hs, bmpDataAnd, ptrInfo,
						0, RWO
					);
					}
					finally {
			  			Marshal.FreeHGlobal( ptrInfo );
		  			}

					result = true ;
				}
			}

			// Both buffers are dropped once all bands are drawn.
			if ( M != bmpDataAnd )
				M = null ;

			if ( sH > 0 )  bmpDataAnd = null ;

			// draw extent
			if ( _border ) {
				ahp.Viewer.Canvas.Brush.Color = __Global.ConvertColor( 0xFFFF00 );
				ahp.Viewer.Canvas.FrameRect( __Global.MakeRect( ClRct.Left, ClRct.Top, ClRct.Right + 1, ClRct.Bottom + 1 ) ) ;
			}

			return result ;

			#endregion cTImage::Draw
		}

		/// <summary>
		/// Initialize for drawing.
		/// </summary>
		protected internal void setUpInternal(
		) {
			#region cTgImage::setUp

			DRAROVEL_LayerPixel g = this ;

			// The correction table is prepared for every bit depth before a line reader is chosen.
			g.prepCorTbl() ; // always make a table

			colorsNo = 256 ;

			// For 1-bit images, testMask holds one bit per pixel, with testMask[0] = 0x80
			// selecting the leftmost pixel of a byte.
			if ( realBitCount == 1 ) {
				// DRAROVEL_Bitmap GetLine
				this.getLineFunc = this.get1BLine;

				testMask[0] = 0x80 ;
				testMask[1] = 0x40 ;
				testMask[2] = 0x20 ;
				testMask[3] = 0x10 ;
				testMask[4] = 0x8  ;
				testMask[5] = 0x4  ;
				testMask[6] = 0x2  ;
				testMask[7] = 0x1  ;
			}
			else
			if ( realBitCount == 4 ) {
				// DRAROVEL_Bitmap GetLine
				this.getLineFunc = this.get4BLine;

				// For 4-bit images, the high nibble holds the first pixel of a byte.
				testMask[0] = 0xF0 ;
				testMask[1] = 0x0F ;
			}
			else
				// DRAROVEL_Bitmap GetLine
				setLineFuncAddr( ref this.getLineFunc );

			// only entire image
			workSrcRect = LorlaRel.RTL.__Global.Rect( 0, 0, FCellWidth - 1, FCellHeight - 1 );

			#endregion cTgImage::setUp
		}

		/// <summary>
		/// Initialize for drawing.
		/// </summary>
		protected internal override void setUp(
		) {
			#region cTgImage::setUp

			DRAROVEL_LayerPixel g = this ;

			// The base setup runs first; the remaining steps only fill values that are still
			// unset.
			base.setUp() ;

			// A cell size of zero falls back to the bitmap size, and this must happen before
			// setUpInternal, which reads the cell sizes.
			if ( FCellWidth == 0 )
			     FCellWidth  = FBitWidth ;

			if ( FCellHeight == 0 )
			     FCellHeight = FBitHeight ;

			// A positive GridBand in the parameters marks the image as a grid.
			if ( !FIsGridImage && g.Params.Pixel.GridBand > 0 )
			     FIsGridImage = true ;

			g.setUpInternal();

			if ( FPagesCount == 0 ) {
				FPagesCount         = 1 ;
				FCurrentPage        = 1 ;
			}

			// Grayscale and native grid images default to one band, and all others to three.
			if ( FBandsCount == 0 ) {
				if( isGrayScaleImage || FIsNativeGridImage ) {
					FBandsCount         = 1 ;
				}
				else
					FBandsCount         = 3 ;
			}

			// A single-band image is given 8 bits per pixel and is marked grayscale unless it is a
			// grid. The resulting flags are copied into the file info.
			if ( FPixelFileInfo.BitsPerPixel == 0 ) {
				if ( FBandsCount == 1 ) {
					FPixelFileInfo.BitsPerPixel = 8 ;
					if ( !FIsGridImage )
					     isGrayScaleImage       = true ;
				}
				else
					FPixelFileInfo.BitsPerPixel = realBitCount ;

				FPixelFileInfo.BandsNumber      = FBandsCount ;
				FPixelFileInfo.GridImage        = FIsGridImage ;
				FPixelFileInfo.GrayScaleImage   = isGrayScaleImage ;
			}

			// The first setup records the base cell sizes that the transform branch of
			// drawInternalPS shrinks and restores.
			if ( baseCellWidth == 0 ) {
				baseCellWidth  = FCellWidth ;
				baseCellHeight = FCellHeight ;
			}

			DRAROVEL_Extent ext = g.Extent ;

			// A zero scale resets the scales to 1 and -1 and the working extent to the origin.
			if ( ( scaleX ==0 ) || ( scaleY ==0 ) ) {
				scaleX = 1;
				scaleY = -1 ;
				ext = __Global.GisExtent( 0.0, 0.0, 0.0, 0.0 );
			}

			// An empty extent is built from the cell counts with a half-pixel offset. For 100 × 50
			// cells at scales 1 and -1, X runs -0.5..99.5 and Y runs -49.5..0.5.
			if ( __Global.GisIsEmptyExtent( g.Extent ) )	{
				ext.XMin = ext.XMin - ( 0.5 * scaleX );
				ext.YMax = ext.YMax - ( 0.5 * scaleY );
				ext.XMax = ext.XMin +  FCellWidth * scaleX ;
				ext.YMin = ext.YMax +  FCellHeight * scaleY;
				g.Extent  = ext;
			}

			// A palette is made for every bit depth other than 24.
			if ( realBitCount != 24 )
				g.makeBitmapPaletteSafe();

			// Every other pixel layer in the viewer is made dormant; the do-while runs once per
			// item.
			if ( g.Viewer != null ) {
				Int32 i = 0, iStop;
				iStop = g.Viewer.Items.Count - 1 ;
				if ( i <= iStop ) {
					iStop++ ;
					do {
						if ( g.Viewer.Items[i] is DRAROVEL_LayerPixel && g.Viewer.Items[i] != (object)this )
							( g.Viewer.Items[i] as DRAROVEL_LayerAbstract ).Dormant() ;
						i++ ;
					} while ( i != iStop );
				}
			}

			setupParams() ;

			// Empty file info is filled from a resource format with the bitmap width and height;
			// grid and non-grid images use different formats.
			if ( FIsGridImage ) {
				setGridImage( true ) ;
				if ( __Global.IsStringEmpty( FFileInfo ) )
					FFileInfo = LorlaRel.RTL.__Global.Format( AliasResources.KeyVerifier.GetString( 177142 ), new object[] { FBitWidth, FBitHeight } );
			}
			else {
				if ( __Global.IsStringEmpty( FFileInfo ) )
					FFileInfo = LorlaRel.RTL.__Global.Format( AliasResources.KeyVerifier.GetString( 177212 ), new object[] { FBitWidth, FBitHeight } ) ;
			}

			#endregion cTgImage::setUp
		}

		/// <summary>
		/// Handle viewer attach.
		/// </summary>
		protected internal override void attachViewer(
		) {
			#region cTgImage::cTgImage

			DRAROVEL_LayerPixel g = this ;

			base.attachViewer() ;

			if ( FIsGridImage == true ) {
				Int32 i = 0, iStop;
				DRAROVEL_LayerAbstract li;
				iStop = g.Viewer.Items.Count - 1 ;
				if ( i <= iStop ) {
					iStop++ ;
					do {
						li = ( g.Viewer.Items[i] as DRAROVEL_LayerAbstract ) ;
						if ( ( li is DRAROVEL_LayerPixel ) && ( li != this ) ) {
							_ = ( li as DRAROVEL_LayerPixel ).IsGridImage ;
						}
						i++ ;
					} while ( i != iStop );
				}

				i = 0 ;
				iStop = g.Viewer.Items.Count - 1 ;
				if ( i <= iStop ) {
					iStop++ ;
					do {
						li = ( g.Viewer.Items[i] as DRAROVEL_LayerAbstract ) ;
						if ( ( li is DRAROVEL_LayerPixel ) && ( li != this ) ) {
							_ = ( li as DRAROVEL_LayerPixel ).IsGridImage ;
						}
						i++ ;
					} while ( i != iStop );
				}
			}

			#endregion cTgImage::cTgImage
		}

		/// <summary>
		/// <inheritdoc />
		/// </summary>
		protected internal override void applyConfigOptions(
			DRAROVEL_Ini       _ini
		) {
			DRAROVEL_LayerPixel g = this ;
			base.applyConfigOptions( _ini );

			// The current page is read with its present value as the default.
			g.CurrentPage = _ini.ReadInteger( AliasResources.KeyVerifier.GetString( 177272 ), g.CurrentPage );
		}

		/// <summary>
		/// <inheritdoc />
		/// </summary>
		protected internal override void storeConfigOptions(
			DRAROVEL_Ini       _ini
		) {
			DRAROVEL_LayerPixel g = this ;
			base.storeConfigOptions( _ini );

			// The current page is written after the base options.
			_ini.WriteInteger( AliasResources.KeyVerifier.GetString( 177298 ), g.CurrentPage, 0 );
		}

		/// <summary>
		/// Setup for cache parameters.
		/// </summary>
		protected internal virtual void setupParams() {

			#region cTImage::SetupForImage
			DRAROVEL_LayerPixel g = this ;

			// Without a viewer, no parameters are set up.
			if ( g.Viewer == null )    return;

			// An AlphaBand of -1 turns partial transparency off, 0 uses the layer default, and a
			// positive value turns it on.
			if ( g.Params.Pixel.AlphaBand == -1 )
			     isPartialTransparent = false;
			else
			if ( g.Params.Pixel.AlphaBand == 0 )
			     isPartialTransparent = defaultPartialTransparent;
			else
			     isPartialTransparent = true;

			// Partial transparency takes effect only when the viewer paints through a cache.
			if ( !g.Viewer.CachedPaint )
			     isEffectivePartialTransparent = false;
			else
			     isEffectivePartialTransparent = isPartialTransparent;

			// if less then 3 bands, create mapping based on existing bands count
			int checkab = 0;

			if ( !FIsGridImage && g.Params.Pixel.GridBand > 0 )
				FIsGridImage = true;

			if ( FIsGridImage == true ) {
				// For grids, a GridBand of -1 counts as three undefined bands. A GridBand of 0 or
				// one past the band count is reset to 1.
				if ( g.Params.Pixel.GridBand == -1 ) {
					if ( FIsNativeGridImage || FIsGridImage )
						checkab = checkab + 3 ;
				}
				else
				if ( g.Params.Pixel.GridBand == 0 )
					g.Params.Pixel.GridBand = 1;
				else
				if ( g.Params.Pixel.GridBand > FBandsCount )
					g.Params.Pixel.GridBand = 1;

				if ( FGridBand == 0 )
					FGridBand = g.Params.Pixel.GridBand ;

				// DEM creation arrangement

				bandsMap[ 0 ] = 0 ;
				bandsMap[ 1 ] = 1 ;
				bandsMap[ 2 ] = 2 ;
			}
			else {
				// Positive band numbers are 1-based and become 0-based indexes. Zero keeps the
				// channel's default index, and a negative value maps to band 0 and counts as
				// undefined.
				if ( g.Params.Pixel.RedBand > 0 )
					bandsMap[ 0 ] = g.Params.Pixel.RedBand - 1;
				else
				if ( g.Params.Pixel.RedBand == 0 )
					bandsMap[ 0 ]= 0 ;
				else {
					bandsMap[ 0 ]= 0 ;
					checkab++;
				}

				if ( g.Params.Pixel.GreenBand > 0 )
					bandsMap[ 1 ] = g.Params.Pixel.GreenBand - 1;
				else
				if ( g.Params.Pixel.GreenBand == 0 )
					bandsMap[ 1 ] = 1;
				else {
					bandsMap[ 1 ] = 0 ;
					checkab++ ;
				}

				if ( g.Params.Pixel.BlueBand > 0 )
					bandsMap[ 2 ] = g.Params.Pixel.BlueBand - 1;
				else
				if ( g.Params.Pixel.BlueBand == 0 )
					bandsMap[ 2 ] = 2;
				else {
					bandsMap[ 2 ] = 0 ;
					checkab++;
				}

				if ( g.Params.Pixel.AlphaBand > 0 )
					bandsMap[ 3 ] = g.Params.Pixel.AlphaBand - 1;
				else
				if ( g.Params.Pixel.AlphaBand == 0 )
					bandsMap[ 3 ] = 3;
				else
					bandsMap[ 3 ] = 0 ;
			}

			// The i*Band fields hold the chosen bands back in 1-based form.
			iRedBand  = bandsMap[ 0 ] + 1;
			iGreenBand= bandsMap[ 1 ] + 1;
			iBlueBand = bandsMap[ 2 ] + 1;
			iAlphaBand= bandsMap[ 3 ] + 1;

			// With three or fewer bands, the chosen mapping moves into bandsIdxReMapArray and
			// bandsMap returns to identity. With more than three bands, the remap is identity and
			// bandsMap keeps the selection.
			if ( FBandsCount > 3 ) {
				bandsIdxReMapArray[ 0 ] = 0;
				bandsIdxReMapArray[ 1 ] = 1;
				bandsIdxReMapArray[ 2 ] = 2;
				bandsIdxReMapArray[ 3 ] = 3;
			}
			else {
				bandsIdxReMapArray[ 0 ] = bandsMap[ 0 ];
				bandsIdxReMapArray[ 1 ] = bandsMap[ 1 ];
				bandsIdxReMapArray[ 2 ] = bandsMap[ 2 ];
				bandsIdxReMapArray[ 3 ] = bandsMap[ 3 ];

				bandsMap[ 0 ] = 0 ;
				bandsMap[ 1 ] = 1 ;
				bandsMap[ 2 ] = 2 ;
				bandsMap[ 3 ] = 3;
			}

			// check if in after mapping transparently problems appear
			if ( checkab >= 3 ) {
				// bands are undefined so prepare transparent color
				if ( internalTransparentColor.rgbReserved != 255 ) {
					internalTransparentColor.rgbReserved = 255 ;
					internalTransparentColor.rgbBlue     = 0 ;
					internalTransparentColor.rgbGreen    = 0 ;
					internalTransparentColor.rgbRed      = 0 ;
				}
				if ( !makeTransparent ) {
					g.prepTransparent() ;
					makeTransparent = true ;
				}
			}

			// second GID band map definition and only for bands greater then 3
			makeSomeCorrection = false ;

			// A non-grid image with a nonzero GridBand becomes a grid, and all three channels read
			// the band at index GridBand - 1, giving grayscale.
			if ( FIsGridImage == false ) {
				if ( g.Params.Pixel.GridBand != 0 ) {

					if ( g.Params.Pixel.GridBand > FBandsCount )
						g.Params.Pixel.GridBand = 1;

					FGridBand = g.Params.Pixel.GridBand ;
					FIsGridImage = true ;

					bandsIdxReMapArray[ 0 ] = 0;

					// make grayscale
					bandsMap[ 0 ] = FGridBand - 1;
					bandsMap[ 1 ] = bandsMap[ 0 ];
					bandsMap[ 2 ] = bandsMap[ 0 ];
				}
			}
			else { // make grayscale
				bandsMap[ 0 ] = FGridBand - 1;
				bandsMap[ 1 ] = bandsMap[ 0 ];
				bandsMap[ 2 ] = bandsMap[ 0 ];
			}

			FGridBand = g.Params.Pixel.GridBand;

			if ( g.IsGridImage )
				prepAltitudeMapTbl() ;

			// these tables can be dynamicaly generated
			makeTransparent =  ( g.Params.Pixel.TransparentZones.Count > 0 ) ||
								(
								   (
									  ( internalTransparentColor.rgbReserved == 255 ) || isPartialTransparent
								   ) &&
								   ( !isEffectivePartialTransparent )
								) ;
			makeGrayMap     = ( g.Params.Pixel.GrayMapZones.Count > 0 ) ;
			makeRedMap      = ( g.Params.Pixel.RedMapZones.Count > 0 ) ;
			makeGreenMap    = ( g.Params.Pixel.GreenMapZones.Count > 0 ) ;
			makeBlueMap     = ( g.Params.Pixel.BlueMapZones.Count > 0 ) ;
			makeFullRGBMap  = ( g.Params.Pixel.FullRGBMapZones.Count > 0 ) ;

			// if need for transparency generate before histogram
			if ( makeTransparent && ( !isBasicHistogram ) )   g.prepTransparent() ;

			if ( ( g.Params.Pixel.Histogram ) && ( !isBasicHistogram ) && ( !isFromNet ) )
				g.makeHistogram() ;

			if ( makeFullRGBMap )  g.prepFullRGBMapTbl() ;

			// A channel shift, brightness or contrast also counts as an RGB map.
			makeRGBMap = ( makeRedMap ||
							   makeGreenMap ||
							   makeBlueMap ||
							   ( g.Params.Pixel.Red != 0 ) ||
							   ( g.Params.Pixel.Blue != 0 ) ||
							   ( g.Params.Pixel.Green != 0 ) ||
							   ( g.Params.Pixel.Brightness != 0 ) ||
							   ( g.Params.Pixel.Contrast != 0 )
						 ) ;
			// setup all values for image
			makeSomeCorrection = (	makeTransparent ||
									makeRGBMap ||
									g.Params.Pixel.Inversion ||
									g.Params.Pixel.Histogram ||
									g.Params.Pixel.GrayScale
								 );

			// assign change only when other flags changed
			if ( ( isInverted != g.Params.Pixel.Inversion ) ) {
				isHistogram = false;
				isInverted = g.Params.Pixel.Inversion ;
			}

			// The final correction table is built only when at least one correction is active.
			if ( makeSomeCorrection )
				g.prepFinalCorTable() ;

			if ( FIsGridImage ) {
				// A non-native grid with equal minimum and maximum Z gets the range 0..255.
				if ( FMinZ == FMaxZ ) {
					if ( !FIsNativeGridImage ) {
						FMinZ = 0.0f;
						FMaxZ = 255.0f;
					}
				}

				// reset NoDataValue even when there is next DEM with different value
				if ( FNoDataValue != ( float )g.Params.Pixel.GridNoValue )
					g.Params.Pixel.GridNoValue = FNoDataValue;
			}

			// Grayscale band mapping (Gid only)
			// if in one of RTG bands pixel value is NoValue, then we need to make it transparent
			if ( ( ( !FIsGridImage ) ||
				( !FIsNativeGridImage && ( iGridBand == 0 ) )
				) &&
				FIsGridImage && ( FBandsCount < 3 ) )
			{
				// grayscale image
				bandsIdxMapArray[ 0 ] = 0 ;
				bandsIdxMapArray[ 1 ] = 0 ;
				bandsIdxMapArray[ 2 ] = 0 ;
			}

			// Transparency is prepared once more after all other tables are built.
			if ( makeTransparent )
				g.prepTransparent();

			#endregion cTImage::SetupForImage
		}
		#endregion Protected

		#endregion cTImage
	}
}
