/*
 * Reads raster lines from TIFF files for a pixel layer and turns grid samples into 24-bit colour
 * lines. getLine finds the bytes of a requested row in a strip or across several tiles. It reads
 * them raw or through decompressLine, removes extra samples with unpackExtraSamples, and reorders
 * uncompressed 24-bit pixels. getGridLine and getGridLine64 call getNativeLine, after
 * prepareMinMaxZ when min/max is pending, and then read the typed arrays FloatData, ShortData,
 * IntData, UShortData or DoubleData. getGridLine48 reads 16-bit samples straight from a strip
 * instead. The grid readers map each value through GetColorRamp, or to colorNoData with
 * makeTransparent set, and the readers rethrow errors as EGIS_Exception carrying Path.
 */
namespace LorlaRel.NDK {
  using System;

  using LorlaRel.RTL;

  /// <summary>
  ///   TIFF files (GeoTIFF and World TIFF) layer.
  /// </summary>
  public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel
  {
      /// <summary>
      /// Only the first non-null array is converted, checked in the order FloatData, ShortData,
      /// UShortData, and the first PixelWidth entries are swapped in place. Short values pass
      /// through a ushort cast so the same Swap can be used. When all three arrays are null the
      /// method does nothing, and any non-null array must hold at least PixelWidth entries.
      /// </summary>
      protected internal void convertLineToLE(
        )
    {
       // convert a line format from Big Endian to Little Endian
       if ( FloatData != null )
         for ( int i = 0 ; i <= ( PixelWidth - 1 ) ; i ++ )
           FloatData[ i ] = __Global.SwapSingle( FloatData[ i ]  ) ;
       else if ( ShortData != null )
         for ( int i = 0 ; i <= ( PixelWidth - 1 ) ; i ++ )
           ShortData[ i ] = ( short ) LorlaRel.RTL.__Global.Swap( ( ushort ) ShortData[ i ] ) ;
       else if ( UShortData != null )
         for ( int i = 0 ; i <= ( PixelWidth - 1 ) ; i ++ )
           UShortData[ i ] = LorlaRel.RTL.__Global.Swap( UShortData[ i ] ) ;
    }

      /// <summary>
      /// Copies _bytes bytes, starting at byte _start of a line, into _buffer at _offset and
      /// returns the number of bytes read; _linenr is scaled by LineStep to a stored row.
      /// </summary>
      protected internal override   int getLine(
        ref      byte[]  _buffer ,
        int    _offset ,
        int    _linenr ,
        int    _start ,
        int    _bytes
        )
    {
      int row ;
      int lastStripNr ;
      int lBitCount ;
      long p ;
      byte b ;
      DRAROVEL_FileTIFF_StripInfo64 si ;
      int iPixelDeep ;

      int stripNo ;
      int stripNr ;
      int i ;
      int res ;
      byte[] plBuf ;

      int j , tbw , xt , yt ;
      int firstTile ;
      int tileCount ;
      int tilePixels ;
      int lineStart ;
      byte[] buf ;
      int bufStart ;
      int bufStart2 ;
      byte[] chunkBuf ;
      byte[] vBuf ;
      int bufStartVBuf ;
      byte[] hBuf ;
      int bufStartHBuf ;

      j = 0 ;
      p = 0 ;
      iPixelDeep = 0 ;
      chunkBuf = null ;
      hBuf = null ;
      bufStartHBuf = 0 ;
      plBuf = null ;
      bufStart2 = 0 ;

      // Clamps the scaled row to the last one; for example LineStep 2 and _linenr 10 give row 20.
      row = _linenr * LineStep ;
      if ( row >= baseCellHeight )
        row = baseCellHeight - 1 ;
      // Compressed strip data returns early, outside the try block, so its errors are not wrapped
      // in EGIS_Exception.
      if ( IsCompressed == true && IsTiled == false )
      {
        if ( ExtraSamples > 0 )
        {
          // Each stored pixel takes iPixelDeep + ExtraSamples bytes; with 24 bits and one extra
          // sample, _bytes 300 becomes 400 stored bytes and _start 30 becomes stored offset 40.
          iPixelDeep = realBitCount / 8 ;
          i = _bytes / iPixelDeep * ( iPixelDeep + ExtraSamples ) ;
          lBitCount = _start / iPixelDeep * ( iPixelDeep + ExtraSamples ) ;
          LorlaRel.RTL.__Global.SetLength<Byte>( ref chunkBuf, i ) ;
          // Decompresses into chunkBuf with strip index -1, and the decompressed count, not the
          // unpacked count, is returned.
          res = this.decompressLine( chunkBuf, 0, row, lBitCount, i, -1 ) ;

          // Moves the colour bytes from chunkBuf into _buffer, dropping the extra samples; the ref
          // arguments serve as its working variables.
          this.unpackExtraSamples( _bytes, iPixelDeep,
                                   ref j, ref p, ref chunkBuf, ref hBuf,
                                   _buffer, ref plBuf, _offset,
                                   ref bufStart2, ref bufStartHBuf
                                   ) ;
        }
        else
          res = this.decompressLine(
                                   _buffer, _offset, row, _start, _bytes, -1
                                   ) ;
        return res;
      }

      try
      {
          // In the uncompressed or tiled path the row is clamped to RowCount rather than
          // baseCellHeight.
          if ( row  >= RowCount )
             row = RowCount - 1;
          if ( ExtraSamples > 0 )
          {
            // With more than three bands a pixel is treated as three colour bytes, and an
            // ExtraSamples of 4 is raised to 5 in the field itself, so later calls see 5.
            if ( FBandsCount > 3 )
            {
              iPixelDeep = 3 ;
              if ( ExtraSamples == 4 )
                ExtraSamples = 5 ;
            }
            else
            {
              iPixelDeep = realBitCount / 8 ;
            }
            // chunkBuf is sized to hold the stored bytes, extra samples included, for the
            // requested output bytes.
            LorlaRel.RTL.__Global.SetLength<Byte>( ref chunkBuf, _bytes/iPixelDeep * (iPixelDeep + ExtraSamples) ) ;
          }

          firstTile = 0 ;
          lastStripNr = row ;

          i = _bytes ;
          // tilePixels is the tile width in pixels divided by LineStep.
          tilePixels = TileStride / LineStep ;

          stripNr = row ;
          lineStart = _start ;

          // For tiles, i becomes the byte width of one tile row: 256 pixels give 768 bytes at 24
          // bits, 128 at 4 bits and 32 at 1 bit; other depths keep i as _bytes.
          if ( IsTiled == true )
          {
            switch ( realBitCount )
            {
              case 24 :
                     i = tilePixels  * 3 ;
                     break ;
              case 8  :
                     i = tilePixels ;
                     break ;
              case 4  :
                     i = (tilePixels + 1) / 2 ;
                     break ;
              case 1  :
                     i = ( tilePixels + 7 ) / 8 ;
                     break ;
            }

            // last tile
            yt = ( _start + _bytes - 1 ) / i ;
            // first tile
            firstTile = _start / i ;
            // actual number of tile columns
            tileCount = yt - firstTile + 1 ;
            // Y coordinate within the tile
            lastStripNr = row % TileHeight ;
            // start offset within the tile
            lineStart = _start % i ;
            // Orientation 4 counts tile rows from the bottom; FBitHeight 1000 and TileHeight 256
            // give 4 tile rows, so row 300 maps to tile row 4 - 1 - 1 = 2.
            if ( Orientation == 4 )
              stripNr = ( FBitHeight + TileHeight - 1) / TileHeight - row / TileHeight - 1 ;
            else
              stripNr = row / TileHeight ;

            // Converts the tile row into the Strips index of its leftmost tile.
            stripNr = stripNr * TilesPerRow ;
          }
          else
          {
            // A strip row is read as a single chunk.
            tileCount  = 1;
          }

          // tbw counts the bytes read so far and also serves as the write position for the next
          // chunk.
          tbw = 0 ;

          for ( xt = 0 ; xt <= tileCount - 1 ; xt++ )
          {

            if ( IsTiled == true )
            {
              // calculate address of the tile
              stripNo  = stripNr + firstTile + xt ;
              si = Strips[ stripNo ] ;
              // calculate the offset in the file
              if ( ExtraSamples == 0 )
              {
                // Seeks to the tile start plus the row within the tile plus the start column. The
                // first tile reads from lineStart to its end, the last reads the remainder, and
                // middle tiles read whole rows. For example i 768, _start 1000 and _bytes 1000
                // give tiles 1 and 2 with lineStart 232, so 536 and then 464 bytes are read.
                p = si.StripOffsets + i * lastStripNr  + lineStart ;
                buf = _buffer ;
                bufStart = _offset + tbw ;
                if ( xt  == tileCount - 1 )
                  lBitCount = _bytes - tbw ;
                else if  ( xt == 0 )
                  lBitCount = i - lineStart ;
                else
                  lBitCount = i ;
              }
              else
              {
                // Same layout as above, but offsets and counts are scaled to stored pixels that
                // include extra samples, and tbw then counts bytes in chunkBuf.
                p = si.StripOffsets + ( ( long ) ( i / iPixelDeep ) ) * ( iPixelDeep + ExtraSamples ) * lastStripNr  + lineStart / iPixelDeep * ( iPixelDeep + ExtraSamples ) ;
                buf = chunkBuf ;
                bufStart = tbw ;
                if ( xt  == tileCount - 1 )
                  lBitCount = _bytes / iPixelDeep * ( iPixelDeep + ExtraSamples ) - tbw ;
                else if  ( xt == 0 )
                  lBitCount = ( i - lineStart ) / iPixelDeep * ( iPixelDeep + ExtraSamples ) ;
                else
                  lBitCount = i / iPixelDeep * ( iPixelDeep + ExtraSamples )  ;
              }
            }
            else
            {
              // RowsPerStrip 16 and row 37 give strip 2 and row 5 within it when LineStep is 1.
              stripNo = row / RowsPerStrip ;
              lastStripNr = row % RowsPerStrip / LineStep ;

              si = Strips[ stripNo ] ;
              if ( ExtraSamples > 0 )
              {
                p = si.StripOffsets + realLineWidth/iPixelDeep * ( iPixelDeep + ExtraSamples ) * lastStripNr + _start     / iPixelDeep * ( iPixelDeep + ExtraSamples ) ;
                buf = chunkBuf ;
                bufStart = 0;
                lBitCount = _bytes / iPixelDeep * ( iPixelDeep + ExtraSamples ) ;
              }
              else
              {
                // realLineWidth serves as the byte length of one stored row in the strip.
                p = si.StripOffsets + ( this.realLineWidth * ( long )lastStripNr + _start );
                buf = _buffer ;
                bufStart = _offset ;
                lBitCount = _bytes ;
              }
            }
            // Compressed tiles are decoded by tile index, and other chunks are read at offset p;
            // res is whatever count comes back, so a short read leaves fewer bytes.
            if ( IsCompressed == true )
              res = this.decompressLine( buf, bufStart, lastStripNr, lineStart, lBitCount, stripNo ) ;
            else
            {
              fileStream.Position = p ;
              res = fileStream.Read( buf, bufStart, lBitCount ) ;
            }

            // Only the first tile of a row starts partway in, so later tiles start at column zero.
            lineStart = 0;
            tbw += res ;
          }
          // After unpacking, tbw holds the stored byte count read, which includes extra samples,
          // rather than the bytes written to _buffer.
          if ( ExtraSamples > 0 )
          {
            this.unpackExtraSamples( _bytes, iPixelDeep,
                ref j, ref p, ref chunkBuf, ref hBuf,
                _buffer, ref plBuf, _offset,
                ref bufStart2, ref bufStartHBuf
                ) ;
            return tbw;
          }
          // Only uncompressed 24-bit lines have their bytes reordered.
          if ( ( realBitCount != 24 || IsCompressed == true ) == true )
            return tbw;

          // Exchanges the first and third byte of each whole 3-byte pixel in place, and trailing
          // bytes beyond a multiple of three are left as they are.
          j = _bytes / 3 ;
          plBuf = _buffer;
          bufStart2 = _offset;
          vBuf = _buffer;
          bufStartVBuf = _offset + 2;

          for ( i = 1 ; i <= j ; i++ )
          {
            b = plBuf[ bufStart2 ] ;
            plBuf[ bufStart2 ] = vBuf[ bufStartVBuf ] ;
            vBuf[ bufStartVBuf ] = b ;

            bufStartVBuf += 3 ;
            bufStart2   += 3;
          }
      }
      catch ( Exception )
      {
        // Any failure inside the try, such as a bad strip index or a stream error, becomes an
        // EGIS_Exception with the file-read message and Path.
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD),  this.Path, 0 ) ;
      }
      return tbw;
    }

      /// <summary>
      /// With more than three bands, bytes are copied from lineAlphaBuffer starting at its index 0,
      /// whatever _start is. _bytes is reported even when lineAlphaBuffer is null and nothing is
      /// written. Layers with three or fewer bands use the base implementation.
      /// </summary>
      protected internal override   int getAlphaLine(
        ref      byte[]  _buffer ,
        int    _offset ,
        int    _linenr ,
        int    _start ,
        int    _bytes
        )
    {
      // put band 4 as an alpha channel
      if ( FBandsCount > 3 )
      {
        if ( lineAlphaBuffer != null  )
          for ( int i = 0 ; i <= ( _bytes - 1 ) ; i ++ )
            _buffer[ i + _offset ] = lineAlphaBuffer[ i ] ;
        return _bytes ;
      }
      return base.getAlphaLine(
                               ref _buffer , _offset , _linenr , _start , _bytes
                              ) ;
    }

      /// <summary>
      /// Produces three colour bytes per pixel, so _start and _bytes are byte counts and divide by
      /// 3 to give pixel positions; the method returns _bytes.
      /// </summary>
      protected internal override   int getGridLine(
        ref      byte[]  _buffer ,
        int    _offset ,
        int    _linenr ,
        int    _start ,
        int    _bytes
        )
    {
      DRAROVEL_LayerTIFF __this = this ;
      int i = 0;
      int tbw, j, k, _vlin, vpstart, sz, rgb ;

      try
      {
        sz = _bytes / 3 ;
        _vlin = _linenr ;
        tbw    = _bytes ;
        vpstart = _start / 3;
        i = 0 ;

        // The native line is read only when a different line is cached or the read starts past
        // column 0. Pending min/max is computed before that read.
        if ( CachedLineIndex != _vlin || vpstart != 0 )
        {
          if ( MinMaxPending == true )
            __this.prepareMinMaxZ( -1 ) ;

          // The local plBuf is not used afterwards; the values are read from the typed arrays
          // starting at index 0.
          float[] plBuf = null; getNativeLine( ref plBuf, _vlin, vpstart, sz) ;
        }

        j = 0 ;

        // i is 0 here, so sz stays the pixel count.
        sz = sz + i;

        if ( FloatData != null )
        {
          // Covers every pixel but the last, which is handled after the loop. When _bytes is below
          // 3, sz is 0 and the index sz - 1 throws, which the catch turns into EGIS_Exception.
          for ( k = i ; k <= sz - 2 ; k ++ )
          {
             // Float samples are no-data only on exact equality with FNoDataValue.
             if ( FloatData[ k ] == FNoDataValue )
             {
               rgb = colorNoData;
               // Colour bytes are stored low byte first: bits 0-7, then 8-15, then 16-23.
               _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
               _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
               _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
               makeTransparent = true ;
             }
             else
             {
               rgb = ( int ) GetColorRamp( FloatData[ k ] ) ;
               _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
               _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
               _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
             }
             j +=3;
          }
         if ( FloatData[ sz - 1 ] == FNoDataValue )
         {
           k = colorNoData;
           makeTransparent = true ;
         }
         else
           k = ( int ) GetColorRamp( FloatData[ sz - 1 ] ) ;
         // Shifting k writes the same low-byte-first layout as the loop.
         _buffer[ _offset + j ] = (byte)( k & 0xFF ); k >>= 8 ;
         _buffer[ _offset + j + 1 ] = (byte)( k & 0xFF ); k >>= 8 ;
         _buffer[ _offset + j + 2 ] = (byte)( k & 0xFF ) ;
        }
        else if ( HasShortData )
        {
          for ( k = i ; k <= sz - 2 ; k ++ )
          {
            // Short samples at or below FNoDataValue all count as no-data.
            if ( (float)ShortData[ k ] <= FNoDataValue )
            {
              rgb = colorNoData;
              makeTransparent = true ;
            }
            else
              rgb = ( int ) GetColorRamp( ShortData[ k ] ) ;

            _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
            _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
            _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
            j +=3;
          }
          if ( (float)ShortData[ sz - 1 ] <= FNoDataValue )
          {
            k = colorNoData;
            makeTransparent = true ;
          }
          else
            k = ( int ) GetColorRamp( ShortData[ sz - 1 ] ) ;
          _buffer[ _offset + j ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 1 ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 2 ] = (byte)( k & 0xFF ) ;
        }
        else if ( HasIntData )
        {
          for ( k = i ; k <= sz - 2 ; k ++ )
          {
            // Integer samples use the same at-or-below no-data test as short samples.
            if ( (float)IntData[ k ] <= FNoDataValue )
            {
              rgb = colorNoData;
              makeTransparent = true ;
            }
            else
              rgb = ( int ) GetColorRamp( IntData[ k ] ) ;

            _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
            _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
            _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
            j +=3;
          }
          if ( (float)IntData[ sz - 1 ] <= FNoDataValue )
          {
            k = colorNoData;
            makeTransparent = true ;
          }
          else
            k = ( int ) GetColorRamp( IntData[ sz - 1 ] ) ;
          _buffer[ _offset + j ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 1 ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 2 ] = (byte)( k & 0xFF ) ;
        }
        else
        {
          // When no other array applies, UShortData is assumed, and its samples are no-data only
          // on exact equality.
          for ( k = i ; k <= sz - 2 ; k ++ )
          {
            if ( (float)UShortData[ k ] == FNoDataValue )
            {
              rgb = colorNoData;
              makeTransparent = true ;
            }
            else
              rgb = ( int ) GetColorRamp( ( uint ) UShortData[ k ] ) ;

            _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
            _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
            _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
            j += 3 ;
          }
          if ( (float)UShortData[ sz - 1 ] == FNoDataValue )
          {
            k = colorNoData;
            makeTransparent = true ;
          }
          else
            k = ( int ) GetColorRamp( ( uint ) UShortData[ sz - 1 ] ) ;
          _buffer[ _offset + j ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 1 ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 2 ] = (byte)( k & 0xFF ) ;
        }
      }
      catch ( Exception )
      {
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD),  __this.Path, 0 ) ;
      }
      return tbw;
    }

      /// <summary>
      /// Colours DoubleData the same way getGridLine colours its arrays. When DoubleData is null
      /// nothing is written, but _bytes is still returned.
      /// </summary>
      protected internal   int getGridLine64(
        ref      byte[]  _buffer ,
        int    _offset ,
        int    _linenr ,
        int    _start ,
        int    _bytes
        )
    {
      DRAROVEL_LayerTIFF __this = this ;
      int i = 0;
      int tbw, j, k, _vlin, vpstart, sz, rgb ;

      bool _isNoData ;
      try
      {
        sz = _bytes / 3 ;
        _vlin = _linenr ;
        tbw    = _bytes ;
        vpstart = _start / 3;
        i = 0 ;

        if ( CachedLineIndex != _vlin || vpstart != 0 )
        {
          if ( MinMaxPending == true )
            __this.prepareMinMaxZ( -1 ) ;

          float[] plBuf = null; getNativeLine( ref plBuf, _vlin, vpstart, sz) ;
        }

        j = 0 ;

        sz = sz + i;
        if ( DoubleData != null )
        {
          for ( k = i ; k <= sz - 2 ; k ++ )
          {
              _isNoData = false ;
              // The no-data test depends on the sign of FNoDataValue: -9999 marks values at or
              // below it, while a positive value marks values at or above it.
              if ( FNoDataValue <= 0.0f )
              {
                if ( DoubleData[ k ] <= (double)FNoDataValue ) _isNoData = true ;
              }
              else
              {
                if ( DoubleData[ k ] >= (double)FNoDataValue ) _isNoData = true ;
              }
              if ( _isNoData == true )
              {
                rgb = colorNoData;
                _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
                _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
                _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
                makeTransparent = true ;
              }
              else
              {
                rgb = ( int ) GetColorRamp( DoubleData[ k ] ) ;
                _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
                _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
                _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
              }
              j +=3;
          }

          _isNoData = false ;
          if ( FNoDataValue <= 0.0f )
          {
            if ( DoubleData[ sz - 1 ] <= (double)FNoDataValue ) _isNoData = true ;
          }
          else
          {
            if ( DoubleData[ sz - 1 ] >= (double)FNoDataValue ) _isNoData = true ;
          }
          if ( _isNoData == true  )
          {
            k = colorNoData;
            makeTransparent = true ;
          }
          else
            k = ( int ) GetColorRamp( DoubleData[ sz - 1 ] ) ;

          _buffer[ _offset + j ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 1 ] = (byte)( k & 0xFF ); k >>= 8 ;
          _buffer[ _offset + j + 2 ] = (byte)( k & 0xFF ) ;
        }
      }
      catch ( Exception )
      {
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), __this.Path, 0 ) ;
      }
      return tbw ;
    }

      /// <summary>
      /// Reads 16-bit samples directly from the strip at fileStream rather than through
      /// getNativeLine; FGridBand is 1-based, and values below 1 select the first band.
      /// </summary>
      protected internal   int getGridLine48(
        ref      byte[]  _buffer ,
        int    _offset ,
        int    _linenr ,
        int    _start ,
        int    _bytes
        )
    {
      DRAROVEL_LayerTIFF __this = this ;
      int i;
      int tbw = 0 ;
      ushort[] plBuf = null ;
      int j, k;
      long tmpOfs;
      DRAROVEL_FileTIFF_StripInfo64 si ;
      ushort p ;

      int _vlin, _linesPerStrip, _lineStart, _band ;
      int vpstart, sz, rgb ;
      try
      {
        sz = _bytes / 3 ;
        tbw = _bytes ;
        vpstart = _start / 3;

        if ( FGridBand < 1 )
          _band = 0 ;
        else
          _band = FGridBand - 1 ;

        // _vlin is the row's position within its strip.
        _vlin = _linenr % RowsPerStrip ;

        // Interleaved data stores three samples per pixel; _bytes samples are read and every third
        // is taken starting at the band, so band index 1 uses samples 1, 4, 7 and onward.
        if ( IsInterleaved == true )
        {
          _linesPerStrip = 3 ;
          _lineStart = _band ;
          i = _linenr / RowsPerStrip ;
          si = Strips[ i ] ;

          LorlaRel.RTL.__Global.SetLength<ushort>( ref plBuf, _bytes ) ;
          tmpOfs = si.StripOffsets + ( ( long ) realLineWidth * _vlin + _start ) * 2 ;

          fileStream.Position = tmpOfs ;

          for ( j = 0 ; j <= _bytes - 1 ; j ++ )
            fileStream.Read( ref plBuf[ j ] ) ;
        }
        else
        {
          _linesPerStrip = 1 ;
          _lineStart = 0 ;
          // Planar strips are grouped by band; RowCount 100 and RowsPerStrip 16 give 7 strips per
          // band, so band index 1 and row 40 use strip 7 + 2 = 9.
          i = _band * ( ( RowCount + RowsPerStrip - 1 ) / RowsPerStrip ) + _linenr / RowsPerStrip ;
          si = Strips[ i ] ;
          // One band's row holds a third of realLineWidth samples at two bytes each.
          j = 2 * ( realLineWidth / 3 );
          tmpOfs = si.StripOffsets + ( long ) j * _vlin + vpstart * 2 ;
          LorlaRel.RTL.__Global.SetLength<ushort>( ref plBuf, sz ) ;

          fileStream.Position = tmpOfs ;

          for ( j = 0 ; j <= sz - 1 ; j ++ )
            fileStream.Read( ref plBuf[ j ] ) ;
        }
        j = 0 ;

        for ( i = 0 ; i <= sz - 2 ; i ++ )
        {
          // Samples are byte-swapped before the no-data comparison when IsByteSwapped is set.
          if ( IsByteSwapped == true )
            p = LorlaRel.RTL.__Global.Swap( plBuf[ _linesPerStrip * i + _lineStart ] ) ;
          else
            p = plBuf[ _linesPerStrip * i + _lineStart ] ;

          // A sample is no-data only on exact equality with FNoDataValue.
          if ( ( float ) p == FNoDataValue )
          {
            rgb = colorNoData ;
            _buffer[ _offset + j ]     = (byte)( rgb & 0xFF ) ;
            _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF) ;
            _buffer[ _offset + j + 2 ] = (byte)( ( rgb >> 16 ) ) ;
            makeTransparent = true ;
          }
          else
          {
            rgb = ( int ) GetColorRamp( ( uint ) p ) ;
            _buffer[ _offset + j ]     = (byte)( rgb & 0xFF );
            _buffer[ _offset + j + 1 ] = (byte)(( rgb >> 8 ) & 0xFF);
            _buffer[ _offset + j + 2 ] = (byte)(( rgb >> 16 ) );
          }
          j +=3;
        }

        if ( IsByteSwapped == true )
          p = LorlaRel.RTL.__Global.Swap( plBuf[ _linesPerStrip * ( sz - 1 )  + _lineStart ] ) ;
        else
          p = plBuf[ _linesPerStrip * ( sz - 1 ) + _lineStart ] ;

        if ( ( float ) p == FNoDataValue )
        {
          k = colorNoData ;
          makeTransparent = true ;
        }
        else
          k = ( int ) GetColorRamp( ( uint ) p ) ;

        _buffer[ _offset + j ] = (byte)( k & 0xFF ); k >>= 8 ;
        _buffer[ _offset + j + 1 ] = (byte)( k & 0xFF ); k >>= 8 ;
        _buffer[ _offset + j + 2 ] = (byte)( k & 0xFF ) ;
      }
      catch ( Exception )
      {
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), __this.Path, 0 ) ;
      }
      // Returns _bytes whether or not the reads filled plBuf.
      return tbw;
    }
  }
}
