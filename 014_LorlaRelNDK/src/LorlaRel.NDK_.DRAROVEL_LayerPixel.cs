/*
 * Draws a 24-bit pixel layer onto the viewer canvas in horizontal strips, and builds and equalizes
 * its colour histograms. drawInternal clips the requested extent to the layer and works out
 * screen-to-image ratios. For each of rowsNr strips it fills a pixel buffer, through cutBitmapExt2
 * or T_TransClass, and blits it with StretchDIBits or DrawResampledImage. For transparency it
 * first ANDs the mask from get24bAndMask and then ORs the colour image from get24bOrMask; both
 * read the redTransp/greenTransp/blueTransp key tables and alphaBuffer, laid out by bitmapInfo's
 * current width and height. makeHistogram samples rows into the channel histograms through
 * prepRGBHist, and histEqPav and paletteHistEqPav turn hisGray into the corRGB correction table.
 */
namespace LorlaRel.NDK
{
    #region Imports

    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using LorlaRel.RTL;
    using LorlaRel.NDK;
    #endregion

    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
        // Render functions/procedures
        #region Functions
        /// <summary>
        /// Prepare mask based on transparent zone.
        /// </summary>
        /// <param name="_pixelstart">
        ///   original RGB pixels buffer
        /// </param>
        /// <param name="_maskpixels">
        ///   mask buffer
        /// </param>
        protected internal void get24bAndMask ( byte[] _pixelstart,
                                                byte[] _maskpixels
                                              )
        {
            // Builds the AND mask for the two-pass transparent blit in drawInternal: a pixel
            // becomes 255,255,255 in _maskpixels where the canvas should show through, and 0,0,0
            // where the image will cover it. Both buffers are walked with the same 24-bit row
            // layout, sized by bitmapInfo's current biWidth and biHeight, so the header must
            // already describe the strip held in _pixelstart.
            int lineStart;
            int lineAlphaStart;
            int lineMaskStart;
            int pitch, x, y;
            byte[] onoff;
            long  val;
            long  rr, gg, bb;

            int iOffsetToMask;
            byte alpha;
            bool noDoubleCheck;

            onoff = _maskpixels;

            // Row length in bytes, always a multiple of 4; e.g. biWidth 5 gives ((6 * 3) / 4) * 4
            // = 16, which is the 15 pixel bytes plus one pad byte. Pad bytes are never written
            // here.
            pitch = ( ( ( bitmapInfo.bmiHeader.biWidth + 1 ) * 3 / 4 ) * 4 );
            lineStart = 0;

            // With partial transparency the decision comes from alphaBuffer, which has one byte
            // per pixel and rows biWidth bytes apart with no padding, so it is indexed by
            // lineAlphaStart rather than lineStart.
            if ( isPartialTransparent )
            {
                lineAlphaStart = 0;

                // When colour-key zones exist they are applied on top of the alpha: a keyed pixel
                // is forced to alpha 0 whatever alphaBuffer holds.
                if ( Params.Pixel.TransparentZones.Count > 0 )
                    noDoubleCheck = true ;
                else
                    noDoubleCheck = false ;

                for ( y = 1 ; y <= bitmapInfo.bmiHeader.biHeight ; y++ )
                {
                    for ( x = 0 ; x <= ( bitmapInfo.bmiHeader.biWidth - 1 ) ; x++ )
                    {
                        iOffsetToMask = lineStart + ( 3 * x ) ;
                        if ( noDoubleCheck )
                        {
                            iOffsetToMask = lineStart + ( 3 * x ) ;
                            rr = _pixelstart[iOffsetToMask + 2] ;
                            gg = _pixelstart[iOffsetToMask + 1] ;
                            bb = _pixelstart[iOffsetToMask] ;
                            // Bytes are stored blue, green, red. A colour counts as keyed only
                            // when all three lookup entries are non-zero; a zero entry in any one
                            // channel leaves the pixel opaque.
                            val = (long)(redTransp[rr] & greenTransp[gg] & blueTransp[bb]) ;
                            if ( val != 0 )
                                alpha = 0 ;
                            else
                                alpha = alphaBuffer[lineAlphaStart + x] ;
                        }
                        else
                            alpha = alphaBuffer[lineAlphaStart + x] ;

                        // Alpha is cut to two states with no blending: 9 counts as fully
                        // transparent and 10 as fully opaque.
                        if ( alpha < 10 )
                        {
                            onoff[iOffsetToMask + 2] = 255 ;
                            onoff[iOffsetToMask + 1] = 255 ;
                            onoff[iOffsetToMask] = 255 ;
                        }
                        else
                        {
                            onoff[iOffsetToMask + 2] = 0 ;
                            onoff[iOffsetToMask + 1] = 0 ;
                            onoff[iOffsetToMask] = 0 ;
                        }
                    }
                    // Source rows advance by the padded pitch, while alpha rows advance by biWidth
                    // only.
                    lineStart += pitch ;
                    lineAlphaStart += bitmapInfo.bmiHeader.biWidth ;
                }
            }
            else
            {
                // Without an alpha channel only the colour key decides, and keyed pixels get a
                // white mask entry so that SRCAND leaves the canvas under them unchanged.
                for ( y = 1 ; y <= bitmapInfo.bmiHeader.biHeight ; y++ )
                {
                    for ( x = 0 ; x <= ( bitmapInfo.bmiHeader.biWidth - 1 ) ; x++ )
                    {
                        iOffsetToMask = lineStart + ( 3 * x ) ;
                        // lineMaskStart equals iOffsetToMask because the mask has exactly the same
                        // layout as the source.
                        lineMaskStart = lineStart + ( 3 * x ) ;
                        rr = _pixelstart[iOffsetToMask + 2] ;
                        gg = _pixelstart[iOffsetToMask + 1] ;
                        bb = _pixelstart[iOffsetToMask] ;
                        val = (long)(redTransp[rr] & greenTransp[gg] & blueTransp[bb]) ;
                        if ( val != 0 )
                        {
                            onoff[lineMaskStart + 2] = 255 ;
                            onoff[lineMaskStart + 1] = 255 ;
                            onoff[lineMaskStart] = 255 ;
                        }
                        else
                        {
                            onoff[lineMaskStart + 2] = 0 ;
                            onoff[lineMaskStart + 1] = 0 ;
                            onoff[lineMaskStart] = 0 ;
                        }
                    }
                    lineStart += pitch ;
                }
            }
        }
        /// <summary>
        /// Prepare mask based on transparent zone.
        /// </summary>
        /// <param name="_pixelstart">
        ///   original RGB pixels buffer
        /// </param>
        /// <param name="_maskpixels">
        ///   mask buffer
        /// </param>
        protected internal void get24bOrMask ( byte[] _pixelstart,
                                               byte[] _maskpixels
                                              )
        {
            // Builds the colour half of the transparent blit: transparent pixels become black and
            // opaque pixels keep their source colour. An OR (SRCPAINT) onto a canvas already ANDed
            // with get24bAndMask's mask therefore paints only the opaque pixels. Every output
            // pixel depends only on the same position in _pixelstart, so all of _maskpixels is
            // overwritten, including any mask left there by get24bAndMask.
            int lineStart;
            int lineMaskStart;
            int pitch, x, y;
            byte[] onoff;
            byte[] alphaBuf;
            long  val;
            long  rr, gg, bb;
            int iOffsetToMask;
            int iAlphaPos;
            byte alpha;
            bool noDoubleCheck;

            onoff = _maskpixels;
            alphaBuf = alphaBuffer;

            iAlphaPos = 0 ;
            pitch = ( ( ( bitmapInfo.bmiHeader.biWidth + 1 ) * 3 / 4 ) * 4 );
            lineStart = 0;

            if ( isPartialTransparent )
            {
                // For Imagines having some aplha value (Aurora) we need to check if pixel
                // would need to be converted to not-defined
                lineMaskStart = 0;
                // Unlike get24bAndMask, the colour key is skipped here when
                // isEffectivePartialTransparent is set, so in that case alpha alone decides.
                if ( ( Params.Pixel.TransparentZones.Count > 0 ) && !isEffectivePartialTransparent )
                    noDoubleCheck = true ;
                else
                    noDoubleCheck = false ;

                for ( y = 1 ; y <= bitmapInfo.bmiHeader.biHeight ; y++ )
                {
                    for ( x = 0 ; x <= ( bitmapInfo.bmiHeader.biWidth - 1 ) ; x++ )
                    {
                        iOffsetToMask = lineStart + ( 3 * x ) ;
                        lineMaskStart = lineStart + ( 3 * x ) ;
                        if ( noDoubleCheck )
                        {
                            iOffsetToMask = lineStart + ( 3 * x ) ;
                            rr = _pixelstart[iOffsetToMask + 2] ;
                            gg = _pixelstart[iOffsetToMask + 1] ;
                            bb = _pixelstart[iOffsetToMask] ;
                            val = (long)(redTransp[rr] & greenTransp[gg] & blueTransp[bb]) ;
                            if ( val != 0 )
                                alpha = 0 ;
                            else
                                alpha = alphaBuffer[iAlphaPos + x] ;
                        }
                        else
                            alpha = alphaBuffer[iAlphaPos + x] ;

                        // Uses the same threshold of 10 as the AND mask, so both passes agree on
                        // which pixels are transparent.
                        if ( alpha < 10 )
                        {
                            onoff[lineMaskStart + 2] = 0 ;
                            onoff[lineMaskStart + 1] = 0 ;
                            onoff[lineMaskStart] = 0 ;
                        }
                        else
                        {
                            // Opaque pixels are copied unchanged.
                            onoff[lineMaskStart + 2] = _pixelstart[iOffsetToMask + 2] ;
                            onoff[lineMaskStart + 1] = _pixelstart[iOffsetToMask + 1] ;
                            onoff[lineMaskStart] = _pixelstart[iOffsetToMask] ;
                        }
                    }
                    lineStart += pitch ;
                    iAlphaPos += bitmapInfo.bmiHeader.biWidth ;
                }
            }
            else
            {
                for ( y = 1 ; y <= bitmapInfo.bmiHeader.biHeight ; y++ )
                {
                    for ( x = 0 ; x <= ( bitmapInfo.bmiHeader.biWidth - 1 ) ; x++ )
                    {
                        iOffsetToMask = lineStart + ( 3 * x ) ;
                        lineMaskStart = lineStart + ( 3 * x ) ;
                        rr = _pixelstart[iOffsetToMask + 2] ;
                        gg = _pixelstart[iOffsetToMask + 1] ;
                        bb = _pixelstart[iOffsetToMask] ;
                        // Keyed pixels are blacked out. When an alpha buffer is present they also
                        // get alpha 0 at the same pixel index, so later readers of alphaBuffer see
                        // them as transparent too.
                        val = (long)(redTransp[rr] & greenTransp[gg] & blueTransp[bb]) ;
                        if ( val != 0 )
                        {
                            onoff[lineMaskStart + 2] = 0 ;
                            onoff[lineMaskStart + 1] = 0 ;
                            onoff[lineMaskStart] = 0 ;
                            if ( alphaBuf != null )
                                alphaBuf[iAlphaPos + x] = 0 ;
                        }
                        else
                        {
                            onoff[lineMaskStart + 2] = _pixelstart[iOffsetToMask + 2] ;
                            onoff[lineMaskStart + 1] = _pixelstart[iOffsetToMask + 1] ;
                            onoff[lineMaskStart] = _pixelstart[iOffsetToMask] ;
                        }
                    }
                    lineStart += pitch ;
                    iAlphaPos += bitmapInfo.bmiHeader.biWidth ;
                }
            }
        }

        /// <summary>
        ///   Prepare histogram information.
        /// </summary>
        protected internal void makeHistogram ( ) { makeHistogram( -1.0 ); }

        /// <summary>
        ///   Prepare histogram information.
        /// </summary>
        /// <param name="_zoom">
        ///   zoom ratio (0-1]
        /// </param>
        protected internal void makeHistogram (
                                                double _zoom
                                              )
        {
          // Fills the channel and gray histograms from a sample of the cell's rows rather than
          // from every row. The number of sampled rows, step, is 200 when no zoom is given, or
          // otherwise baseCellHeight times the zoom clamped to 1, and never more than
          // baseCellHeight. A zoom of 0 gives step 0, so no rows are read and the histograms stay
          // cleared.
          int step;
          double val;
          int fullcell0;
          int gridstep0;
          Rectangle rect;
          int fullscale;
          byte[] line;
          int cycle;

          line = null;

          Alive();

          // clear histogram
          histClear();

          if ( _zoom < 0 )
          {
            // if no zoom present default is to use approx 200 cells
            step = 200;
          }
          else
          {
            if ( _zoom > 1 )
              val = 1.0;
            else
              val = _zoom ;

            // e.g. baseCellHeight 1000 and zoom 0.5 give step 500.
            step = (int)LorlaRel.RTL.__Global.Trunc( this.baseCellHeight * val );
          }
          if ( step > this.baseCellHeight)
            step = this.baseCellHeight;

          // fullscale is the last row index at the current extZoom and caps the sampled row index
          // below.
          fullscale = (int)LorlaRel.RTL.__Global.Round( this.baseCellHeight * extZoom ) - 1;

          fullcell0 = 0 ;
          gridstep0 = 0 ;
          cycle = baseCellHeight;

          // cut maximal area
          val = setFileScale( step, baseCellHeight ) ;
          rect = LorlaRel.RTL.__Global.Rect( 0,
                                      0,
                                      (int)LorlaRel.RTL.__Global.Trunc(( baseCellWidth - 1 )  * val),
                                      (int)LorlaRel.RTL.__Global.Trunc(( baseCellHeight - 1 ) * val)
                                    ) ;
          setFileView(rect);

          // line holds one row of intLineWidth bytes; only the first Trunc(intLineWidth * val)
          // bytes are fetched and counted.
          LorlaRel.RTL.__Global.SetLength(ref line, intLineWidth);

          Alive();

          if ( line != null )
          {
            // Picks rows evenly: cycle starts at baseCellHeight so that row 0 is taken first, and
            // it grows by step per row. Each time it reaches baseCellHeight, one row is sampled
            // and baseCellHeight is subtracted. With baseCellHeight 1000 and step 200 this takes
            // rows 0, 5, 10 and so on, and the loop stops after 200 samples.
            while ( fullcell0 < step )
            {
              if ( cycle >= baseCellHeight )
              {
                // resetShadow is given the scaled row before gridstep0 is clamped to fullscale.
                this.resetShadow(this.Params.Pixel.GridShadow, (int)LorlaRel.RTL.__Global.Trunc((gridstep0) * val));
                if (gridstep0 > fullscale)
                  gridstep0 = fullscale;
                getLineFunc(ref line, 0, (int)LorlaRel.RTL.__Global.Trunc((gridstep0) * val),
                            0, (int)LorlaRel.RTL.__Global.Trunc(intLineWidth * val));

                prepRGBHist(line, (int)LorlaRel.RTL.__Global.Trunc(intLineWidth * val));

                cycle -= baseCellHeight;
                fullcell0 += 1;
              }

              cycle += step;
              gridstep0 += 1;
            }
            line = null;
          }

          // The flag is set even when no row was sampled.
          this.isBasicHistogram = true;
        }

        /// <summary>
        ///   Equalize color histogram.
        /// </summary>
        protected internal void paletteHistEqPav (
        )
        {
          // Equalizes hisGray into a 256-entry correction curve. The curve is stored in
          // corRGB[i].rgbtBlue and also copied over hisBlue, replacing that histogram. Each
          // palette entry is then shifted by a third of its correction, starting from
          // palette2ndCpy. pColors refers to the bmiColors array itself, so the changes land in
          // bitmapInfo directly.
          int                                     i, sum, step, iter, bck, new_val, ofs;
          uint[]                                  pColors;

          // create new pallete table
          pColors = bitmapInfo.bmiColors;

          // calculate sum of histogram
          sum = 0;
          for ( i = 0 ; i <= 255 ; i++ )
            sum = sum + this.hisGray[i] ;

          // if sum -> 0 the do not modify
          // e.g. image contain only one color - white or black
          step = sum / 255 ;
          if ( step == 0 )
            return;

          // create color correction table
          new_val = 0 ;
          bck = 0 ;
          // new_val counts how many whole steps the running total bck has passed, which is roughly
          // the cumulative count divided by step, and each bin maps to the mean of new_val before
          // and after it. E.g. with step 10 and hisGray[0] = 25, bck drops 25 → 15 → 5 and new_val
          // becomes 2, so index 0 maps to (0 + 2) / 2 = 1. An empty bin 1 then maps to (2 + 2) / 2
          // = 2.
          for ( i = 0 ; i <= 255 ; i++ )
          {
            iter = new_val ;
            bck = bck + this.hisGray[i] ;
            // The test is strictly greater, so a remainder exactly equal to step carries into the
            // next bin instead of raising new_val.
            while ( bck > step )
            {
              bck = bck - step ;
              new_val = new_val + 1 ;
            }
            // While no output level has been reached, step grows by one after each bin, so a run
            // of sparse dark bins changes the step used for all later bins.
            if ( new_val == 0 )
              step = step + 1 ;

            ofs = new_val ;
            sum = ( iter + ofs ) / 2 ;
            if ( sum > 255 )
              sum = 255 ;

            corRGB[i].rgbtBlue = (byte)sum;
            this.hisBlue[i] = (byte)sum;
          }

          // correct blue channel
          // change other bands and set RGB pallete
          for ( i = 0 ; i <= 255 ; i++ )
          {
              // The shift (corrected − i) / 3.0 is truncated toward zero, added to each channel of
              // the saved palette copy and clamped to 0..255. E.g. index 100 mapped to 130 adds 10
              // to the red, green and blue of palette2ndCpy[100].
              if ( corRGB[i].rgbtBlue != i )
              {
                  // difference: new correct value / original color
                  // red - blue
                  sum = (int)( palette2ndCpy[i].rgbRed + ( ( (int)( ( -i + corRGB[i].rgbtBlue ) / 3.0 ) ) ) ) ;
                  if ( sum < 0 )
                      sum = 0 ;
                  else if ( sum > 255 )
                      sum = 255 ;
                  // Each of the three RGB calls rebuilds the packed entry with one byte replaced,
                  // carrying the other two over from the current pColors[i]. The red result goes
                  // in as the third argument, green as the second and blue as the first.
                  pColors[i] = LorlaRel.RTL.__Global.RGB( (byte)(int)( ( (int)pColors[i] ) ), (byte)( ( (int)pColors[i] ) / (1 << 8) ), (byte)sum ) ;

                  // green - blue
                  sum = (int)( palette2ndCpy[i].rgbGreen + ( ( (int)( ( -i + corRGB[i].rgbtBlue ) / 3.0 ) ) ) ) ;
                  if ( sum < 0 )
                      sum = 0 ;
                  else if ( sum > 255 )
                      sum = 255 ;
                  pColors[i] = LorlaRel.RTL.__Global.RGB( (byte)(int)( ( (int)pColors[i] ) ), (byte)sum, (byte)( ( ( (int)pColors[i] ) / ( 1 << 16 ) ) ) ) ;

                  // blue
                  sum = (int)( palette2ndCpy[i].rgbBlue + ( ( (int)( ( -i + corRGB[i].rgbtBlue ) / 3.0 ) ) ) ) ;
                  if ( sum < 0 )
                      sum = 0 ;
                  else if ( sum > 255 )
                      sum = 255 ;
                  pColors[i] = LorlaRel.RTL.__Global.RGB( (byte)sum, (byte)( ( (int)pColors[i] ) / (1 << 8) ), (byte)( ( (int)pColors[i] ) / (1 << 16) ) ) ;

              }
              else
                  pColors[i] = LorlaRel.RTL.__Global.RGB( palette2ndCpy[i].rgbBlue, palette2ndCpy[i].rgbGreen, palette2ndCpy[i].rgbRed ) ;
          }

        }

        /// <summary>
        ///   Equalize color histogram.
        /// </summary>
        protected internal void histEqPav (
        )
        {
          // Uses the same cumulative equalization as paletteHistEqPav, but without the step growth
          // for leading empty bins. The resulting level is written identically into all three
          // channels of corRGB, giving a gray tone curve, and hisBlue and the palette are left
          // alone.
          int                                     i, sum, step, iter, bck, new_val, ofs;
          // calculate sum of histogram
          sum = 0;
          for ( i = 0 ; i <= 255 ; i++ )
            sum = sum + this.hisGray[i] ;

          // if sum -> 0 the do not modify
          // e.g. image contain only one color - white or black
          step = sum / 255 ;
          if ( step == 0 )
            return;

          // create color correction table
          new_val = 0 ;
          bck = 0 ;
          for ( i = 0 ; i <= 255 ; i++ )
          {
            iter = new_val ;
            bck = bck + this.hisGray[i] ;
            while ( bck > step )
            {
              bck = bck - step ;
              new_val = new_val + 1 ;
            }
            ofs = new_val ;
            sum = ( iter + ofs ) / 2 ;
            if ( sum > 255 )
              sum = 255 ;

            corRGB[i].rgbtBlue = (byte)sum;
            corRGB[i].rgbtGreen= (byte)sum;
            corRGB[i].rgbtRed = (byte)sum;
          }

          // For an inverted layer the curve is mirrored, so a level of 40 is stored as 215.
          if ( isInverted )
          {
            for ( i = 0 ; i <= 255 ; i++ )
            {
              corRGB[i].rgbtBlue  = (byte)(255 - corRGB[i].rgbtBlue);
              corRGB[i].rgbtGreen = (byte)(255 - corRGB[i].rgbtGreen);
              corRGB[i].rgbtRed   = (byte)(255 - corRGB[i].rgbtRed);
            }
          }

          // 24bit means no need to change palette info

          this.isHistogram = true ;
        }

        /// <summary>
        ///   Clear buffers.
        /// </summary>
        protected internal void histClear (
        )
        {
          // Zeros all four 256-bin histograms and clears both flags, so makeHistogram always
          // counts from nothing.
          int i;
          for ( i = 0 ; i <= 255 ; i++ )
          {
            this.hisRed[i] = 0 ;
            this.hisGreen[i] = 0 ;
            this.hisBlue[i] = 0 ;
            this.hisGray[i] = 0 ;
          }
          this.isHistogram = false ;
          this.isBasicHistogram = false ;
        }

        /// <summary>
        ///   Make gray histogram information.
        /// </summary>
        protected internal void histRGB2Gray (
        )
        {
          // Mixes the three channel histograms bin by bin with weights 0.35, 0.45 and 0.2, which
          // add up to 1, so the gray totals stay close to the channel totals. It combines counts,
          // not per-pixel brightness: red 4, green 0 and blue 10 in one bin give round(1.4 + 0 +
          // 2.0) = 3.
          int i;
          for ( i = 0 ; i <= 255 ; i++ )
            this.hisGray[i] = (int)LorlaRel.RTL.__Global.Round( 0.35 * this.hisRed[i] + 0.45 * this.hisGreen[i] + 0.2 * this.hisBlue[i] ) ;
        }

        /// <summary>
        ///   Create RGB histogram data.
        /// </summary>
        /// <param name="_buffer">
        ///   pixels buffer
        /// </param>
        /// <param name="_bytes">
        ///   bytes in buffer
        /// </param>
        protected internal void prepRGBHist (
                                              byte[] _buffer,
                                              int    _bytes
                                            )
        {
          // Counts each BGR triple of _buffer into the channel histograms, skipping colour-keyed
          // pixels. It then rebuilds hisGray from the running channel totals, so it can be called
          // once per row and hisGray always covers every row counted so far.
          int i;
          int pixs;

          // Trailing bytes that do not make up a whole pixel are ignored.
          pixs = (int)( _bytes / 3 );
          for ( i = 0 ; i <= ( pixs - 1 ) ; i++ )
          {
            if ( ( blueTransp[_buffer[3 * i]] & greenTransp[_buffer[3 * i + 1]] & redTransp[_buffer[3 * i + 2]] ) == 0 )
            {
              this.hisBlue[(int)_buffer[3 * i]] = this.hisBlue[(int)_buffer[3 * i]] + 1 ;
              this.hisGreen[(int)_buffer[3 * i + 1]] = this.hisGreen[(int)_buffer[3 * i + 1]] + 1 ;
              this.hisRed[(int)_buffer[3 * i + 2]] = this.hisRed[(int)_buffer[3 * i + 2]] + 1 ;
            }
          }

          // make gray histogram from RGB data
          histRGB2Gray();
        }

        protected internal void prepFullGrayTable (
        )
        {
          // Sets colorsNo to 256 and fills paletteCpy with a ramp that scales each index by the
          // same weights as histRGB2Gray. Entry 255 becomes red 89, green 114 and blue 51, and
          // entry 0 is black. paletteCpy must hold at least 256 entries.
          int gray;
          colorsNo = 256 ;
          LorlaRel.RTL.TRGBQuad[] pals ;

          pals = paletteCpy;
          for ( gray = 0 ; gray <= ( colorsNo - 1 ) ; gray++ )
          {
            pals[gray].rgbRed   = (byte)LorlaRel.RTL.__Global.Trunc( 0.35 * gray );
            pals[gray].rgbGreen = (byte)LorlaRel.RTL.__Global.Trunc( 0.45 * gray );
            pals[gray].rgbBlue  = (byte)LorlaRel.RTL.__Global.Trunc( 0.2 * gray );
          }
        }

        /// <summary>
        ///   Draw given part of a layer.
        /// </summary>
        /// <param name="_extent">
        ///   map extent to draw in projected coordinates (can be __Global.GisWholeWorld)
        /// </param>
        /// <returns>
        ///   true if anything was drawn
        /// </returns>
        protected internal bool drawInternal (
                                               DRAROVEL_Extent _extent
                                             )
        {
          // Clips the extent, computes the screen-to-image ratios, sizes the buffers and then
          // draws rowsNr horizontal strips. It returns true as soon as any strip has been blitted,
          // and every early return happens before any buffer is allocated.
          DRAROVEL_Extent _extL      ;
          DRAROVEL_Extent _aext      ;
          DRAROVEL_Extent _ext       ;
          DRAROVEL_Extent _buffext   ;
          DRAROVEL_Extent _auxext    ;
          DRAROVEL_Extent _extT      ;
          DRAROVEL_Extent _wext      ;
          DRAROVEL_Extent extL       ;
          Rectangle P_ScrEnv ;
          Rectangle P_ImgEnv ;
          Rectangle _scrView     ;
          Rectangle _results     ;
          Rectangle _rect        ;
          int _offsetX ;
          int _offsetY ;
          int _bmwidth ;
          int _bmheight;
          int _bldHalf       ;
          int _rescalW       ;
          int _rescalH       ;
          int _capV          ;
          int _capH          ;
          int _scrW          ;
          int _scrH          ;
          int _wscrw0        ;
          int _srcX          ;
          int _visW          ;
          int _visH          ;
          int _transW        ;
          int _transH        ;
          double _ratioX        ;
          double _ratioY        ;
          double _buffPrec      ;
          double _fitY          ;
          double _temp0         ;
          byte[] _buffer            ;
          byte[] _buffer2           ;
          int    y              ;
          IntPtr _binfo             ;
          uint oldCopyMode ;
          bool rv  ;
          bool _maskcan;
          T_TransClass _trans;
          object trans_obj;
          bool _init;
          bool _hg;
          bool _hm;
          bool _handing;
          double wd, ha;
          bool viewerInIncrementalPaint;
          bool viewerIncrementalPaint;

          DRAROVEL_Point ptA, ptB;

          _aext    = new DRAROVEL_Extent() ;
          _buffext = new DRAROVEL_Extent() ;
          _auxext  = new DRAROVEL_Extent() ;
          _extT    = new DRAROVEL_Extent() ;
          _wext    = new DRAROVEL_Extent() ;
          extL     = new DRAROVEL_Extent() ;
          _rect    = new Rectangle() ;
          P_ImgEnv = new Rectangle() ;
          _scrView = new Rectangle() ;
          _offsetX = 0 ;
          _offsetY = 0 ;
          _bmwidth = 0 ;
          _bmheight = 0 ;
          _bldHalf = 0 ;
          _capV = 0 ;
          _scrW = 0 ;
          _capH = 0 ;
          _scrH = 0 ;
          _buffer = null ;

          rv = false;

          // Exits early when there is no zoom, when no parameter set remains after the cache is
          // prepared, when the layer is hidden, or when an incremental paint is running for a
          // layer that does not take part in it.
          if ( Viewer.Zoom <= 0 )
            return rv;

          prepareParamsCache( "" ) ;
          optimizeParamsCache( paramsCache.Count - 1 ) ;
          if ( paramsCache.Count <= 0 )
            return rv ;

          if ( !Params.Visible )
            return rv ;

          // When transformNeed is true, pixel data comes from T_TransClass per map band instead of
          // from the file view. extZoom is then fixed at 1, and drawing always goes through the
          // mask path below.
          _maskcan = transformNeed ();

          setupParams ()  ;

          viewerInIncrementalPaint = Viewer.InIncrementalPaint;
          viewerIncrementalPaint = IncrementalPaint;

          if ( viewerInIncrementalPaint && !viewerIncrementalPaint )
            return rv;

          Viewer.Canvas.Brush.Color = __Global.ConvertColor( 0x008080 ) ;
          Viewer.Canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid ;

          _extL = _extent;
          if ( !__Global.GisIsCommonExtent( _extL, FProjectedExtent ) )
            return rv;

          Alive();

          // From here on, _extL is only the part of the requested extent that overlaps the layer.
          _extL = __Global.GisCommonExtent( _extL, FProjectedExtent );

          _ext = _extL;

          P_ScrEnv = this.Viewer.MapToScreenRect( _extL );

          // These are offsets from the layer's top-left corner (XMin, YMax), so the X offsets are
          // ≥ 0 and the Y offsets are ≤ 0.
          _ext.XMin = _extL.XMin - ( this.ProjectedExtent.XMin ) ;
          _ext.XMax = _extL.XMax - ( this.ProjectedExtent.XMin ) ;
          _ext.YMin = _extL.YMin - ( this.ProjectedExtent.YMax ) ;
          _ext.YMax = _extL.YMax - ( this.ProjectedExtent.YMax ) ;

          // Dividing by scaleX and scaleY turns the map offsets into image pixel units. The Y
          // bounds are taken crosswise, with YMin coming from _ext.YMax.
          _wext.XMin = _ext.XMin / scaleX;
          _wext.XMax = _ext.XMax / scaleX;
          _wext.YMin = _ext.YMax / scaleY;
          _wext.YMax = _ext.YMin / scaleY ;

          extL.XMin = (double)P_ScrEnv.X;
          extL.YMin = (double)P_ScrEnv.Y;
          extL.XMax = (double)( P_ScrEnv.X + P_ScrEnv.Width  );
          extL.YMax = (double)( P_ScrEnv.Y + P_ScrEnv.Height );

          // if mask we don't need zooming support
          if ( _maskcan )
          {
            extZoom = 1.0;
            extZoomX = 1.0;
            extZoomY = 1.0;
          }
          else
          {
            // The layer's corners are projected to get its on-screen size in pixels. A zero width
            // or height returns false, so setFileScaleXY never receives a zero size.
            ptA = __Global.GisPoint( FProjectedExtent.XMin, FProjectedExtent.YMax );
            ptB = __Global.GisPoint( FProjectedExtent.XMax, FProjectedExtent.YMin );

            ptA = Viewer.MapToScreenEx( ptA );
            ptB = Viewer.MapToScreenEx( ptB );

            wd = ptB.X - ptA.X;
            if ( wd == 0 )
              return rv;
            ha = Math.Abs( ptA.Y - ptB.Y );
            if ( ha == 0 )
              return rv;

            extZoom = setFileScaleXY( wd, FBitWidth, ha, FBitHeight );
          }

          if ( !PrepareViewRects( _wext, ref _extT, ref _offsetX, ref _offsetY, ref _bmwidth, ref _bmheight, ref _rect,
                                   P_ScrEnv, extL, ref P_ImgEnv, ref _scrView, ref _buffext, ref _auxext,
                                   ref _bldHalf, ref _scrH, ref _scrW, ref _capV, ref _capH ) )
            return rv;

          // Strip buffer size in bytes, at three bytes per pixel. In the first case it covers the
          // image rectangle with a 4-pixel margin each way, so a 100 × 50 area needs (50 + 4) *
          // (100 + 4) * 3 = 16848 bytes.
          if ( ( _capH > _capV ) && !Antialias )
            _wscrw0 = ( P_ImgEnv.Bottom - P_ImgEnv.Top + 4 ) * ( P_ImgEnv.Right - P_ImgEnv.Left + 4 ) * 3;
          else
            _wscrw0 = 3 * ( ( _scrH + 2 ) * ( _capH + 3 ) ) + 2 * _capV;
          LorlaRel.RTL.__Global.SetLength( ref _buffer, _wscrw0 ) ;

          if ( _buffer == null )
            return rv;

          // alphaBuffer holds one byte per pixel, a third of the colour buffer's size. If it
          // cannot be sized, the colour buffer is dropped as well.
          if ( isPartialTransparent )
          {
            LorlaRel.RTL.__Global.SetLength( ref alphaBuffer, _wscrw0 / 3 );
            if (alphaBuffer == null)
            {
              _buffer = null;
              return rv;
            }
          }

          // _buffer2 starts as the same array as _buffer and becomes a separate array only when a
          // mask pass needs one.
          _buffer2 = _buffer;
          _srcX = 0;

          _handing = false;
          _hg = false;
          _hm = false;

          prepareShadow( _extL, _bldHalf );

          _extT = _buffext;
          // The width is clamped to 1 so the X ratio cannot divide by zero; the Y span is not
          // clamped.
          _temp0 = _extT.XMax - _extT.XMin ;
          if ( _temp0 < 1 )
            _temp0 = 1;
          // Ratios are screen pixels per image pixel. The larger ratio is kept and the other is
          // recomputed from it so that ratioY / ratioX equals −scaleY / scaleX.
          _ratioX = _scrW / _temp0 ;
          _ratioY = (double)_scrH / ( _extT.YMax - _extT.YMin ) ;
          if ( _ratioX >= _ratioY )
            _ratioY = -( _ratioX * scaleY ) / scaleX;
          else
            _ratioX = -( _ratioY * scaleX ) / scaleY;

          // When zoomed in, part of the first image pixel lies left of the view. _buffPrec is that
          // part in screen pixels, and the blit is shifted left by its rounded value; e.g. XMin
          // 10.25 at ratio 4 gives 1.0, one screen pixel.
          if ( _ratioX > 1 )     // zoom in
            _buffPrec = ( _extT.XMin - LorlaRel.RTL.__Global.Trunc( _extT.XMin ) ) * _ratioX;
          else                // zoom out
            _buffPrec = 0 ;

          _fitY = 0 ;
          bitmapInfo.bmiHeader.biSizeImage = 0 ;

          // One T_TransClass instance serves all strips and is released after the loop.
          if ( _maskcan )
            _trans = new T_TransClass( this );
          else
            _trans = null;

          // Each strip takes its own screen rectangle, image rectangle and image extent from the
          // values PrepareViewRects set up.
          for ( y = 0 ; y <= ( rowsNr - 1 ) ; y++ )
          {
            _scrView = getScrViewRect( y );
            P_ImgEnv = getImgViewRect( y );

            _init = false;
            _extT = getImgViewExtent( y );
            // Zoomed in vertically: _fitY is the part of the top image row lying above the view,
            // in screen pixels, as _buffPrec is for X. The image rectangle's top is snapped down
            // to the row given by the smaller of |YMin| and |YMax|, rounded down.
            if ( _ratioY > 1.0 )
            {
              _fitY = ( _extT.YMin - LorlaRel.RTL.__Global.Floor( _extT.YMin ) ) * _ratioY;
              P_ImgEnv = LorlaRel.RTL.__Global.Rect( P_ImgEnv.Left,
                                      LorlaRel.RTL.__Global.Floor(
                                        __Global.GisDMin( Math.Abs( _extT.YMin ), Math.Abs( _extT.YMax ) )
                                      ),
                                     P_ImgEnv.Right,
                                     P_ImgEnv.Bottom
                                   ) ;
              // A reversed rectangle is collapsed to zero width instead of keeping a negative
              // width.
              if ( P_ImgEnv.Left > P_ImgEnv.Right )
                P_ImgEnv = LorlaRel.RTL.__Global.Rect( P_ImgEnv.Left, P_ImgEnv.Top, P_ImgEnv.Left, P_ImgEnv.Bottom );

              _rescalH = P_ImgEnv.Bottom - P_ImgEnv.Top;
              _results = P_ImgEnv ;
              _scrH = ( int )LorlaRel.RTL.__Global.Round( _rescalH * _ratioY );
              // When shrinking horizontally, source width and destination width are both the
              // scaled width, so the blit runs 1:1 in X.
              if ( _ratioX < 1 )
              {
                _results = LorlaRel.RTL.__Global.Rect( _scrView.Left, _results.Top, _scrView.Right, _results.Bottom );
                _rescalW = ( int )LorlaRel.RTL.__Global.Round( ( P_ImgEnv.Right - P_ImgEnv.Left ) * _ratioX );
                _scrW = _rescalW;
              }
              else
              {
                _rescalW = P_ImgEnv.Right - P_ImgEnv.Left;
                // Adding 0.49 makes the rounding lean upward: 10 source pixels at ratio 2.3 give
                // round(23.49) = 23, but at 2.35 they give round(23.99) = 24.
                _scrW = ( int )LorlaRel.RTL.__Global.Round( _ratioX * _rescalW + 0.49 );
              }
            }
            else
            {
              // Not zoomed in vertically: the strip's screen height is used directly as both
              // source height and destination height.
              _results = _scrView ;
              _rescalH = _results.Bottom - _results.Top;
              _scrH = _rescalH ;
              if ( _ratioX >= 1 )
              {
                _rescalW = P_ImgEnv.Right - P_ImgEnv.Left;
                _results = LorlaRel.RTL.__Global.Rect( P_ImgEnv.Left, _results.Top, P_ImgEnv.Right, _results.Bottom );
                _scrW = ( int )LorlaRel.RTL.__Global.Round( ( P_ImgEnv.Right - P_ImgEnv.Left ) * _ratioX );
              }
              else
              {
                _rescalW = ( int )LorlaRel.RTL.__Global.Round( ( P_ImgEnv.Right - P_ImgEnv.Left ) * _ratioX );
                _scrW = _rescalW ;
              }
            }

            // When the first column or row is only partly shown, the strip grows by one more
            // source column or row and about one ratio of screen pixels, so the partly shown last
            // pixel is drawn too. This does not happen at the image's right or bottom edge.
            if ( ( _buffPrec > 0 ) && ( P_ImgEnv.Right < FBitWidth ) )
            {
              P_ImgEnv = LorlaRel.RTL.__Global.Rect( P_ImgEnv.Left, P_ImgEnv.Top, P_ImgEnv.Right + 1, P_ImgEnv.Bottom );
              _rescalW += 1;
              _scrW += ( int )LorlaRel.RTL.__Global.Round( _ratioX );
            }

            if ( ( _fitY > 0 ) && ( P_ImgEnv.Bottom < FBitHeight ) )
            {
              P_ImgEnv = LorlaRel.RTL.__Global.Rect( P_ImgEnv.Left, P_ImgEnv.Top, P_ImgEnv.Right, P_ImgEnv.Bottom + 1 );
              _rescalH += 1 ;
              _scrH += ( int )LorlaRel.RTL.__Global.Round( _ratioY );
            }

            // Empty strips are skipped before any data is fetched.
            if ( ( _rescalH <= 0 ) || ( _rescalW <= 0 ) )
              continue ;

            // The shared bitmap header now describes this strip. The mask builders, both blits and
            // the buffer layout all read it, so it must be set before any of them runs.
            bitmapInfo.bmiHeader.biHeight = _rescalH ;
            bitmapInfo.bmiHeader.biWidth = _rescalW ;
            // In the direct path the file view is narrowed to this strip's image rectangle before
            // the pixel read.
            if ( !_maskcan )
              setFileView( P_ImgEnv );

            // Repeats until the strip's data reports completion through _hg, or until
            // HourglassShake returns true. In that case _handing is set, the async state is polled
            // once more, and both this loop and the strip loop are left.
            do
            {
              if ( HourglassShake() )
              {
                _handing = true;
                getAsyncState( ref _handing, ref _hg, ref _hm );

                break;
              }
              else
                getAsyncState( ref _handing, ref _hg, ref _hm );

              // In a do-while, continue jumps to the while test, so an empty rectangle only
              // re-evaluates _hg and _handing, which are unchanged.
              if ( ( _rescalH == 0 ) ||
                   ( _rescalW == 0     ) ||
                   ( P_ImgEnv.Top == P_ImgEnv.Bottom  ) ||
                   ( P_ImgEnv.Left == P_ImgEnv.Right )
                  )
                continue ;

              if ( !_maskcan )
                _hg = cutBitmapExt2( ref _buffer, _wscrw0, P_ImgEnv, _rescalH, _rescalW ) ;
              else
              {
                // Setting index 0 of all three key tables makes pure black (0, 0, 0) a keyed
                // colour, so black pixels in transformed data come out transparent. The tables
                // keep this setting after the call returns.
                redTransp[0] = 1;
                greenTransp[0] = 1;
                blueTransp[0] = 1;

                _transW = _rescalW;
                _transH = _rescalH;

                // XMin and XMax are set on the first strip only and stay in _aext for the others.
                // Y is cut into rowsNr equal bands from the top down; e.g. Y 0..100 with rowsNr 4
                // gives 75 down to 50 for y = 1.
                if ( y == 0 )
                {
                  _aext.XMin = _extL.XMin;
                  _aext.XMax = _extL.XMax;
                }
                _aext.YMax = _extL.YMax - y * ( _extL.YMax - _extL.YMin ) / rowsNr ;
                _aext.YMin = _aext.YMax - ( _extL.YMax - _extL.YMin ) / rowsNr ;

                // _init tells the transform whether this is the first pass of the strip: it is
                // reset to false for every strip and set to true after the first call.
                if ( isPartialTransparent )
                  _hg = _trans.getTransformedRGBAlphaData( _buffer, _aext, ref _transW, ref _transH, _init ) ;
                else
                  _hg = _trans.getTransformedRGBData( _buffer, _aext, ref _transW, ref _transH, _init ) ;

                _init = true;
              }

              // When one image pixel is wider than the strip's visible width, the destination
              // width and the left shift are rewritten from the visible width, and a shift that
              // would go negative is reset to 0. The same is done for the height below.
              _visW = _scrView.Right - _scrView.Left ;
              if ( _ratioX > _visW )
              {
                _visW = _rescalW * _visW ;
                _buffPrec = _buffPrec - _ratioX + ( (double)_visW / _rescalW );
                _scrW = _visW ;
                if ( _buffPrec < 0.0 )
                {
                  _buffPrec = 0;
                  _scrW = _visW ;
                }
              }

              _visH = _scrView.Bottom - _scrView.Top;
              if ( _ratioY > _visH )
              {
                _visH = _rescalH * _visH;
                _fitY = _fitY - _ratioY + ( (double)_visH / _rescalH );
                if ( _fitY < 0.0 )
                  _fitY = 0;
                _scrH = _visH ;
              }

              // Transparent or transformed data is drawn in two passes, first an AND with the mask
              // and then an OR with the colour image. This needs a second buffer so that the mask
              // does not overwrite the pixels the OR pass still reads; it is allocated once and
              // reused for later strips.
              if ( makeTransparent || _maskcan )
              {
                if ( _buffer == _buffer2 )
                {
                  _buffer2 = null;
                  LorlaRel.RTL.__Global.SetLength( ref _buffer2, _wscrw0 ) ;
                }

                if ( !isEffectivePartialTransparent )
                {
                  // mask and
                  get24bAndMask ( _buffer, _buffer2 );

                  // bitmapInfo is marshalled into unmanaged memory for the blit, and that memory
                  // is freed in finally even if the blit throws.
                  _binfo = Marshal.AllocHGlobal ( Marshal.SizeOf( typeof( LorlaRel.RTL.TBitmapInfo ) ) ) ;
                  try
                  {
                    Marshal.StructureToPtr ( bitmapInfo , _binfo , false );
                    Viewer.Canvas.StretchDIBits( (int)( _scrView.Left - LorlaRel.RTL.__Global.Round( _buffPrec ) ),
                                               (int)( _scrView.Top  - LorlaRel.RTL.__Global.Round( _fitY ) ),
                                               _scrW, _scrH,
                                               _srcX, 0,
                                               _rescalW, _rescalH,
                                               _buffer2,
                                               _binfo, 0, 0x008800C6  // SRCAND
                                             );
                  }
                  finally
                  {
                    Marshal.FreeHGlobal(_binfo);
                  }
                }
                // mask or
                get24bOrMask( _buffer, _buffer2  ) ;

                // After the AND pass, SRCPAINT ORs the colour image in; without transparency,
                // SRCCOPY simply replaces the canvas pixels.
                oldCopyMode = 0x00EE0086;  // SRCPAINT
              }
              else
                oldCopyMode = 0x00CC0020;  // SRCCOPY

              // we should check partial transparent before black-px convertion
              if ( isEffectivePartialTransparent )
              {
                // Effective partial transparency skips the StretchDIBits pass. It hands _buffer2
                // to DrawResampledImage instead; _buffer2 is still _buffer when no mask pass ran.
                DrawResampledImage( _scrW, _rescalW, _scrH, _rescalH, _scrView,
                                        _fitY, _buffer2, _buffPrec ) ;
              }
              else
              {
                // draw it to buffer
                _binfo = Marshal.AllocHGlobal ( Marshal.SizeOf( typeof( LorlaRel.RTL.TBitmapInfo ) ) ) ;
                try
                {
                  Marshal.StructureToPtr( bitmapInfo, _binfo, false );
                  Viewer.Canvas.StretchDIBits( (int)( _scrView.Left - LorlaRel.RTL.__Global.Round( _buffPrec ) ),
                                             (int)( _scrView.Top - LorlaRel.RTL.__Global.Round( _fitY ) ),
                                             _scrW, _scrH,
                                             _srcX, 0,
                                             _rescalW, _rescalH,
                                             _buffer2,
                                             _binfo, 0, oldCopyMode
                                           );
                }
                finally
                {
                  Marshal.FreeHGlobal(_binfo);
                }
              }
              // rv becomes true as soon as one strip is drawn, even if a later strip is
              // interrupted.
              rv = true ;

              // Without a callback, and while data is still pending, the file view is set to the
              // strip again before the next pass.
              if ( !useCallBack && !_hg )
                  setFileView( P_ImgEnv );

            }
            while (!( _hg || _handing ));
            // An interrupt also ends the strip loop, leaving the later strips undrawn.
            if (_handing)
              break;
          }

          // Cleanup runs whether or not drawing was interrupted.
          if (_maskcan)
          {
            trans_obj = _trans;
            __Global.FreeObject( ref trans_obj );
            _trans = null;
          }
          noBigImgMinMax = false;

          if ( isFromNet )
            Dormant();

          // The buffers are dropped here. alphaBuffer is a field, and it is cleared only for
          // partial transparency, the only case in which it was sized above.
          if ( _wscrw0 > 0 )
          {
            if ( _buffer2 != _buffer )
              _buffer2 = null;

            if ( isPartialTransparent )
              alphaBuffer = null;

            _buffer = null ;
          }
          return rv ;
        }

        #endregion
   }
}
