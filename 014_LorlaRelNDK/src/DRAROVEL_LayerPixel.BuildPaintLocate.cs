/*
 * Implements the raster layer's grid reading, in-memory building, painting and pixel queries.
 * getGridData maps a requested window onto native cells, sets a file scale and view, polls
 * getAsyncState until no read is active, and then stretches native lines into the caller's float
 * grid, marking no-data cells as -99999. GetGrid sends the request through a T_TransClass instead
 * when transformNeed() reports one. Build allocates an in-memory grid or a 24-bit bitmap and sets
 * the size and scale fields that later reads rely on; PutBitmap reuses Build on a temporary layer.
 * Locate and CountPixels follow the same open, scale, view, wait and read sequence, and
 * RecalcProjectedExtent caches the viewer state it last used so it can skip recomputation.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;

    using LorlaRel.RTL;

    /// <summary>
    ///   Class implements a layer, containing a raster image.
    /// </summary>
    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
        //:-------------------------------------------------------------------------
        #region internal methods

        /// <summary>
        ///   Get the grid data values for window position.
        /// </summary>
        /// <param name="_extent">
        ///   window coordinates
        /// </param>
        /// <param name="_grid">
        ///   buffer for returning the array of values
        /// </param>
        /// <returns>True is success</returns>
        protected internal virtual bool getGridData(
        DRAROVEL_Extent _extent,
        float[][] _grid
        )
        {
        // FullWndRect is the part of the request that overlaps the layer, first in map units and
        // later shifted to be relative to the layer's top-left corner.
        DRAROVEL_Extent         FullWndRect ;
        int                 FullWndPos_Y, FullWndPos_X ;
        int                 NatWndPos_X, NatWndPos_Y ;
        float[]             buffer  =null ;
        int                 x, y ;
        float[]             currGridLine =null,getLine;
        int                 wndWidth, wndHeight, gridHeight, gridWidth;
        int                 natWidth, natHeight ;
        double              pixPrjWidth, pixPrjHeight, pixNatWidth, pixNatHeight, yScalePix, xScalePix ;
        int                 index, k ;
        double              zoomX ;
        double              zoomY ;
        double              yscale_;
        double              xscale_;
        double              compression, lineZoom ;
        int                 lastViewPos, lastNatLine, maxLastViewPos, currLastViewPos ;
        int                 lastBand ;
        bool                dirty = false, ready = false, active ;
        bool                retValue ;

        FullWndRect = new DRAROVEL_Extent() ;

        // quick check if request is valid
        if( (_extent.XMin > FExtent.XMax) ||
            (_extent.XMax < FExtent.XMin) ||
            (_extent.YMin > FExtent.YMax) ||
            (_extent.YMax < FExtent.YMin) )
        {
          // A request lying wholly outside the layer extent leaves the grid untouched.
          return false;
        }

        // Zero cell sizes mean there are no raster dimensions to sample from.
        if( (FCellWidth==0) || (FCellHeight==0)  )
        {
          return false;
        }

      // Grid size comes from the jagged array itself: the row count from its length and the column
      // count from the first row only, so writes assume every row is at least that long.
      if( _grid != null ) {
        gridHeight = _grid.Length;
      } else {
        gridHeight = 0;
      } ;
      if( ( gridHeight > 0 ) && ( _grid[0] != null ) ) {
        gridWidth = _grid[0].Length;
      } else {
        gridWidth = 0;
      } ;
        if( (gridHeight==0) || (gridWidth==0) )
        {
          return false;
        }

        // A layer that is not a grid image is filled through FillGrayGrid and reports success
        // without reading any native lines.
        if( ! FIsGridImage )
        {
          FillGrayGrid( gridWidth, gridHeight, _extent, _grid ) ;
          return true;
        }

        // Alive opens fileStream when it is not already open, either from Stream or from Path.
        Alive();

        // Size of one output cell in map units. Example: an extent 1000 units wide into 500
        // columns gives pixPrjWidth 2.
        pixPrjWidth  = (_extent.XMax - _extent.XMin) / gridWidth;
        pixPrjHeight = (_extent.YMax - _extent.YMin) / gridHeight;

        if(pixPrjWidth==0 || pixPrjHeight == 0)
          return false;

        pixNatWidth  = (FExtent.XMax - FExtent.XMin) / baseCellWidth;
        pixNatHeight = (FExtent.YMax - FExtent.YMin) / baseCellHeight;

        // Output cells per native cell. Example: a native cell of 4 units and an output cell of 2
        // units give xScalePix 2, so each native value fills two output cells; a value below 1
        // means native cells are skipped.
        xScalePix = pixNatWidth/pixPrjWidth;
        yScalePix = pixNatHeight/pixPrjHeight;

        // get target rectangle
        if( _extent.XMin >= FExtent.XMin )
        {
          // The request starts inside the layer, so output begins at column 0 and reading begins
          // at the truncated native column under _extent.XMin. zoomX keeps the part of that native
          // cell already passed, in output cells. Example: offset 10, pixNatWidth 4 gives
          // NatWndPos_X 2, fraction 0.5, times xScalePix 2 gives zoomX 1.
          FullWndRect.XMin = _extent.XMin ;
          FullWndPos_X = 0 ;
          NatWndPos_X  = (int)LorlaRel.RTL.__Global.Trunc((_extent.XMin - FExtent.XMin) / pixNatWidth);
          zoomX        = ((_extent.XMin - FExtent.XMin) / pixNatWidth - NatWndPos_X) * xScalePix ;
        }
        else
        {
          // The request starts left of the layer, so the first output column that lands on the
          // layer is the rounded gap divided by the output cell width, and reading starts at
          // native column 0.
          FullWndRect.XMin = FExtent.XMin ;
          FullWndPos_X = (int)LorlaRel.RTL.__Global.Round((FExtent.XMin - _extent.XMin) / pixPrjWidth);
          zoomX        = 0 ;
          NatWndPos_X  = 0 ;
        }

        // The bottom and right edges are only clipped here; no start positions depend on them.
        if( _extent.YMin > FExtent.YMin )
          FullWndRect.YMin = _extent.YMin;
        else
          FullWndRect.YMin = FExtent.YMin;

        if( _extent.XMax < FExtent.XMax )
          FullWndRect.XMax = _extent.XMax;
        else
          FullWndRect.XMax = FExtent.XMax;

        // Rows are counted downward from the layer's top edge YMax, mirroring the X logic: a top
        // inside the layer sets the native start row and a fractional zoomY, while a top above the
        // layer shifts the first output row down instead.
        if( _extent.YMax <= FExtent.YMax )
        {
          FullWndRect.YMax = _extent.YMax;
          FullWndPos_Y     = 0 ;
          NatWndPos_Y      = (int)LorlaRel.RTL.__Global.Trunc((FExtent.YMax - _extent.YMax) / pixNatHeight);
          zoomY            = ((FExtent.YMax - _extent.YMax) / pixNatHeight - NatWndPos_Y) * yScalePix ;
        }
        else
        {
          FullWndRect.YMax = FExtent.YMax ;
          FullWndPos_Y = (int)LorlaRel.RTL.__Global.Round(Math.Abs((_extent.YMax - FExtent.YMax) / pixPrjHeight));
          zoomY        = 0 ;
          NatWndPos_Y  = 0 ;
        }

        // When the layer begins past the last output column or row, no cell of the grid would be
        // written.
        if( FullWndPos_X > (gridWidth - 1) )
          return false;
        if( FullWndPos_Y > (gridHeight - 1) )
          return false;

        // get source rectangle
        FullWndRect.XMin -= FExtent.XMin ;
        // After these shifts XMin and XMax are offsets from the layer's left edge and YMin and
        // YMax are zero or negative offsets below its top edge.
        FullWndRect.XMax -= FExtent.XMin ;
        FullWndRect.YMin -= FExtent.YMax ;
        FullWndRect.YMax -= FExtent.YMax ;

        // natWidth truncates both edges separately. Example: offsets 5 and 13 with native cells of
        // 4 give 3 - 1 = 2 native columns; a window inside a single native cell gives 0 and is
        // raised to 1.
        wndWidth    = (int)LorlaRel.RTL.__Global.Round((FullWndRect.XMax - FullWndRect.XMin) / pixPrjWidth);
        natWidth    = (int)(LorlaRel.RTL.__Global.Trunc(FullWndRect.XMax / pixNatWidth) -
                            LorlaRel.RTL.__Global.Trunc(FullWndRect.XMin / pixNatWidth));
        if( natWidth == 0 )
          natWidth++;

        natHeight   = (int)LorlaRel.RTL.__Global.Round((FullWndRect.YMax - FullWndRect.YMin) / pixNatHeight);

        // setFileScale receives the output and native widths and returns a compression factor.
        // Below 1, native start positions, sizes and the last row are multiplied by it, the
        // output-per-native ratios are divided by it to match, and fractional offsets are dropped.
        compression = setFileScale(wndWidth, natWidth);
        Alive();

        if( compression < 1 )
        {
          NatWndPos_X = (int)LorlaRel.RTL.__Global.Round(NatWndPos_X * compression);
          NatWndPos_Y = (int)LorlaRel.RTL.__Global.Round(NatWndPos_Y * compression);
          // lastNatLine is the last native row index at the current scale; the row counter never
          // advances past it.
          lastNatLine = (int)(LorlaRel.RTL.__Global.Round(baseCellHeight * compression) - 1);
          natWidth    = (int)LorlaRel.RTL.__Global.Round(natWidth * compression);
          natHeight   = (int)LorlaRel.RTL.__Global.Round(natHeight * compression);
          yScalePix  /= compression;
          xScalePix  /= compression;
          zoomY       = 0 ;
          zoomX       = 0 ;
        }
        else
          lastNatLine = baseCellHeight - 1;

        wndHeight  = (int)LorlaRel.RTL.__Global.Round((FullWndRect.YMax - FullWndRect.YMin) / pixPrjHeight);

        // Output width and height are kept at least 1 and clipped so writing from FullWndPos_X or
        // FullWndPos_Y stays inside the grid.
        if( wndWidth == 0 )
          wndWidth++;
        else
        if( FullWndPos_X + wndWidth > gridWidth )
          wndWidth = gridWidth - FullWndPos_X;

        if( wndHeight == 0 )
          wndHeight++;
        else
        if( FullWndPos_Y + wndHeight > gridHeight )
          wndHeight = gridHeight - FullWndPos_Y;

        y = 0;

        // yscale_ holds how many output rows the current native row still has to fill; each write
        // spends one and each native row adds yScalePix. When enlarging, the first row is
        // shortened by zoomY. Example: yScalePix 3 and zoomY 1 let the first row fill 2 output
        // rows and later rows 3. Otherwise the start value is 1 plus a fraction, so the first row
        // is always written.
        if(yScalePix>1)
          yscale_ = yScalePix - zoomY;
        else
          yscale_ = 1 + yScalePix * NatWndPos_Y - LorlaRel.RTL.__Global.Trunc(yScalePix * NatWndPos_Y);

        // lastViewPos is the native row to read next; index is the output row to write next.
        lastViewPos = NatWndPos_Y;
        index = FullWndPos_Y;

        // With more than three bands the grid band is switched to FGridBand for this read and
        // restored from lastBand before each return.
        lastBand = 1;
        if (BandsCount > 3)
        {
          lastBand = Params.Pixel.GridBand;
          Params.Pixel.GridBand = FGridBand;
          setupParams();
        }

        retValue = true ;

        // buffer is sized to a full native line; getNativeLine writes into it by reference.
        LorlaRel.RTL.__Global.SetLength<float>(ref buffer, baseCellWidth);
        // The native rectangle handed to setFileView uses the output width and height as its size.
        partSrcRect = LorlaRel.RTL.__Global.Rect(NatWndPos_X, NatWndPos_Y,
                   (NatWndPos_X + wndWidth - 1) ,
                   (NatWndPos_Y + wndHeight - 1));

        setFileView(partSrcRect);
        // natWidth is clipped so the read does not run past the end of a native line.
        if (NatWndPos_X + natWidth > baseCellWidth)
          natWidth = baseCellWidth - NatWndPos_X;

        // xscale_ plays the same role for columns as yscale_ does for rows and is passed to
        // zoomGridLine.
        if(xScalePix > 1)
          xscale_ = xScalePix - zoomX;
        else
          xscale_ = 1 + xScalePix * NatWndPos_X - LorlaRel.RTL.__Global.Trunc(xScalePix * NatWndPos_X);

        // extZoom lengthens the line only when compression is exactly 1; it is reset to 1 when
        // this method finishes, so a value set beforehand applies to a single read.
        if( compression != 1 )
          lineZoom = 1 ;
        else
          lineZoom = extZoom ;

        // When there are more native rows than output rows, reading starts one row lower unless it
        // starts at the first or last native row.
        if( natHeight > wndHeight )
        {
          if( (lastViewPos > 0) && (lastViewPos < baseCellHeight - 1) )
            lastViewPos ++;
        }

        // currLastViewPos is the count of native values handed to zoomGridLine; maxLastViewPos
        // caps the native row index at the zoomed layer height.
        currLastViewPos = (int)LorlaRel.RTL.__Global.Round(natWidth * lineZoom);
        maxLastViewPos = (int)(LorlaRel.RTL.__Global.Round(baseCellHeight * extZoom) - 1);
        while(y < wndHeight)
        {
          // A native row whose credit is below 1 yields no output row, so it is skipped without
          // being read.
          if( yscale_>=1 )
          {
            active = true;
            // Busy-waits until no asynchronous read is active; this repeats before every line
            // read.
            while( active )
              getAsyncState( ref dirty, ref ready, ref active );

            if( lastViewPos > maxLastViewPos )
              lastViewPos = maxLastViewPos;

            getNativeLine( ref buffer, lastViewPos, NatWndPos_X, natWidth);
            currGridLine =  buffer;
            // A failed read restores extZoom and the band and returns false; rows already written
            // stay in the grid.
            if( currGridLine == null )
            {
              retValue = false;
              extZoom = 1 ;
              if( BandsCount > 3 )
              {
                Params.Pixel.GridBand = lastBand;
              }
              return retValue;
            }
          }

          getLine =  currGridLine;

          // The same native line is written into successive output rows while at least one row of
          // credit remains.
          while( yscale_>=1 )
          {
          x           = FullWndPos_X ;

          // zoomGridLine stretches or shrinks the native line into wndWidth cells of the output
          // row starting at column x.
          zoomGridLine( getLine, 0,
                        currLastViewPos,
                        _grid[index], x,  wndWidth, xScalePix,  xscale_ ) ;

            // The no-data test depends on the sign of FNoDataValue: when positive, values at or
            // above it are marked; otherwise values at or below it are marked. Marked cells become
            // -99999, the value Build gives NoDataValue for a new grid.
            if( FNoDataValue > 0 )
            {
              for( k = 0; k <= wndWidth -1; k++)
              {
                if( _grid[index][x + k] >= FNoDataValue)
                  _grid[index][x + k] = - 99999 ;
              }
            }
            else
            {
              for( k = 0; k <= wndWidth - 1; k++)
              {
                if( _grid[index][x + k] <= FNoDataValue)
                  _grid[index][x + k] = - 99999 ;
              }
            }

          // The output row advances after each write but stops at the last grid row; the outer
          // loop ends when y reaches wndHeight.
          if( index < (gridHeight -1) )
              index++;
            if( index >= gridHeight )
              break;

            yscale_ = yscale_ - 1;
            y = y + 1;
          }
          if(index >= gridHeight)
            break;

        // Each native row adds yScalePix rows of credit, and the native row counter advances but
        // never beyond lastNatLine.
        yscale_ = yscale_ + yScalePix;

        if( lastViewPos < lastNatLine )
          lastViewPos++;

      }          // while true

      // extZoom is reset here and on the failure path, so both exits leave it at 1.
      extZoom = 1 ;

      buffer =  null;
      if( BandsCount > 3 )
      {
        Params.Pixel.GridBand = lastBand;
      }

      return retValue;
    }
        #endregion

        //:--------------------------------------------------------------------------
        #region protected methods

        /// <summary>
        ///   Properly dispose of the object and perform other required actions
        ///   before destruction. Base layers does not have its own Dispose method.
        ///   Layers that require special disposal functions, such as ADO connections,
        ///   should have its own Dispose method.
        /// </summary>
        protected override void doDestroy()
        {
        // FreeObject takes the object by reference, so each field is reassigned from what
        // FreeObject leaves in the local.
        object FreeObject_local;

          if( FCuttingPolygon != null )
          {
            FreeObject_local = FCuttingPolygon ;
            __Global.FreeObject( ref FreeObject_local ) ;
            FCuttingPolygon = (DRAROVEL_ShapePolygon)FreeObject_local ;
          }

          FreeObject_local = FPixelFileInfo ;
          __Global.FreeObject( ref FreeObject_local ) ;
          FPixelFileInfo = (DRAROVEL_PixelFileInfo)FreeObject_local ;

          // When the layer was opened from Stream, fileStream is that same object (see Alive), so
          // it is only cleared here; a stream the layer opened from Path is freed.
          if (Stream != null)
            fileStream = null;
          else
          {
            FreeObject_local = fileStream ;
            __Global.FreeObject( ref FreeObject_local ) ;
            fileStream = (DRAROVEL_BaseStream)FreeObject_local ;
          }

          // The alpha and grid buffers are only dropped, while the bitmap is freed through
          // FreeObject.
          if( impAlpha != null) impAlpha = null;
          if( impBmp != null)
          {
            FreeObject_local = impBmp ;
            __Global.FreeObject( ref FreeObject_local ) ;
            impBmp = (Bitmap)FreeObject_local ;
          }
          if( impGrid != null)
          {
            impGrid=null ;
          }

          // base.doDestroy runs last, after this layer's own buffers and streams are released.
          LorlaRel.RTL.__Global.SetLength<float>(ref gridValBuf, 0);

          base.doDestroy();
       }
        #endregion

        #region IGIS_LayerPixel Members

        //:-------------------------------------------------------------------------
        #region public methods

        /// <summary>
        ///   Make this layer as an internal image.
        /// </summary>
        /// <param name="_path">
        ///   path of a new source image
        /// </param>
        /// <param name="_extent">
        ///   requested layer extent
        /// </param>
        /// <param name="_width">
        ///   requested image width
        /// </param>
        /// <param name="_height">
        ///   requested image height
        /// </param>
        /// <param name="_grid">
        ///   if a grid format
        /// </param>
        /// <param name="_subformat">
        ///   if grid format, subformat index
        /// </param>
        public virtual void Build(
          string  _path,
          DRAROVEL_Extent    _extent,
          uint    _width,
          uint    _height,
          bool    _grid,
          int    _subformat
        )
        {
        // A zero width or an empty or inverted extent leaves the layer unchanged.
        if( _width == 0 )
        {
          return;
        }
        if( _extent.XMin >= _extent.XMax )
        {
          return;
        }
        if( _extent.YMin >= _extent.YMax )
        {
          return;
        }

        // scaleX is map units per column. With _height 0 the height is derived from the extent to
        // keep square pixels. Example: an extent 1000 by 500 at width 200 gives scaleX 5 and
        // height 100. scaleY is negative because rows run down from YMax.
        scaleX = (_extent.XMax - _extent.XMin) / _width;
        int Height = (int)_height;
        if (Height == 0)
          Height = (int)LorlaRel.RTL.__Global.Round((_extent.YMax - _extent.YMin) / scaleX);
        scaleY = (_extent.YMin - _extent.YMax) / Height;

        if( _grid )
        {
          // A grid layer gets NoDataValue -99999, entry 0 set in each of the three transparency
          // tables, and a Height by width array with every cell preset to NoDataValue; other
          // layers get an empty 24-bit bitmap.
          FIsNativeGridImage  = true ;
          FIsGridImage    = true ;

          NoDataValue = -99999 ;
          redTransp[    0 ]= 1 ;
          greenTransp[  0 ]= 1 ;
          blueTransp[  0 ]= 1 ;
          LorlaRel.RTL.__Global.SetLength<float>(ref impGrid, Height, (int)_width);
          int x, y;
          for (y = 0; y <= Height - 1; y++)
            for (x = 0; x <= (int)_width - 1; x++)
              impGrid[y][x] = NoDataValue;
        } else {
          impBmp = new Bitmap((int)_width, Height, PixelFormat.Format24bppRgb);
        }

        // The native, projected and base projected extents all start equal to _extent, with no
        // projection or rotation applied yet.
        FExtent               = _extent ;
        FProjectedExtent      = _extent ;
        baseProjectedExtent       = _extent ;
        FBitWidth = (int)_width ;
        FCellWidth             = FBitWidth ;

        baseCellWidth             = (int)_width ;
        // intLineWidth is 3 bytes per pixel; realLineWidth rounds that up to a multiple of 4.
        // Example: width 5 gives 3 * 6 = 18, shifted down to 16, which is 15 rounded up.
        intLineWidth        = (int)(3 * _width);

        realBitCount        = 24;
        FBitHeight            = Height ;

        FCellHeight           = Height ;
        baseCellHeight        = Height ;
        realLineWidth       = (3 * (FBitWidth + 1) >> 2) << 2;

        // getLineFunc is the line reader that Locate and CountPixels call.
        getLineFunc = new T_GetLineFunc(getLine);

        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Copy _bitmap into self. Works only on self layers.
        /// </summary>
        /// <param name="_bitmap">
        ///   source image
        /// </param>
        /// <param name="_extent">
        ///   source extent
        /// </param>
        /// <returns>
        ///   True if the operation was succesful.
        /// </returns>
        public bool PutBitmap(
          DRAROVEL_Extent  _extent ,
          Bitmap     _bitmap
        )
        {
        Bitmap      tBitmap;
        int           l, p;
        DRAROVEL_LayerPixel tempPix ;
        object FreeObject_local;

        // Only a layer holding impBmp can receive pixels.
        if (impBmp == null)
        {
          return false;
        }

        // The source extent must be non-empty and overlap the layer, and the bitmap must be
        // non-null with non-zero size.
        if (_extent.XMax <= _extent.XMin) return false;
        if (_extent.YMax <= _extent.YMin) return false;

        if (FExtent.XMin >= _extent.XMax) return false;
        if (FExtent.XMax <= _extent.XMin) return false;
        if (FExtent.YMin >= _extent.YMax) return false;
        if (FExtent.YMax <= _extent.YMin) return false;

        if (_bitmap == null) return false;
        if ((_bitmap.Width == 0) || (_bitmap.Height == 0))
        {
          return false;
        }

        l = _bitmap.Width;
        p = _bitmap.Height;

        // A temporary layer is built over _extent at the bitmap's size, its own bitmap is swapped
        // out for _bitmap, and GetBitmap renders it over this layer's projected extent into
        // impBmp, using this layer's viewer and a coordinate system from its EPSG code. The
        // temporary layer's own bitmap is put back before freeing, so its doDestroy frees that
        // bitmap and not _bitmap.
        tempPix = new DRAROVEL_LayerPixel();
        tempPix.Build("", _extent, (uint)l, (uint)p, false, 0);

        tBitmap = tempPix.impBmp;
        tempPix.impBmp = _bitmap;
        tempPix.Viewer = Viewer ;
        tempPix.CS = DRAROVEL_CSFactory.ByEPSG(CS.EPSG);
        tempPix.GetBitmap(FProjectedExtent, impBmp);
        tempPix.impBmp = tBitmap;
        FreeObject_local = tempPix;
        __Global.FreeObject(ref FreeObject_local);

        return true;
        }
        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Paints layer on layer's viewer. For internal use.
        /// </summary>
        public override void Paint(         )
        {
          // Zero zoom draws nothing. An assigned FOnPaintLayer handler replaces Draw, and the
          // event arguments are freed in the finally block even if the handler throws.
          if (Viewer.Zoom == 0)
            return ;
          if( FOnPaintLayer != null )
          {
            DRAROVEL_PaintLayerEventArgs paintLayerEvent = new DRAROVEL_PaintLayerEventArgs(this ) ;
            try
            {
              FOnPaintLayer( Viewer, paintLayerEvent ) ;
            }
            finally
            {
              object FreeObject_local = paintLayerEvent ;
              __Global.FreeObject( ref FreeObject_local ) ;
            }
          }
          else
          {
            Draw() ;
          }

        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Draws the layer inside of its viewer, by thread pool.
        ///   Normally this is done by the viewer. It should occur rarely
        ///   that user should do it by itself.
        /// </summary>
        /// <returns>
        ///   True if the layer should be redrawn.
        /// </returns>
        public override bool Draw()
        {
        bool retValue = false ;

          // Without a viewer nothing is drawn and false is returned; otherwise drawInternal runs
          // over drawExtent.
          if( Viewer == null )
            return retValue ;

          retValue =  drawInternal( drawExtent() ) ;

          return retValue;
        }
        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Paints handles on layer's viewer. For internal use.<br/>
        ///   Auto-ReadOnly.
        /// </summary>
        public override void DrawEditingPoints(         )
        {
          //empty method
        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Paints labels on layer's viewer, waiting for result. For internal use.<br/>
        ///   Auto-ReadOnly.
        /// </summary>
        public override void PaintLabel(         )
        {
          //empty method
        }
        //:----------------------------------------------------------------------
        /// <summary>
        ///   Draws labels on layer's viewer, using method Paint and by thread pool.<br/>
        ///   Normally this is done by the viewer. It should occur rarely
        ///   that user should do it by itself.<br/>
        ///   Auto-ReadOnly.
        /// </summary>
        /// <returns>
        ///   True if the label should be redrawn.
        /// </returns>
        public override bool DrawLabel()
        {
        // This layer draws no labels, so the result is always false.
        bool retValue;

        retValue = false;
          //empty method

        return retValue;
        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Paints charts on layer's viewer, waiting for result. For internal use.<br/>
        ///   Auto-ReadOnly.
        /// </summary>
        public override void PaintChart(         )
        {
          //empty method
        }
        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Draws charts on layer's viewer, using method Paint and by thread pool.<br/>
        ///   Normally this is done by the viewer. It should occur rarely
        ///   that user should do it by itself.<br/>
        ///   Auto-ReadOnly.
        /// </summary>
        /// <returns>
        ///   True if the chart should be redrawn.
        /// </returns>
        public override bool DrawChart()
        {
        // This layer draws no charts, so the result is always false.
        bool retValue;

        retValue = false;
          //empty method

        return retValue;
        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Abort all background threads related to the drawing.
        ///   Reset information about as new fully painted.
        /// </summary>
        public override void RevertAll( )
        {
          //empty method
        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Save layer header. Same as Commit (base for all). For internal use.
        /// </summary>
        public override void SaveData()
        {
          // Saving is left entirely to the base layer.
          base.SaveData() ;
        }
        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Check if layer was modified since creation or last commit.
        ///   False in case of a file image. For internal use.
        /// </summary>
        /// <returns>
        ///   Always return false.
        /// </returns>
        public override bool MustSave()
        {
        // The result is always false, whatever was changed in impBmp or impGrid.
        bool retValue ;

          retValue = false;

          return retValue;
        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Recalculate internal layer values.
        /// </summary>
        public override void RecalcExtent()
        {
          //empty method
        }

        //:-------------------------------------------------------------------------
        /// <summary>
        ///   Recalculate internal layer values relative to the current Viewer.
        /// </summary>
        public override void RecalcProjectedExtent()
        {
        bool        transfNeed, currRotation ;
        T_TransClass trans;
        DRAROVEL_Point   p1, p2, p3, p4;
        double       WndOX = 0, WndOY = 0 ;
        object FreeObject_local;

        // A no-world extent leaves all projected values unchanged.
        if( __Global.GisIsNoWorld(Extent) )
          return ;

        // activeTransform is true only when FTransform exists and is active.
        if( FTransform == null )
          activeTransform = false ;
        else
        if( FTransform.Active )
          activeTransform = true ;
        else
          activeTransform = false ;

        if( Viewer != null )
        {
          // Recomputation is skipped when both EPSG codes, the rotation angle and point, and the
          // base extent match the cached values from the last pass and no transform is active now
          // or was active then.
          if ((FProjectedExtentViewerEPSG == Viewer.CS.EPSG) &&
              (FProjectedExtentEPSG == CS.EPSG) &&
              (FProjectedExtentRotationAngle == Viewer.RotationAngle) &&
              (__Global.GisIsSamePoint(FProjectedExtentRotationPoint, Viewer.RotationPoint)) &&
              ((!activeTransform) && (!wasTransform)) &&
              (__Global.GisIsSameExtent(FProjectedExtentBase, Extent)))
            {
              return ;
            }

        }

        if( FExtent.XMax <= FExtent.XMin )
          return ;

        // wasTransform records this pass, so the next call still recomputes after a transform is
        // switched off.
        wasTransform = activeTransform;


        // Projection is needed when both coordinate systems are known (non-zero EPSG) and differ,
        // or when a transform is active.
        transfNeed = ((Viewer != null) && (((Viewer.CS.EPSG != 0) && (CS.EPSG != 0)) &&
          (Viewer.CS.EPSG != CS.EPSG))) || activeTransform;

        currRotation = (Viewer != null) && (Viewer.RotationAngle != 0);

        if( ( transfNeed) || ( currRotation ) || ( baseRotation ) )
        {
          trans = new T_TransClass(this);


          if( ( transfNeed ) || ( baseRotation ) )
            baseProjectedExtent = trans.projectedExt(FExtent);
          else
            baseProjectedExtent = FExtent ;

          // Scales come from the projected extent over the bitmap size, with scaleY negative. A
          // zero bitmap size frees trans and returns before the cache fields are updated.
          if( FBitWidth != 0 )
            scaleX = (baseProjectedExtent.XMax - baseProjectedExtent.XMin) / FBitWidth;
          else
          {
            FreeObject_local = trans;
            __Global.FreeObject(ref FreeObject_local);
            return ;
          }

          if( FBitHeight != 0 )
            scaleY = -(baseProjectedExtent.YMax - baseProjectedExtent.YMin) / FBitHeight;
          else
          {
            FreeObject_local = trans;
            __Global.FreeObject(ref FreeObject_local);
            return ;
          }

          // Without viewer rotation the projected extent is the base one, and cell size is updated
          // unless that extent is empty.
          if ( ! currRotation )
          {
            FProjectedExtent = baseProjectedExtent;

            if( !__Global.GisIsEmptyExtent(FProjectedExtent) )
              UpdateCellSize(currRotation, ref WndOX, ref WndOY);

          }
          else
          {

            // With rotation and projection the viewer rotates the base extent; with rotation alone
            // the four corners are projected and their bounding box taken, so the box can be
            // larger than the layer's footprint.
            if( transfNeed )
              FProjectedExtent = Viewer.RotatedExtent(baseProjectedExtent);
            else
            {
              p1 = trans.projected(__Global.GisPoint(FExtent.XMin, FExtent.YMin));
              p2 = trans.projected(__Global.GisPoint(FExtent.XMin, FExtent.YMax));
              p3 = trans.projected(__Global.GisPoint(FExtent.XMax, FExtent.YMax));
              p4 = trans.projected(__Global.GisPoint(FExtent.XMax, FExtent.YMin));
              FProjectedExtent.XMin  = Math.Min(Math.Min(Math.Min(p1.X, p2.X), p3.X), p4.X);
              FProjectedExtent.YMin  = Math.Min(Math.Min(Math.Min(p1.Y, p2.Y), p3.Y), p4.Y);
              FProjectedExtent.XMax  = Math.Max(Math.Max(Math.Max(p1.X, p2.X), p3.X), p4.X);
              FProjectedExtent.YMax  = Math.Max(Math.Max(Math.Max(p1.Y, p2.Y), p3.Y), p4.Y);
            }

            UpdateCellSize(currRotation, ref WndOX, ref WndOY);
          }

          FreeObject_local = trans;
          __Global.FreeObject(ref FreeObject_local);
        }
        else
        {
          // With no projection or rotation both extents equal FExtent, cell sizes come from the
          // base size (falling back to the bitmap size when unset), and scales come from Extent.
          baseProjectedExtent           = FExtent;
          FProjectedExtent  = baseProjectedExtent;
          if( baseCellWidth == 0 )
          {
            baseCellWidth = FBitWidth;
            baseCellHeight = FBitHeight;
          }

          FCellWidth = baseCellWidth;
          FCellHeight = baseCellHeight;

          if( FBitWidth != 0 )
            scaleX = (Extent.XMax   - Extent.XMin  ) / FBitWidth;

          if( FBitHeight != 0 )
            scaleY = -(Extent.YMax   - Extent.YMin  ) / FBitHeight;

        }

        // These cached values feed the early return above; viewer values are stored only when a
        // viewer is present.
        if( Viewer != null )
        {
          FProjectedExtentViewerEPSG = Viewer.CS.EPSG ;
          FProjectedExtentRotationAngle = Viewer.RotationAngle ;
          FProjectedExtentRotationPoint = Viewer.RotationPoint ;
        }
          FProjectedExtentEPSG = CS.EPSG ;
          FProjectedExtentBase = Extent ;
        }

        /// <summary>
        ///   Opens the layer in provided stream or file.
        /// </summary>
        public override void Alive()
        {
        base.Alive();

        // An already opened stream is kept. When neither Stream nor an existing file at Path is
        // available, fileStream stays null.
        if (fileStream != null)
          return;

        if (Stream != null)
        {
          // Rewind the supplied stream; the cast succeeds only if it is a DRAROVEL_FileStream at run
          // time.
          Stream.Position = 0;
          fileStream = (DRAROVEL_FileStream)(object)Stream;
        }
        else
        if ((!__Global.IsStringEmpty(Path)) && (__Global.SafeFileExists(Path)))
        {
          fileStream = new DRAROVEL_FileStream(Path,0);
        }
        }

        /// <summary>
        ///   Close the layer.
        /// </summary>
        public override void Dormant()
        {
        base.Dormant();

        // Only a stream the layer opened from Path is freed; one taken from Stream stays assigned,
        // so the next Alive returns at once.
        if (Stream == null)
        {
          object FreeObject_local = fileStream ;
          __Global.FreeObject( ref FreeObject_local ) ;
          fileStream = (DRAROVEL_BaseStream)FreeObject_local ;
        }
        }

        /// <summary>
        ///   Spot values of the image pixel.
        /// </summary>
        /// <param name="_ptg">
        ///   Point identifying location.
        /// </param>
        /// <param name="_rgbMapped">
        ///   Mapped color values.
        /// </param>
        /// <param name="_nativesVals">
        ///   File native values.
        /// </param>
        /// <param name="_transparency">
        ///   True if pixel is transparent.
        /// </param>
        /// <returns>
        ///   True if success.
        ///   False if _ptg point is outside the raster or on error.
        /// </returns>
        public virtual bool  Locate(
          DRAROVEL_Point                 _ptg,
          ref DRAROVEL_RGBTriple         _rgbMapped,
          ref double[]               _nativesVals,
          ref bool                   _transparency
        )
        {
        DRAROVEL_Point          W;
        DRAROVEL_Point          Wr;
        Byte[]              buffer = null ;
        int                 X_Pos, Y_Pos;
        double              pixWidth, pixHeight;
        bool                dirty = false;
        bool                active;
        bool                ready = false;
        int                 lineWidth;

        // The layer is opened on demand before the point is tested.
        if( ! IsOpened)
          Open() ;

        //* get file data for point

        if((_ptg.X > ProjectedExtent.XMax) ||
            (_ptg.Y > ProjectedExtent.YMax) ||
            (_ptg.X < ProjectedExtent.XMin) ||
            (_ptg.Y < ProjectedExtent.YMin) )
        {
          // A point outside the projected extent is rejected before it is unprojected.
          return false;
        }

        if( (baseCellWidth== 0) || (baseCellHeight== 0))
        {
          return false;
        }

        // Unproject maps the point back to layer coordinates, where it is checked again because
        // the projected extent can be a bounding box larger than the layer.
        W = Unproject( _ptg );

        if( (W.X > Extent.XMax) ||
            (W.Y > Extent.YMax) ||
            (W.X < Extent.XMin) ||
            (W.Y < Extent.YMin) )
        {
          return false;
        }

        Wr = new DRAROVEL_Point() ;
        // Offsets are taken from the top-left corner; pixHeight is negative, so a negative Y
        // offset gives a positive row. Example: Extent Y 0 to 100 with 50 rows gives pixHeight -2,
        // and Y 77 gives Wr.Y -23 and row 11.
        Wr.X = W.X - Extent.XMin ;
        Wr.Y = W.Y - Extent.YMax ;

        pixWidth  = ( Extent.XMax - Extent.XMin) / baseCellWidth;
        pixHeight = ( Extent.YMin - Extent.YMax) / baseCellHeight;

        X_Pos = (int)LorlaRel.RTL.__Global.Trunc(Wr.X / pixWidth);
        Y_Pos = (int)LorlaRel.RTL.__Global.Trunc(Wr.Y / pixHeight);

        // is inside the extent ?
        if( Y_Pos < 0 )
          return false;
        // A point exactly on the right or bottom edge gives an index equal to the cell count and
        // is rejected.
        if( Y_Pos >= baseCellHeight )
          return false;
        if( X_Pos < 0 )
          return false;
        if( X_Pos >= baseCellWidth )
          return false;

        //* get file line
        Alive();

        //* move to given line
        lineWidth = 3;

        // Equal widths request native resolution, and the view is narrowed to the single pixel.
        setFileScale(baseCellWidth, (baseCellWidth));
        // The buffer has three bytes for the pixel plus three spare.
        LorlaRel.RTL.__Global.SetLength<byte>(ref buffer, lineWidth + 3);
        try
        {
            resetShadow(false);
            partSrcRect = LorlaRel.RTL.__Global.Rect(X_Pos, Y_Pos, X_Pos, Y_Pos);
            setFileView(partSrcRect);

            active = true;
            while( active )
              getAsyncState( ref dirty, ref ready, ref active );

          // Three bytes are read from byte offset 3 * X_Pos of line Y_Pos.
          getLineFunc(ref buffer, 0, Y_Pos, 3 * X_Pos, lineWidth);

          // A grid image returns one native value and a color image three, taken from
          // getNativeValue for 48-bit data or from the raw bytes otherwise; a failed read sets
          // _nativesVals to null and returns false.
          if (IsGridImage)
          {
            LorlaRel.RTL.__Global.SetLength<double>(ref _nativesVals, 1);
            if (!getNativeValue(new Point(X_Pos, Y_Pos), _nativesVals))
            {
              _nativesVals = null;
              return false;
            }
          }
          else
          {
            LorlaRel.RTL.__Global.SetLength<double>(ref _nativesVals, 3);
            if (is48BitsPerPixel)
            {
              if (!getNativeValue(new Point(X_Pos, Y_Pos), _nativesVals))
              {
                _nativesVals = null;
                return false;
              }
            }
            else
            {
              _nativesVals[0] = (uint)buffer[0];
              _nativesVals[1] = (uint)buffer[1];
              _nativesVals[2] = (uint)buffer[2];
            }
          }

          //* convert order of bytes
          if( realBitCount == 24 )
            makeLineSafe(buffer, 0, lineWidth);

          //* make checks if to preform correction
          if( ! IsGridImage)
          {
            // Grid images skip color correction. Gray scale takes precedence over the other
            // correction, and the full RGB map is applied after either.
            if( Params.Pixel.GrayScale )
              full2Gray(ref buffer, 0, lineWidth);
            else if( makeSomeCorrection)
              fullCorrection(buffer, 0, lineWidth);

            if( makeFullRGBMap)
              fullRGBCorrection(buffer, 0, lineWidth);
          }

          // After the steps above the bytes are in blue, green, red order, so the triple is read
          // in reverse.
          _rgbMapped.rgbtRed   = buffer[ 2];
          _rgbMapped.rgbtGreen = buffer[ 1];
          _rgbMapped.rgbtBlue  = buffer[ 0];

          // The pixel is transparent only when all three tables have a non-zero entry for its
          // bytes; Build sets entry 0 of each for grid layers.
          if( makeTransparent )
          {
          if ( (redTransp [  _rgbMapped.rgbtRed   ]&
                greenTransp[  _rgbMapped.rgbtGreen ]&
                blueTransp [  _rgbMapped.rgbtBlue  ]) != 0)
              _transparency = true ;
          else
            _transparency = false ;
          }
          else
            _transparency = false;



        }
        finally
        {
          // The buffer is released even on the early returns inside the try block.
          buffer = null ;
        }

        return true;

        }

        //:-------------------------------------------------------------------------

        public virtual int  CountPixels(
          double[]     _ntvsValsStart,
          double[]     _ntvsValsStop,
          DRAROVEL_Extent _extent
        )
        {
          // Counts at zoom 1, sampling every native pixel.
          int result = CountPixels(_ntvsValsStart, _ntvsValsStop, _extent, 1);
          return result;
        }

        public virtual int  CountPixels(
          double[]     _ntvsValsStart,
          double[]     _ntvsValsStop,
          DRAROVEL_Extent _extent,
          double         _zoom
        )
        {
        DRAROVEL_Extent           wndRect;
        double              compression ;
        double             xZoom;
        Rectangle    Bounds;
        int                 currViewPos = 0;
        int                 currLineNo = 0;
        double              currLineAccumulator = 0.0;
        int                 I, J, partSrcWidth;
        float currGridLinePix;
        int                 count_ = 0;
        float[]             currGridLine =null;
        byte[]              buffer =null ;
        bool                ready = false, active, dirty = false ;
        double              compByteLen;
        int                 byteStart;

          // No overlap with Extent, or a null range array, gives a count of 0.
          if(!(__Global.GisIsCommonExtent(_extent, Extent))) return count_;

          if((_ntvsValsStart == null)  || ( _ntvsValsStop == null))
            return count_;

          wndRect = __Global.GisCommonExtent(_extent, Extent);

          // The overlap becomes offsets from the top-left corner and is then divided by scaleX and
          // scaleY into native columns and rows; since scaleY is negative, rows come out
          // non-negative.
          wndRect.XMin -= Extent.XMin;
          wndRect.XMax -= Extent.XMin;
          wndRect.YMin -= Extent.YMax;
          wndRect.YMax -= Extent.YMax;

          // recalc mapped values to native
          wndRect.XMin /= scaleX;
          wndRect.XMax /= scaleX;
          wndRect.YMin /= scaleY;
          wndRect.YMax /= scaleY;

          // setFileScale returns the compression for the zoomed width, and xZoom is the fraction
          // of the resulting pixels counted in each direction. Example: _zoom 0.5 with compression
          // 1 gives xZoom 0.5, so every second row and column is counted.
          compByteLen = wndRect.XMax - wndRect.XMin;

          compression = setFileScale(compByteLen * _zoom, compByteLen) ;
          xZoom = _zoom / compression;

          wndRect.XMin *= compression;
          wndRect.XMax *= compression;
          wndRect.YMin *= compression;
          wndRect.YMax *= compression;

          I = (int)LorlaRel.RTL.__Global.Trunc(Math.Abs(wndRect.XMin));
          J = (int)LorlaRel.RTL.__Global.Trunc(Math.Abs(wndRect.XMax));
          currViewPos = (int)LorlaRel.RTL.__Global.Trunc(Math.Abs(wndRect.YMax));
          currLineNo   = (int)LorlaRel.RTL.__Global.Trunc(Math.Abs(wndRect.YMin));

          if(J >= FBitWidth)
            J = FBitWidth - 1;
          if(currLineNo >= FBitHeight)
            currLineNo = FBitHeight - 1;

          Bounds = LorlaRel.RTL.__Global.Rect(I, currViewPos, J, currLineNo);

          currLineAccumulator = 0;
          count_ = 0;

          // byteStart is the number of bytes read per color line, three for each column in Bounds.
          partSrcWidth = (Bounds.Right - Bounds.Left + 1);
          byteStart = 3 * partSrcWidth;

          // A color line is read as bytes and a grid line as floats, each sized to FCellWidth.
          if( ! IsGridImage )
          {
            LorlaRel.RTL.__Global.SetLength<byte>(ref buffer,3 * FCellWidth);
          }
          else
          {
            LorlaRel.RTL.__Global.SetLength<float>(ref currGridLine,  FCellWidth);
          }

          setFileView(Bounds);

          active = true;
          while( active )
            getAsyncState( ref dirty, ref ready, ref active );

          while(true)
          {
            // Rows stop at the scaled height, the native height or the bottom of Bounds, whichever
            // comes first.
            if( currViewPos >= LorlaRel.RTL.__Global.Trunc(baseCellHeight * compression) )
              break;

            if( currViewPos >= baseCellHeight )
              break;

            if( currViewPos > currLineNo )
              break;

            // A row is counted only when currLineAccumulator reaches 1, then 1 is taken off, so
            // xZoom thins rows the same way lxZoom thins columns.
            currLineAccumulator += xZoom;
            if(currLineAccumulator >= 1)
            {
              currLineAccumulator --;

              if( IsGridImage )
              {
              // The whole native line is read from column 0, so currGridLine is indexed by the
              // column itself; a value counts when it lies within the first start and stop values
              // inclusive, compared as float.
              getNativeLine(ref currGridLine, currViewPos, 0, baseCellWidth);
                int Loop1;
                double lxZoom;

              Loop1 = Bounds.Left ;
              lxZoom = 0 ;

                while(true)
                {
                if( Loop1 > Bounds.Right )
                    break;

                if( Loop1 >= baseCellWidth )
                    break;

                lxZoom += xZoom ;
                  if( lxZoom >= 1)
                  {
                  lxZoom --;
                  currGridLinePix = currGridLine[Loop1] ;
                  if( (currGridLinePix >= (float)_ntvsValsStart[0] ) &&
                      (currGridLinePix <= (float)_ntvsValsStop[0]  ))
                      count_ ++ ;

                  }
                Loop1 ++;
                }
              }
              else
              {
                {
            // A color line is read from Bounds.Left, so Loop2 indexes from the start of the
            // buffer; all three bytes must lie within their own inclusive ranges.
            resetShadow(Params.Pixel.GridShadow, currViewPos) ;
            getLineFunc(ref buffer, 0, currViewPos, 3 * Bounds.Left, byteStart);
                  int Loop2;
            double lxZoom;
            Loop2 = 0;
            lxZoom = 0 ;
            int Loop1;
            Loop1 = Bounds.Left;
                  while(true)
                  {
              if( Loop1 > Bounds.Right )
                      break;
              lxZoom += xZoom;
              if( lxZoom >= 1)
              {
                lxZoom --;
                      if( ( (uint)buffer[3 * Loop2] >= _ntvsValsStart[0] ) &&
                          ( (uint)buffer[3 * Loop2] <= _ntvsValsStop[0]  ) &&
                          ( (uint)buffer[3 * Loop2 + 1] >= _ntvsValsStart[1] ) &&
                          ( (uint)buffer[3 * Loop2 + 1] <= _ntvsValsStop[1]  ) &&
                          ( (uint)buffer[3 * Loop2 + 2] >= _ntvsValsStart[2] ) &&
                          ( (uint)buffer[3 * Loop2 + 2] <= _ntvsValsStop[2]  ))
                        count_ ++;
                    }
              Loop1 ++ ;
              Loop2 ++ ;
                  }
                }
              }
            }

            // The row advances whether or not it was sampled.
            currViewPos ++;
          }

          if( ! IsGridImage )
            buffer = null;
          else
            currGridLine=null ;

          // The count covers only sampled pixels within range, so at zoom below 1 it is smaller
          // than the full pixel count.
          return count_;
        }
        /// <summary>
        ///   Get the numerical data values for window position.
        ///   This method is similar to getGridData, but will always
        ///   transform the data if needed.
        /// </summary>
        /// <param name="_extent">
        ///   window coordinates
        /// </param>
        /// <param name="_grid">
        ///   buffer for returning the array of values
        /// </param>
        /// <returns>True if success</returns>
        public virtual bool GetGrid(
          DRAROVEL_Extent _extent,
          float[][]   _grid
        )
        {
        DRAROVEL_Extent             crossExtent;
        T_TransClass           trans ;
        int    width, height;
        bool              retValue = true ;

          // When a transformation is needed, T_TransClass is freed in the finally block even when
          // the empty overlap returns false. The grid size is taken from the array length and its
          // first row and passed to getTransformedGridData by reference.
          if( transformNeed() )
          {
            trans = new T_TransClass(this);
            try
            {
              crossExtent = __Global.GisCommonExtent(_extent, FProjectedExtent);
              if(!((crossExtent.XMin != crossExtent.XMax) && (crossExtent.YMin  != crossExtent.YMax)))
              {
                retValue = false;
                return retValue;
              }


              height = _grid.Length;
              width = _grid[0].Length;
              trans.getTransformedGridData(_grid, _extent, ref width, ref height);

            }
            finally
            {
              object FreeObject_local = trans ;
              __Global.FreeObject( ref FreeObject_local ) ;
            }
          }
          else
          {
            // Without a transformation the native window is read directly.
            retValue = getGridData( _extent, _grid ) ;
          }

          return retValue;
        }
        #endregion
        #endregion
    }
}
