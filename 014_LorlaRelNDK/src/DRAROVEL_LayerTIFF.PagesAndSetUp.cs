/*
 * Reads a TIFF or BigTIFF file: setUp parses the header, walks the chain of image directories to
 * collect page offsets, loads page 1 and decides whether the further pages form an overview
 * pyramid or stay separate pages. Page switching goes through releasePage followed by readPage, so
 * decoders, tags, strips and the stream are rebuilt per page. Zoom requests reach setFileScale,
 * which picks an overview page or a JPEG reduction. decodeLine copies decoded bytes out of one of
 * several decoders chosen by line index, and getMaxValueScale samples rows to find a value scale.
 */
using System;
using System.Collections.Generic;
using LorlaRel.RTL;

using LorlaRel.NDK;

namespace LorlaRel.NDK {
    public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel {

        /// <summary>
        /// Up to 4 bytes of string are packed in the tag's Value itself, lowest byte first: for
        /// Count 3, Value 0x00434241 gives bytes 0x41, 0x42, 0x43. Longer strings treat Value as a
        /// file offset and read Count bytes there, which moves fileStream.Position.
        /// </summary>
        private string readTagString(int _tag) {
			byte[] buf=null;
            if(FTags[_tag].Count<=4) {
                __Global.SetLength(ref buf, (int)(FTags[_tag].Count));
                if (FTags[_tag].Count >= 1) buf[0] = (byte)(FTags[_tag].Value & 0xFF);
                if (FTags[_tag].Count >= 2) buf[1] = (byte)((FTags[_tag].Value & 0xFF00) >> 8);
                if (FTags[_tag].Count >= 3) buf[2] = (byte)((FTags[_tag].Value & 0xFF0000) >> 16);
                if (FTags[_tag].Count >= 4) buf[3] = (byte)((FTags[_tag].Value & 0xFF000000) >> 24);
				string ret = __Global.ConvertAnsiString(buf);
				return ret;
			}
			fileStream.Position = FTags[_tag].Value;
            __Global.SetLength(ref buf, (int)(FTags[_tag].Count));
            fileStream.Read(buf, buf != null ? buf.Length : 0);
			string ret1 = __Global.ConvertAnsiString(buf);
			return ret1;
		}

		/*
		Get max. value from sampled lines.
		Return scale value for R,G,B data
		*/
        private double getMaxValueScale()
        {
			float[] buf=null;
			// Named min but holds the running maximum; starting at 255 keeps the returned scale at
			// 1.0 or more.
			double min = 255;
			int step;
			// At most 200 rows are sampled, ss rows apart from row 0: height 1000 reads rows 0, 5,
			// …, 995, while height 150 reads every row.
			if (FImageHeight > 200) step = 200; else step = FImageHeight;
			int ss = FImageHeight / step;

			int top = 0;
			int num = FBandsCount * FImageWidth;
			__Global.SetLength(ref buf, num);

			for (int row = 0, _TV_2468_step__ = step - 1; row <= _TV_2468_step__; row++) {

				if(is48BitsPerPixel) getNativeLine48(ref buf, top, 0, FImageWidth);
				else getNativeLine(ref buf, top, 0, FImageWidth);


				for(int i=0;i<num;i++) {
					// Samples at or above 49152 are left out of the maximum.
					if(buf[i]>=49152) continue;

					if(buf[i]>min) min = buf[i];
				}

				top += ss;
			}

			// A maximum of 4080 gives a scale of 16; the same maximum becomes FMaxZ, with FMinZ
			// fixed at 0.
			double res = min / 255.0;
			FMaxZ = (float)min;
			FMinZ = 0;

			buf=null;
			return res;
		}

        /// <summary>
        /// Decoders are created on first use; the decoder is _index modulo FDecodersCount (index 7
        /// with 4 decoders uses decoder 3, and -1 uses decoder 0). After decoding, _bytes bytes
        /// from that decoder's LineBuffer, starting at _start, are copied into _buffer at _offset.
        /// </summary>
        private int decodeLine(byte[] _buffer, int _offset, int _line, int _start, int _bytes, int _index = -1) {
			if (FDecoders == null) prepareDecoders();
			int _part;
			if(_index==-1)
				_part=0;
			else
				_part = _index % FDecodersCount;
			switch(FCompression) {
				case DRAROVEL_CompressionType.CCITTFaxGroup4:
					FDecoders[_part].Group4DecodeLine(_line);
					break;
				case DRAROVEL_CompressionType.CCITTFaxGroup3:
					FDecoders[_part].Group3DecodeLine(_line);
					break;
				case DRAROVEL_CompressionType.CCITTHuffmanRLE:
					FDecoders[_part].HuffmanRLEDecodeLine(_line);
					break;
				case DRAROVEL_CompressionType.LZW:
					FDecoders[_part].LZWDecodeLine(_line, _index);
					break;
				case DRAROVEL_CompressionType.JPEG:
					// Reduction and component count are pushed before every JPEG line, so a
					// reduction changed by setFileScale takes effect on the next line.
					FDecoders[_part].JpegScale(FJpegReduction);
					FDecoders[_part].ComponentsJpeg(FJpegComponents);
					FDecoders[_part].JpegDecodeLine(_line, _index);
					break;
				case DRAROVEL_CompressionType.ZLIB:
					FDecoders[_part].ZLIBDecodeLine(_line, _index);
					break;
				// Any compression not listed above, including none, goes through the PackBits
				// decoder.
				default:
					FDecoders[_part].PackBitsDecodeLine(_line, _index);
					break;
			}

            int size = _start;
            byte[] buff = FDecoders[_part].DecodeState.LineBuffer;
			for(int i=0;i<_bytes;i++) 
				_buffer[_offset+i]=buff[size+i];
			return _bytes;
		}
        
		/// <summary>
		/// Decoders are freed from last to first and the stream is freed too; setPage and
		/// setPageInternal follow this with readPage. The scale is reset only when there is a
		/// single overview.
		/// </summary>
		private void releasePage() {
			if(FDecoders!=null) {
				var _TV_2249_rangeCounter = FDecoders != null ? FDecoders.Length : 0;
				for(int i=_TV_2249_rangeCounter-1; i>=0; i--) {
					object decoder = FDecoders[i];
					__Global.FreeObject(ref decoder);
					FDecoders[i] = (DRAROVEL_FileTIFFDecoder)decoder;
				}
				FDecoders = null;
			}
			FTags = null;
			FStripList = null;
            if (FOverviewsCount == 1)
            {
				scaleX = 0;
				scaleY = 0;
            }

			FCellWidth=0;
			FCellHeight=0;
			object stream = fileStream;
			__Global.FreeObject(ref stream);
			fileStream = (DRAROVEL_BaseStream)stream;
		}

        /// <summary>
        /// With n entries, the next-directory pointer follows the entry count (2 bytes, or 8 in
        /// BigTIFF) and n entries of the tag struct size. The walk stops at a pointer that is zero,
        /// past the end of the file or already seen, and the offsets gathered so far become
        /// FPageOffsets.
        /// </summary>
        private unsafe int readIFDOffsets()
        {
			ushort w16=0;
			uint w32=0;
			long w64=0;
			long dt=0;
			List<long> readL3264=new List<long>();
			// Remembering every offset ends a chain that loops back on itself.
			HashSet<long> visited=new HashSet<long>();

			if(this.FIsBigTiff) {
						w64 = this.FBigTiffFirstIfdOffset;
						readL3264.Add(w64);
						visited.Add(w64);
			}
			else {
						w32 = this.FFirstIfdOffset;
						readL3264.Add(w32);
						visited.Add(w32);
			}

            long fileSize = TStreamExtender.Size(fileStream);
			
			int count = 1  ;

		   while (true) {		   

		   if (this.FIsBigTiff) {
			   fileStream.Position = w64;
			   fileStream.Read(ref dt, 8);
			   // BigTIFF stores the entry count in 8 bytes; only its low 16 bits are kept.
			   w16 = (ushort)(dt);
			}
		   else  {
			   fileStream.Position = w32;
			   fileStream.Read(ref w16, 2);
		   }

		   if( this.FSwapBytes ) 
				w16 = __Global.Swap(w16);

		   if (this.FIsBigTiff) {
			   fileStream.Position = w64 + (uint)(w16 * sizeof(DRAROVEL_FileTIFF_Tag64) + 8);
			   fileStream.Read(ref w64, 8);
			}
		   else
		   {
			   fileStream.Position = w32 + w16 * sizeof(DRAROVEL_FileTIFF_Tag) + 2 ;
			   fileStream.Read(ref w32, 4);
		   }

			if( this.FSwapBytes) 
					   w32 = __Global.SwapLongInt(w32);

				if (this.FIsBigTiff) {
					if (w64 <= 0 || w64 > fileSize || !visited.Add(w64)) {
                        __Global.SetLength(ref FPageOffsets, count);
		                for (int i = 0, _TV_2072_step__ = count - 1; i <= _TV_2072_step__; i++)
							FPageOffsets[i] = readL3264[i];

						return count;
					}

					readL3264.Add(w64);
					count++;

				} else {
					if (w32 <= 0 || w32 > fileSize || !visited.Add(w32)) {
                        __Global.SetLength(ref FPageOffsets, count);
		                for (int i = 0, _TV_2205_step__ = count - 1; i <= _TV_2205_step__; i++)
							FPageOffsets[i] = readL3264[i];

						return count;
					}
					

					readL3264.Add(w32);
					count++;
				}
		   }
		}
        
		/// <summary>
		/// Each further page gets a scale of FImageWidth over FBitWidth, is sorted largest first
		/// together with its page number, and the list must shrink by more than 20 percent per step
		/// to count as a pyramid. Scales 1, 0.5, 0.25 return true, while 1, 0.9 fail because 0.8 ≤
		/// 0.9.
		/// </summary>
		private bool prepareOverviews() {
			
			__Global.SetLength(ref FOverviewScales, FPagesCount);
            __Global.SetLength(ref FOverviewPages, FPagesCount);
            __Global.SetLength(ref FPageFlags, FPagesCount);
				

			FOverviewScales[0] = 1;
			FOverviewPages[0] = 1;
			FPageFlags[0] = true;
            int cnt = 0, ccnt = 0;

			
			for (int i = 1, _TV_1022_step__ = FPagesCount - 1; i <= _TV_1022_step__; i++) {
				// Loading each page here leaves the last page current when the loop ends.
				setPageInternal(i + 1);
				FOverviewScales[i]= ((double)FImageWidth / FBitWidth);
				FOverviewPages[i]=(ushort)(i + 1);

				if ( FImageWidth > FBitWidth && FImageWidth > cnt ) {
					cnt = FImageWidth;
					ccnt = FImageHeight;
				}
			}

			FPageScale = FOverviewScales[FPagesCount - 1];
			while (true) {
				
				
				bool swap = true;
				// After any swap the scan restarts from the front, and the sort ends after a pass
				// with no swap.
				for (int i = 0, _TV_1130_step__ = FPagesCount - 2; i <= _TV_1130_step__; i++) {
					if(FOverviewScales[i] < FOverviewScales[i+1]) {
						double swapD= FOverviewScales[i];
						FOverviewScales[i]=FOverviewScales[i+1];
						FOverviewScales[i+1]=swapD;

						int temp = FOverviewPages[i];
						FOverviewPages[i] = FOverviewPages[i+1];
						FOverviewPages[i+1] = (ushort)(temp);

						swap = false;

						break;
					}
				}
				
				if (swap)  break;
			}


			// If some page is wider than its FBitWidth, scales are divided by the largest one and
			// that page's size becomes the bitmap size.
			if (cnt > 0) {
				double tempS = FOverviewScales[0];
				FOverviewScales[0] = 1;

				for (int ik = 1, _TV_1295_step__ = FPagesCount - 1; ik <= _TV_1295_step__; ik++)
					FOverviewScales[ik] = FOverviewScales[ik] / tempS;

				FBitHeight = ccnt;
				FBitWidth = cnt;
			}

			bool ret = true; 
			for (int i = 1, _TV_1314_step__ = FPagesCount - 1; i <= _TV_1314_step__; i++)
				if (FOverviewScales[i - 1] * 0.8 <= FOverviewScales[i]) {
					// From index 3 on, equal neighbouring scales are tolerated instead of failing.
					if (i >= 3 && FOverviewScales[i - 1] == FOverviewScales[i])
						continue;
					FPageScale = 1;
					ret = false;
					break;
				}

			return ret;
		}

		protected internal override void prepAltitudeMapTbl() {
			// Pending Z limits are computed before the base class builds the table from them.
			if (this.FMinMaxZPending)
				this.prepareMinMaxZ(-1);
			base.prepAltitudeMapTbl();
		}



		/// <summary>
		/// The order of the checks sets precedence: grid samples first, then 8-bit data, then
		/// 48-bit grid images, then the stored-line flag.
		/// </summary>
		protected internal override void setLineFuncAddr(ref T_GetLineFunc _func) {
			if(FHasGridSamples) {
				if(FIsFloat64Grid) _func=getGridLine64;
				else
				_func = getGridLine;
			}
			else if(realBitCount==8)
				_func = get8BLine;
			else if(FIsGridImage && is48BitsPerPixel) 
				_func = getGridLine48;
			else if(FLineAsStored)
				_func = getLine; 
			else 
				_func = getLine2;
		}

		protected internal override double setFileScale(double _dwidth,double _swidth ) {
            int pgNie = FCurrentPage;

			if(FOverviewsCount > 1) {
				if(_swidth!=0) {
					double dtu1 = _dwidth/_swidth;
					// For scales 1, 0.5, 0.25 and a ratio of 0.3, the loop stops at index 1
					// because 0.25 < 0.3, so the overview with scale 0.5 is used; a ratio below
					// every scale ends on the last overview.
					if(dtu1>0 && dtu1<1 ) {
						int ii=0;
						for(int _TV_1392_step__ = FOverviewsCount-2; ii<=_TV_1392_step__; ii++) {
							if(FOverviewScales[ii+1]<dtu1)
								break;
						}
						pgNie = FOverviewPages[ii];
						FPageScale = FOverviewScales[ii];
					} else {
						// A ratio outside 0 to 1 returns to full resolution on page 1.
						if(FPageScale!=1){
							FPageScale=1;
							pgNie = 1;
						}
					}
				}
			
				if(FCurrentPage!=pgNie)
					setPageInternal(pgNie);
			}else if(FCompression==DRAROVEL_CompressionType.JPEG) {
				// A source-to-target width of 4.7 asks the decoder for reduction 4; FPageScale is
				// then 1 over the reduction it returns.
				FJpegReduction= FDecoders[0].JpegScale((int)__Global.Trunc(_swidth/_dwidth));
				FPageScale = 1.0 / FJpegReduction;
			}else {
				FJpegReduction=1;
				FPageScale = FJpegReduction;
			}
			return FPageScale;

		}
		protected internal override void setUp() {
			fileStream = new DRAROVEL_FileStream(Path, 0);

			// The byte-order and version words are read before any swap rule is known; for 'MM'
			// only the version is swapped here, and the first directory offset is swapped further
			// below.
			fileStream.Read(ref FHeaderByteOrder, 2);
			fileStream.Read(ref FHeaderVersion, 2);

			if (FHeaderByteOrder == 0x4949 /* 'II'*/) {
				FSwapBytes = false; // Little-Endian
				FIsTiffHeader = true;
			} else if (FHeaderByteOrder == 0x4D4D /* 'MM'*/) {
				FSwapBytes = true; // Big-Endian
				FIsTiffHeader = true;
				FHeaderVersion = __Global.Swap(FHeaderVersion) ;
			} else
				FIsTiffHeader = false;

			if (FIsTiffHeader) {
				if (FHeaderVersion == 42) //MAGIC
					FIsBigTiff = false;
				else if (FHeaderVersion == 43) //MAGIC
					FIsBigTiff = true;
				else
					FIsBigTiff = false;

				if (FIsBigTiff) {

					// read 64bit info
					fileStream.Read(ref FBigTiffOffsetSize, 2); //U16 OffsetSize 
					fileStream.Read(ref FBigTiffReserved, 2); //U16 (Reserved)

					fileStream.Read(ref FBigTiffFirstIfdOffset, 8); //U64 Offset to IFDs

				} else // read 32bit info
					fileStream.Read(ref FFirstIfdOffset, 4); //DWORD Addres of first IFD

			}
			
			if (FIsTiffHeader) {
				FIsGridImage = false;
				FHasGridSamples =
					false;
				PODCFKNMLNCOIMOMEKGHIHJKELOOIHBPDOGB = false;
				NDGJHEENOBDIIBPOCIPMDAPLELGNJGBGOBMK = false;
				FIsFloat64Grid = false;
			
				FBandsCount = 3;

				if (FSwapBytes) {
					FFirstIfdOffset = __Global.SwapLongInt(FFirstIfdOffset);
				}
				// Versions other than 42 and 43 mark the header as not TIFF.
				if (FHeaderVersion !=42 && FHeaderVersion!=43)
					FIsTiffHeader = false;
			}

			FPagesCount = readIFDOffsets();
			FOverviewsCount =  FPagesCount;
			FPageScale = 1;

			FCurrentPage = 1;
			// Page 1 is read before the non-TIFF return, so such files still load one page.
			readPage(FCurrentPage);

			if (!FIsTiffHeader)
				return;

			

			FInPageSetUp = true;

			if (FPagesCount > 1) {
				// A pyramid collapses into one logical page while FOverviewsCount keeps the full
				// count for setFileScale; otherwise pages with an unset flag are dropped and
				// overviews are disabled.
				if (prepareOverviews())
					FPagesCount = 1;
				else {
					for (int i = 1, _TV_1519_step__ = FPagesCount - 1; i <= _TV_1519_step__; i++) {
						if (!FPageFlags[i])
							FPagesCount--;
					}
					FOverviewsCount = 1;
					// prepareOverviews left the last page current, so this call does reload page
					// 1.
					setPage(1);
				}
			}

			FInPageSetUp = false;

			if (__Global.SafeFileExists(Path))
				FAge = __Global.GisFileAge(Path);

			base.setUp();
		}

#region setup
		/// <summary>
		/// A requested page is applied only if it lies in range and differs from the current one.
		/// </summary>
		protected internal override void setupParams() {
			if (FPagesCount > 1) {
				if (Params.Pixel.Page > 0 &&
					Params.Pixel.Page <= FPagesCount &&
					Params.Pixel.Page != FCurrentPage)
					setPage(Params.Pixel.Page);
			}

			base.setupParams();
		}
#endregion setup

		/// <summary>
		/// Out-of-range or unchanged page numbers are ignored; cell sizes are reset to the new
		/// page's bitmap size before the extent is recalculated.
		/// </summary>
		protected override void setPage(int _page) {
			if ((_page > PagesCount) || ( _page < 1 ) || ( FCurrentPage == _page ))
				return;

			releasePage();

			FBitWidth=0;

			readPage(_page);

			FCellWidth = FBitWidth;
			baseCellWidth = FBitWidth;
			FCellHeight = FBitHeight;
			baseCellHeight = FBitHeight;

			FCurrentPage = _page;

			RecalcProjectedExtent();
		}

		/// <summary>
		/// Unlike setPage, this does no range or same-page check and keeps cell sizes, as needed
		/// while scanning overviews and switching them on zoom.
		/// </summary>
		protected internal void setPageInternal(int _page) {
			releasePage();

			readPage(_page);

			FCurrentPage = _page;

			RecalcProjectedExtent();
		}


    }
}
