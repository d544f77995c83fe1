/*
 * Builds 24-bit output lines and the color lookup tables of a pixel layer. cutBitmapExt reads one
 * source row at a time through getLineFunc and may adjust it for safety or grid images. It then
 * stretches the row horizontally into a bottom-up destination buffer and recolors it through
 * corRGB, mapGray2RGB or corFullRGB. prepFinalCorTable fills those tables from Params.Pixel,
 * building corRGB first because prepColorMapTbl looks corRGB's entries up in mapRGB. The palette
 * methods rewrite bitmapInfo.bmiColors in place for indexed images. calcRowsNr and the view rect
 * and extent methods split the work into rowsNr horizontal bands.
 */
using System;
using System.Drawing;

using LorlaRel.RTL;
using static LorlaRel.RTL.__Global;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Pixel layer.
    /// </summary>
    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
        #region Protected stuff

        #region getBitmapExt

        /// <summary>
        ///   Fill parcial part of bitmap (_srcrect) and zoom
        ///   it to full scale (_dstwidth,_dstheight).
        ///   Save result into bitmap buffer (_pbitmap).
        /// </summary>
        /// <param name="_pbitmap">
        ///   result bitmap
        /// </param>
        /// <param name="_pbsize">
        ///   size of _pbitmap
        /// </param>
        /// <param name="_srcrect">
        ///   source rectangle
        /// </param>
        /// <param name="_dstheight">
        ///   target height
        /// </param>
        /// <param name="_dstwidth">
        ///   target width
        /// </param>
        protected internal void cutBitmapExt( ref byte[] _pbitmap      ,
                                              int        _pbsize       ,
                                             System.Drawing.Rectangle   _srcrect     ,
                                              int        _dstheight    ,
                                              int        _dstwidth
                                            )
        {
            int inLen, srcWidth, srcOfs, outLen, outStride, outLine, outOfs, alphaOfs ;
            double step, zoomX ;
            int inLine ;
            double zoomY ;
            byte[ ] lineBuf = null ;

            // Width in pixels; if it is zero or negative then inLen below is not positive and the
            // method returns at the early exit before allocating anything.
            srcWidth = _srcrect.Right - _srcrect.Left;
            if (_srcrect.Bottom - _srcrect.Top == 0) outLine = 1;
            // zoomY is the number of output rows per source row, and Math.Abs keeps it positive
            // for an upside-down rectangle. Example: _dstheight 200 over a source height of 100
            // gives zoomY 2.
            if (_srcrect.Bottom - _srcrect.Top < 0) zoomY = 1.0 * _dstheight /
                  Math.Abs(_srcrect.Bottom - _srcrect.Top);
            else zoomY = 1.0 * _dstheight / (_srcrect.Bottom - _srcrect.Top);

            // zoomX stays 1 and is passed unchanged to both zoom helpers; the widths srcWidth and
            // _dstwidth are also passed to them.
            zoomX = 1;
            // Byte offset of the left source column at 3 bytes per pixel, e.g. Left 10 gives 30;
            // inLen is the byte count of the clipped row.
            srcOfs = _srcrect.Left * 3;
            inLen = srcWidth * 3;
            outLen = 3 * _dstwidth;
            // Output rows are padded up to a multiple of 4 bytes, e.g. _dstwidth 5 gives outLen 15
            // and outStride 16. _pbitmap must be laid out with this stride.
            outStride = ((outLen + 3) / 4) * 4;
            step = 1;
            inLine = _srcrect.Top;
            if (inLine < 0) inLine = 0;

            int lineOfs;
            byte[] alphaLine;
            int alphaLineOfs;
            // Highest source row that may be read, derived from baseCellHeight scaled by extZoom;
            // inLine is clamped to it inside the loop.
            int maxLine = (int)(Round(baseCellHeight * extZoom) - 1);

            outLine = 0;
            // The first output row is written to the last stride of the buffer and each later row
            // one stride lower, so rows end up bottom-up. alphaBuffer is filled the same way with
            // a stride of _dstwidth bytes.
            outOfs = outStride * (_dstheight - 1);
            alphaOfs = _dstwidth * (_dstheight - 1);

            if (inLen <= 0) return;

            // One reusable buffer holds a single source row of inLen bytes; the alpha line, when
            // needed, holds one byte per source pixel.
            SetLength<byte>(ref lineBuf, inLen);

            lineOfs = 0;
            alphaLine = null;
            alphaLineOfs = 0;
            if (isPartialTransparent) SetLength<byte>(ref alphaLine, inLen / 3);
            
            // step counts output rows still owed to the current source row. Trace with zoomY 2:
            // row top is emitted once, then step becomes 2 and each later source row is emitted
            // twice. With zoomY 0.5, step reaches 1 only every second source row, so alternate
            // rows are skipped. Because step starts at 1, the first output row always comes from
            // the top row.
            while (outLine < _dstheight)
            {
                if (step >= 1)
                {
                    // Past the last readable row the last row is repeated instead of being read
                    // out of range.
                    if (inLine > maxLine) inLine = maxLine;
                    // Called for every row before it is read, with the grid shadow setting and the
                    // row number.
                    resetShadow(Params.Pixel.GridShadow, inLine);
                    
                    getLineFunc(ref lineBuf, lineOfs, inLine, srcOfs, inLen);
                    if (isPartialTransparent)
                    {
                        // Without the default partial transparency, workAlpha is given the same
                        // array that now holds the color row, just before getAlphaLine runs for
                        // that row.
                        if (!defaultPartialTransparent)
                            workAlpha = lineBuf;
                        
                        getAlphaLine(ref alphaLine, alphaLineOfs, inLine, srcOfs / 3, inLen / 3);
                        // The alpha row is stretched into alphaBuffer at alphaOfs, which moves
                        // down one _dstwidth row per output row like outOfs.
                        zoomAlphaLine(alphaLine, alphaLineOfs, alphaBuffer, alphaOfs, srcWidth, _dstwidth, zoomX);
                    }
                    // Source row adjustments happen before zooming: makeLineSafe for non-grid
                    // 24-bit images with no impBmp, and makeLineGrid for grid images that are
                    // neither native grid nor 48 bits per pixel.
                    if (!FIsGridImage)
                    {
                        if (impBmp == null)
                        {
                            if (realBitCount == 24)
                                makeLineSafe(lineBuf, lineOfs, inLen);
                        }
                    }
                    else
                    {
                        if (!FIsNativeGridImage && !is48BitsPerPixel)
                            makeLineGrid(lineBuf, lineOfs, inLen);
                    }

                    // The loop stops as soon as the current output offset lies beyond _pbsize,
                    // which leaves the rest of the buffer unwritten.
                    if ((_pbsize - outOfs) < 0) break;

                    // Stretches the srcWidth source pixels of lineBuf to _dstwidth pixels at
                    // outOfs in _pbitmap.
                    zoom24bLineExt(lineBuf, lineOfs, _pbitmap, outOfs, srcWidth, _dstwidth, zoomX);

                    // Grayscale conversion wins over makeSomeCorrection, since full2Gray already
                    // passes every channel through corRGB. The full RGB map runs after either of
                    // them, on the corrected values.
                    if (Params.Pixel.GrayScale)
                        full2Gray(ref _pbitmap, outOfs, outLen);
                    else if (makeSomeCorrection)
                        fullCorrection(_pbitmap, outOfs, outLen);

                    if (makeFullRGBMap) fullRGBCorrection(_pbitmap, outOfs, outLen);

                    // Steps up one padded row toward the start of the buffer.
                    outOfs = outOfs - outStride;
                    if (isPartialTransparent) alphaOfs = alphaOfs - _dstwidth;

                    // Each emitted row uses up one unit of step. The source row only advances once
                    // step drops below 1.
                    step--;
                    outLine++;
                }
                if (step < 1)
                {
                    step += zoomY;
                    inLine++;
                }
            }
            lineBuf = null;
            if (isPartialTransparent) alphaLine = null;
        }

        /// <summary>
        ///   Async version of cutBitmapExt.
        /// </summary>
        /// <param name="_pbitmap">
        ///   result bitmap
        /// </param>
        /// <param name="_pbsize">
        ///   size of _pbitmap
        /// </param>
        /// <param name="_srcrect">
        ///   source rectangle
        /// </param>
        /// <param name="_dstheight">
        ///   target height
        /// </param>
        /// <param name="_dstwidth">
        ///   target width
        /// </param>
        /// <returns>
        ///    if canceled
        /// </returns>
        protected internal bool cutBitmapExt2(  ref byte[] _pbitmap   ,
                                                int        _pbsize    ,
                                                Rectangle  _srcrect   ,
                                                int        _dstheight ,
                                                int        _dstwidth
                                            )
        {
            bool isCanceled, isReady, isNeedIdle;

            isNeedIdle = false;
            isCanceled = false;
            isReady = false;
            // Reads the initial cancel, ready and idle flags. The wait below only runs when the
            // work is already ready or the viewer is not in screen context.
            getAsyncState(ref isNeedIdle, ref isCanceled, ref isReady);

            if (isReady || !Viewer.InScreenContext)
            {
                do
                {
                    getAsyncState(ref isNeedIdle, ref isCanceled, ref isReady);

                    // While ready, the file view is set to _srcrect unless a callback is used, and
                    // the flags are read again. A true HourglassShake sets the idle request,
                    // reports it through getAsyncState and leaves this inner loop.
                    while (isReady)
                    {
                        if (!useCallBack) setFileView(_srcrect );

                        getAsyncState(ref isNeedIdle, ref isCanceled, ref isReady);

                        if (HourglassShake()) 
                        {
                            isNeedIdle = true;
                            getAsyncState(ref isNeedIdle, ref isCanceled, ref isReady) ;
                            break;
                        }
                    }
                }
                while (!isCanceled && !Viewer.InScreenContext);
            }

            // The result is the cancel flag from the wait; cutBitmapExt still runs whether or not
            // it was canceled, so callers must check the returned true.
            bool ret = isCanceled;

            cutBitmapExt(ref _pbitmap, _pbsize, _srcrect, _dstheight, _dstwidth);

            return ret;
        }

        #endregion getBitmapExt

        #region setBitmapPalette

        /// <summary>
        ///   Fill bitmap palette with gray scale colors.
        /// </summary>
        protected internal void setBitmapPalette()
        {
            int i, col, dx;

            col = 0;
            // Integer step between gray levels, e.g. colorsNo 2 gives 255 (entries 0 and 255), 16
            // gives 17 and 256 gives 1. colorsNo must be at least 2, because 1 divides by zero.
            dx = 255 / (colorsNo - 1);

            for (i = 0; i <= colorsNo - 1; i++)
            {
                bitmapInfo.bmiColors[i] = RGB((byte)col,
                                              (byte)col,
                                              (byte)col);
                col += (byte)dx;
            }
            // Two-color palettes set imageType 1 and every other count sets 2.
            if (colorsNo == 2) imageType = 1;
                else imageType = 2;
        }
        #endregion setBitmapPalette

        #region makeBitmapPaletteSafe

        /// <summary>
        ///   Make sure that nobody try to change palette color into black
        /// </summary>
        protected internal void makeBitmapPaletteSafe()
        {
            int i;
            byte r, g, b;
            for (i = 0; i <= colorsNo - 1; i++)
            {
                // Channels are read once from the packed entry: red from bits 16 to 23, green from
                // 8 to 15 and blue from the low byte. Each zero channel is raised to 1, and RGB is
                // given its arguments in blue, green, red order as the other palette methods do.
                r = (byte)(bitmapInfo.bmiColors[i] >> 16);
                g = (byte)((uint)bitmapInfo.bmiColors[i] >> 8);
                b = (byte)bitmapInfo.bmiColors[i];
                if (r == 0) bitmapInfo.bmiColors[i] = RGB(b, g, (byte)1);
                if (g == 0) bitmapInfo.bmiColors[i] = RGB(b, (byte)1, r);
                if (b == 0) bitmapInfo.bmiColors[i] = RGB((byte)1, g, r);
            }
        }
        #endregion makeBitmapPaletteSafe

        #region calcRowsNr

        /// <summary>
        ///   Make adjustment of split value. Work when progressibve view is ON.
        /// </summary>
        protected internal void calcRowsNr()
        {
            long s, l, k;
            Rectangle r;
            DRAROVEL_LayerPixel me;

            me = this;

            if (isProgressiveView)
            {
                if (me.Viewer.InScreenContext) rowsNr = 1;
                else rowsNr = 16;
            }
            else
                if (isPartialTransparent)
                    rowsNr = 1;
                else
                    rowsNr = 8;

            bool doTransform = me.transformNeed();
            rowsNr = 1;

            // The smaller of the destination and source heights sets the number of rows s that is
            // split into bands.
            if (workDestRect.Bottom - workDestRect.Top < workSrcRect.Bottom - workSrcRect.Top)
                r = workDestRect;
            else
                r = workSrcRect;
                    
            s = r.Bottom - r.Top;

            // With fewer than four rows per band the split is dropped.
            if (s < 4 * rowsNr)
                rowsNr = 1;

            if (rowsNr > 1)      
            {
                // l is the bytes of one row at 3 bytes per pixel plus two pixels of slack, and k
                // is the bytes of one band. Bands are doubled until a band is at most 1024000
                // bytes, capped at s. Example: l 3000, s 2000 and rowsNr 2 give k 3000000, then
                // 1500000 at 4 and 750000 at 8, where it stops.
                l = (r.Right - r.Left + 2) * 3;
                k = l * ((s + rowsNr - 1) / rowsNr);

                while (k > 1024000)
                {
                    rowsNr = 2 * rowsNr;
                    if (rowsNr >= s) { rowsNr = (int)s; break; }

                    k = l * ((s + rowsNr - 1) / rowsNr);
                }
            }
        }
        #endregion calcRowsNr

        #region setMapZone

        /// <summary>
        ///   Used to set map zones. 
        /// </summary>
        /// <param name="_pfrgbtrip">
        ///   Triple to zone
        /// </param>
        /// <param name="_color">
        ///   Color
        /// </param>
        /// <param name="_zone">
        ///   Zone
        /// </param>
        protected internal void setMapZone(ref TRGBTriple[] _pfrgbtrip ,
                                           int          _color       ,
                                           DRAROVEL_MapZone _zone
                                            )
        {
            int n, dx, ln, i, j, val, h;
            DRAROVEL_MapZone tStr;

            tStr = new DRAROVEL_MapZone();
            // Masking to 0..255 keeps every zone bound a valid index into the 256-entry table.
            tStr.X.Start = _zone.X.Start & 255;
            tStr.X.Stop = _zone.X.Stop & 255;
            tStr.Y.Start = _zone.Y.Start & 255;
            tStr.Y.Stop = _zone.Y.Stop & 255;
            if (tStr.X.Start > tStr.X.Stop)
            {
                // it's possible that start and stop parameters from the file are
                // in the wrong order and it could cause errors, here they are
                // switched
                ln = tStr.X.Start;
                tStr.X.Start = tStr.X.Stop;
                tStr.X.Stop = ln;
            }

            // The zone is a line stepped like Bresenham's algorithm: ln collects dx per entry, and
            // each time it reaches n the value moves by h. Example: X 0..4 with Y 10..12 writes
            // 10, 10, 11, 11, 12. When n is 0 a single entry gets Y.Start.
            n = tStr.X.Stop - tStr.X.Start;
            dx = tStr.Y.Stop - tStr.Y.Start;
            if (dx > 0) { h = 1; }
            else if (dx < 0) { h = -1; dx = -dx; }
            else { h = 0; }
            val = tStr.Y.Start;
            ln = 0;
            for (i = tStr.X.Start; i <= tStr.X.Stop; i++)
            {
                // _color selects the channel: 255 writes red, 32768 green and 16711680 blue,
                // matching the 0xff, 0x8000 and 0xff0000 passed by callers. Any other value leaves
                // the table unchanged.
                switch (_color)
                {
                    case 255:
                        _pfrgbtrip[i].rgbtRed = (byte)val;
                        break;
                    case 32768:
                        _pfrgbtrip[i].rgbtGreen = (byte)val;
                        break;
                    case 16711680:
                        _pfrgbtrip[i].rgbtBlue = (byte)val;
                        break;
                }

                ln += dx;
                if (n > 0) { while (ln >= n) { ln -= n; val += h; } }
            }     
        }
        #endregion setMapZone

        #region getMapZoneVal

        /// <summary>
        ///   Read zones.
        /// </summary>
        /// <param name="_zonestr">
        ///   base string
        /// </param>
        /// <param name="_zone">
        ///   return zone
        /// </param>
        /// <returns>
        ///   True if returned zone
        /// </returns>
        protected internal bool getMapZoneVal(  string       _zonestr ,
                                                ref DRAROVEL_MapZone _zone
                                              )
        {
            int val;
            int[] tv;
            bool getMapZoneVal;

            tv = new int[4];
            getMapZoneVal = false;
            // The parsed count decides the zone: at least 2 values set the X range, a 3rd makes Y
            // constant, and a 4th gives Y a start and a stop.
            val = __Global.str2int_array(_zonestr, ref tv);

            if (val >= 2)
            {
                // A value whose low 24 bits are all zero becomes 0x010101, which setMapZone masks
                // down to index 1.
                if ((tv[0] & 0xffffff) == 0) tv[0] = 0x010101;

                if ((tv[1] & 0xffffff) == 0) tv[1] = 0x010101;

                _zone.X.Start = tv[0];

                _zone.X.Stop = tv[1];

                getMapZoneVal = true;
            }
            // With only two values, Y keeps whatever _zone held before. Callers reuse one zone
            // object, so such a zone keeps the Y of the previous zone.
            if (val == 3)
            {
                _zone.Y.Start = tv[2];
                _zone.Y.Stop = tv[2];
            }
            else if (val == 4)
            {
                _zone.Y.Start = tv[2];
                _zone.Y.Stop = tv[3];
            }
            return getMapZoneVal;
        }
        #endregion getMapZoneVal

        #region prepCorTbl

        /// <summary>
        ///   Get final table.
        /// </summary>
        protected internal void prepCorTbl()
        {
            int i, j;
            DRAROVEL_LayerPixel me;

            me = this;

            // Starts corRGB as identity, or as an inversion when Inversion is set (0 maps to 255,
            // 255 to 0). Later steps build on this table.
            if (me.Params.Pixel.Inversion)
            {
                for (i = 0; i <= 255; i++)
                {
                    corRGB[i].rgbtBlue = (byte)(255 - i);
                    corRGB[i].rgbtGreen = (byte)(255 - i);
                    corRGB[i].rgbtRed = (byte)(255 - i);
                }
            }
            else
                for (i = 0; i <= 255; i++)
                {
                    corRGB[i].rgbtBlue = (byte)i;
                    corRGB[i].rgbtGreen = (byte)i;
                    corRGB[i].rgbtRed = (byte)i;
                }
        }

        #endregion prepCorTbl

        #region prepColorMapTbl

        /// <summary>
        ///   Make RGB table by hue.
        /// </summary>
        protected internal void prepColorMapTbl()
        {
            int i, j;
            DRAROVEL_MapZone tz, t;
            DRAROVEL_LayerPixel me;

            me = this;

            t = new DRAROVEL_MapZone() ;
            tz = t;

            // mapRGB starts as identity; brightness and contrast are applied next, with brightness
            // added to each channel's own offset.
            for (i = 0; i <= 255; i++)
            {
                mapRGB[i].rgbtRed = (byte)i;
                mapRGB[i].rgbtGreen = (byte)i;
                mapRGB[i].rgbtBlue = (byte)i;
            }

            me.ApplyBrightnessContrast( ref mapRGB                        , 
                              me.Params.Pixel.Red + Params.Pixel.Brightness  ,
                              me.Params.Pixel.Green + Params.Pixel.Brightness,
                              me.Params.Pixel.Blue + Params.Pixel.Brightness ,
                              me.Params.Pixel.Contrast
                            );
            // Zones are applied in list order, red then green then blue, so a later zone
            // overwrites earlier ones where their ranges overlap.
            if (me.Params.Pixel.RedMapZones.Count > 0)
            {
                for (i = 0; i <= Params.Pixel.RedMapZones.Count - 1; i++)
                {
                    if (me.getMapZoneVal(me.Params.Pixel.RedMapZones[i], ref tz))
                        me.setMapZone(ref mapRGB, 0xff, tz);
                }
            }
            if (me.Params.Pixel.GreenMapZones.Count > 0)
            {
                for (i = 0; i <= me.Params.Pixel.GreenMapZones.Count - 1; i++)
                {
                    if (me.getMapZoneVal(me.Params.Pixel.GreenMapZones[i], ref tz))
                        me.setMapZone(ref mapRGB, 0x8000, tz);
                }
            }
            if (me.Params.Pixel.BlueMapZones.Count > 0)
            {
                for (i = 0; i <= me.Params.Pixel.BlueMapZones.Count - 1; i++)
                {
                    if (me.getMapZoneVal(me.Params.Pixel.BlueMapZones[i], ref tz))
                        me.setMapZone(ref mapRGB, 0xff0000, tz);
                }
            }
            // Composes the tables: each existing corRGB value is looked up in mapRGB. With
            // inversion on, corRGB[0].rgbtRed 255 becomes mapRGB[255].rgbtRed, so the inversion
            // applies before the map.
            for (i = 0; i <= 255; i++)
            {
                corRGB[i].rgbtRed = mapRGB[corRGB[i].rgbtRed].rgbtRed;
                corRGB[i].rgbtGreen = mapRGB[corRGB[i].rgbtGreen].rgbtGreen;
                corRGB[i].rgbtBlue = mapRGB[corRGB[i].rgbtBlue].rgbtBlue;
            }
        }

        #endregion prepColorMapTbl

        #region prepFullRGBMapTbl

        /// <summary>
        ///   Prepare full RGB table for color correction
        /// </summary>
        protected internal void prepFullRGBMapTbl()
        {
            int i, j, tmn, tmx, tmp, hi, tv;
            T_ParseZones tl;
            DRAROVEL_LayerPixel me;

            me = this;

            // corFullRGB starts as identity. This method only sets isCorFullRGB flags to 1 and
            // clears none of them.
            for (i = 0; i <= 255; i++)
            {
                corFullRGB[i].rgbtRed = (byte)i;
                corFullRGB[i].rgbtGreen = (byte)i;
                corFullRGB[i].rgbtBlue = (byte)i;
            }

            if (me.Params.Pixel.FullRGBMapZones.Count > 0)

                for (i = 0; i <= me.Params.Pixel.FullRGBMapZones.Count - 1; i++)
                {
                    tl = new T_ParseZones(me.Params.Pixel.FullRGBMapZones[i]);

                    // A zone needs at least three colors: the minimum, the maximum and the target.
                    if (tl.Count < 3) tl = null;
                    else
                    {
                        tmn = (int)tl.ReadRGB(0);
                        // Reverses the 0x010101 that stands for zero in zone values, so this color
                        // counts as black here.
                        if (tmn == 0x010101) tmn = 0;
                        tmx = (int)tl.ReadRGB(1);
                        if (tmx == 0x010101) tmx = 0;
                        tv = (int)tl.ReadRGB(2);

                        // Red uses bits 16 to 23 of the bounds and the target. The range is
                        // swapped when reversed, then every value in it maps to the target red and
                        // is flagged.
                        tmp = tmn >> 16;
                        hi = tmx >> 16;
                        if (tmp > hi)
                        {
                            j = tmp;
                            tmp = hi;
                            hi = j;
                        }
                        for (j = tmp; j <= hi; j++)
                        {
                            corFullRGB[j].rgbtRed = (byte)(tv >> 16);
                            isCorFullRGB[j].rgbtRed = 1;
                        }

                        // Green uses bits 8 to 15, handled like red.
                        tmp = tmn >> 8 & 0xff;
                        hi = tmx >> 8 & 0xff;
                        if (tmp > hi)
                        {
                            j = tmp;
                            tmp = hi;
                            hi = j;
                        }
                        for (j = tmp; j <= hi; j++)
                        {
                            corFullRGB[j].rgbtGreen = (byte)(tv >> 8 & 0xff);
                            isCorFullRGB[j].rgbtGreen = 1;
                        }

                        // Blue uses the low byte, handled like red.
                        tmp = tmn & 0xff;
                        hi = tmx & 0xff;
                        if (tmp > hi)
                        {
                            j = tmp;
                            tmp = hi;
                            hi = j;
                        }
                        for (j = tmp; j <= hi; j++)
                        {
                            corFullRGB[j].rgbtBlue = (byte)(tv & 0xff);
                            isCorFullRGB[j].rgbtBlue = 1;
                        }
                        tl = null;
                    }
                }
        }

        #endregion prepFullRGBMapTbl
					
        #region prepGrayMapTbl

        /// <summary>
        ///   Prepare gray to RGB map table.
        /// </summary>
        protected internal void prepGrayMapTbl()
        {
            int i;
            TRGBTriple[] t;
            DRAROVEL_MapZone tz, t2, tg;
            DRAROVEL_LayerPixel me;

            me = this;

            tz = new DRAROVEL_MapZone();
            tg = new DRAROVEL_MapZone();

            t = new TRGBTriple[256];
            // t is made to refer to mapGray2RGB itself, so the setMapZone calls below write into
            // that table.
            t = mapGray2RGB;

            for (i = 0; i <= 255; i++)
            {
                mapGray2RGB[i].rgbtRed = (byte)i;
                mapGray2RGB[i].rgbtGreen = (byte)i;
                mapGray2RGB[i].rgbtBlue = (byte)i;
            }

            // In each gray zone X is a gray range and Y holds two colors. Each color is split into
            // channels, and each channel is ramped over the gray range into the red, green or blue
            // column of mapGray2RGB.
            if (me.Params.Pixel.GrayMapZones.Count > 0)

                for (i = 0; i <= me.Params.Pixel.GrayMapZones.Count - 1; i++)
                {
                    if (!me.getMapZoneVal(me.Params.Pixel.GrayMapZones[i], ref tz))
                        continue;
                    tg.X = tz.X;
                    tg.Y.Start = GetBValue((uint)tz.Y.Start);
                    tg.Y.Stop = GetBValue((uint)tz.Y.Stop);
                    me.setMapZone(ref t, 0xff, tg);
                    tg.Y.Start = GetGValue((uint)tz.Y.Start);
                    tg.Y.Stop = GetGValue((uint)tz.Y.Stop);
                    me.setMapZone(ref t, 0x8000, tg);
                    tg.Y.Start = GetRValue((uint)tz.Y.Start);
                    tg.Y.Stop = GetRValue((uint)tz.Y.Stop);
                    me.setMapZone(ref t, 0xff0000, tg);
                }
        }
        #endregion prepGrayMapTbl

        #region prepFinalCorTable

        /// <summary>
        ///   Get coefficient table for current image.
        /// </summary>
        protected internal void prepFinalCorTable()
        {
            DRAROVEL_LayerPixel me;

            me = this;

            // The order matters: corRGB is reset first, then histogram equalisation (only with
            // both histogram flags) and the color map change it. The grayscale table and the gray
            // map are built after that.
            me.prepCorTbl();

            if (Params.Pixel.Histogram)
                if (isBasicHistogram)
                    me.histEqPav();

            if (makeRGBMap)
                me.prepColorMapTbl();

            if (me.Params.Pixel.GrayScale)
                me.prepFullGrayTable();

            // The gray map is built only when mapping is enabled and the output is grayscale,
            // either by setting or because the image is.
            if (makeGrayMap)
                if (me.Params.Pixel.GrayScale || isGrayScaleImage)
                    me.prepGrayMapTbl();
        }  // end of procedure prepFinalCorTable;

        #endregion prepFinalCorTable

        #region getImgViewRect

        /// <summary>
        ///   Get image zoom extent rectangle depend on image row number.
        /// </summary>
        /// <param name="_r">
        ///   image row
        /// </param>
        /// <returns>
        ///  image rectangle
        /// </returns>
        protected internal virtual Rectangle  getImgViewRect( 
                                                    int _r                
                                                   )
        {
            Rectangle r ;
            DRAROVEL_Extent e ;
            r = new Rectangle();
            DRAROVEL_LayerPixel me;

            me = this;

            // Converts the band extent to whole rows, keeps the source rectangle's left and right,
            // and also stores the result in partSrcRect.
            e = me.getImgViewExtent(_r);

            r = Rect(workSrcRect.Left, (int)Round(e.YMin),
                         workSrcRect.Right, (int)Round(e.YMax));
            partSrcRect = r;
            return r;
        }
        #endregion getImgViewRect

        #region getScrViewRect

        /// <summary>
        ///   Get screen zoom extent rectangle depend on image row number.
        /// </summary>
        /// <param name="_r">
        ///   image row
        /// </param>
        /// <returns>
        ///  screen rectangle
        /// </returns>
        protected internal Rectangle  getScrViewRect( 
                                            int _r                
                                            )
        {
            Rectangle r;
            DRAROVEL_Extent e;
            DRAROVEL_LayerPixel me;

            me = this;
            r = new Rectangle();
            e = me.getScrViewExtent(_r);
            // Screen rows count from workDestRect.Top down from savedExtent.YMax. Example: Y
            // 0..400 with rowsNr 4 and _r 0 gives band 300..400, so top is Top+0 and bottom is
            // Top+Round(400.4999)-300, which is Top+100.
            r = Rect(workDestRect.Left, (int)(workDestRect.Top + Trunc(savedExtent.YMax) - Trunc(e.YMax)),
                        (int)Round(0.4999 + savedExtent.XMax),
                        (int)(workDestRect.Top + Round(0.4999 + savedExtent.YMax) - Trunc(e.YMin))
                        );
            return r;
        }
        #endregion getScrViewRect

        #region getImgViewExtent

        /// <summary>
        ///   Get image zoom extent depend on image row number.
        /// </summary>
        /// <param name="_r">
        ///   image row
        /// </param>
        /// <returns>
        ///  image extent
        /// </returns>
        protected internal DRAROVEL_Extent  getImgViewExtent( 
                                                    int _r                
                                                    )
        {
            double dy;
            DRAROVEL_LayerPixel me;

            me = this;

            // Bands split the image extent evenly from YMin upward, e.g. Y 0..1000 with rowsNr 4
            // and _r 1 gives 250..500.
            dy = (workImageExtent.YMax - workImageExtent.YMin) / rowsNr;

            DRAROVEL_Extent r = new DRAROVEL_Extent() ;
            r.XMax = workImageExtent.XMax;
            r.XMin = workImageExtent.XMin;
            r.YMin = workImageExtent.YMin + _r * dy;
            r.YMax = r.YMin + dy;
            return r;
        }

        #endregion getImgViewExtent

        #region getScrViewExtent

        /// <summary>
        ///   Get screen zoom extent depend on image row number.
        /// </summary>
        /// <param name="_r">
        ///   image row
        /// </param>
        /// <returns>
        ///   screen extent
        /// </returns>
        protected internal DRAROVEL_Extent  getScrViewExtent( 
                                            int _r                
                                            )
        {
            double dy;
            DRAROVEL_LayerPixel me;

            me = this;

            // Screen bands run from YMax downward, so band 0 is the top of the screen but the
            // lowest band of the image extent.
            dy = (savedExtent.YMax - savedExtent.YMin) / rowsNr;
            DRAROVEL_Extent r = new DRAROVEL_Extent() ;
            r.XMax = savedExtent.XMax;
            r.YMax = savedExtent.YMax - _r * dy;
            r.YMin = r.YMax - dy;
            r.XMin = savedExtent.XMin;
            return r;
        }
        #endregion getScrViewExtent

        #region full2Gray

        /// <summary>
        ///   Inline correction
        /// </summary>
        /// <param name="_buffer">
        ///   buffer
        /// </param>
        /// <param name="_offset">
        ///   buffer offset
        /// </param>
        /// <param name="_bytes">
        ///   buffer length in bytes
        /// </param>
        protected internal void full2Gray(ref byte[] _buffer ,
                                         int _offset ,
                                         int _bytes
                                        )
        {
            int i, s;
            byte r, g, b, kg;

            // Pixels are stored as blue, green, red from the offset. Each channel is corrected
            // through corRGB, then the three channel values index paletteCpy and their parts are
            // summed into one gray byte.
            s = _bytes / 3;

            for (i = 1; i <= s; i++)
            {
                r = corRGB[_buffer[_offset + 0 + 2]].rgbtRed;
                g = corRGB[_buffer[_offset + 0 + 1]].rgbtGreen;
                b = corRGB[_buffer[_offset + 0]].rgbtBlue;
                kg = (byte)(paletteCpy[r].rgbRed + paletteCpy[g].rgbGreen +
                             paletteCpy[b].rgbBlue);
                // A gray of 0 is raised to 1, the same black avoidance as makeBitmapPaletteSafe.
                if (kg == 0) kg = 1;

                // With a gray map the gray level picks a color from mapGray2RGB; otherwise the
                // level is written to all three channels.
                if (makeGrayMap)
                {
                    _buffer[_offset + 0 + 2] = mapGray2RGB[kg].rgbtRed;
                    _buffer[_offset + 0 + 1] = mapGray2RGB[kg].rgbtGreen;
                    _buffer[_offset + 0] = mapGray2RGB[kg].rgbtBlue;
                }
                else
                {
                    _buffer[_offset + 0] = kg;
                    _buffer[_offset + 0 + 1] = kg;
                    _buffer[_offset + 0 + 2] = kg;
                }

                _offset += 3;
            }
        }

        #endregion full2Gray

        #region fullCorrection

        /// <summary>
        ///   Inline correction.
        /// </summary>
        /// <param name="_buffer">
        ///   buffer
        /// </param>
        /// <param name="_offset">
        ///   buffer offset
        /// </param>
        /// <param name="_bytes">
        ///   buffer length in bytes
        /// </param>
        protected internal void fullCorrection(byte[] _buffer ,
                                               int _offset ,
                                               int _bytes
                                              )
        {
            int i, s;

            // s is the index of the last pixel; with fewer than 3 bytes it is -1 and nothing is
            // changed. Each byte is looked up in its own channel column of corRGB, with red at +2
            // and blue at +0.
            s = _bytes / 3 - 1;

            for (i = 0; i <= s; i++)
            {
                _buffer[_offset + 3 * i + 2] = corRGB[_buffer[_offset + 3 * i + 2]].rgbtRed;
                _buffer[_offset + 3 * i + 1] = corRGB[_buffer[_offset + 3 * i + 1]].rgbtGreen;
                _buffer[_offset + 3 * i] = corRGB[_buffer[_offset + 3 * i]].rgbtBlue;
            }
        }

        #endregion fullCorrection

        #region fullRGBCorrection

        /// <summary>
        ///   Inline correction
        /// </summary>
        /// <param name="_buffer">
        ///   buffer
        /// </param>
        /// <param name="_offset">
        ///   buffer offset
        /// </param>
        /// <param name="_bytes">
        ///   buffer length in bytes
        /// </param>
        protected internal void fullRGBCorrection( byte[] _buffer,
                                                   int  _offset,
                                                   int  _bytes
                                                )
        {
            int i, s;

            s = _bytes / 3 - 1;

            // A pixel is recolored only when every one of its three channel values is flagged, but
            // each channel is checked on its own. Example: one zone with bounds 0x102030 and
            // target 0xFF0000 turns pixel (16,32,48) into (255,0,0).
            for (i = 0; i <= s; i++)
                if ((isCorFullRGB[_buffer[_offset + 3 * i + 2]].rgbtRed == 1)
                    && (isCorFullRGB[_buffer[_offset + 3 * i + 1]].rgbtGreen == 1)
                    && (isCorFullRGB[_buffer[_offset + 3 * i]].rgbtBlue == 1))
                {
                    _buffer[_offset + 3 * i + 2] = corFullRGB[_buffer[_offset + 3 * i + 2]].rgbtRed;
                    _buffer[_offset + 3 * i + 1] = corFullRGB[_buffer[_offset + 3 * i + 1]].rgbtGreen;
                    _buffer[_offset + 3 * i] = corFullRGB[_buffer[_offset + 3 * i]].rgbtBlue;
                }
        }
        #endregion fullRGBCorrection

        #region colorPalette2Gray

        /// <summary>
        ///   Make Gray table depend on RGB.
        /// </summary>
        protected internal void colorPalette2Gray()
        {
            int i;
            byte t;
            TRGBQuad c;

            c = new TRGBQuad() ;
            for (i = 0; i <= (colorsNo - 1); i++)
           {
                c.rgbRed = (byte)(bitmapInfo.bmiColors[i] >> 16);
                c.rgbGreen = (byte)((uint)bitmapInfo.bmiColors[i] >> 8);
                c.rgbBlue = (byte)bitmapInfo.bmiColors[i];
                // The weights add up to 1, so the gray stays in 0..255, e.g. pure red 255 gives
                // 89.25, truncated to 89. That level then selects a gray-map color or a plain gray
                // entry.
                t = (byte)Trunc(0.35 * c.rgbRed + 0.45 * c.rgbGreen + 0.2 * c.rgbBlue);
                if (makeGrayMap)
                    bitmapInfo.bmiColors[i] = RGB(mapGray2RGB[t].rgbtBlue,
                                    mapGray2RGB[t].rgbtGreen, mapGray2RGB[t].rgbtRed);
                else
                    bitmapInfo.bmiColors[i] = RGB(t, t, t);
            }
        }

        #endregion colorPalette2Gray

        #region inversePalette

        /// <summary>
        ///   Make inverse Gray table depend on RGB.
        /// </summary>
        protected internal void inversePalette()
        {
            int i;
            TRGBQuad c;

            c = new TRGBQuad() ;
            for (i = 0; i <= (colorsNo - 1); i++)
            {
                c.rgbRed = (byte)(bitmapInfo.bmiColors[i] >> 16);
                c.rgbGreen = (byte)((uint)bitmapInfo.bmiColors[i] >> 8);
                c.rgbBlue = (byte)bitmapInfo.bmiColors[i];
                // Each channel becomes 255 minus itself, using the same blue, green, red argument
                // order for RGB.
                bitmapInfo.bmiColors[i] = RGB((byte)(255 - c.rgbBlue),
                                               (byte)(255 - c.rgbGreen),
                                               (byte)(255 - c.rgbRed));
            }
        }

        #endregion inversePalette

        #region mapPalette

        /// <summary>
        ///   Make Palette to color table.
        /// </summary>
        protected internal void mapPalette()
        {

            int i;
            // l refers to the bmiColors array, so each enabled channel pass rewrites the palette
            // in place and the next pass sees its result. Only the mapped channel goes through
            // mapRGB; the other two are carried over.
            uint[] l = bitmapInfo.bmiColors;
            if (makeRedMap)
                for (i = 0; i <= (colorsNo - 1); i++)
                    l[i] = RGB(GetBValue(l[i]), GetGValue(l[i]),
                                  mapRGB[(byte)(l[i] >> 16)].rgbtRed);

            if (makeGreenMap)
                for (i = 0; i <= (colorsNo - 1); i++)
                    l[i] = RGB((byte)((uint)l[i] >> 16 & 255), mapRGB[GetGValue(l[i])].rgbtGreen,
                                      GetBValue(l[i]));

            if (makeBlueMap)
                for (i = 0; i <= (colorsNo - 1); i++)
                    l[i] = RGB((byte)((uint)l[i] >> 16 & 255), GetGValue(l[i]),
                                  mapRGB[GetBValue(l[i])].rgbtBlue);
        }

        #endregion mapPalette

        #region copyPalette

        /// <summary>
        ///   Make copy of Palette table.
        /// </summary>
        protected internal void copyPalette()
        {
            int i;
            uint[] l = bitmapInfo.bmiColors;

            // Unpacks every palette entry into paletteCpy, with blue from the low byte, green from
            // bits 8 to 15 and red from bits 16 to 23, and clears the reserved byte.
            for (i = 0; i <= (colorsNo - 1); i++)
            {
                paletteCpy[i].rgbBlue = (byte)l[i];
                paletteCpy[i].rgbGreen = (byte)(l[i] >> 8);
                paletteCpy[i].rgbRed = (byte)(l[i] >> 16);
                paletteCpy[i].rgbReserved = 0;
            }
        }

        #endregion copyPalette

        #region copy2ndPalette

        /// <summary>
        ///   Make 2nd copy of Palette table.
        /// </summary>
        protected internal void copy2ndPalette()
        {
            int i;
            uint[] l = bitmapInfo.bmiColors;

            // Same unpacking as copyPalette, but into palette2ndCpy, so a second snapshot of the
            // palette is kept apart from paletteCpy.
            for (i = 0; i <= (colorsNo - 1); i++)
            {
                palette2ndCpy[i].rgbBlue = (byte)l[i];
                palette2ndCpy[i].rgbGreen = (byte)(l[i] >> 8);
                palette2ndCpy[i].rgbRed = (byte)(l[i] >> 16);
                palette2ndCpy[i].rgbReserved = 0;
            }
        }

        #endregion copy2ndPalette

        #endregion
    }

}
