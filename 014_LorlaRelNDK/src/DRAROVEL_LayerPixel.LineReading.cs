/*
 * Reads raster data for a pixel layer. It georeferences the image from a world file or a TAB
 * sidecar, and it turns rows of 1-, 4- or 8-bit palette indexes, or grid floats, into 3-byte
 * colour pixels. It can also resample a requested map extent into a destination bitmap. The line
 * readers share one calling shape (buffer, offset, row, start, byte count), where start and count
 * are measured in output RGB bytes, three per pixel. getGridLine, getNativeValue, getNativeLine
 * and getBitmapData read rows through getLineFunc, and setLineFuncAddr supplies a default reader
 * for that delegate type. getBitmapData stores its chosen file scale in extZoom, which
 * getNativeLine later reads back to size its request.
 */
#region Using directives
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
#endregion

namespace LorlaRel.NDK {
  /// <summary>
  /// Standard Raster layer.
  /// </summary>
  public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract {

    #region protected methods
    /// <summary>
    /// Find world file and encode its rotations, scale and extent.
    /// </summary>
    /// <param name="_ext">extension for world file</param>
    protected internal void setWorldFile( String _ext ) {
      DRAROVEL_BufferedFileStream fs;
      double dtmp;
      String  dwfilename,tabfilename ;
      DRAROVEL_Extent      ext ;
      double coordRot1,coordRot2;
      DRAROVEL_Point pt, autoextBase;

      pt = new DRAROVEL_Point();
      ext = new DRAROVEL_Extent();
      // The world file is the layer path with its extension replaced by _ext. The TAB path is
      // PathTAB when set, otherwise the layer path with GIS_SIDECAR_EXT_TAB.
      dwfilename = __Global.GetPathNoExt( Path ) + _ext;
      if( __Global.IsStringEmpty(PathTAB) )
        tabfilename = __Global.GetPathNoExt( Path ) + GIS_SIDECAR_EXT_TAB;
      else
        tabfilename = PathTAB;

      // A world file wins over a TAB file. Only when neither exists is the freshly constructed ext
      // assigned, through the Extent property.
      if( __Global.SafeFileExists(dwfilename) ) {  // if world file is present
        try {
          fs = new DRAROVEL_BufferedFileStream( dwfilename,DRAROVEL_StreamMode.gisStreamRead ) ;
          try {
            // The six values are read in world-file order: X pixel size, the two rotation terms as
            // they appear in the file, Y pixel size, then the X and Y of the reference point.
            dtmp = ReadDoubleLine( fs );
            scaleX = dtmp;
            // A negative X size (mirrored image) is stored as a positive scaleX with scaleXFactor
            // -1, and rotation handling is switched on. For example, -0.5 becomes scaleX 0.5 with
            // factor -1.
            if( scaleX < 0 ) {   //scaling is managed by scalingfactor
              scaleX = -scaleX;
              scaleXFactor = -1;
              baseRotation = true;
            }

            dtmp = ReadDoubleLine( fs );
            coordRot1 = dtmp;
            dtmp = ReadDoubleLine( fs );
            coordRot2 = dtmp;
            dtmp = ReadDoubleLine( fs );

            scaleY = dtmp;
            // Y sizes are kept negative, because rows run downward. A positive value is negated,
            // scaleYFactor becomes -1 and rotation handling is switched on.
            if( scaleY > 0 ) {   //scaling is managed by scalingfactor
              scaleY = -scaleY;
              scaleYFactor = -1;
              baseRotation = true;
            }
            dtmp = ReadDoubleLine( fs );
            // Min and max are both set to the reference point, so the extent read here is a single
            // point.
            ext.XMin = dtmp;
            ext.XMax = dtmp;
            dtmp = ReadDoubleLine( fs );
            ext.YMin = dtmp;
            ext.YMax = dtmp;

            // The ratios used by the rotated transform are precomputed here. For example, rot1 1
            // with scaleX 2 gives yRotDivSc 0.5, and rot2 1 with scaleY -2 gives xRotDivSc -0.5;
            // with both factors 1, each combined term is 1 - (-0.25) = 1.25.
            if( (coordRot2 != 0) || (coordRot1 != 0) || baseRotation ) { //scaling is managed by scalingfactor
              yRotDivSc = coordRot1/scaleX;
              xRotDivSc = coordRot2/scaleY;
              scxF_yRotDivScxRotDivSMcsyF = scaleXFactor - yRotDivSc*xRotDivSc*scaleYFactor;
              scyF_yRotDivScxRotDivSMcsxF = scaleYFactor - yRotDivSc*xRotDivSc*scaleXFactor;

              // Rotation stays on only when both combined terms are non-zero. If either is zero,
              // baseRotation is cleared and the image is treated as unrotated.
              if( scxF_yRotDivScxRotDivSMcsyF != 0 && scyF_yRotDivScxRotDivSMcsxF != 0 ) {
                baseRotation = true;
              }
              else {
                baseRotation = false;
              }
            }
          }
          finally {
            object obj = fs ;
            __Global.FreeObject( ref obj )  ;
          }
        }
        catch( System.Exception ) {
          // Any read or parse failure zeroes both pixel sizes. Whatever part of ext was filled
          // before the failure is still stored below.
          scaleX = 0;
          scaleY = 0;
        }
        // This branch writes the backing field FExtent directly, while the fallback branch further
        // down goes through the Extent property.
        FExtent = ext;
      }
      else
      if( __Global.SafeFileExists(tabfilename) ) { // if TAB file is present
        DRAROVEL_FileTAB fileTAB ;
        fileTAB = new DRAROVEL_FileTAB( tabfilename, false ) ;
        try {
          // The TAB file is used only when Prerecognize returns 3 and the file name it names
          // matches this layer's file name as compared by CompareText. Otherwise nothing is read
          // from it.
          if ( fileTAB.Prerecognize() == 3 ) { // raster type
            if ( LorlaRel.RTL.__Global.CompareText( fileTAB.FilePath, LorlaRel.RTL.__Global.ExtractFileName( this.Path ) ) == 0 ) {
              fileTAB.ReadRaster( this ) ;
            }
          }
        }
        finally {
          object obj = fileTAB ;
          __Global.FreeObject( ref obj ) ;
        }
      }
      else {
        Extent = ext;
      }

      // pt is the corner FBitWidth columns and FBitHeight rows from the stored extent minimum. If
      // basePointRot moves it by less than a quarter pixel on both axes, the rotation is too small
      // to matter and is dropped. For example, with scaleX 1 and scaleY -1 both limits are 0.25.
      if( baseRotation ) {
        pt.X = FExtent.XMin + FBitWidth * scaleX;
        pt.Y = FExtent.YMin - FBitHeight * scaleY;
        autoextBase = basePointRot( pt );
        if( LorlaRel.RTL.__Global.Abs(autoextBase.X - pt.X) < (scaleX/4) &&
            LorlaRel.RTL.__Global.Abs(autoextBase.Y - pt.Y) < (-scaleY/4) )
          baseRotation = false;
      }
    }

    /// <summary>
    /// Set zoom value for current bitmap or grid
    /// </summary>
    /// <param name="_dwidth">downsampled width</param>
    /// <param name="_swidth">source picture width</param>
    /// <returns>result scaling factor</returns>
    protected internal virtual double setFileScale( double _dwidth, double _swidth ) {
      double result;
      // The base implementation ignores both widths and always reports no downsampling, so
      // getBitmapData takes its scxlt == 1 path unless an override changes this.
      result = 1.0;

      return result;
    }

    /// <summary>
    /// Set zoom value for current bitmap or grid for both X and Y directions.
    /// Additionally set extZoomX and extZoomY values.
    /// </summary>
    /// <param name="_dwidth">downsampled width</param>
    /// <param name="_swidth">source picture width</param>
    /// <param name="_dheight">downsampled height</param>
    /// <param name="_sheight">source picture height</param>
    /// <returns>result scaling factor</returns>
    protected internal virtual double setFileScaleXY( double _dwidth, double _swidth,
                                                      double _dheight, double _sheight
                                                      ) {
       // Both axis zooms receive the single factor derived from the widths. The height arguments
       // are not used here.
       double result = setFileScale( _dwidth, _swidth ) ;

       extZoomX = result ;
       extZoomY = result ;

       return result;
    }

    /// <summary>
    /// Clear prev. setted view.
    /// </summary>
    /// <param name="_viewRect"> pointer to visible rectangle </param>
    protected internal virtual void setFileView( System.Drawing.Rectangle _viewRect ) {
    }

    /// <summary>
    /// Lookup for 0 occurrences in _buffer ( -> no value defined) and
    /// replace them by 1
    /// </summary>
    /// <param name="_buffer">Pointer to data with length - 3*bytes</param>
    /// <param name="_offset">Start position in buffer</param>
    /// <param name="_bytes" >Buffer length in bytes</param>
    protected internal void makeLineSafe( byte[] _buffer, int _offset, int _bytes ) {
      int i, pixs, ptr;

      // Grid images are returned unchanged.
      if( IsGridImage ) {
        return;
      }


      ptr = _offset;
      // _bytes / 3 whole pixels are processed and any trailing partial pixel is ignored. Each
      // channel equal to 0 becomes 1, so (0,5,0) turns into (1,5,1).
      pixs = _bytes / 3;
      for( i = 0; i <= pixs-1; i++ ) {

        if ( _buffer[ptr + (i*3)  ]==0) _buffer[ptr + (i*3) ]=1;
        if ( _buffer[ptr + (i*3)+1]==0) _buffer[ptr + (i*3)+1]=1;
        if ( _buffer[ptr + (i*3)+2]==0) _buffer[ptr + (i*3)+2]=1;

      }
    }

    /// <summary>
    /// Get a single channel (selected by grid band) from BMP and calculate
    /// adequate ramp for each pixel.
    /// </summary>
    /// <param name="_buffer">pointer to data with length - 3*bytes</param>
    /// <param name="_offset">Start position in buffer</param>
    /// <param name="_bytes">Buffer length in bytes</param>
    protected internal void makeLineGrid( byte[] _buffer, int _offset, int _bytes ) {
      int i,j,rr,ptr, _band;
      float     pr=0;

      // FGridBand 2 selects byte 1 and FGridBand 3 selects byte 2 of each pixel; any other value
      // selects byte 0.
      if( this.FGridBand==2 )
        _band = 1;
      else
      if( this.FGridBand==3 )
        _band = 2;
      else
        _band = 0;
      i = _bytes/3;
      ptr = _offset;

      // pr holds the value of the pixel about to be coloured. Each loop pass reads the next
      // pixel's band value before moving ptr, and the last pixel is coloured after the loop. For
      // example, _bytes 9 gives i 3: the loop colours pixels 0 and 1, and the tail colours pixel
      // 2.
      pr = _buffer[ ptr + _band ];

      for( j = 2; j <= i; j++) {

        if (pr==FNoDataValue)
          rr = colorNoData;
        else {
          rr=(int)GetColorRamp( pr );
        };
        pr = _buffer[ ptr + _band + 3 ];

        // The colour is stored low byte first. For example, rr 0x123456 is written as 0x56, 0x34,
        // 0x12. The pixel is overwritten in place, replacing its band value.
        _buffer[ptr] = (byte) (rr & 255);
        _buffer[ptr+1] = (byte) (rr>>8 & 255);
        _buffer[ptr+2] =  (byte) (rr>>16);
        ptr = ptr+3;
      }
      // The tail always writes one pixel, even when _bytes is below 3 and the loop did not run.
      if (pr==FNoDataValue)
        rr = colorNoData;
      else
        rr = (int)GetColorRamp( pr );
      _buffer[ptr] = (byte) (rr & 255);
      _buffer[ptr+1] = (byte) (rr>>8 & 255);
      _buffer[ptr+2] =  (byte) (rr>>16);

    }

    /// <summary>
    /// The base reports data ready and present on the first call, so the wait loop in getBitmapData
    /// exits at once. _abort is left untouched.
    /// </summary>
    protected internal virtual void getAsyncState( ref Boolean _abort, ref Boolean _ready, ref Boolean _nodata ) {
      _ready = true;
      _nodata = false;
    }

    /// <summary>
    /// Sets the address of the function that retrieves data from a row
    /// of pixels.
    /// </summary>
    /// <param name="_func">a pointer to the function</param>
    protected internal virtual void setLineFuncAddr( ref T_GetLineFunc _func ) {
      // Only a null delegate is filled in; a delegate already set is kept. 8-bit images get
      // get8BLine for palette expansion, and every other depth gets the raw copy in getLine.
      if( _func == null ) {
        if( realBitCount == 8 )
          _func = this.get8BLine;
        else
          _func = this.getLine;
      }
    }

    /// <summary>
    /// Loads one line of data of a monochromatic bitmap.
    /// </summary>
    /// <param name="_buffer">Pointer to data with length - 3*bytes</param>
    /// <param name="_offset">Start position in buffer</param>
    /// <param name="_linenr">Row number.</param>
    /// <param name="_start">Offset (in bytes) from the beginning of the
    ///   line. Value zero means that we read the line starting
    ///   with the first byte.</param>
    /// <param name="_bytes">The number of bytes to be loaded</param>
    /// <returns>Number of bytes actually read.</returns>
    protected internal int get1BLine( ref byte[] _buffer, int _offset, int _linenr,
                                      int _start, int _bytes ) {
      byte[]  bufmask ;
      int i, b, e, byt, maxb, biby, rby, oloop, radd, eB, wrd, pscol;

      bufmask = null ;
      // Start and count arrive in output RGB bytes, so both are divided by 3 to get a pixel column
      // and a pixel count. At 8 pixels per source byte, _start 30 and _bytes 60 give column 10, 20
      // pixels, source bytes 1 to 3, so eB is 3.
      pscol = _start / 3;
      maxb = _bytes / 3;
      b = pscol / 8;
      e = (pscol + maxb) / 8;
      // The last source byte is clamped to realLineWidth - 1.
      if( e >= realLineWidth)
        e = realLineWidth - 1;
      eB = (e - b) + 1;
      LorlaRel.RTL.__Global.SetLength(ref bufmask, eB);

      // The packed bits are fetched through getLine, not getLineFunc, into a scratch buffer
      // starting at index 0.
      getLine( ref bufmask, 0, _linenr, b, eB);
      // biby counts bit positions relative to source byte b. In the example above it runs from 2
      // to 21, so rby stays within bytes 0 to 2 of bufmask.
      byt = pscol % 8;
      radd = byt;
      wrd = 0;

      biby = radd;
      oloop = maxb + radd - 1;
      while( biby <= oloop ) {
        rby = biby / 8;
        // testMask[byt] picks the bit for this pixel, and byt wraps through 0 to 7. The bit gives
        // palette index 0 or 1, whose entry is split into three bytes, low first.
        if( (bufmask[rby] & testMask[byt]) != 0 )
          i = 1;
        else
          i = 0;
        _buffer[wrd] = (byte)bitmapInfo.bmiColors[ i] ;
        wrd++;
        _buffer[wrd] = (byte)( (bitmapInfo.bmiColors[ i]) >> 8);
        wrd++;
        _buffer[wrd] = (byte)((bitmapInfo.bmiColors[ i]) >> 16 );
        wrd++;
        byt = byt + 1;
        byt = byt & 7;
        biby++;
      };
      // The requested byte count is returned whatever was decoded.
      int result = _bytes;

      bufmask = null ;
      return result;
    }


    /// <summary>
    /// Loads one line of data of 16 colour bitmap.
    /// </summary>
    /// <param name="_buffer">Pointer to data with length - 3*bytes</param>
    /// <param name="_offset">Start position in buffer</param>
    /// <param name="_linenr">Row number.</param>
    /// <param name="_start">Offset (in bytes) from the beginning of the
    ///   line. Value zero means that we read the line starting
    ///   with the first byte.</param>
    /// <param name="_bytes">The number of bytes to be loaded</param>
    /// <returns>Number of bytes actually read.</returns>
    protected internal int get4BLine( ref byte[] _buffer, int _offset, int _linenr,
                                      int _start, int _bytes ) {
      byte[] bufmask ;
      int b, e, byt, maxb, biby, rby, oloop, radd, pix, eB, wrd, pscol;

      bufmask = null ;
      pscol = _start / 3;
      maxb = _bytes / 3;
      // Two pixels share a source byte. For example, _start 9 and _bytes 12 give column 3 and 4
      // pixels, so source bytes 1 to 3 (eB 3) are read, byt starts at 1 and rby runs from 0 to 2.
      b = pscol / 2;
      e = (pscol + maxb - 1) / 2;
      if( e >= realLineWidth)
        e = realLineWidth - 1;

      eB = (e - b) + 1;
      LorlaRel.RTL.__Global.SetLength(ref bufmask, eB);
      getLine( ref bufmask, 0, _linenr, b, eB);

      byt = pscol % 2;
      radd = byt;
      wrd = 0;
      biby = radd;
      oloop = maxb + radd - 1;

      while ( biby <= oloop ) {
        rby = biby / 2;
        pix = bufmask[rby] & testMask[byt];
        // testMask[byt] isolates one nibble. A high nibble is shifted down so that pix is a
        // palette index from 0 to 15.
        if( testMask[byt] == 0xF0 )   //if pixel is in leftmost part of byte
            pix >>= 4;
        _buffer[wrd] = (byte)bitmapInfo.bmiColors[pix] ;
        wrd++;
        _buffer[wrd] = (byte)( (bitmapInfo.bmiColors[ pix]) >> 8);
        wrd++;
        _buffer[wrd] = (byte)((bitmapInfo.bmiColors[ pix]) >> 16 );
        wrd++;
        byt = byt + 1;
        byt = byt & 1;
        biby++;
      };
      int result= _bytes;
      bufmask = null ;
      return result;
    }

    /// <summary>
    /// Loads one line of data of 8bit bitmap.
    /// </summary>
    /// <param name="_buffer">Pointer to data with length - 3*bytes</param>
    /// <param name="_offset">Start position in buffer</param>
    /// <param name="_linenr">Row number.</param>
    /// <param name="_start">Offset (in bytes) from the beginning of the
    ///   line. Value zero means that we read the line starting
    ///   with the first byte.</param>
    /// <param name="_bytes">The number of bytes to be loaded</param>
    /// <returns>Number of bytes actually read.</returns>
    protected internal int get8BLine( ref byte[] _buffer, int _offset, int _linenr,
                                      int _start, int _bytes ) {
      byte[] bufmask ;
      int b, e, maxb, pix, radd, wrd, pscol;

      bufmask = null ;
      pscol = _start / 3;
      maxb = _bytes / 3;
      // One source byte per pixel. The count e is shortened so that b + e does not pass
      // realLineWidth; for example, width 100 with column 90 and 20 pixels gives e 10.
      b = pscol;
      e = maxb;
      if( e + b > realLineWidth)
        e = realLineWidth - b;

      LorlaRel.RTL.__Global.SetLength(ref bufmask, e );
      getLine( ref bufmask, 0, _linenr, b, e);

      wrd = 0;
      radd = 0;
      int loop = maxb-1;
      // Each index byte is looked up in bmiColors and written as three bytes, low first.
      while ( radd <= loop ) {
        pix = bufmask[radd];
        _buffer[wrd] = (byte)bitmapInfo.bmiColors[pix] ;
        wrd++;
        _buffer[wrd] = (byte)( (bitmapInfo.bmiColors[ pix]) >> 8);
        wrd++;
        _buffer[wrd] = (byte)((bitmapInfo.bmiColors[ pix]) >> 16 );
        wrd++;
        radd = radd + 1;
      }

      int result = (int)_bytes;
      bufmask = null ;
      return result;


    }

    protected internal virtual int getLine( ref byte[] _buffer, int _offset,
                                            int _linenr, int _start, int _bytes
             ) {
      int wBytes, j, k, srcPtr, nowV, color;
      int result;

      result = 0;

      // Bitmap path: raw bytes are copied from row _linenr of impBmp, with the row length taken as
      // 4 * Width bytes. Width 100, _start 390 and _bytes 30 give k 10, so 10 bytes are copied and
      // 10 is returned.
      if( impBmp != null ) {              // if bitmap is set

        if( _linenr < impBmp.Height ) {     // if point is not out of the bitmap
          // number of bytes to be filled :
          k = 4*impBmp.Width - _start;
          if( k < _bytes )
            wBytes = k;
          else
            wBytes = (int)_bytes;

          if( wBytes > 0 ) {
            result = (int)wBytes;
            // The wrapper's indexer yields the row address. The copy starts _start bytes into that
            // row, and the wrapper is freed even if the copy throws.
            TBitmapEx bdata = new TBitmapEx( impBmp ) ;
            try {
              System.Runtime.InteropServices.Marshal.Copy(
                  (System.IntPtr)bdata[ (Int32)_linenr ]+_start,
                  _buffer, _offset, (Int32)wBytes );
            }
            finally {
              object obj = bdata ;
              __Global.FreeObject( ref obj ) ;
            }
          }
        }
      }
      else
      if( impGrid != null ) {             // if grid is set

        if( _linenr < FCellHeight ) {        // if point is not out of the image

          // number of pixs to be filled :
          wBytes = _bytes / 3;
          srcPtr = _start / 3;
          k = FCellWidth - srcPtr;

          if ( k < wBytes )
            wBytes = k;

          if( wBytes > 0 ) {
            result = 3*wBytes;
            nowV = 0;
            // wBytes becomes the exclusive end cell. The loop colours cells srcPtr to end - 2, and
            // the last cell is handled after it.
            wBytes = wBytes + srcPtr;

            GetColorRamp( FNoDataValue );
            for( j = srcPtr; j <= wBytes -2; j++) {
              if( impGrid[_linenr][j] == FNoDataValue ) {
                color = colorNoData;
                _buffer[_offset+nowV] = (byte)(color & 0xFF);
                _buffer[_offset+nowV+1] = (byte)(color>>8 & 0xFF);
                _buffer[_offset+nowV+2] =  (byte)(color>>16);
                // Any no-data cell in the row sets makeTransparent.
                makeTransparent = true;
              } else {
                color = (int)GetColorRamp(impGrid[_linenr][j]);
              }
              _buffer[_offset+nowV] = (byte)(color & 0xFF);
              _buffer[_offset+nowV+1] = (byte)(color>>8 & 0xFF);
              _buffer[_offset+nowV+2] =  (byte)(color>>16);
              nowV = nowV+3;
            }
            if( impGrid[_linenr][wBytes-1] == FNoDataValue ) {
              k = colorNoData;
              makeTransparent = true;
            } else {
              k = (int)GetColorRamp(impGrid[_linenr][wBytes-1]);
            }
            // The last cell is packed by successive shifts, in the same low-byte-first order.
            _buffer[_offset+nowV]   =  (byte)(ushort)k;
            k = k >> 8;
            _buffer[_offset+nowV+1] =  (byte)(ushort)k;
            k = k >> 8;
            _buffer[_offset+nowV+2] =  (byte)(ushort)k;

          }
        }
      }

      return result;
    }


    protected internal virtual int getAlphaLine( ref byte[] _buffer, int _offset, int _linenr, int _start,
                                                 int _bytes ) {
      int i, j, result;
      result = _bytes;

      // With defaultPartialTransparent, impAlpha is read row-major, one byte per pixel, from
      // _linenr * FCellWidth + _start. Otherwise, with isPartialTransparent, every third byte of
      // workAlpha is taken at AlphaBand - 1. With neither flag set, the buffer is untouched, yet
      // _bytes is still returned.
      if( defaultPartialTransparent ) {
        j = _linenr*FCellWidth + _start;
        for( i = 0; i <= _bytes-1; i++ )
          _buffer[_offset + i] = impAlpha[ j + i ];
      } else
      if( isPartialTransparent ) {
        j = this.Params.Pixel.AlphaBand - 1;
        for( i = 0; i <= _bytes-1; i++ )
          _buffer[_offset + i] = workAlpha[ 3 * i + j] ;
      }

      return result;
    }

    protected internal virtual int getGridLine( ref byte[] _buffer, int _offset, int _linenr, int _start,
                                                int _bytes ) {
      int actLineNr;
      // The shadow is reset before the row is read. The row number is clamped into 0 to
      // baseCellHeight - 1, so -3 reads row 0.
      this.resetShadow( this.Params.Pixel.GridShadow );
      actLineNr = _linenr;
      if( actLineNr < 0 )
        actLineNr = 0;
      else
      if( actLineNr >= baseCellHeight )
        actLineNr = baseCellHeight - 1;

      // The row is fetched through getLineFunc and then recoloured in place by makeLineGrid, so
      // the buffer ends up holding ramp colours rather than band values.
      getLineFunc( ref _buffer, _offset, actLineNr, _start, _bytes);
      makeLineGrid( _buffer, _offset, _bytes ) ;
      int result = _bytes;

      return result;
    }


    protected internal virtual Boolean getNativeValue( System.Drawing.Point _pt, Double[] _ar ) {
      float[] bufavl;
      int i,len;
      Boolean result;

      bufavl = null ;

      // Points outside the base cell grid return false and leave _ar unchanged.
      if( _pt.X < 0 || _pt.X >= this.baseCellWidth ||
          _pt.Y < 0 || _pt.Y >= this.baseCellHeight ) {
        result = false;
        return result;
      }

      // A grid yields one value per point and an image yields three. _ar must hold at least that
      // many, or false is returned.
      if( this.IsGridImage )
        len = 1;
      else
        len = 3;

      if( ( _ar == null ? 0 : _ar.Length ) < len ) {
        result = false;
        return result;
      }

      LorlaRel.RTL.__Global.SetLength(ref bufavl, len);

      if( len == 1 )
        result = getNativeLine( ref bufavl, _pt.Y, _pt.X, 1 ) == 1;
      else {
        // getNativeLine gives one band a pixel, so an image point reads its three bytes, in file
        // order, as Locate does.
        byte[] bufpix = new byte[3];
        result = getLineFunc( ref bufpix, 0, _pt.Y, 3 * _pt.X, 3 ) == 3;
        for ( i = 0; i <= len-1; i++ )
          bufavl[i] = bufpix[i];
      }
      // _ar is written only after a successful read.
      if( result ) {
        for ( i = 0; i <= len-1; i++ )
          _ar[i] = (double)bufavl[i];
      }
      LorlaRel.RTL.__Global.SetLength(ref bufavl, len);

      return result;
    }

    protected internal virtual int getNativeLine( ref float[] _buffer,
                                                  int _linenr, int _startIdx, int _count
                                                ) {
      byte[] bufmask;
      byte bl,gl,rl;
      int ofs,ofs2,ptr;
      int iBand,gs,ge;
      int result;

      bufmask = null ;
      // A null buffer returns 0 at once.
      if( _buffer == null ) {
        result = 0;
        return result;
      }

      // The count is clamped to the row width: start 95 with count 10 on a 100-wide row gives 5. A
      // start past the row end gives 0, which is returned at once.
      if( _startIdx + _count > this.baseCellWidth )
        gs = (int)baseCellWidth -  _startIdx;
      else
        gs = (int)(_count);
      if( gs < 0 ) {
        gs = 0;
      }
      result = gs;
      if( result == 0 ) {
        return result;
      }

      // Rows past the bottom are clamped to the last row.
      if( _linenr >= baseCellHeight)
        _linenr = this.baseCellHeight - 1;

      if( this.impGrid == null ) {
        // The byte request is scaled by extZoom as last set in getBitmapData. With extZoom 1 and 5
        // cells, 15 bytes are requested and ge is 5.
        ofs2 = (int)LorlaRel.RTL.__Global.Round(this.extZoom * gs * 3);

        // With more than three bands, byte 0 is always used; otherwise FGridBand 2 or 3 selects
        // byte 1 or 2.
        if( this.BandsCount > 3 ) {
          iBand = 0;
        }
        else
        if ( this.FGridBand == 2 ) {
          iBand = 1;
        }
        else
        if ( this.FGridBand == 3 ) {
          iBand = 2;
        }
        else {
          iBand = 0;
        }

        // The scratch row holds a full line of three bytes per cell plus one spare byte.
        LorlaRel.RTL.__Global.SetLength(ref bufmask, (int)(FCellWidth*3 + 1));

        this.resetShadow( this.Params.Pixel.GridShadow, _linenr );

        getLineFunc( ref bufmask, 0, _linenr, _startIdx * 3, ofs2 );

        ge = ofs2 / 3 ;
        ofs = 0;
        for( ptr = 0; ptr <= ge - 1; ptr++ ) {
          bl = corRGB[ bufmask[3*ptr]   ].rgbtBlue;
          gl = corRGB[ bufmask[3*ptr+1] ].rgbtGreen;
          rl = corRGB[ bufmask[3*ptr+2] ].rgbtRed;
          // Each channel is mapped through corRGB and then the transparency tables. A zero AND
          // keeps the band value; otherwise the value is kept only for a grid image whose mapped
          // colour is black, and every other pixel becomes FNoDataValue.
          if( ( blueTransp[ bl ] & greenTransp[ gl ] & redTransp[ rl ] ) == 0 ) {
            _buffer[ofs] = (float)bufmask[3*ptr+iBand];
          } else
          if( FIsGridImage && ( bl == 0 && gl == 0 && rl == 0 ) ) {
            _buffer[ofs] = (float)bufmask[3*ptr+iBand];
          }
          else {
            _buffer[ofs] = FNoDataValue;
          }
          ofs++;
        }

        bufmask = null ;
      }
      else
        if( _linenr < baseCellHeight) {
          // Grid layers copy cell floats directly, starting at _startIdx.
          for( ptr = 0; ptr <= gs - 1; ptr++ ) {
            _buffer[ptr] = impGrid[_linenr][ptr + _startIdx];
          }
        }
        else {
          result = 0;
        }

      return result;
    }

    /// <summary>
    /// Read bitmap file data of specified extent.
    /// </summary>
    /// <param name="_extent">Extent.</param>
    /// <param name="_bitmap">Buffer destination bitmap.</param>
    protected internal virtual Boolean getBitmapData( DRAROVEL_Extent _extent, TBitmapEx _bitmap) {

      byte[]       scanBuf ;
      int          scanOfs ;
      int          ysrc, xsrc, ydst, xdst, i ;
      int          xBmp, yBmp ;
      int          vpWidth, vpHeight, downPix, downRows ;
      int          baseheight, getBytes, loop ;
      int          col, srcPtr, srcPix ;
      double       gr, bModu, tModu, gorny, dolny ;
      int          dBMPHeight, dBMPWidth ;
      DRAROVEL_Extent  srcExt ;
      Boolean      abort, ready, nodata, result_ ;
      byte []      bmpAlphaLine ;
      int          bmpAlphaPtr ;
      double       xmap2, ymap2, resc, xmapcor ;
      double       scxlt ;
      double       colPos, alphaPos, alphaGr ;
      IntPtr       rowPtr ;
      int          rowOfs ;
      int          maxExtPoint, lastRow, yrowsincr ;

      scanBuf = null ;
      srcExt = default( DRAROVEL_Extent ) ;
      ready = false;
      result_ = false;

      // A request that does not overlap the layer, zero cell sizes or an empty bitmap all return
      // false without drawing.
      if( _extent.XMin > this.FExtent.XMax || _extent.XMax < this.FExtent.XMin ||
          _extent.YMin > this.FExtent.YMax || _extent.YMax < this.FExtent.YMin ) {
        //No fill - requested extent outside of layer extent
        result_ = false;
        return result_ ;
      }

      if( this.FCellWidth == 0 || this.FCellHeight == 0 ) {
        result_ = false;
        return result_ ;
      }

      dBMPHeight  = _bitmap.Height;
      dBMPWidth   = _bitmap.Width;
      baseheight  = dBMPHeight;

      if( dBMPHeight == 0 || dBMPWidth == 0 ) {
        result_ = false;
        return result_ ;
      }
      this.Alive();

      this.rowsNr = 1;

      abort = false;

      // gorny and dolny are map units per destination pixel, xmap2 and ymap2 are map units per
      // source cell, and bModu and tModu are destination pixels per source cell. For example, a
      // layer 1000 units wide with 500 cells gives xmap2 2; 100 units drawn into 200 pixels gives
      // gorny 0.5, so bModu is 4.
      gorny = (_extent.XMax - _extent.XMin)/dBMPWidth;
      dolny = (_extent.YMax - _extent.YMin)/dBMPHeight;

      if( gorny == 0.0 || dolny == 0.0 ) {
        result_ = false;
        return result_ ;
      }
      xmap2 = (this.FExtent.XMax - this.FExtent.XMin)/this.baseCellWidth;
      ymap2 = (this.FExtent.YMax - this.FExtent.YMin)/this.baseCellHeight;
      bModu = xmap2/gorny;
      tModu = ymap2/dolny;

      // When the request starts inside the layer, drawing begins at destination column 0 and xBmp
      // is the first source column. Its fractional part, in destination pixels, goes to xmapcor:
      // an offset of 5 with xmap2 2 gives xBmp 2 and xmapcor 0.5 * 4 = 2. Otherwise xsrc is the
      // destination column where the layer begins.
      if( _extent.XMin >= this.FExtent.XMin  ) {
        srcExt.XMin =  _extent.XMin;
        xsrc = 0;
        xBmp = (int)LorlaRel.RTL.__Global.Trunc((_extent.XMin - this.FExtent.XMin)/xmap2);
        xmapcor = ((_extent.XMin - this.FExtent.XMin)/xmap2 - xBmp)*bModu;
      }
      else {
        srcExt.XMin = this.FExtent.XMin;
        xsrc = (int)LorlaRel.RTL.__Global.Round((this.FExtent.XMin - _extent.XMin)/gorny);
        xmapcor = 0;
        xBmp = 0;
      }
      if( _extent.YMin > this.FExtent.YMin  )
      {
        srcExt.YMin = _extent.YMin;
      }
      else
      {
        srcExt.YMin = this.FExtent.YMin;
      }

      if( _extent.XMax < this.FExtent.XMax  )
      {
        srcExt.XMax = _extent.XMax;
      }
      else
      {
        srcExt.XMax = FExtent.XMax;
      }
      // Rows count down from FExtent.YMax, so yBmp is measured from the top. resc holds the
      // leftover fraction in destination rows, and ysrc is the first destination row when the
      // layer starts below the top of the request.
      if( _extent.YMax  <= this.FExtent.YMax  )   {
        srcExt.YMax = _extent.YMax;
        ysrc = 0;
        yBmp = (int)LorlaRel.RTL.__Global.Trunc((this.FExtent.YMax - _extent.YMax)/ymap2 );
        resc = ((this.FExtent.YMax - _extent.YMax)/ymap2 - yBmp)*tModu;
      }
      else {
        srcExt.YMax = this.FExtent.YMax;
        ysrc = (int)LorlaRel.RTL.__Global.Round(LorlaRel.RTL.__Global.Abs((_extent.YMax - this.FExtent.YMax)/dolny));
        resc = 0;
        yBmp = 0;
      }

      // The clipped window is made layer-relative: X from FExtent.XMin, and Y from FExtent.YMax,
      // which makes Y values zero or negative.
      srcExt.XMin = srcExt.XMin - FExtent.XMin;
      srcExt.XMax = srcExt.XMax - FExtent.XMin;
      srcExt.YMin = srcExt.YMin - this.FExtent.YMax;
      srcExt.YMax = srcExt.YMax - this.FExtent.YMax;

      vpWidth = (int)LorlaRel.RTL.__Global.Round((srcExt.XMax - srcExt.XMin)/gorny);
      // downPix counts the source columns touched. A relative X range from 5 to 105 with xmap2 2
      // gives 52 - 2 + 1 = 51.
      downPix = (int)(LorlaRel.RTL.__Global.Trunc(srcExt.XMax/xmap2) - LorlaRel.RTL.__Global.Trunc(srcExt.XMin/xmap2)+1);
      if( downPix == 0 )
        return result_ ;

      // If the window runs past the last column, downPix is shortened; if it already starts past
      // the end, xBmp is moved back instead.
      if( xBmp + downPix > baseCellWidth ) {
        if ( xBmp < baseCellWidth )
          downPix = baseCellWidth - xBmp;
        else
          xBmp = baseCellWidth - downPix;
      }
      downRows = (int)LorlaRel.RTL.__Global.Round((srcExt.YMax - srcExt.YMin)/ymap2);

      double    fileZoomX, fileZoomY, srcZoom, dstZoom ;

      // fileZoomX is source pixels per map unit and fileZoomY is destination pixels per map unit.
      // dstZoom therefore works out to the destination width, and srcZoom to the source pixels the
      // request spans.
      fileZoomX = FBitWidth / (FProjectedExtent.XMax - FProjectedExtent.XMin);
      fileZoomY = dBMPWidth / (_extent.XMax - _extent.XMin);

      srcZoom = (_extent.XMax - _extent.XMin) * fileZoomX;
      dstZoom = srcZoom * (fileZoomY/fileZoomX) ;

      // The chosen file scale is kept in extZoom, which getNativeLine uses later.
      scxlt = setFileScale( dstZoom, srcZoom );

      extZoom = scxlt;

      this.Alive();

      // With a reduced file, source positions and counts are scaled down, and the per-cell ratios
      // grow by the same factor. For example, scxlt 0.5 doubles bModu. The fractional corrections
      // are recomputed from the reduced cell size when the offsets are positive.
      if( scxlt != 1 ) {

        xBmp  = (int)LorlaRel.RTL.__Global.Round(xBmp * scxlt);
        yBmp  = (int)LorlaRel.RTL.__Global.Round(yBmp * scxlt);
        maxExtPoint = (int)(LorlaRel.RTL.__Global.Round(baseCellHeight * scxlt) - 1);
        downPix = (int)LorlaRel.RTL.__Global.Round(downPix * scxlt);
        downRows = (int)LorlaRel.RTL.__Global.Round(downRows * scxlt);
        tModu = tModu/scxlt;
        bModu = bModu/scxlt;
        xmapcor = xmapcor/scxlt;
        resc = resc/scxlt;
        if( xBmp > 0 )
          xmapcor = ((_extent.XMin-this.FExtent.XMin)/(xmap2/scxlt) - xBmp)*bModu;
        if( yBmp > 0 )
          resc = ((this.FExtent.YMax - _extent.YMax)/(ymap2/scxlt) - yBmp)*tModu;

      }
      else {
        maxExtPoint = baseCellHeight - 1;
      }
      // vpWidth and vpHeight are clipped so drawing stays inside the destination bitmap.
      vpHeight = (int)LorlaRel.RTL.__Global.Round((srcExt.YMax - srcExt.YMin)/dolny);
      if( vpWidth == 0 )
        return result_ ;

      if( xsrc + vpWidth > dBMPWidth )
        vpWidth = dBMPWidth - xsrc;
      if( vpHeight == 0 )
        return result_ ;
      if(vpHeight+ysrc > baseheight )
        vpHeight = baseheight - ysrc;

      result_ = true;
      loop = 0;
      // gr counts how many destination rows the current source row still fills. When magnifying,
      // the first row fills tModu - resc, and downRows gets one or two extra rows to cover
      // rounding. Otherwise gr starts at 1 plus the fractional part of tModu * yBmp.
      if( tModu > 1 ) {
        gr = tModu - resc;
        downRows = downRows+1;
        if( LorlaRel.RTL.__Global.Trunc(downRows*tModu+gr) < dBMPHeight ) {
          downRows = downRows+1;
        }
      } else
        gr = 1 + tModu*yBmp - LorlaRel.RTL.__Global.Trunc(tModu*yBmp);

      // yrowsincr is the source row to fetch, ydst is the destination row to write, and getBytes
      // is the RGB byte count fetched per row.
      yrowsincr = yBmp;
      ydst      = ysrc;
      getBytes  = downPix*3;

      bmpAlphaLine = null ;
      bmpAlphaPtr  = 0;
      // The scan buffer holds a full row plus 12 spare bytes.
      LorlaRel.RTL.__Global.SetLength(ref scanBuf, baseCellWidth * 3 + 12);
      scanOfs = 0;
      if( this.isPartialTransparent) {
        LorlaRel.RTL.__Global.SetLength(ref bmpAlphaLine, this.baseCellWidth);
        bmpAlphaPtr = 0;
      }

      if( bModu > 1 )
        alphaPos = bModu - xmapcor;
      else
        alphaPos = 1 + bModu*xBmp - LorlaRel.RTL.__Global.Trunc(bModu*xBmp);

      // The source window is passed to setFileView before any row is read.
      this.partSrcRect = LorlaRel.RTL.__Global.Rect( xBmp, yBmp,
                                                     xBmp+vpWidth-1,
                                                     yBmp+downRows-1 );
      this.setFileView( this.partSrcRect ) ;

      // The starting source row moves one down when more source rows than destination rows are
      // covered and the window does not start at the top.
      if( downRows > vpHeight && yrowsincr > 0 )
        yrowsincr++;

      // lastRow caps row indexes at the last row at the current zoom.
      lastRow = (int)(LorlaRel.RTL.__Global.Round(baseCellHeight * extZoom) - 1);

    while( true )
    {
      // loop counts destination rows written, so the outer loop ends once vpHeight rows are done.
      if( loop >= vpHeight )
        break;

      // A source row is fetched only when it will fill at least one destination row, so when
      // shrinking, rows whose gr stays below 1 are skipped.
      if( gr >= 1) {
          if( yrowsincr > this.partSrcRect.Bottom )
            yrowsincr = this.partSrcRect.Bottom;

          this.resetShadow( Params.Pixel.GridShadow, yrowsincr );

          nodata = true;
          // This waits until getAsyncState reports data. The base implementation reports it on the
          // first call.
          while( nodata )
            getAsyncState(ref abort, ref ready, ref nodata);

          if( yrowsincr > lastRow )
            yrowsincr = lastRow;

          this.getLineFunc( ref scanBuf, scanOfs, yrowsincr, 3*xBmp, getBytes );

          // The alpha row is zoomed into alphaBuffer once for each whole destination row this
          // source row fills, advancing bmpAlphaPtr by vpWidth each time.
          if( this.isPartialTransparent && ( this.alphaBuffer != null )) {
            this.getAlphaLine(ref bmpAlphaLine,0,yrowsincr,xBmp,downPix ) ;
            alphaGr = gr;
            while ( ( alphaGr >= 1 ) && ( baseheight > 0 ) )  {
              this.zoomAlphaLine( bmpAlphaLine,0,alphaBuffer, bmpAlphaPtr, downPix, vpWidth, alphaPos );
              bmpAlphaPtr = bmpAlphaPtr + vpWidth;
              baseheight = baseheight - 1;
              alphaGr = alphaGr - 1;
            }
          }
      }

      // The fetched source row is written into each destination row it covers, restarting the
      // horizontal accumulator for every row.
      while( gr >= 1 ) {
        xdst   = xsrc;
        srcPtr = scanOfs;
        col    = 0;

        // colPos works like gr, but across columns: each source pixel is written once for each
        // whole unit in colPos. For example, bModu 2.5 with xmapcor 0.5 starts colPos at 2, so the
        // first pixel is written twice.
        if( bModu > 1 ) {
          colPos = bModu - xmapcor;
        } else {
          colPos = 1 + bModu*xBmp - LorlaRel.RTL.__Global.Trunc(bModu*xBmp);
        };
        rowPtr = _bitmap[ydst] ;
        rowOfs = 3*xdst ;
        srcPix = 0;
        while( true ) {
          if ( col >= vpWidth )
            break;
          while( colPos >= 1 ) {
            // An all-zero pixel is written as (1,1,1), so no drawn pixel is pure black.
            if( (scanBuf[srcPtr + 0] != 0) || (scanBuf[srcPtr + 1] != 0) || (scanBuf[srcPtr + 2] != 0) ) {
              Marshal.WriteByte(rowPtr,rowOfs,scanBuf[srcPtr]); rowOfs++;
              Marshal.WriteByte(rowPtr,rowOfs,scanBuf[srcPtr+1]); rowOfs++;
              Marshal.WriteByte(rowPtr,rowOfs,scanBuf[srcPtr+2]); rowOfs++;
            }
            else {
              Marshal.WriteByte(rowPtr,rowOfs,1); rowOfs++;
              Marshal.WriteByte(rowPtr,rowOfs,1); rowOfs++;
              Marshal.WriteByte(rowPtr,rowOfs,1); rowOfs++;
            }

            xdst++;
            if( xdst >= dBMPWidth )
              break;
            col++;

            colPos = colPos - 1;
          }
          if( xdst >= dBMPWidth )
            break;
          // Once the fetched pixels run out, the last one is repeated.
          srcPix++;
          if( srcPix < downPix )
            srcPtr = srcPtr + 3;
          else
            srcPtr = (downPix-1)*3;

          colPos = colPos + bModu;
        }
        // Drawing stops at the bitmap's bottom edge.
        ydst++;
        if( ydst >= dBMPHeight )
          break;
        gr = gr - 1;
        loop++;
      };
      if( ydst >= dBMPHeight )
          break;
      // The next source row adds tModu to the accumulator. With tModu 0.5, a row is drawn on every
      // other pass.
      gr = gr + tModu;
      if( yrowsincr < maxExtPoint )
        yrowsincr++;
    };

      // Alpha entries beyond those written are zeroed, up to vpWidth * vpHeight.
      if( isPartialTransparent && alphaBuffer != null && baseheight > 0 ) {
        for( i = bmpAlphaPtr; i <= ((vpWidth)*(vpHeight))-1; i++ ) {
          alphaBuffer[i] = 0;
        }
      }

      scanBuf = null ;

      return result_ ;
    }


    /// <summary>
    /// Read bitmap file data of specified extent.
    /// </summary>
    /// <param name="_bmp">Bitmap for data.</param>
    /// <param name="_inImageExtent">Extent.</param>
    /// <param name="_iowidth">Width of bitmap.</param>
    /// <param name="_ioheight">Height of bitmap.</param>
    protected internal void getTransformedBitmapData( System.Drawing.Bitmap _bmp, DRAROVEL_Extent _inImageExtent, ref int _iowidth, ref int _ioheight ) {
      T_TransClass ot;
      ot = new T_TransClass( this );
      System.Drawing.Bitmap tmpbmp;
      // The bitmap is wrapped and forced to 24-bit RGB before its Bitmap is handed to
      // T_TransClass, which does the transformed read for this layer.
      TBitmapEx sourceBmp = new TBitmapEx( _bmp ) ;
      if( sourceBmp.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb ) 
        sourceBmp.PixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb ;
      tmpbmp = sourceBmp.Bitmap ;

      ot.getTransformedBitmapData( tmpbmp, _inImageExtent, ref _iowidth, ref _ioheight );
      object obj = ot ;
      __Global.FreeObject( ref obj );
    }

    /// <summary>
    /// Read bitmap file data of specified extent.
    /// </summary>
    /// <param name="_bufOut">Buffer destination grid.</param>
    /// <param name="_inImageExtent">Extent.</param>
    /// <param name="_iowidth">Width of grid.</param>
    /// <param name="_ioheight">Height of grid.</param>
    protected internal void getTransformedGridData( float[][] _bufOut, DRAROVEL_Extent _inImageExtent, ref int _iowidth, ref int _ioheight ) {
      T_TransClass ot ;
      // The grid read is delegated to T_TransClass for this layer, and the helper is freed
      // afterwards.
      ot = new T_TransClass( this );
      ot.getTransformedGridData( _bufOut, _inImageExtent, ref _iowidth, ref _ioheight);
      object obj = ot ;
      __Global.FreeObject( ref obj ) ;
    }

    #endregion
  }
}
