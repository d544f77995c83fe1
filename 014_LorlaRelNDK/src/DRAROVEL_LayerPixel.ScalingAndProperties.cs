/*
 * Resizes 24-bit bitmaps with a two-pass separable filter, and supplies the pixel layer's
 * interpolation, colour-adjustment and shading helpers. ScaleBitmap filters every source row
 * horizontally into a temporary bitmap, then filters every column of that bitmap vertically into
 * the destination, rebuilding one shared contributor table between the passes. DrawResampledImage
 * maps a bottom-up byte buffer and its alpha buffer onto the viewer canvas and alpha-blends it
 * there. PrepareViewRects fills the work rectangle and extent fields before the layer's view
 * getters are called. InterpolateGridValue, RecomputeGridRange and ComputeShadowColor share the
 * layer's no-data value, its FMinZ/FMaxZ range and the prevShadow state.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Drawing;
	using System.Security.Cryptography ;
	using LorlaRel.RTL ;


	/// <summary>
	/// Specialized DRAROVEL_LayerAbstract for Pixel Layer implementation.
	/// </summary>
	public partial class DRAROVEL_LayerPixel: DRAROVEL_LayerAbstract

	{
		/// <summary>
		/// Fast bit resample code.
		/// </summary>
		/// <param name="_srcBmp">
		/// Source bitmap
		/// </param>
		/// <param name="_dstBmp">
		/// Destination bitmap
		/// </param>
		public void ScaleBitmap(Bitmap _srcBmp, Bitmap _dstBmp) {
			float scale_x, scale_y ;
			int src_width, dst_width ;
			int src_height, dst_height ;
			Bitmap TempBmp = null ;
			TBitmapEx SrcBitmapEx, DestBitmapEx ;
			int start_pos ;
			int i, j, n, p;
			float center ;
			double width, weight, left, right;
			TContributorEntry[] contrib = null ;
			IntPtr Dest ;
			TRGBTriple sample_color ;
			float radius ;
			int lineLen ;
			int[] r = null;
			int[] g = null;
			int[] b = null;
			// Null bitmaps or zero widths leave the destination untouched; the later check also
			// catches zero heights.
			if ( ( _srcBmp == null ) || ( _dstBmp == null ) )
				return;
			if ( ( _srcBmp.Width == 0 ) || ( _dstBmp.Width == 0 ) )
				return;
			// Very narrow targets (6 pixels or fewer) use a kernel radius of 1 instead of 3, so
			// the support does not dwarf the output.
			if ( _dstBmp.Width > 6 )
				radius = 3.0f ;
			else
				radius = 1.0f ;
			src_width = _srcBmp.Width;
			src_height = _srcBmp.Height;
			dst_width = _dstBmp.Width;
			dst_height = _dstBmp.Height;
			if ( ( src_width == 0 ) || ( src_height == 0 ) || ( dst_width == 0 ) || ( dst_height == 0 ) )
				return;
			// One set of channel buffers serves both passes: the horizontal pass indexes it by
			// source column and the vertical pass by source row, so it is sized to the larger
			// source dimension.
			if ( src_height > src_width ) {
				LorlaRel.RTL.__Global.SetLength( ref r, src_height ) ;
				LorlaRel.RTL.__Global.SetLength( ref g, src_height ) ;
				LorlaRel.RTL.__Global.SetLength( ref b, src_height ) ;
			}
			else {
				LorlaRel.RTL.__Global.SetLength( ref r, src_width ) ;
				LorlaRel.RTL.__Global.SetLength( ref g, src_width ) ;
				LorlaRel.RTL.__Global.SetLength( ref b, src_width ) ;
			}
           
			TempBmp = null ;
			try {
				
            // With more than one pixel on both sides, the scale maps first pixel to first and last
            // to last: a source of 101 and a target of 51 give (51-1)/(101-1) = 0.5, so target
            // pixel 50 centres on source pixel 100.
            if ( ( src_width == 1 ) || ( dst_width == 1 ) )
               scale_x = ( ( float )dst_width ) / ( ( float )src_width ) ;
            else
               scale_x = ( ( float )dst_width - 1 ) / ( ( float )src_width - 1 ) ;

            if ( ( src_height == 1 ) || ( dst_height == 1 ) )
               scale_y = ( ( float )dst_height ) / ( ( float )src_height ) ;
            else
               scale_y = ( ( float )dst_height - 1 ) / ( ( float )src_height - 1 ) ;

            // The contributor table is reused by both passes, so it needs max(dst_width,
            // dst_height) entries.
            lineLen = 	dst_width ;
            if ( dst_width < dst_height )
               lineLen = dst_height ;
            if ( src_height > src_width )
               TempBmp = new Bitmap( lineLen, src_height, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
            else
               TempBmp = new Bitmap( lineLen, src_width, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
			   LorlaRel.RTL.__Global.SetLength( ref contrib, lineLen ) ;
            // When shrinking, the kernel support widens by 1/scale: radius 3 at scale 0.5 gives a
            // half-width of 6 source pixels.
            if ( scale_x < 1.0f )
               width = radius/scale_x ;
            else
               width = radius ;
            // n is sized from the wider of the two passes' supports, so one allocation size (n +
            // 3) fits every entry in both passes; a half-width of 6 gives n = 13 and 16 slots.
            if ( scale_y < 1.0f ) {
               if ( width > radius/scale_y )
                  n = ( int )LorlaRel.RTL.__Global.Trunc( ( ( int )( ( 2.0 *width ) + 1.0 ) ) ) ;
               else
                  n = ( int )LorlaRel.RTL.__Global.Trunc( ( ( int )( ( 2.0 *( radius/scale_y ) ) + 1.0 ) ) ) ;
            }
            else
               n = ( int )LorlaRel.RTL.__Global.Trunc( ( ( int )( ( 2.0 *( width ) ) + 1.0 ) ) ) ;
            // First pass: for each target column, list the source columns it draws from and their
            // weights.
            for ( i = 0; i <= dst_width - 1; i++ ) {
               contrib[i].num = 0 ;
               LorlaRel.RTL.__Global.SetLength( ref contrib[i].contributors, n + 3 ) ;
               // Weights are fixed-point: the kernel value times 256, and when shrinking also
               // times the scale so the wider support still sums to roughly 256.
               center = i/scale_x ;
               left = LorlaRel.RTL.__Global.Floor( center - width ) ;
               right = LorlaRel.RTL.__Global.Ceil( center + width ) ;
               for ( j = ( int )left; j <= ( int )right; j++ ) {
                  if ( scale_x < 1.0f )
                     weight = LanczosKernel( ( center - j ) * scale_x ) * scale_x * 256 ;
                  else
                     weight = LanczosKernel( center - j ) * 256 ;
                  // Weights that round to zero are dropped, so num counts only contributors that
                  // affect the colour.
                  if ( ( int )LorlaRel.RTL.__Global.Round( weight ) != 0 ) {
                     // Indices outside the source are mirrored back: with src_width 10, index -1
                     // reads column 1, index 10 reads column 9 and index 11 reads column 8.
                     if ( j < 0 )
                        p = -j ;
                     else if ( j >= src_width )
                        p = ( src_width - j ) + ( src_width - 1 ) ;
                     else
                        p = j ;
                     start_pos = contrib[i].num ;
                     contrib[i].num++ ;
                     contrib[i].contributors[start_pos].pixel = p ;
                     contrib[i].contributors[start_pos].weight = ( int )LorlaRel.RTL.__Global.Round( weight ) ;
                  }
               }
            }
			// Both wrappers give row pointers through their indexer; pixels are read and written
			// as 3 bytes each.
			SrcBitmapEx = new TBitmapEx( _srcBmp );
            DestBitmapEx = new TBitmapEx( TempBmp );
			try	{			
			
            // Each source row is copied into the r/g/b buffers, then each target column is
            // resampled from them into the same row of the temporary bitmap.
            for ( i = 0; i <= src_height - 1; i++) {
               Dest = SrcBitmapEx [ i ] ;
               for ( j = 0; j <= src_width  - 1; j++) {
                  r[j] = Marshal.ReadByte( Dest, j * 3 + 0 ) ;
                  g[j] = Marshal.ReadByte( Dest, j * 3 + 1 ) ;
                  b[j] = Marshal.ReadByte( Dest, j * 3 + 2 ) ;
               }
               Dest = DestBitmapEx [ i ] ;
               for ( j = 0; j <= dst_width - 1; j++) {
                  sample_color = ResampleColor( contrib[j].num, contrib[j].contributors, r, g, b );
                  Marshal.WriteByte( Dest, j *3 +0, sample_color.rgbtRed );
                  Marshal.WriteByte( Dest, j *3 +1, sample_color.rgbtGreen );
                  Marshal.WriteByte( Dest, j *3 +2, sample_color.rgbtBlue );
               }
            }
			}
			finally {
				object objtemp_0 = DestBitmapEx ;
				__Global.FreeObject( ref objtemp_0 ) ;
				DestBitmapEx = ( TBitmapEx )objtemp_0 ;
				objtemp_0 = SrcBitmapEx ;
				__Global.FreeObject( ref objtemp_0 ) ;
				SrcBitmapEx = ( TBitmapEx )objtemp_0 ;
			}
            
            // Second pass: the contributor table is rebuilt in place for rows, with num reset to 0
            // for each entry before it is refilled.
            if ( dst_height < src_height )
               width = radius/scale_y ;
            else
               width = radius ;
            for ( i = 0; i <= dst_height - 1; i++) {
               contrib[i].num = 0 ;
               LorlaRel.RTL.__Global.SetLength( ref contrib[i].contributors, n + 3 ) ;
               center = i/scale_y ;
               left = LorlaRel.RTL.__Global.Floor( center - width ) ;
               right = LorlaRel.RTL.__Global.Ceil( center + width ) ;
               for ( j = ( int )left; j <= ( int )right; j++ ) {
                    if ( scale_y < 1.0f )
                    weight = LanczosKernel( ( center - j ) * scale_y ) * scale_y * 256.0 ;
                  else
                    weight = LanczosKernel( center - j ) * 256 ;
                    if ( ( int )LorlaRel.RTL.__Global.Round( weight ) != 0 ) {
                     if ( j < 0 )
                        p = - j ;
                     else if ( j >= src_height )
                        p = (src_height - j) + ( src_height  - 1 ) ;
                     else 
                        p = j ;
                     start_pos = contrib[i].num ;
                     contrib[i].num++ ;
                     contrib[i].contributors[start_pos].pixel = p ;
                    contrib[i].contributors[start_pos].weight = ( int )LorlaRel.RTL.__Global.Round( weight ) ;
                  }
               }
            }
			
            // The temporary bitmap now has dst_width filtered columns and src_height rows; it
            // becomes the source of the vertical pass.
            SrcBitmapEx = new TBitmapEx( TempBmp );
            DestBitmapEx = new TBitmapEx( _dstBmp );
			try	{						
            // For each column, the src_height values are gathered into the channel buffers and
            // then resampled into dst_height rows of the destination.
            for ( j = 0; j <= dst_width - 1; j++) {
               for ( i = 0; i <= src_height  - 1; i++) {
                  Dest = SrcBitmapEx [ i ] ;
                  r[i] = Marshal.ReadByte( Dest, j * 3 + 0 ) ;
                  g[i] = Marshal.ReadByte( Dest, j * 3 + 1 ) ;
                  b[i] = Marshal.ReadByte( Dest, j * 3 + 2 ) ;
               }
               for ( i = 0; i <= dst_height  - 1; i++) {
                  sample_color = ResampleColor( contrib[i].num, contrib[i].contributors, r, g, b );
                  Dest = DestBitmapEx [ i ] ;
                  Marshal.WriteByte( Dest, j *3 +0, sample_color.rgbtRed );
                  Marshal.WriteByte( Dest, j *3 +1, sample_color.rgbtGreen );
                  Marshal.WriteByte( Dest, j *3 +2, sample_color.rgbtBlue );
               }
            }
			}
			finally {
				object objtemp_0 = DestBitmapEx ;
				__Global.FreeObject( ref objtemp_0 ) ;
				DestBitmapEx = ( TBitmapEx )objtemp_0 ;
				objtemp_0 = SrcBitmapEx ;
				__Global.FreeObject( ref objtemp_0 ) ;
				SrcBitmapEx = ( TBitmapEx )objtemp_0 ;
			}
			// Only after both passes succeed are the contributor arrays released; the outer
			// finally releases the temporary bitmap and channel buffers on every path.
			for ( i = lineLen - 1; i >= 0; i-- )
				LorlaRel.RTL.__Global.SetLength( ref contrib[i].contributors, 0 ) ;
			LorlaRel.RTL.__Global.SetLength( ref contrib, 0 ) ;
			}
			finally {
				object objtemp_1 = TempBmp ;
				__Global.FreeObject( ref objtemp_1 ) ;
				TempBmp = ( Bitmap )objtemp_1 ;
				LorlaRel.RTL.__Global.SetLength( ref b, 0 ) ;
				LorlaRel.RTL.__Global.SetLength( ref g, 0 ) ;
				LorlaRel.RTL.__Global.SetLength( ref r, 0 ) ;
			}
		}

	#region DRAROVEL_LayerAbstract
		/// <inheritdoc/>
		public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass()
		{
			return MetaClass.fInstance ;
		}
	#endregion

	#region IMPLEMENTATION
		/// <summary>
		/// Cubic ramp 2|x|^3 - 3|x|^2 + 1 for |x| &lt; 1 and 0 beyond: x = 0.5 gives (1 - 3)*0.25 +
		/// 1 = 0.5.
		/// </summary>
		private float CubicWeight( float x ) {
			float ax ;
			ax = ( float )LorlaRel.RTL.__Global.Abs( x ) ;
			if ( ax < 1.0f )
			   ax = ( float )( ( 2.0 *ax - 3.0 )*LorlaRel.RTL.__Global.Sqr( ax )+ 1.0 ) ;
			else
			   ax = 0.0f ;
			return ax ;
		}

		/// <summary>
		/// Fills weight_nr from index 0 with CubicWeight(x - i) for each i in [start, end), using 0
		/// for negative i, then forces the first three weights to sum to 1; weight_nr needs at
		/// least three slots.
		/// </summary>
		private void FillKernelWeights( int start, int end, float[] weight_nr, double x, int end1 ) {
			int ii = 0;
			for ( int i = start; i <= end - 1; i++ ) { 
			   if ( i < 0 )
				  weight_nr[ii] = 0 ;
			   else
				  weight_nr[ii] = CubicWeight( ( float )( x - i ) ) ;
			   ii++;
			}
			// Inside the grid the third weight absorbs the remainder: start 4, end 6, x 4.25 gives
			// 0.84375 and 0.15625, so weight_nr[2] = 0. Past end1 the third weight is zeroed and
			// the first takes the remainder instead.
			if ( end <= end1 )
			   weight_nr[2] = 1.0f -weight_nr[0] -weight_nr[1] ;
			else {
			   weight_nr[2] = 0.0f ;
			   weight_nr[0] = 1.0f -weight_nr[1] ;
			}
		}

		/// <summary>
		/// Cubic B-spline: 0.5|x|^3 - |x|^2 + 2/3 below 1, (2 - |x|)^3 / 6 from 1 to 2, and 0
		/// beyond; x = 0 gives 2/3 and x = 1 gives 1/6.
		/// </summary>
		private float BSplineWeight( float x ) {
			float ax = default( float );
            ax = ( float )LorlaRel.RTL.__Global.Abs( x ) ;
			if ( ax < 1  ) {
			   float t = ( float )LorlaRel.RTL.__Global.Sqr( ax ) ;

			   ax = ( float )( 0.5 * t*ax - t + ( 2.0 / 3.0 ) ) ;
			}
			else if ( ax < 2 ) {
			   ax = ( float )( 2.0 -ax ) ;
			   ax = ( float )( ( 1.0 / 6.0 )*LorlaRel.RTL.__Global.Sqr( ax )*ax ) ;
			}
			else
			   ax = 0.0f ;
			return ax ;
		}

		/// <summary>
		/// Weighted sum of samples[start..end], with weights read from index 0 onward. Out-of-range
		/// or no-data samples are replaced by the last valid sample seen, starting from max(start,
		/// 0).
		/// </summary>
		private float InterpolateGridValue( int start, int end, int end1, float[] samples, float[] weights ) {
			int i = default( int );
			int index = default( int );
			bool noData = default( bool );
			int first = default( int );
			float result = default( float );
			DRAROVEL_LayerPixel lp = this ;
			index = 0 ;
			result = 0.0f ;
			noData = false ;
			if ( start > 0 )
				first = start ;
			else
				first = 0 ;
			// Validity depends on the sign of the no-data value: if it is zero or negative, valid
			// samples lie above it; otherwise they lie below it.
			if ( NoDataValue <= 0 ) {
				for ( i = start; i <= end; i++) {
					// Example with no-data -9999, samples [10, -9999, 30] and weights [0.25, 0.5,
					// 0.25]: 2.5, then 10 * 0.5 from the substitute gives 7.5, then 7.5 more gives
					// 15.
					if ( ( i >= 0 ) && ( i <= end1 ) ) {
						if ( samples[i] > lp.NoDataValue ) {
							result = result+weights[index] * samples[i] ;
							first = i ;
						}
						else if ( samples[first] > lp.NoDataValue )
							result = result+weights[index] * samples[first] ;
						else
							noData = true ;
					}
					else if ( samples[first] > lp.NoDataValue )
						result = result+weights[index] * samples[first] ;
					else
						noData = true;
					index++;
				}
			}
			else {
				for ( i = start; i <= end; i++) {
					if ( ( i >= 0 ) && ( i <= end1 ) ) {
						if ( samples[i] < lp.NoDataValue ) {
							result = result+weights[index] * samples[i] ;
							first = i ;
						}
						else if ( samples[first] < lp.NoDataValue )
							result = result+weights[index] * samples[first] ;
						else
							noData = true ;
					}
					else if ( samples[first] < lp.NoDataValue )
						result = result + weights[index] * samples[first] ;
					else
						noData = true;
					index++;
				}
			}
			// If a sample and its substitute are both invalid, the whole result becomes the
			// no-data value; otherwise it is floored at FMinZ.
			if ( noData )
				result = lp.NoDataValue ;
			else if ( result < FMinZ )
				result = FMinZ ;
			return result;
		}

		/// <summary>
		/// Brightness then contrast on one channel: param is a percentage of 255 added to the
		/// value, then the value is pushed away from 128 (or toward it when sign is negative) by
		/// sign percent of its distance.
		/// </summary>
		private byte AdjustChannel( byte value, int param, int sign ) {
			byte result = default( byte );
			int delta = default( int );
			// Integer arithmetic: value 200 with param 10 gives 2550/100 = 25, so delta is 225.
			delta = ( int )( param * 255/ 100 + value ) ;
			// Continuing, sign 20 gives 225 + 97 * 0.2 = 244.4, which is truncated to 244.
			if ( delta < 128 )
				delta = ( int )LorlaRel.RTL.__Global.Trunc( delta-LorlaRel.RTL.__Global.Abs( 128-delta ) * ( 1.0*sign ) / 100 ) ;
			else
				delta = ( int )LorlaRel.RTL.__Global.Trunc( delta + LorlaRel.RTL.__Global.Abs( 128-delta ) * ( 1.0*sign ) / 100 ) ;
			// Results above 255 clamp to 255, and negative results become 1.
			if ( delta < 0 )
				result = 1;
			else if ( delta > 255 )
				result = 255 ;

			else
				result = ( byte )delta ;
			return result;
		}

		/// <summary>
		/// Adjusts entries 0 to 255 in place, so colors must be a lookup table of at least 256
		/// entries.
		/// </summary>
		private void ApplyBrightnessContrast( ref LorlaRel.RTL.TRGBTriple[] colors, int redDelta, int greenDelta, int blueDelta, int sign ) {
			DRAROVEL_LayerPixel lp = this ;
				int i = 0;
				for ( i = 0; i <= 255; i++ ) { 
				  colors[i].rgbtRed = lp.AdjustChannel( colors[i].rgbtRed, redDelta, sign ) ;
				  colors[i].rgbtGreen = lp.AdjustChannel( colors[i].rgbtGreen, greenDelta, sign ) ;
				  colors[i].rgbtBlue = lp.AdjustChannel( colors[i].rgbtBlue, blueDelta, sign ) ;
				}
		}

		/// <summary>
		/// Copies a bottom-up buffer onto the canvas bitmap with nearest-neighbour sampling. When
		/// the output is larger than the buffer, each index is multiplied by the buffer/output
		/// ratio: bufWidth 100 and outWidth 400 give 0.25, so output column 10 reads buffer column
		/// 2.
		/// </summary>
		private void DrawResampledImage( int outWidth, int bufWidth, int outHeight, int bufHeight, Rectangle srcRect, double offsetY, byte[] buffer, double offsetX ) {
			DRAROVEL_LayerPixel lp = this ;
			IntPtr sPtr ;
			byte[] bPtr ;
			int i, j, tile ;
			int rowCount, colCount, skipRows, skipCols, dstTop, dstLeft ;
			int rowLen, row, col, colourTo ;
			double xFactor, yFactor ;
			int offsetBuffer ;
			byte alpha ;
			bool hasTransp = default( bool );
			int colour = default( int );
			int cScr, cB ;
			DRAROVEL_BitmapEditable bmpE ;

            // Transparent-zone lookups run per pixel only when zones exist.
            if ( lp.Params.Pixel.TransparentZones.Count > 0 )
                hasTransp = true ;
            else
                hasTransp = false ;

			
			bmpE = new DRAROVEL_BitmapEditable( lp.Viewer.Canvas.StartBitmapEdition());
			try {
			if ( outWidth > bufWidth ) 
				xFactor = ( ( double )bufWidth ) / ( ( double )outWidth ) ;
			else
				xFactor = 1.0 ;
			if ( outHeight > bufHeight ) 
				yFactor = ( ( double )bufHeight ) / ( ( double )outHeight ) ;
			else
				yFactor = 1.0 ;
			colourTo = bmpE.BytesPerPixel ;
			// A negative top or left edge is clipped: drawing starts at canvas row or column 0,
			// and the hidden rows or columns are skipped in the buffer.
			if ( srcRect.Top < 0 ) {
				dstTop = 0 ;
				skipRows = -srcRect.Top ;
			}
           else {
               dstTop = srcRect.Top ;
               skipRows = 0 ;
           }

			if ( srcRect.Left < 0 ) {
				dstLeft = 0 ;
				skipCols = -srcRect.Left ;
			}
            else {
               dstLeft = srcRect.Left ;
               skipCols = 0 ;
            }

			// Output that runs past the canvas is cut to the canvas; otherwise the skipped rows
			// are subtracted when the remainder still fits.
			if ( dstTop + outHeight > bmpE.Height )
				rowCount = bmpE.Height - dstTop ;
			else {
				rowCount = outHeight ;
				if ( rowCount + skipRows < bmpE.Height )
					rowCount = rowCount - skipRows ;
			}

			if ( dstLeft + outWidth > bmpE.Width )
				colCount = bmpE.Width - dstLeft ;
			else {
				colCount = outWidth ;
				if ( colCount + skipCols < bmpE.Width )
					colCount = colCount - skipCols ;
			}

			// Buffer rows are 3 bytes per pixel padded to 4 bytes: bufWidth 10 gives 33/4*4 = 32
			// bytes. The alpha buffer, by contrast, is unpadded at bufWidth bytes per row.
			rowLen = ( bufWidth + 1 ) * 3 / 4 * 4 ;
			for ( i = 0; i <= ( rowCount ) - 1; i++) {
				// The buffer is stored bottom-up, so canvas row i reads buffer row outHeight - 1 -
				// i after skip and offset, clamped to the buffer.
				row = LorlaRel.RTL.__Global.Floor( ( outHeight - i - 1 - skipRows - offsetY ) * yFactor ) ;
				if ( row >= bufHeight )
					row = ( bufHeight - 1 ) ;
				else if ( row < 0 )
					row = 0 ;

				sPtr = ( IntPtr )bmpE[dstTop+i]+colourTo *dstLeft ;
				bPtr = buffer ;
				tile = row * rowLen ;
				offsetBuffer = row * bufWidth ;
				for ( j = 0; j <= ( colCount ) - 1; j++) {
					// The first column past the buffer ends this canvas row.
					col = LorlaRel.RTL.__Global.Floor( ( j+offsetX+skipCols ) * xFactor ) ;
					if ( col >= bufWidth )
						break;
					if ( hasTransp ) {
                  int bl = bPtr[tile+3 * (col) + 0] ;
                  int gr = bPtr[tile+3 * (col) + 1] ;
                  int rd = bPtr[tile+3 * (col) + 2] ;
                  // Buffer bytes are blue, green, red; a nonzero AND of the three per-channel
                  // lookups makes the pixel fully transparent.
                  long l = redTransp[rd] & greenTransp[gr] & blueTransp[bl] ; 

						if (  l != 0 )
							alpha = 0 ;
						else
							alpha = alphaBuffer[ offsetBuffer + col ] ;
					}
               else 
                  alpha = alphaBuffer[ offsetBuffer + col ] ;
					// Alpha 0 leaves the canvas pixel as is; alpha 255 copies it directly; 4-byte
					// canvases also get an opaque alpha byte.
					if ( alpha != 0 ) {
						if ( alpha == 255 ) {
							Marshal.WriteByte( sPtr, colourTo*j   , bPtr[tile + 3 * col    ] ) ;
							Marshal.WriteByte( sPtr, colourTo*j+1 , bPtr[tile + 3 * col + 1] ) ;
							Marshal.WriteByte( sPtr, colourTo*j+2 , bPtr[tile + 3 * col + 2] ) ;
							if ( colourTo == 4 )
								Marshal.WriteByte( sPtr, colourTo*j+3 , 255 ) ;
						}
						else
						{
							// A transparent canvas blends against 0 instead of the current canvas
							// byte.
							if ( !bmpE.Transparent)
								colour = Marshal.ReadByte( sPtr, colourTo * j ) ;
							else
								colour = 0 ;
							cScr = bPtr[tile + 3 * col];
                     // Blend example: canvas 200, source 100, alpha 128 gives (200*127 +
                     // 100*128)/255 = 149.
                     cB = ( colour * ( 255 -alpha ) + cScr * alpha ) / 255 ;
							Marshal.WriteByte( sPtr, colourTo * j, (byte)cB) ;

							if ( !bmpE.Transparent )
								colour = Marshal.ReadByte( sPtr, colourTo * j +1 ) ;
							else
								colour = 0 ;
							cScr = bPtr[tile + 3 * col + 1] ;
							cB = ( colour * ( 255 -alpha ) + cScr * alpha ) / 255 ;
							Marshal.WriteByte( sPtr, colourTo * j + 1, (byte)cB) ;

							if ( !bmpE.Transparent )
								colour = Marshal.ReadByte( sPtr, colourTo * j + 2 ) ;
							else
								colour = 0 ;
							cScr = bPtr[tile + 3 * col + 2] ;
							cB = ( colour * ( 255 -alpha ) + cScr * alpha ) / 255 ;
							Marshal.WriteByte( sPtr, colourTo * j + 2, (byte)cB) ;
							if ( colourTo == 4 )
								Marshal.WriteByte( sPtr, colourTo*j+3 , 255 ) ;
						}
					}
				}
			}
			}
			finally {
				// The edited bitmap is saved back to the canvas even if drawing throws, and only
				// then is the wrapper freed.
				lp.Viewer.Canvas.SaveBitmap( bmpE.Bitmap, false ) ;
				object objtemp_0 = bmpE ;
				__Global.FreeObject( ref objtemp_0 ) ;
				bmpE = ( DRAROVEL_BitmapEditable )objtemp_0 ;
			}
		}

		/// <summary>
		/// Converts the current extent to pixel bounds and derives the image and screen view
		/// rectangles; returns false when the screen view is empty, leaving the stride outputs
		/// unset.
		/// </summary>
		private bool PrepareViewRects( DRAROVEL_Extent currentExtentBuf, ref DRAROVEL_Extent extentBuf, ref int x, ref int y, ref int x1, ref int y1, ref System.Drawing.Rectangle srcRectBuf, Rectangle viewportBuf, DRAROVEL_Extent viewExtentBuf, ref Rectangle imgViewBuf, ref Rectangle scrViewBuf, ref DRAROVEL_Extent imgViewExtentBuf, ref DRAROVEL_Extent scrViewExtentBuf, ref int widthBuf, ref int heightBuf, ref int scrWidthBuf, ref int gridLnTo, ref int scrLnTo ) {
			DRAROVEL_LayerPixel lp = this ;
		
			// The extent is scaled by the zoom factors; the minimum is floored and the maximum
			// rounded, so 2.6 to 9.4 becomes 2 to 9.
			extentBuf.XMin = ( double )( currentExtentBuf.XMin*extZoomX ) ;
			extentBuf.XMax = ( double )( currentExtentBuf.XMax*extZoomX ) ;
			extentBuf.YMin = ( double )( currentExtentBuf.YMin*extZoomY ) ;
			extentBuf.YMax = ( double )( currentExtentBuf.YMax*extZoomY ) ;
			x = LorlaRel.RTL.__Global.Floor( ( extentBuf.XMin ) ) ;
			y = LorlaRel.RTL.__Global.Floor( ( extentBuf.YMin ) ) ;
			x1 = ( int )LorlaRel.RTL.__Global.Round( ( extentBuf.XMax ) ) ;
			y1 = ( int )LorlaRel.RTL.__Global.Round( ( extentBuf.YMax ) ) ;

			srcRectBuf = LorlaRel.RTL.__Global.Rect( x, y, x1, y1 ) ;
			// These work fields are assigned before calcRowsNr and the view getters are called
			// below.
			workSrcRect = srcRectBuf ;
			workDestRect = LorlaRel.RTL.__Global.Rect( viewportBuf.Left, viewportBuf.Top, viewportBuf.Right, viewportBuf.Bottom ) ;
			workImageExtent = extentBuf ;
			savedExtent = viewExtentBuf ;
			lp.calcRowsNr();
			imgViewBuf = lp.getImgViewRect(0);
			
			scrViewBuf = lp.getScrViewRect(0);
			imgViewExtentBuf = lp.getImgViewExtent(0);
			scrViewExtentBuf = lp.getScrViewExtent(0);
			widthBuf = imgViewBuf.Right - imgViewBuf.Left ;
			// A zero image width is bumped to 1, so it never yields a zero stride.
			if ( widthBuf == 0 ) {
                widthBuf = widthBuf + 1;
            }
            heightBuf = scrViewBuf.Bottom - scrViewBuf.Top ;
			scrWidthBuf = scrViewBuf.Right - scrViewBuf.Left ;

			if ( ( scrViewBuf.Bottom <= scrViewBuf.Top ) || ( scrViewBuf.Right <= scrViewBuf.Left ) ) {
				return false;
			}
			// 24-bit row strides padded to 4 bytes: a width of 10 gives (30 + 3)/4*4 = 32.
			gridLnTo = ( widthBuf * 3 + 3 )/ 4  * 4 ;
			scrLnTo = ( scrWidthBuf * 3 + 3 )/ 4  * 4 ;
			return true;
				
		}

		/// <summary>
		/// Reads one line, trims it and converts it with DotStrToFloat.
		/// </summary>
		private double ReadDoubleLine( DRAROVEL_BufferedFileStream bFile ) {
			double num = default( double );
			num = __Global.DotStrToFloat( LorlaRel.RTL.__Global.Trim( bFile.ReadLine() ) );
			return num;
		}

		/// <summary>
		/// Keeps the colour's hue and saturation, replaces its lightness with level, and passes the
		/// result through GisSafeColor.
		/// </summary>
		private int WithLightness( int col, double level ) {
			double h = 0, s = 0, l = 0;
			int result = default( int );
			__Global.ColorToHSL( col, ref h, ref s, ref l ); 
			result = __Global.GisSafeColor( __Global.HSLToColor( h,s,level ) );
			return result;
		}


		/// <summary>
		/// Multiplies the colour's lightness by param, floored at 0.
		/// </summary>
		private int ScaleLightness(int col,double param)
		{
			double h = 0,s = 0,l = 0;
			int result;
			__Global.ColorToHSL(col,ref h,ref s,ref l);
			result = __Global.GisSafeColor(__Global.HSLToColor(h,s,LorlaRel.RTL.__Global.Max(0.0, l * param)));
			return result;
		}
        
        /// <summary>
        /// Hill-shading step that keeps state in prevShadow, so samples must arrive in order along
        /// a line. The slope is smoothed as 2/3 of the previous slope plus 1/3 of the new
        /// difference.
        /// </summary>
        private int ComputeShadowColor(int col, double samp)
        {
            DRAROVEL_LayerPixel lp = this;
            int result = col;
            double rate=0.0;
            double angle;
            // A no-data sample returns the colour unchanged and clears the stored slope, so
            // shading restarts after gaps.
            if (samp != NoDataValue)
            {
                if (prevShadow.value == NoDataValue)
                    rate = 0;
                else
                {
                    // The first valid sample after no-data yields slope 0, which is stored; real
                    // slopes begin from the next sample.
                    if (prevShadow.delta == NoDataValue)
                        rate = 0;
                    else
                        rate = 2.0 / 3.0 * prevShadow.delta + 1.0 / 3.0 * (samp - prevShadow.value);
                    prevShadow.delta = rate;
                }
                // The slope angle against sizeShadow, in degrees, sets the lightness factor: a
                // rate equal to sizeShadow gives 45 degrees, 0.5 and factor 1.3; a rate of minus
                // sizeShadow gives -0.75 and factor 0.05.
                angle = LorlaRel.RTL.__Global.RadToDeg(LorlaRel.RTL.__Global.ArcTan2(rate, sizeShadow));
                if (rate > 0)
                    angle /= 90;
                else if (rate < 0)
                    angle = angle / 90 * 3.0 / 2.0;
                else
                    angle = 0.0;
                result = lp.ScaleLightness(result, 0.8 + angle);
            }
            else
                prevShadow.delta = NoDataValue;

            // Recorded for every sample, including no-data, so the next call measures from it.
            prevShadow.value = samp;

            return result;
        }

		/// <summary>
		/// Rescans impGrid for its minimum and maximum; each row is read up to the length of row 0.
		/// An empty grid leaves FMinZ at 3.4e38 and FMaxZ at -3.4e38.
		/// </summary>
		private void RecomputeGridRange() {
			DRAROVEL_LayerPixel lp = this ;
				int gH, gW, cnt1, cnt ;
				float[][] impGrid1 = impGrid ;
			   if ( impGrid1 != null )
					gH = impGrid1.Length ;
			   else
					gH = 0;
			   float[] t = ( gH > 0 ) ? impGrid[0] : null ;
			   if ( t != null )
					gW = t.Length ;
			   else
					gW = 0;
			   FMinZ = 3.4e+38f ;
			   FMaxZ = -3.4e+38f ;
			   for ( cnt1 = 0; cnt1 <= gH - 1; cnt1++) {
				   float[] tt = impGrid[cnt1];
				   for ( cnt = 0; cnt <= gW - 1; cnt++) {
						// Cells equal to the current no-data value are skipped.
						if ( tt[cnt] != FNoDataValue ) {
						   // A cell at or beyond ±3.4e38 becomes the new no-data value and is
						   // copied into Params.Pixel.GridNoValue, so later cells with that value
						   // are skipped.
						   if ( (tt[cnt] <= -3.4e+38f) || (tt[cnt] >= 3.4e+38f) ) {
								FNoDataValue = tt[cnt] ;
								lp.Params.Pixel.GridNoValue = FNoDataValue ;
						   }
						   else {
							   if ( tt[cnt] < FMinZ )
								   FMinZ = tt[cnt] ;
							   if ( tt[cnt] > FMaxZ )
								   FMaxZ = tt[cnt] ;
						   }
						}
				   }
			   }
			}

	#endregion

	#region PROPERTIES
		/// <summary>
		/// Path name of TAB image.
		/// </summary>
		public string PathTAB
		{
			get { return FPathTAB ; }
			set { FPathTAB = value ; }
		}

		/// <summary>
		/// Image width.
		/// </summary>
		public int BitWidth
		{
			get { return FBitWidth ; }
		}

		/// <summary>
		/// Image height.
		/// </summary>
		public int BitHeight
		{
			get { return FBitHeight ; }
		}

		/// <summary>
		/// Cell width.
		/// </summary>
		public int CellWidth
		{
			get { return FCellWidth ; }
		}

		/// <summary>
		/// Cell height.
		/// </summary>
		public int CellHeight
		{
			get { return FCellHeight ; }
		}

		/// <summary>
		/// Layer's params.
		/// </summary>
		public DRAROVEL_ParamsSectionPixel Params
		{
		   // Reads and writes go through getParams and setParams.
		   get {  DRAROVEL_ParamsSectionPixel __result = getParams() ;
			return __result ;}
			set { setParams( value ) ; }
		}

		/// <summary>
		/// Number of pages.
		/// </summary>
		public int PagesCount
		{
			get {
				return FPagesCount ;
			}
		}

		/// <summary>
		/// Current page.
		/// </summary>
		public int CurrentPage
		{
			get {
				return FCurrentPage ;
			}
			set {
				// Page changes go through setPage rather than writing FCurrentPage directly.
				setPage(value);
			}
		}

		/// <summary>
		/// Min Z value
		/// </summary>
		public float MinHeight
		{
			// The same field as FMinZ, which RecomputeGridRange overwrites and
			// InterpolateGridValue uses as its floor.
			get { return FMinZ ; }
			set { FMinZ = value ; }
		}

		/// <summary>
		/// Max Z value
		/// </summary>
		public float MaxHeight
		{
			get { return FMaxZ ; }
			set { FMaxZ = value ; }
		}

		/// <summary>
		/// Cutting polygon during rendering for given layer.
		/// </summary>
		public DRAROVEL_ShapePolygon CuttingPolygon
		{
			get {
				return FCuttingPolygon ;
			}
			set {
				setCuttingPolygon( value ) ;
			}
		}

		/// <summary>
		/// Number of bands.
		/// </summary>
		public int BandsCount
		{
			get { return FBandsCount ; }
		}

		/// <summary>
		/// Fills every empty pixel with appropriate color when set to true.
		/// </summary>
		public bool ExtraFill
		{
			get {return FExtraFill ;}
			set {FExtraFill = value ;}
		}

		/// <summary>
		/// Perform layer as Image Grid.
		/// </summary>
		public bool IsGridImage
		{
			get {return FIsGridImage ;}
			set {setGridImage(value) ;}
		}

		/// <summary>
		/// Specifies value of NoDataValue.
		/// </summary>
		public float NoDataValue
		{
			// Writes the field directly; RecomputeGridRange can replace it when it finds an
			// extreme value.
			get {return FNoDataValue ;}
			set {FNoDataValue = value ;}
		}

		/// <summary>
		/// Read only property. Determines if inputGrid has a Native Grid Format.
		/// </summary>
		public bool IsNativeGridImage
		{
			get { return FIsNativeGridImage ; }
		}

		/// <summary>
		/// Set active image for GridImage.
		/// </summary>
		public int GridBand
		{
			get {return FGridBand ;}
			set {FGridBand = value ;}
		}

		/// <summary>
		/// General information about the image file.
		/// </summary>
		public DRAROVEL_PixelFileInfo PixelFileInfo
		{
			get { return FPixelFileInfo ; }
		}

		/// <summary>
		/// Memory threshold for pixel images.
		/// </summary>
		public int MemoryThreshold
		{
			get {return FMemoryThreshold ;}
			set {FMemoryThreshold = value ;}
		}

		/// <summary>
		/// Antialias (AA) can be activated when rendering layer.
		/// </summary>
		public bool Antialias
		{
			get { return FAntialias ; }
			set { setAntialias( value ) ; }
		}

	#endregion
	}
}
