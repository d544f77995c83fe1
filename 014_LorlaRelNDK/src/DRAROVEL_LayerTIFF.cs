/*
 * Turns a TIFF file's stored data into inputs for a pixel layer. readColorMap copies a stored
 * palette into bitmapInfo.bmiColors. setupDecoders builds one decoder and decode-state pair per
 * slot, sizing rows from the tiling, planar layout, bit depth and extra-byte fields.
 * buildJpegTables uses findTagIndex to locate table tags in FTags and assembles a JPEG header
 * stream from the tables they point to. All of them read through the shared fileStream and honour
 * FSwapBytes. setupDecoders passes FJpegTables to every decode state, so tables built here reach
 * only decoders that are set up afterwards.
 */
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel
    {
        private ushort FHeaderByteOrder;
        private ushort FHeaderVersion;
        private uint FFirstIfdOffset;
        private long FCurrentIfdOffset;
        private ushort FPhotometric;
        private ushort FPlanarConfig;
        private bool FHasGeoKeys;
        private bool FHasModelTransformation;
        private bool FHasTiePoints;
        private bool FHorizontalDifferencing;
        private ushort FFillOrder;
        private DRAROVEL_CompressionType FCompression;
        private ushort FTagsCount;
        /// <summary>
        /// When set, offsets read for the JPEG tables are byte-swapped, and readColorMap keeps only
        /// the low byte of each palette entry instead of testing for 16-bit values.
        /// </summary>
        private bool FSwapBytes;
        private bool FIsBigTiff;
        /// <summary>
        /// Extra bytes per pixel added to each decode state's row size; setupDecoders rewrites 4 to
        /// 5 when more than three bands exist, and that new value stays in the field for later
        /// calls.
        /// </summary>
        private int FExtraBytes;
        private int FImageWidth;
        private int FImageHeight;
        private int FSamplesPerPixel;
        private bool[] FPageFlags;
        private double[] FPixelScale;
        private ushort[] FGeoKeys;
        private long[] FPageOffsets;
        private bool FHasColorMap;
        /// <summary>
        /// Parsed directory entries; findTagIndex searches only the first FTagsCount of them.
        /// </summary>
        private DRAROVEL_FileTIFF_Tag64[] FTags;
        /// <summary>
        /// Strip table shared by every decode state; entry i also sizes decoder i's read buffer, so
        /// it is indexed by decoder number.
        /// </summary>
        private DRAROVEL_FileTIFF_StripInfo64[] FStripList;
        private int FStripsCount;
        private int FRowsPerStrip;
        /// <summary>
        /// Decoders and decode states are paired by index, and setupDecoders sizes both arrays to
        /// FDecodersCount.
        /// </summary>
        private DRAROVEL_FileTIFFDecoder[] FDecoders;
        private DRAROVEL_FileTIFFDecodeState[] FDecodeStates;
        private bool FIsTiled;
        private int FTileWidth;
        private int FTileHeight;
        private int FDecodersCount;
        private int FTilesCount;
        private long FColorMapOffset;
        private int FBitsPerSample;
        private int FSampleFormat;
        private double FScaleFactor;
        /// <summary>
        /// Header bytes built by buildJpegTables and handed to every decode state when decoders are
        /// set up.
        /// </summary>
        private byte[] FJpegTables;
        private int FTilesAcross;
        private int FTilesDown;
        private ushort FPredictor;
        private ushort FOrientation;
        private bool FIsContiguous;
        private bool FIsFloat;
        private int FBytesPerPixel;
        private short[] FLineBufferShort;
        private int[] FLineBufferInt;
        private ushort[] FLineBufferWord;
        private bool FIsSigned;
        private bool FIsCmyk;
        private bool FIsYCbCr;
        private bool FHasAlpha;
        private float[] FLineBufferSingle;
        private double[] FLineBufferDouble;
        private int FCurrentLine;
        private bool FIsMinIsWhite;
        private short FGridNoData;
        protected string FFileInfoGeoTIFF;

        /// <summary>
        /// Reads three consecutive channel blocks of 16-bit entries starting at offset; valuesCount
        /// is the total across all three channels.
        /// </summary>
        private void readColorMap( int valuesCount, long offset)
        {
            if (!LorlaRel.RTL.__Global.IsAutoTestActive(728)){return;};
            int i, colorsCount, middle, last ;
            // The arrays hold 257 entries, so sampled indices 1 and 2 below stay in range even for
            // tiny maps; entries that are never read stay zero and never trip the 16-bit test.
            ushort[] red = new ushort[257] ;
            ushort[] green = new ushort[257] ;
            ushort[] blue = new ushort[257] ;
              fileStream.Position = offset ;
              int fileColorsCount = valuesCount/(int)3;
              colorsCount = fileColorsCount;
              // Fewer than three values give no colours, and the bitmap colour table is left
              // untouched.
              if ( colorsCount< 1) return ;
              // With 900 values the file holds 300 colours per channel, but only 257 are read.
              if ( colorsCount > red.Length) colorsCount = red.Length;
              middle = colorsCount/2;
              last = colorsCount-1;
              for ( i = 0; i <= last; i++ )
              fileStream.Read( ref red[i], 2);
              // Blocks are spaced by the file's full count, not the capped one: with 300 entries
              // per channel, green starts at offset+600 even though only 257 entries are read.
              fileStream.Position = offset + (long)fileColorsCount * 2 ;
              for ( i = 0; i <= last; i++ )
              fileStream.Read( ref green[i], 2);
              fileStream.Position = offset + (long)fileColorsCount * 4 ;
              for ( i = 0; i <= last; i++ )
              fileStream.Read( ref blue[i], 2);
              // With swapped byte order only the low byte of each 16-bit entry is kept.
              if (FSwapBytes)
              {
              for ( i = 0; i <= last; i++ )
              bitmapInfo.bmiColors[i] =    LorlaRel.RTL.__Global.RGB((byte)(blue[i] & 0xFF) ,(byte)(green[i]  & 0xFF) ,(byte)(red[i] & 0xFF));
              }
              else
              if ((blue[0]  !=0  && blue[0]  > 255 )  ||
                  (blue[1]  !=0  && blue[1]  > 255 )  ||
                  (blue[2]  !=0  && blue[2]  > 255 )  ||
                  (blue[last]  !=0  && blue[last]  > 255 )  ||
                  (blue[middle]  !=0  && blue[middle]  > 255 ))
              {
                for ( i = 0; i <= last; i++ )
                  bitmapInfo.bmiColors[i] = LorlaRel.RTL.__Global.RGB((byte)(blue[i] / 256 ) ,(byte)(green[i]  / 256 ) ,(byte)(red[i] / 256));
              }
              else
              {
                for ( i = 0; i <= last; i++ )
                bitmapInfo.bmiColors[i] =    LorlaRel.RTL.__Global.RGB((byte)(blue[i] )        ,(byte)(green[i]  )        ,(byte)(red[i])) ;
              }

        }

        /// <summary>
        /// Rebuilds the decoders and their states for the current page, then positions each state
        /// before its first strip.
        /// </summary>
        private void setupDecoders()
        {
            if (LorlaRel.RTL.__Global.IsAutoTestActive(736)){return;};
            int i, c;
            DRAROVEL_FileTIFFDecoder decoder;

            if (FDecoders != null)
            c = FDecoders.Length;
            else
            c = 0;
            // Rebuilding is skipped when the decoder count matches, the first state already
            // belongs to FCurrentPage and it still holds a strip list.
            if (((c == FDecodersCount) && (FDecodeStates[0].CurrentPage == FCurrentPage)) && (FDecodeStates[0].StripList != null)) return ;
            if (c > 0)
            {
              // Old decoders are released in reverse order before the array is dropped and
              // reallocated.
              for ( i = c-1; i >= 0; i-- )
              {
                decoder = FDecoders[i];
                object decoderTemp = decoder;
                __Global.FreeObject( ref decoderTemp);
                 decoder = (DRAROVEL_FileTIFFDecoder ) (decoderTemp);
              }
              FDecoders = null;
            }
            LorlaRel.RTL.__Global.SetLength<DRAROVEL_FileTIFFDecoder>(ref FDecoders,FDecodersCount) ;
            LorlaRel.RTL.__Global.SetLength<DRAROVEL_FileTIFFDecodeState>(ref FDecodeStates,FDecodersCount) ;
            for ( i = 0; i < (FDecodersCount); i++ )
            {
              FDecoders[i] = new DRAROVEL_FileTIFFDecoder();
              FDecodeStates[i].Compression = FCompression;
              FDecodeStates[i].PagesCount = FPagesCount;
              FDecodeStates[i].CurrentPage = FCurrentPage;
              // A stream is opened on Path only if none exists, and every state shares that one
              // stream.
              if (this.fileStream == null)
                   this.fileStream = new DRAROVEL_FileStream( Path, DRAROVEL_FileMode.Read);
              FDecodeStates[i].TiffStream =  this.fileStream as DRAROVEL_FileStream;

              if (FStripList!=null)
              FDecodeStates[i].ReadBufferSize =(uint) (FStripList[i].StripByteCounts);
              FDecodeStates[i].ReadBufferBC = 0;

              if (FStripList!=null)
                FDecodeStates[i].StripList = FStripList;
              else FDecodeStates[i].StripList = null;
              // Tiles are decoded as strips that are one tile high.
              if (FIsTiled)
              {
                FDecodeStates[i].RowsPerStrip =(uint) FTileHeight;
                // Row size example: a 256-pixel tile takes 256*FBytesPerPixel bytes at 24 bits,
                // 128 at 4 bits and 32 at 1 bit. Any other realBitCount leaves RowBytes unassigned
                // here.
                switch(realBitCount)
                {
                  case 24 :
                    FDecodeStates[i].RowBytes   = (uint)((FTileWidth)* FBytesPerPixel);
                  break;
                  case 8 :
                       FDecodeStates[i].RowBytes   = (uint)FTileWidth;
                       break;
                  case 4 :
                      FDecodeStates[i].RowBytes   = (uint)((FTileWidth + 1)/ 2) ;
                      break;
                  case 1:
                    FDecodeStates[i].RowBytes   = (uint)((FTileWidth+7)/ 8) ;
                       break;
                 }
                 FDecodeStates[i].RowPixels  = (uint)FTileWidth;

              }
              else
              {
                FDecodeStates[i].RowsPerStrip =(uint) FRowsPerStrip;
               // Interleaved samples use one full line per row, or width times bytes per pixel for
               // native grid images.
               if (FIsContiguous)
                {
                     if (FIsNativeGridImage)
                    FDecodeStates[i].RowBytes  = (uint)(FBitWidth *
                                                             FBytesPerPixel);
                     else
                       FDecodeStates[i].RowBytes = (uint)realLineWidth;
                }
                else
                {
                   // Separate planes use a single plane's width: realLineWidth 300 with 16-bit
                   // samples gives 300/3*2 = 200 bytes.
                   if (FIsNativeGridImage)
                   {
                     if (FBitsPerSample==32)

                       FDecodeStates[i].RowBytes  = (uint)((FTileWidth) * FBytesPerPixel);

                     else
                       FDecodeStates[i].RowBytes    = (uint)(realLineWidth/3* ((FBitsPerSample+7)/8)) ;

                   }
                   else
                   if (realBitCount == 8)
                     FDecodeStates[i].RowBytes = (uint)realLineWidth;
                   else
                     FDecodeStates[i].RowBytes = (uint)(realLineWidth/3);
                 }
                 FDecodeStates[i].RowPixels    = (uint)FImageWidth;

              }
              // Extra samples widen each row: with 100 pixels and 5 extra bytes, RowBytes grows by
              // 500.
              if (FExtraBytes > 0)
              {
                if ((FBandsCount > 3 ) && (FExtraBytes == 4))
                   FExtraBytes = 5;
                FDecodeStates[i].RowBytes = FDecodeStates[i].RowBytes +
                    FDecodeStates[i].RowPixels * (ushort)FExtraBytes;
              }
              // Separate planes count rows rounded up to whole strips for three planes: a height
              // of 100 with 16 rows per strip gives 7*16*3 = 336.
              if (FIsContiguous)
              FDecodeStates[i].TotalRowsNo =(int)( FImageHeight);
              else
              FDecodeStates[i].TotalRowsNo = ((FImageHeight+
                    FRowsPerStrip-1)/ FRowsPerStrip)*FRowsPerStrip*3;

              FDecodeStates[i].CurStrip       = 0;
             FDecodeStates[i].CurStripLine   = -1;
              FDecodeStates[i].HDifferencing  = FHorizontalDifferencing;
              FDecodeStates[i].FillOrder      = FFillOrder;
              FDecodeStates[i].jpegTables  =  FJpegTables;
              // The decoder works on the state it is handed, and SetUp may change it, so the state
              // is copied back into the array before the cursor is reset.
              FDecoders[i].DecodeState       =
                FDecodeStates[i];
              FDecoders[i].SetUp();
              FDecodeStates[i] = FDecoders[i].DecodeState;
              // The cursor is placed before strip 0 with no line read yet, so the first read
              // starts the first strip.
              FDecodeStates[i].CurStrip       = 0;
              FDecodeStates[i].StartOffset    = 0;
              FDecodeStates[i].CurStripLine   = -1;
              // Pack32000 decoders also need their line table cleared for a fresh page.
              if (FDecodeStates[i].Compression == DRAROVEL_CompressionType.Pack32000)
                FDecoders[i].ResetPackLineTable();

            }

        }
        /// <summary>
        /// Builds a JPEG stream of SOI, DQT, SOF0, DHT and SOS segments from tag-referenced tables
        /// and stores it in FJpegTables.
        /// </summary>
        private void buildJpegTables()
        {
            if (LorlaRel.RTL.__Global.IsAutoTestActive(740)){return;};

            int i, j, pos, qIndex, dcIndex, acIndex, subIndex, qTableSize, bitsSize;
            byte [] tables = null ;

            byte [] huffmanACTable = null  ;
            byte [] huffmanDCTable = null ;
            byte [] huffval = null ;
            int valuesBC;
            ushort w;
            uint []  offsets;
            uint cOffsets = 0;
            offsets = new  uint [4]  ;
            byte [] FWordBitReq2 = new byte[4];

            // All three tags are required; if any is missing the method returns and FJpegTables
            // keeps its previous value.
            qIndex = findTagIndex(519);
            if (qIndex<0) return ;

            acIndex= findTagIndex(521);
            if (acIndex<0) return ;

            dcIndex = findTagIndex(520);
            if (dcIndex<0) return ;

            // Each tag may list at most four table offsets, because they share one four-slot
            // array.
            if ((FTags[qIndex].Count > offsets.Length) ||
                (FTags[acIndex].Count > offsets.Length) ||
                (FTags[dcIndex].Count > offsets.Length)) return ;

            ushort wValue, wTag;
            // The three SOF sampling bytes become 34, 17, 17 when the subsampling tag is absent or
            // both of its halves equal 2. In any other case they stay zero.
            subIndex = findTagIndex(530);
            if (subIndex > 0)
            {
              wTag = (ushort)(FTags[subIndex].Value & 0xFFFF);
              wValue = (ushort)(FTags[subIndex].Value >> 16);
              if ((wTag == 2) && (wValue == 2))
              {
                FWordBitReq2[0] = (byte)(34);
                FWordBitReq2[1] = (byte)(17);
                FWordBitReq2[2] = (byte)(17);
              }
            }
            else
            {
              FWordBitReq2[0] = (byte)(34);
              FWordBitReq2[1] = (byte)(17);
              FWordBitReq2[2] = (byte)(17);
            }

            qTableSize = 64;
            LorlaRel.RTL.__Global.SetLength<byte>(ref huffmanACTable, qTableSize);
            bitsSize = 16;
            LorlaRel.RTL.__Global.SetLength<byte>(ref huffmanDCTable, bitsSize);
            LorlaRel.RTL.__Global.SetLength<byte>(ref huffval, 256);
            // The buffer is sized for the largest possible tables: with three AC and three DC
            // tables it holds 1000 + 6*256 = 2536 bytes.
            LorlaRel.RTL.__Global.SetLength<byte>(ref tables, 1000 +
              (int)(FTags[acIndex].Count + FTags[dcIndex].Count) * huffval.Length);
            // Offsets are read raw here and byte-swapped one by one as they are used.
            fileStream.Position = FTags[qIndex].Value;
            for ( i = 0; i <= FTags[qIndex].Count -1; i++ )
            {
              fileStream.Read( ref cOffsets, 4);
              offsets[i] = cOffsets;
            }
            pos = 0;
            // Marker 216 opens the stream (SOI).
            writeByteFF(tables, ref pos);

            tables[pos]= (byte)(216);
            pos++;
            // Segment length 67 covers the 2 length bytes, 1 table-id byte and 64 table entries.
            w = (ushort)(4*16 + 3);
            // Each quantization table becomes its own DQT segment, with id i.
            for ( i = 0; i <= FTags[qIndex].Count -1; i++ )
            {
              if (FSwapBytes)
                offsets[i] = __Global.SwapLongInt(offsets[i]);
              fileStream.Position =  (long)offsets[i];
              fileStream.Read(huffmanACTable, 64 );

              writeByteFF(tables, ref pos);
              tables[pos]= (byte)(219);
              pos++;

              writeWordBE(w,tables, ref  pos);

              tables[pos]= (byte)(i);
              pos++;
              for ( j = 0; j <= 63; j++ )
              {
                tables[pos]= (byte)(huffmanACTable[j]);
                pos++;
              }
            }

            // SOF0 length 8 + 3*components: with three tables it is 17, followed by precision 8,
            // tile height, tile width and three component records.
            writeByteFF(tables, ref pos);
            tables[pos]= (byte)192;
            pos++;
            w = (ushort)(8 + FTags[qIndex].Count * 3 );
            writeWordBE(w,tables, ref  pos);

            tables[pos]= (byte)8;
            pos++;
            writeWordBE((ushort)FTileHeight ,tables, ref  pos);

            writeWordBE((ushort)FTileWidth ,tables, ref  pos);

            tables[pos]=3 ;
            pos++;
            for ( j = 0; j <= 2; j++ )
            {
              // Component j+1 uses quantization table j and takes its sampling byte from
              // FWordBitReq2.
              tables[pos]= (byte)(j+1);
              pos++;
              tables[pos]=FWordBitReq2[j];
              pos++;
              tables[pos]=(byte)(j);
              pos++;
            }

            //AC DHT
            fileStream.Position = FTags[acIndex].Value;
            for ( i = 0; i <= FTags[acIndex].Count -1; i++ )
            {
              fileStream.Read( ref cOffsets, 4);
              offsets[i] = cOffsets;
            }
            // Each table is 16 count bytes followed by valuesBC value bytes. The segment length is
            // 19 + valuesBC (2 length bytes, 1 class byte, 16 counts), so 162 values give 181.
            for ( i = 0; i <= FTags[acIndex].Count -1; i++ )
            {
              if (FSwapBytes)
                offsets[i] = __Global.SwapLongInt(offsets[i]);
              fileStream.Position = (long)offsets[i];
              fileStream.Read(huffmanDCTable, bitsSize);
              valuesBC =    sumFirst16Bytes(huffmanDCTable);
              // A total below zero or over 256 aborts the method; the partial stream is discarded
              // and FJpegTables is unchanged.
              if ((valuesBC < 0) || (valuesBC > huffval.Length)) return ;
              fileStream.Read(huffval, valuesBC  );

              writeByteFF(tables, ref pos);
              tables[pos]= (byte)196;
              pos++;
              w = (ushort)(19+valuesBC);
              writeWordBE(w,tables, ref  pos);

              // The class bit 16 marks these as AC tables, and i is the table slot.
              tables[pos]=(byte)(16 | i);
              pos++;
              for ( j = 0; j <= 15; j++ )
              {
                tables[pos]=(byte)(huffmanDCTable[j]);
                pos++;
              }
              for ( j = 0; j <= valuesBC-1; j++ )
              {
                tables[pos]= (byte)(huffval   [j] );
                pos++;
              }
            }

            //DC DHT
            fileStream.Position = FTags[dcIndex].Value;
            for ( i = 0; i <= FTags[dcIndex].Count -1; i++ )
            {
              fileStream.Read( ref cOffsets, 4);
              offsets[i] = cOffsets;
            }
            for ( i = 0; i <= FTags[dcIndex].Count -1; i++ )
            {
              if (FSwapBytes)
                offsets[i] = __Global.SwapLongInt(offsets[i]);
              fileStream.Position = (long)offsets[i];
              fileStream.Read(huffmanDCTable, bitsSize);
              valuesBC =  sumFirst16Bytes(huffmanDCTable);
              if ((valuesBC < 0) || (valuesBC > huffval.Length)) return ;
              fileStream.Read(huffval, valuesBC  );

              writeByteFF(tables, ref pos);
              tables[pos]= (byte)196;
              pos++;
              w = (ushort)(19+valuesBC);
              writeWordBE(w,tables, ref  pos);

              // Class 0 marks DC tables in the same slots.
              tables[pos]=(byte)(0 | i);
              pos++;
              for ( j = 0; j <= 15; j++ )
              {
                tables[pos]=(byte)(huffmanDCTable[j]);
                pos++;
              }
              for ( j = 0; j <= valuesBC-1; j++ )
              {
                tables[pos]= (byte)(huffval  [j]);
                pos++;
              }
            }

            // The scan header (SOS) ends the stream; with three tables its length is 6 + 3*2 = 12.
            writeByteFF(tables, ref pos);
            tables[pos]=(byte)218;
            pos++;

            w = (ushort)(6 + FTags[qIndex].Count * 2 );
            writeWordBE(w,tables, ref  pos);

            // The three component records pair ids 1, 2 and 3 with table selectors 0, 17 and 17,
            // followed by spectral bounds 0 and 63 and trailing zero bytes.
            tables[pos]=(byte)3;
            pos++;
            tables[pos]=(byte)1;
            pos++;
            tables[pos]=(byte)0;
            pos++;
            tables[pos]=(byte)2;
            pos++;
            tables[pos]=(byte)17;
            pos++;
            tables[pos]=(byte)3;
            pos++;
            tables[pos]=(byte)17;
            pos++;
            tables[pos]=(byte)0;
            pos++;
            tables[pos]=(byte)63;
            pos++;
            writeWordBE(0,tables, ref  pos);
            writeWordBE(0,tables, ref  pos);
            tables[pos]=0;
            pos++;

            // Exactly pos bytes are kept, so the stored length matches what was written.
            LorlaRel.RTL.__Global.SetLength<byte>(ref  FJpegTables  ,pos);
            for ( i = 0; i <= pos-1; i++ )
            FJpegTables[i] = tables[i];

            LorlaRel.RTL.__Global.SetLength<byte>(ref tables, 0);
            LorlaRel.RTL.__Global.SetLength<byte>(ref huffval, 256);
            LorlaRel.RTL.__Global.SetLength<byte>(ref huffmanDCTable  ,0);
            LorlaRel.RTL.__Global.SetLength<byte>(ref huffmanACTable  ,0 );


        }
        /// <summary>
        /// Scans FTags linearly and returns the index of the first entry with this tag, or -1 when
        /// none of the first FTagsCount entries match.
        /// </summary>
        private int  findTagIndex ( ushort tag)
        {
            int result;
            result = -1;
            for ( int i = 0; i <= FTagsCount-1; i++ )
            {
              if (FTags[i].Tag == tag)
              {
                result = i;
                break ;
              }
            }
            return result;
        }
    }
}
