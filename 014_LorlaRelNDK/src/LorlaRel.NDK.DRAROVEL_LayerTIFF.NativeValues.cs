/*
 * Reads raw elevation or sample values from a TIFF layer's strips or tiles and turns them into
 * float lines or single pixel values, using either a file stream or memory-mapped reads.
 * getNativeLine fills one typed buffer per sample format (ExtData, SLData, FData, IData or UData)
 * and then copies it into the caller's float array; getNativeValue and prepareMinMaxZ are built on
 * top of it. prevLineNr and the typed buffers are shared state between these methods, so a
 * full-width read can be reused by a later call for the same line. Alive must have opened the
 * stream or mapping before reads; Dormant and doDestroy release it. The small private helpers
 * write big-endian bytes, read words and doubles in the file's byte order, and pull values out of
 * four-slot key entries.
 */
namespace LorlaRel.NDK
{
  using System.IO;
  using System;

  using LorlaRel.RTL;

  /// <summary>
  ///   Class for TIFF layer.
  /// </summary>
  public partial class DRAROVEL_LayerTIFF
    : DRAROVEL_LayerPixel
  {
    /// <summary>
    ///   Prepare minimum and maximum Z values by sampling the image lines.
    /// </summary>
    /// <param name="_zoom">
    ///   sampling factor of the image lines within (0,1]; any other value
    ///   samples at most 300 lines
    /// </param>
    protected internal void prepareMinMaxZ( double _zoom = -1 )
    {
      DRAROVEL_LayerTIFF ll ;
      ll = this ;

      // Opens the stream or mapping before the sampling reads below.
      Alive() ;
      FMinMaxZReady = false ;

      // Number of lines sampled. For example, a height of 1000 with the default zoom samples 300
      // lines, and a zoom of 0.5 samples 500 lines. A height of 100 with a zoom of 0.001 rounds to
      // 0, which is raised to 1 so at least one line is read.
      int zoomwidth ;
      if ( ( _zoom > 0 ) && ( _zoom <= 1 ) )
      {
        zoomwidth = ( int ) LorlaRel.RTL.__Global.Round( FImageHeight * _zoom ) ;
        if ( zoomwidth == 0 )
          zoomwidth = 1 ;
      } else
      {
        if ( 300 > FImageHeight )
          zoomwidth = FImageHeight ;
        else
          zoomwidth = 300 ;
      }

      // Step between sampled lines; with 1000 lines and 300 samples the rate is about 3.33, so
      // sample 299 reads line Trunc(996.67) = 996.
      double rate = ( (  ( double ) FImageHeight ) / zoomwidth ) ;

      float[] line = null ;
      float val ;
      for ( int i = 0 ; i <= zoomwidth - 1 ; ++i )
      {
        int li = ( int ) LorlaRel.RTL.__Global.Trunc( i * rate ) ;
        getNativeLine( ref line, li, 0, FImageWidth ) ;

        // FMinZ and FMaxZ are not reset here, so each branch only widens the bounds they already
        // hold. Exactly one typed buffer is checked per line, in the same order of precedence that
        // getNativeLine uses.
        if ( ExtData != null )
        {
          for ( int jj = 0 ; jj <= FImageWidth - 1 ; ++jj )
          {
            if ( ExtData[ jj ] == FNoDataValue )
              continue ;

            // A float value at or beyond about ±3.4e38, or exactly -99999, is taken as the no-data
            // marker and copied to the layer parameters. Later pixels equal to it are then skipped
            // by the check above.
            if ( ( ExtData[ jj ] <= -3.4e+38f ) || ( ExtData[ jj ] >= 3.4e+38f ) )
            {
              FNoDataValue = ExtData[ jj ] ;
              ll.Params.Pixel.GridNoValue = FNoDataValue ;
            }
            else if ( ExtData[ jj ] == -99999f )
            {
              FNoDataValue = ExtData[ jj ] ;
              ll.Params.Pixel.GridNoValue = FNoDataValue ;
            }
            else
            {
              if ( ExtData[ jj ] < FMinZ )
                FMinZ = ExtData[ jj ] ;
              if ( ExtData[ jj ] > FMaxZ )
                FMaxZ = ExtData[ jj ] ;
            }
          }
        }
        else if ( SLData != null )
        {
          for ( int jj = 0 ; jj <= FImageWidth - 1 ; ++jj )
          {
            if ( SLData[ jj ] == FNoDataValue )
              continue ;

            // Int32 values at either extreme of the range are skipped without changing the no-data
            // value.
            if ( ( SLData[ jj ] <= -2147483647 ) || ( SLData[ jj ] >= int.MaxValue ) )
              continue ;

            if ( SLData[ jj ] < FMinZ )
              FMinZ = SLData[ jj ] ;
            if ( SLData[ jj ] > FMaxZ )
              FMaxZ = SLData[ jj ] ;
          }
        }
        else if ( FData != null )
        {
          for ( int jj = 0 ; jj <= FImageWidth - 1 ; ++jj )
          {
            val = ( float ) FData[ jj ] ;
            // The comparison direction depends on the sign of the no-data value. A positive marker
            // excludes everything at or above it, and a zero or negative marker excludes
            // everything at or below it.
            if ( FNoDataValue > 0 )
            {
              if ( val >= FNoDataValue )
                continue ;
            }
            else if ( val <= FNoDataValue )
              continue ;

            if ( val < FMinZ )
              FMinZ = val ;
            if ( val > FMaxZ )
              FMaxZ = val ;
          }
        }
        else if ( FIsInt16Data )
        {
          for ( int jj = 0 ; jj <= FImageWidth - 1 ; ++jj )
          {
            // Signed 16-bit samples count only when they are strictly above the no-data value.
            // getNativeLine raises lower values to it, so they drop out here.
            if ( IData[ jj ] > FNoDataValue )
            {
              if ( IData[ jj ] < FMinZ )
                FMinZ = IData[ jj ] ;
              if ( IData[ jj ] > FMaxZ )
                FMaxZ = IData[ jj ] ;
            }
          }
        }
        else
        {
          for ( int jj = 0 ; jj <= FImageWidth - 1 ; ++jj )
          {
            if ( UData[ jj ] != FNoDataValue )
            {
              if ( UData[ jj ] < FMinZ )
                FMinZ = UData[ jj ] ;
              if ( UData[ jj ] > FMaxZ )
                FMaxZ = UData[ jj ] ;
            }
          }
        }
      }
    }

    /// <inheritdoc/> 
    protected internal override bool getNativeValue( System.Drawing.Point _pt, double[] _ar )
    {
      DRAROVEL_LayerTIFF ll ;
      ll = this ;

      int wordval ;
      float[] line = null ;
      ushort[] uk = new ushort[ 3 ] ;
      long jmppos;
      int localLine;

      #region native grid image
      bool _result = true ;
      if ( IsNativeGridImage ) {
        // Native grid path: one pixel is read through getNativeLine into slot 0 of whichever typed
        // buffer is active.
        LorlaRel.RTL.__Global.SetLength( ref line, FCellWidth );

        // A line already cached in the data buffers is reused for column 0 only. prevLineNr is only
        // set by full-width reads, so this single-pixel read leaves it at -1.
        if ( prevLineNr != _pt.Y || _pt.X != 0 ) {
          getNativeLine( ref line, _pt.Y, _pt.X, 1 ) ;
        }
        if ( ExtData != null ) {
          _ar[ 0 ] = ExtData[ 0 ];
        } else if ( IData != null ) {
          _ar[ 0 ] = IData[ 0 ];
        } else if ( SLData != null ) {
          _ar[ 0 ] = SLData[ 0 ];
        } else if ( FData != null ) {
          _ar[ 0 ] = FData[ 0 ];
        } else {
          // The unsigned 16-bit fallback is used when no other typed buffer exists; the int16 case
          // is identified by IData being non-null.
          _ar[ 0 ] = (uint) UData[ 0 ];
        }
        // Pixels holding the no-data value, including NaNs that getNativeLine replaced with it,
        // make the method return false while still filling _ar[0].
        if ( _ar[ 0 ] == FNoDataValue )
          _result = false;

        line = null;
        return _result ;
      }
      #endregion
      #region read value
      try {
        if ( FIsGridImage ) {
          LorlaRel.RTL.__Global.SetLength( ref line, FCellWidth );

          // Non-native grids read the whole row through the base class. The pixel counts as valid
          // only if the returned count reaches column X.
          wordval = base.getNativeLine( ref line, _pt.Y, 0, FCellWidth );

          if ( wordval >= _pt.X ) {
            _ar[ 0 ] = line[ _pt.X ];
            if ( _ar[ 0 ] == FNoDataValue )
              _result = false;
          } else {
            _result = false;
          }
          line = null;
        } else {
          // 48-bit pixels are read directly from the file: three 16-bit samples, 6 bytes per
          // pixel. Row y lives in strip y / ClusterHeight at row y % ClusterHeight within it.
          if ( is48BitsPerPixel ) {
            localLine = _pt.Y / ClusterHeight;
            int localstrip = _pt.Y % ClusterHeight;

            // A row inside the strip starts 2 * realLineWidth bytes after the previous one. For
            // example, X = 10 adds 60 bytes for the pixel.
            jmppos = ( FStripList[ localLine ].StripOffsets + ( uint ) ( 2 * realLineWidth * localstrip + 6 * _pt.X ) );

            fileStream.Position = jmppos;
            fileStream.Read( ref uk[ 0 ], 2 );
            fileStream.Read( ref uk[ 1 ], 2 );
            fileStream.Read( ref uk[ 2 ], 2 );

            // The three samples are stored in reverse order of reading, so the last word read
            // lands in _ar[0].
            _ar[ 0 ] = uk[ 2 ];
            _ar[ 1 ] = uk[ 1 ];
            _ar[ 2 ] = uk[ 0 ];
          }
        }
      } catch ( Exception ) //NOSONAR - intentional block
      {
        // Any read failure, including index and stream errors, is rethrown as a file-read
        // EGIS_Exception carrying the layer path.
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), ll.Path, 0 );
      }
      #endregion

      return _result ;
    }

    /// <inheritdoc/>
    protected internal override int getNativeLine( ref float[] _buffer, int _linenr, int _startIdx, int _count )
    {
      DRAROVEL_LayerTIFF ll ;
      ll = this ;

      long jmppos, localdiff ;
      int lnr, lnrr, totwidlll, bytecount ;
      int startclusterij, endclusterij, clustercount, lcluster, clusterij ;
      ushort[] inbuffer = null ;

      float[] outbuffer ;
      int linenr, startidx, count, endidxbuffer, startidxbuffer, dw, startidxll;
      int localLine, ndv ;

      byte[] lbuffer = null ;

      int resultcode = 0 ;

      try {
        outbuffer = _buffer;
        linenr = _linenr;
        startidx = _startIdx;
        count = _count;

        // endidxbuffer holds the requested pixel count and startidxbuffer the start column; both
        // are rewritten for the first tile in the tiled branch.
        endidxbuffer = count;
        startidxbuffer = startidx;

        #region native grid image
        if ( ll.IsNativeGridImage ) {
          LorlaRel.RTL.__Global.SetLength( ref lbuffer, FBitWidth * FSizeOfDataType );
          #region read line value
          // Reading is skipped only when the same line was cached by a full-width read and
          // startidx is 0; the typed buffers then already hold it.
          if ( prevLineNr != linenr || startidx != 0 ) {

            // Tiled layout: the span of columns is split across the horizontal tiles it touches.
            // With ClusterWidth 256, startidx 300 and count 400, tiles 1 to 2 are read, so
            // clustercount is 2, and the start column within tile 1 becomes 44.
            if ( AlignHistory ) {
              startclusterij = startidxbuffer / ClusterWidth;
              endclusterij = ( startidxbuffer + endidxbuffer - 1 ) / ClusterWidth;
              clustercount = endclusterij - startclusterij + 1;

              lcluster = ( linenr ) % TileHeight;
              clusterij = ( linenr ) / TileHeight;
              clusterij *= TilesPerRow;
              startidxbuffer = startidxbuffer % ClusterWidth;
            } else {
              clusterij = 0;
              lcluster = 0;
              startclusterij = 0;
              clustercount = 1;
            }

            // Byte offset of the start column and byte width of one tile row for the active sample
            // size: 4 bytes for float and int32, 8 for double, 2 for 16-bit.
            if ( ExtData != null ) {
              startidxll = startidxbuffer * 4;
              dw = ClusterWidth * 4;
            } else if ( SLData != null ) {
              startidxll = startidxbuffer * 4;
              dw = ClusterWidth * 4;
            } else if ( FData != null ) {
              startidxll = startidxbuffer * 8;
              dw = ClusterWidth * 8;
            } else {
              startidxll = startidxbuffer * 2;
              dw = ClusterWidth * 2;
            }
            // lnr is the write position in the typed buffer, advancing by each tile's pixel count.
            lnr = 0;
            for ( int k = 0 ; k <= clustercount - 1 ; ++k ) {
              if ( AlignHistory ) {
                lnrr = clusterij + startclusterij + k;
                jmppos = FStripList[ lnrr ].StripOffsets + ( long ) dw * lcluster + startidxll;
                // In the example, tile 1 yields 256 - 44 = 212 pixels and the last tile the
                // remaining 400 - 212 = 188, for 400 pixels in total.
                if ( k == clustercount - 1 ) {
                  totwidlll = endidxbuffer - lnr;
                } else {
                  if ( k == 0 ) {
                    totwidlll = ClusterWidth - startidxbuffer;
                  } else {
                    totwidlll = ClusterWidth;
                  }
                }

              } else {
                // Strip layout: a strip holds ClusterHeight full image rows of bytecount bytes
                // each, and only one read is made.
                if ( ExtData != null ) {
                  bytecount = FImageWidth * 4;
                } else if ( SLData != null ) {
                  bytecount = FImageWidth * 4;
                } else if ( FData != null ) {
                  bytecount = FImageWidth * 8;
                } else {
                  bytecount = FImageWidth * 2;
                }

                totwidlll = endidxbuffer;

                lnrr = linenr / ClusterHeight;
                lcluster = linenr % ClusterHeight;

                jmppos = ( FStripList[ lnrr ].StripOffsets + ( uint ) ( bytecount * lcluster ) + startidxll );

              }

              if ( !FUseMMF ) {
                fileStream.Position = jmppos;
              }

              // These are recomputed with FSizeOfDataType because readMMF takes the in-row offset
              // and the byte count rather than the absolute position.
              bytecount = totwidlll * FSizeOfDataType;
              startidxll = startidxbuffer * FSizeOfDataType;


              if ( ExtData != null ) {
                if ( FUseMMF ) {
                  ll.readMMF( lbuffer, 0, lcluster, startidxll, bytecount, lnrr );
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    ExtData[ j + lnr ] = BitConverter.ToSingle( lbuffer, 4 * j );
                  }
                } else {
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    fileStream.Read( ref ExtData[ lnr + j ], 4 );
                  }
                }
                // NaN samples are replaced by the no-data value so that later equality checks
                // treat them as missing.
                for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                  if ( __Global.IsNan( ExtData[ lnr + j ] ) )
                    ExtData[ lnr + j ] = FNoDataValue;
                }
              } else if ( SLData != null ) {
                if ( FUseMMF ) {
                  ll.readMMF( lbuffer, 0, lcluster, startidxll, bytecount, lnrr );
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    SLData[ j + lnr ] = BitConverter.ToInt32( lbuffer, 4 * j );
                  }
                } else {
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    fileStream.Read( ref SLData[ lnr + j ], 4 );
                  }
                }
              } else if ( FData != null ) {
                bytecount = totwidlll * FSizeOfDataType;
                startidxll = startidxbuffer * FSizeOfDataType;

                if ( FUseMMF ) {
                  ll.readMMF( lbuffer, 0, lcluster, startidxll, bytecount, lnrr );
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    FData[ j + lnr ] = BitConverter.ToDouble( lbuffer, 8 * j );
                  }
                } else {
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    fileStream.Read( ref FData[ lnr + j ], 8 );
                  }
                }
                // Besides mapping NaN to no-data, doubles are clamped to about ±3.4e38 so that
                // they stay in float range when copied to the float output below.
                for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                  if ( __Global.IsNan( FData[ lnr + j ] ) )
                    FData[ lnr + j ] = FNoDataValue;
                  else if ( FData[ lnr + j ] < -3.4e+38 )
                    FData[ lnr + j ] = -3.4e+38;
                  else if ( FData[ lnr + j ] > 3.4e+38 )
                    FData[ lnr + j ] = 3.4e+38;
                }
              } else if ( FIsInt16Data ) {
                if ( FUseMMF ) {
                  ll.readMMF( lbuffer, 0, lcluster, startidxll, bytecount, lnrr );
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    IData[ j + lnr ] = BitConverter.ToInt16( lbuffer, 2 * j );
                  }
                } else {
                  for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                    fileStream.Read( ref IData[ lnr + j ], 2 );
                  }
                }
                // Every value below the rounded no-data value is raised to it.
                for ( int j = 0 ; j <= count - 1 ; ++j ) {
                  ndv = ( int ) LorlaRel.RTL.__Global.Round( FNoDataValue );
                  if ( IData[ j ] < ndv )
                    IData[ j ] = ( short ) ndv;
                }
              } else if ( FUseMMF ) {
                ll.readMMF( lbuffer, 0, lcluster, startidxll, bytecount, lnrr );
                for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                  UData[ j + lnr ] = BitConverter.ToUInt16( lbuffer, 2 * j );
                }
              } else {
                for ( int j = 0 ; j <= totwidlll - 1 ; ++j ) {
                  fileStream.Read( ref UData[ lnr + j ], 2 );
                }
              }

              lnr = lnr + totwidlll;
              // Only the first tile starts mid-row; every later tile is read from column 0.
              startidxll = 0;
              startidxbuffer = 0;
            }

            // Converts the freshly read line to little-endian when the file's byte order differs.
            if ( WordSwapNeeded ) {
              ll.convertLineToLE();
            }

            // Only a read of the full cell width may be reused by later calls; a partial read
            // clears the cache.
            if ( count == FCellWidth ) {
              prevLineNr = linenr;
            } else {
              prevLineNr = -1;
            }
          }
          // With a null output buffer, the line is only loaded into the typed buffers and the
          // method returns 0.
          if ( outbuffer != null ) {
            resultcode = count;

            if ( ExtData != null ) {
              for ( int j = 0 ; j <= count - 1 ; ++j ) {
                outbuffer[ j ] = ExtData[ j ];
              }
            } else if ( SLData != null ) {
              for ( int j = 0 ; j <= count - 1 ; ++j ) {
                outbuffer[ j ] = SLData[ j ];
              }
            } else if ( FData != null ) {
              for ( int j = 0 ; j <= count - 1 ; ++j ) {
                outbuffer[ j ] = (float) FData[ j ];
              }
            } else if ( FIsInt16Data ) {
              for ( int j = 0 ; j <= count - 1 ; ++j ) {
                outbuffer[ j ] = IData[ j ];
              }
            } else {
              for ( int j = 0 ; j <= count - 1 ; ++j ) {
                outbuffer[ j ] = UData[ j ];
              }
            }
          }
          #endregion
        } else {
          if ( outbuffer != null ) {
            if ( FIsGridImage ) {
              // Outside the native grid path, grids go to the 48-bit reader or the base class.
              // Non-grid images are read here only for 48 bits per pixel; other formats return 0.
              if ( is48BitsPerPixel ) {
                resultcode = getNativeLine48( ref outbuffer, linenr, startidx, count ) ;
              } else {
                resultcode = base.getNativeLine( ref outbuffer, linenr, startidx, count ) ;
              }
            } else {
              if ( is48BitsPerPixel ) {
                resultcode = count ;

                lnr = linenr / ClusterHeight ;
                localLine = linenr % ClusterHeight ;

                // Three 16-bit words per pixel are read, and the same number of floats is written,
                // so the caller's buffer must hold 3 * count values.
                LorlaRel.RTL.__Global.SetLength( ref inbuffer, count * 3 ) ;

                // Byte position: the strip offset, plus 2 * realLineWidth bytes per row inside the
                // strip, plus 6 bytes per skipped pixel.
                long _diff_7_line = FStripList[ lnr ].StripOffsets ;
                long _diff_7_localLine = 2 * realLineWidth * localLine ;
                long _diff_7_startidx = 6 * startidx ;

                localdiff = _diff_7_line + _diff_7_localLine + _diff_7_startidx ;
                jmppos = localdiff ;

                fileStream.Position = jmppos ;
                {
                  long _W_t6 = ( count * 3 ) - 1 ;
                  long _W_t7 = 0 ;
                  if ( _W_t6 >= _W_t7 )
                    for ( int i = ( int ) _W_t7 ; i <= ( int ) _W_t6 ; ++i )
                    {
                      fileStream.Read( ref inbuffer[ i ], 2 ) ;
                    }
                }

                if ( WordSwapNeeded ) {
                  long _W_t8 = ( 3 * count ) - 1 ;
                  long _W_t9 = 0 ;
                  if ( _W_t8 >= _W_t9 )
                    for ( int i = ( int ) _W_t9 ; i <= ( int ) _W_t8 ; ++i )
                    {
                      outbuffer[ i ] = ( LorlaRel.RTL.__Global.Swap( inbuffer[ i ] ) ) ;
                    }
                } else {
                  long _W_t10 = ( 3 * count ) - 1 ;
                  long _W_t11 = 0 ;
                  if ( _W_t10 >= _W_t11 )
                    for ( int i = ( int ) _W_t11 ; i <= ( int ) _W_t10 ; ++i )
                    {
                      outbuffer[ i ] = ( inbuffer[ i ] ) ;
                    }
                }
                inbuffer = null ;
              }
            }
          }
        }
        #endregion

        // Releases the temporary byte buffer used for memory-mapped reads.
        LorlaRel.RTL.__Global.SetLength( ref lbuffer, 0 );
      } catch ( Exception ) //NOSONAR - intentional block
      {
        // Any failure while reading is rethrown as a file-read EGIS_Exception carrying the layer
        // path.
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), ll.Path, 0 );
      }
      return resultcode ;
    }

    /// <inheritdoc/>
    protected override void doDestroy()
    {
      // The stream and decoders are released before the GeoTIFF arrays are dropped and the base
      // class is destroyed.
      Dormant();// NOSONAR - need to release all resources (intentional call)

      FGeoKeys = null;//NOSONAR - disconnect object

      FGeoDoubleParams = null;//NOSONAR - disconnect object
      FGeoAsciiParams = null;//NOSONAR - disconnect object
      FTiePoints = null;//NOSONAR - disconnect object
      FPixelScale = null;//NOSONAR - disconnect object
      base.doDestroy();
    }

    /// <summary>
    /// Create an object in unmanaged world.
    /// </summary>
    public DRAROVEL_LayerTIFF(
    )
      : base()
    {
      FScale = 1d;
      FPageIndex = 1;
      // Adds the subtype with ordinal 2 to the subtypes set by the base constructor.
      FSubType = __Global.ConvertSubTypeSet( __Global.ConvertSubTypeSet( FSubType ) + new SetTypes.Set<DRAROVEL_LayerSubType>( new byte[ ] {
          2
      } ) ) ;
    }

    /// <inheritdoc/>
    public override void Alive(
    )
    {
      // A plain file stream is opened only when none exists and memory mapping is off or
      // unavailable. Otherwise, with mapping on, the mapping is opened on each call.
      if ( fileStream == null )
      {
        if ( !FUseMMF || FMMFUnavailable )
        {
          fileStream = new DRAROVEL_FileStream( Path, 0 ) ;
          return ;
        }
      }

      if ( FUseMMF )
      {
        openMMF() ;

      }
    }

    /// <inheritdoc/>
    public override void Dormant(
    )
    {
      {
        var __item = FDecoders ;
        int disp, i, __len ;
        if ( __item != null )
          __len = __item.Length ;
        else
          __len = 0 ;
        if ( __len > 0 )
        {
          // Decoders are freed from last to first; the array is dropped only if it held any
          // entries.
          for ( i = __len - 1, disp = 0 ; i >= disp ; i-- )
          {
            object _diff_object = __item[ i ] ;
            __Global.FreeObject( ref _diff_object ) ;
          }
          FDecoders = null;
        }
      }

      // FreeObject works on a reference to an object-typed local, so the result is assigned back
      // to fileStream.
      object stream = fileStream ;
      __Global.FreeObject( ref stream ) ;
      fileStream = stream as DRAROVEL_BaseStream ;

      base.Dormant();
    }

    /// <inheritdoc/>
    public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass()
    {
      return DRAROVEL_LayerTIFF.MetaClass.fInstance;
    }

    /// <summary>
    /// Writes the byte 0xFF at the cursor and advances it by one.
    /// </summary>
    private void writeByteFF( byte[] a, ref int ci19lc )
    {
      a[ ci19lc ] = 255 ;
      ci19lc = ci19lc + 1 ;
    }
    /// <summary>
    /// Writes the high byte first. For example, 0x1234 is written as 0x12 then 0x34, and the cursor
    /// advances by two.
    /// </summary>
    private void writeWordBE( ushort a, byte[] b, ref int ci19lc )
    {
      b[ ci19lc ] = ( byte ) ( a >> 8 ) ;
      ci19lc = ci19lc + 1 ;
      b[ ci19lc ] = ( byte ) ( a ) ;
      ci19lc = ci19lc + 1 ;
    }

    /// <summary>
    /// Adds the first 16 bytes of the array, which must hold at least 16 bytes; the sum is at most
    /// 16 * 255 = 4080.
    /// </summary>
    private int sumFirst16Bytes( byte[] a )
    {
      int ci19b ;
      int sum = 0 ;
      ci19b = 0 ;

      {
        long _W_t12 = 15 ;
        long _W_t13 = 0 ;
        if ( _W_t12 >= _W_t13 )
          for ( int i = ( int ) _W_t13 ; i <= ( int ) _W_t12 ; ++i )
          {
            sum += a[ ci19b ] ;
            ci19b = ci19b + 1 ;
          }
      }
      return sum;
    }
    /// <summary>
    /// Reads one 16-bit word from the current stream position and swaps its bytes when the file's
    /// byte order differs from little-endian.
    /// </summary>
    private ushort readWord(
    )
    {
      ushort w = 0;
      fileStream.Read( ref w, (int) ( 2 ) ) ;
      if ( WordSwapNeeded )
        w = LorlaRel.RTL.__Global.Swap( w );
      return w;
    }

    /// <summary>
    /// Reads a double in the file's byte order.
    /// </summary>
    private double readDouble(
    )
    {
      DRAROVEL_LayerTIFF ll;
      ll = this ;

      double d;
      if ( WordSwapNeeded )
        d = ll.readDoubleBE();
      else
        d = ll.readDoubleLE();
      return d;
    }

    /// <summary>
    /// A key entry spans four uint slots starting at ci19lc, so the fourth slot must exist. For an
    /// array of 8, ci19lc 4 passes and 5 throws.
    /// </summary>
    private void checkKeyEntry( uint[] b, int ci19lc )
    {
      if ( ( b == null ) || ( ci19lc < 0 ) || ( ci19lc > b.Length - 4 ) )
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), Path, 0 );
    }

    /// <summary>
    /// The fourth slot of the entry is an index into the double parameter array; an index past its
    /// end throws a file-read error.
    /// </summary>
    private double getDoubleParam( double[] a, uint[] b, int ci19lc )
    {
      checkKeyEntry( b, ci19lc ) ;
      if ( ( a == null ) || ( b[ ci19lc + 3 ] >= ( uint ) a.Length ) )
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), Path, 0 );
      double result = a[ ( int ) ( b[ ci19lc + 3 ])];
      return result;
    }

    /// <summary>
    /// The value is stored directly in the fourth slot of the entry.
    /// </summary>
    private int getIntParam( uint[] a, int ci19lc )
    {
      checkKeyEntry( a, ci19lc ) ;
      int result = ( int ) ( a[ ci19lc + 3 ])  ;
      return result;
    }

    /// <summary>
    /// The fourth slot gives the start offset and the third the character count. The last counted
    /// character is dropped, so a count of 5 returns 4 characters.
    /// </summary>
    private string getAsciiParam( string a, uint[] b, int ci19lc )
    {
      checkKeyEntry( b, ci19lc ) ;
      if ( ( a == null ) || ( b[ ci19lc + 3 ] > ( uint ) a.Length ) )
        throw new EGIS_Exception( __Global._rsrc( ref __Global.GIS_RS_ERR_FILEREAD ), Path, 0 );
      string result = LorlaRel.RTL.__Global.Copy( a, ( int ) ( b[ ci19lc + 3 ]) + __Global.StringFirst(), ( int ) ( b[ ci19lc + 2 ] - 1u ) ) ;
      return result;
    }
  }
}
