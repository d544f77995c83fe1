// The rest of the TIFF layer that its partial files call: the page reader (one IFD: its tags, strips or
// tiles, sample layout, palette, georeference), the fields and the names under which the partials read
// them, the line readers for 16-bit and planar pixels, the extra-sample unpacking and its metaclass.
using System;
using System.Collections.Generic;
using System.Globalization;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  public partial class DRAROVEL_LayerTIFF
  {
    /// <summary>Texts of the GeoTIFF file information.</summary>
    private static class R
    {
      public const string PARAM_START = "\r\n";
      public const string PARAM_SEP = "\t";
      public const string LF = "\n";
      public const string BLANK = " ";
      public const string EMPTY = "";
    }

    /// <summary>
    /// Set when the file begins with a TIFF header; readPage does nothing without it.
    /// </summary>
    private bool FIsTiffHeader;               // the header is a TIFF header
    private ushort FBigTiffOffsetSize;        // BigTIFF: size of an offset
    private ushort FBigTiffReserved;          // BigTIFF: reserved
    private long FBigTiffFirstIfdOffset;      // BigTIFF: offset of the first IFD
    /// <summary>
    /// Set by readPage when the page's single colour sample is 16 bits or wider, or is floating
    /// point, so each pixel is a grid value rather than a colour.
    /// </summary>
    private bool FHasGridSamples;             // samples are grid values (16, 32, 64 bits)
    private bool PODCFKNMLNCOIMOMEKGHIHJKELOOIHBPDOGB;
    private bool NDGJHEENOBDIIBPOCIPMDAPLELGNJGBGOBMK;
    private bool FIsFloat64Grid;              // grid values are 64-bit floats
    private bool FLineAsStored;               // getLine reads the pixels as stored
    private int FOverviewsCount;              // pages read as overviews of the first
    private double FPageScale;                // scale of the page in use
    private double[] FOverviewScales;         // scale of each overview
    private ushort[] FOverviewPages;          // page of each overview
    private bool FInPageSetUp;                // the pages are being set up
    private bool FMinMaxZPending;             // grid minimum and maximum still to sample
    /// <summary>
    /// Neither the JPEG reduction nor FJpegComponents is read on this page's reader; readPage sets
    /// FJpegComponents to 3 or 1 for JPEG pages.
    /// </summary>
    private int FJpegReduction = 1;           // JPEG reduction
    private int FJpegComponents = 3;          // JPEG colour components

    // One line of grid values, by sample type.
    private float[] ExtData;
    /// <summary>
    /// Exactly one of ExtData, SLData, FData, IData and UData is allocated, one value per image
    /// column, by readPage for a grid page; the others stay null.
    /// </summary>
    private int[] SLData;
    private double[] FData;
    private short[] IData;
    private ushort[] UData;
    private bool FIsInt16Data;
    private int FSizeOfDataType;
    /// <summary>
    /// Index of the line now held in the grid line buffer; -1 means none, and readPage resets it so
    /// a new page never reuses a line of the old one.
    /// </summary>
    private int prevLineNr = -1;
    private bool FUseMMF;
    private bool FMMFUnavailable;
    private double FScale;
    private int FPageIndex;
    private double[] FGeoDoubleParams;
    private string FGeoAsciiParams;
    private double[] FTiePoints;
    private bool FMinMaxZReady;

    /// <summary>The colour of a 64-bit grid value.</summary>
    private uint GetColorRamp(double _value) { return base.GetColorRamp((float)_value); }

    // The names the partials read the page under.
    private DRAROVEL_FileTIFF_StripInfo64[] Strips { get { return FStripList; } }
    private int RowsPerStrip { get { return FRowsPerStrip; } }
    private bool IsTiled { get { return FIsTiled; } }
    private bool AlignHistory { get { return FIsTiled; } }
    private bool IsCompressed { get { return FCompression != DRAROVEL_CompressionType.gisCompressionTypeNone; } }
    private int ExtraSamples { get { return FExtraBytes; } set { FExtraBytes = value; } }
    /// <summary>
    /// Always 1: getLine2 reads line _linenr itself, clamped to the last row.
    /// </summary>
    private int LineStep { get { return 1; } }
    private int TileStride { get { return FTileWidth; } }
    private int TilesPerRow { get { return FTilesAcross; } }
    private int TileHeight { get { return FTileHeight; } }
    /// <summary>
    /// A stripped page counts as one cluster the full image width and RowsPerStrip rows high; a
    /// tiled page counts each tile.
    /// </summary>
    private int ClusterWidth { get { return FIsTiled ? FTileWidth : FImageWidth; } }
    private int ClusterHeight { get { return FIsTiled ? FTileHeight : FRowsPerStrip; } }
    private int Orientation { get { return FOrientation; } }
    private int RowCount { get { return FImageHeight; } }
    private int PixelWidth { get { return FImageWidth; } }
    private float[] FloatData { get { return ExtData; } }
    private short[] ShortData { get { return IData; } }
    private ushort[] UShortData { get { return UData; } }
    private int[] IntData { get { return SLData; } }
    private double[] DoubleData { get { return FData; } }
    private bool HasShortData { get { return IData != null; } }
    private bool HasIntData { get { return SLData != null; } }
    private int CachedLineIndex { get { return prevLineNr; } }
    private bool MinMaxPending { get { return FMinMaxZPending; } }
    private bool IsInterleaved { get { return FIsContiguous; } }
    private bool IsByteSwapped { get { return FSwapBytes; } }
    private bool WordSwapNeeded { get { return FSwapBytes; } }

    // --- the page reader --------------------------------------------------------------

    /// <summary>Reads the IFD of page _page (1-based) and sets the layer up for its pixels.</summary>
    private void readPage(int _page)
    {
      // A missing header, no page table or a page outside 1..count leaves the layer as it was,
      // with no error.
      if (!FIsTiffHeader || FPageOffsets == null || _page < 1 || _page > FPageOffsets.Length)
        return;
      // The stream is opened on first use and kept for later pages and line reads.
      if (fileStream == null)
        fileStream = new DRAROVEL_FileStream(Path, DRAROVEL_FileMode.Read);
      readTags(FPageOffsets[_page - 1]);

      // Width, height and the other sample settings come from the page's tags; each second
      // argument is the value used when the tag is absent.
      FImageWidth = (int)tagValue(256, 0);
      FImageHeight = (int)tagValue(257, 0);
      FBitsPerSample = (int)tagValue(258, 1);
      FSamplesPerPixel = (int)tagValue(277, 1);
      // Without the tag, three or more samples are taken as RGB (2) and fewer as grey (1).
      FPhotometric = (ushort)tagValue(262, FSamplesPerPixel >= 3 ? 2 : 1);
      FFillOrder = (ushort)tagValue(266, 1);
      FOrientation = (ushort)tagValue(274, 1);
      FPlanarConfig = (ushort)tagValue(284, 1);
      FPredictor = (ushort)tagValue(317, 1);
      FSampleFormat = (int)tagValue(339, 1);
      // A single sample is contiguous whatever the planar setting, since there is only one plane.
      FIsContiguous = FPlanarConfig != 2 || FSamplesPerPixel == 1;
      FHorizontalDifferencing = FPredictor == 2;
      FIsMinIsWhite = FPhotometric == 0;
      FIsYCbCr = FPhotometric == 6;
      FIsCmyk = FPhotometric == 5;
      FIsFloat = FSampleFormat == 3;
      FIsSigned = FSampleFormat == 2;
      if (FImageWidth <= 0 || FImageHeight <= 0)
        throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_FILEBADFORMAT), Path, 0);

      // Two stored codes map to JPEG and two to ZLIB; any code not listed throws, carrying the
      // code itself as the error number.
      switch ((int)tagValue(259, 1))
      {
        case 1: FCompression = DRAROVEL_CompressionType.gisCompressionTypeNone; break;
        case 2: FCompression = DRAROVEL_CompressionType.CCITTHuffmanRLE; break;
        case 3: FCompression = DRAROVEL_CompressionType.CCITTFaxGroup3; break;
        case 4: FCompression = DRAROVEL_CompressionType.CCITTFaxGroup4; break;
        case 5: FCompression = DRAROVEL_CompressionType.LZW; break;
        case 6:
        case 7: FCompression = DRAROVEL_CompressionType.JPEG; break;
        case 8:
        case 32946: FCompression = DRAROVEL_CompressionType.ZLIB; break;
        case 32773: FCompression = DRAROVEL_CompressionType.Pack32000; break;
        default: throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_BADPIXELFORMAT), Path, (int)tagValue(259, 1));
      }

      // strips or tiles
      FTileWidth = (int)tagValue(322, 0);
      FTileHeight = (int)tagValue(323, 0);
      // A page counts as tiled only when both tile sizes are positive and the tile offset tag is
      // present; otherwise strip offsets and counts are read.
      FIsTiled = FTileWidth > 0 && FTileHeight > 0 && findTagIndex(324) >= 0;
      long[] offsets = tagValues(FIsTiled ? (ushort)324 : (ushort)273);
      long[] counts = tagValues(FIsTiled ? (ushort)325 : (ushort)279);
      if (offsets == null)
        throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_FILEBADFORMAT), Path, 0);
      FStripsCount = offsets.Length;
      FStripList = new DRAROVEL_FileTIFF_StripInfo64[FStripsCount];
      for (int i = 0; i < FStripsCount; i++)
      {
        FStripList[i].StripOffsets = offsets[i];
        // A strip without a byte count gets 0, so a short count list does not stop the page from
        // loading.
        FStripList[i].StripByteCounts = counts != null && i < counts.Length ? counts[i] : 0;
      }
      // Rows per strip is clamped to the image height and defaults to it. Example: a tag of
      // 4294967295 on a 500-row image gives 500.
      FRowsPerStrip = (int)Math.Min(tagValue(278, FImageHeight), FImageHeight);
      if (FRowsPerStrip <= 0) FRowsPerStrip = FImageHeight;
      if (FIsTiled)
      {
        // Rounds up so a partial tile at the edge is counted. Example: 1000 columns in 256-wide
        // tiles gives (1000+255)/256 = 4 across.
        FTilesAcross = (FImageWidth + FTileWidth - 1) / FTileWidth;
        FTilesDown = (FImageHeight + FTileHeight - 1) / FTileHeight;
        FTilesCount = FTilesAcross * FTilesDown;
        // readStoredRow divides rows by FRowsPerStrip, so a tiled page puts its tile height there
        // and the same row arithmetic finds the tile row.
        FRowsPerStrip = FTileHeight;
      }
      else
      {
        // A strip is treated as one tile the full image width, so tile-based callers also work on
        // stripped pages.
        FTileWidth = FImageWidth;
        FTileHeight = FRowsPerStrip;
      }
      // a transparency mask (NewSubfileType bit 2) is no page of its own
      if (FPageFlags != null && _page <= FPageFlags.Length)
        FPageFlags[_page - 1] = (tagValue(254, 0) & 4) == 0;

      // samples
      long[] extra = tagValues(338);
      // Without the extra-samples tag, samples beyond the colour ones are taken as extras.
      // Example: 4 samples with photometric 2 gives 4-3 = 1 extra.
      int extraCount = extra != null ? extra.Length : Math.Max(FSamplesPerPixel - (FPhotometric == 2 || FIsYCbCr ? 3 : 1), 0);
      // Alpha is assumed only when the first extra sample is marked 1 or 2.
      FHasAlpha = extra != null && extra.Length > 0 && (extra[0] == 1 || extra[0] == 2);
      FBandsCount = FSamplesPerPixel;
      FBytesPerPixel = (FBitsPerSample + 7) / 8;
      FExtraBytes = 0;
      FHasGridSamples = false;
      FIsFloat64Grid = false;
      is48BitsPerPixel = false;
      // All line buffers and flags are cleared first, so nothing from a previously read page
      // decides how this page is read.
      ExtData = null; SLData = null; FData = null; IData = null; UData = null;
      FIsInt16Data = false;
      prevLineNr = -1;

      int colourSamples = FSamplesPerPixel - extraCount;
      // Grid branch: one colour sample that is 16 bits or wider, or floating point. The sample
      // type picks the buffer: 64-bit float, float, 32-bit int, signed 16-bit or unsigned 16-bit.
      if (colourSamples == 1 && (FBitsPerSample >= 16 || FIsFloat))
      {
        // one band of grid values
        FSizeOfDataType = FBytesPerPixel;
        if (FIsFloat && FBitsPerSample == 64) { FData = new double[FImageWidth]; FIsFloat64Grid = true; }
        else if (FIsFloat) ExtData = new float[FImageWidth];
        else if (FBitsPerSample == 32) SLData = new int[FImageWidth];
        else if (FIsSigned) { IData = new short[FImageWidth]; FIsInt16Data = true; }
        else UData = new ushort[FImageWidth];
        FHasGridSamples = true;
        FIsNativeGridImage = true;
        FIsGridImage = true;
        FBandsCount = 1;
        realBitCount = 24;
        // Example: a 10-column grid gives ((3*11)>>2)<<2 = 32 bytes for its 24-bit colour line.
        realLineWidth = ((3 * (FImageWidth + 1)) >> 2) << 2;
        FMinMaxZPending = true;
        // Min and max start at the opposite extremes, so the first sampled value sets both;
        // FMinMaxZPending asks for that sampling later.
        FMinZ = float.MaxValue;
        FMaxZ = -float.MaxValue;
        string nodata = tagString(42113);
        double nd;
        // The no-data text is trimmed of NULs and blanks before parsing; when it is missing or
        // unparsable, -32768 is used.
        FNoDataValue = nodata != null && double.TryParse(nodata.Trim('\0', ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out nd) ? (float)nd : -32768;
      }
      else if (colourSamples >= 3 && FBitsPerSample == 16)
      {
        is48BitsPerPixel = true;
        FBandsCount = 3;
        realBitCount = 24;
        realLineWidth = 3 * FImageWidth;
        // 16-bit colour keeps two bytes per extra sample; getLine2 steps over them with a stride
        // of 6 + FExtraBytes.
        FExtraBytes = extraCount * 2;
      }
      else if (colourSamples >= 3)
      {
        FBandsCount = FHasAlpha ? 4 : 3;
        realBitCount = 24;
        realLineWidth = 3 * FImageWidth;
        // Planar pages store extras in planes of their own, so only contiguous pixels carry extra
        // bytes. Example: 8-bit RGBA contiguous gives 1 extra byte and a 3-byte pixel.
        FExtraBytes = FIsContiguous ? extraCount * FBytesPerPixel : 0;
        if (FIsContiguous) FBytesPerPixel *= 3;
      }
      else
      {
        FBandsCount = 1;
        // One-band pages keep 1 or 4 bits as stored; everything else is read as 8 bits.
        realBitCount = FBitsPerSample == 1 || FBitsPerSample == 4 ? FBitsPerSample : 8;
        realLineWidth = (FImageWidth * realBitCount + 7) / 8;
        FExtraBytes = extraCount * FBytesPerPixel;
        // Samples of 2, 12 or any other width that is not 1, 4 or 8 bits are rejected here.
        if (realBitCount == 8 && FBitsPerSample != 8)
          throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_BADPIXELFORMAT), Path, FBitsPerSample);
      }
      // Only contiguous pages without 16-bit colour can be read as stored; the others go through
      // getLine2.
      FLineAsStored = FIsContiguous && !is48BitsPerPixel;

      // palette: the file's colour map or a grey ramp
      int cidx = findTagIndex(320);
      // A colour map is used only with photometric 3, even when the map tag is present.
      FHasColorMap = cidx >= 0 && FPhotometric == 3;
      // Indexed pages get a grey ramp first, which a colour map then overwrites. Example: 4 bits
      // gives 16 colours, i = 1 → 17 and i = 15 → 255.
      if (!FHasGridSamples && realBitCount != 24)
      {
        int colours = 1 << realBitCount;
        for (int i = 0; i < colours; i++)
        {
          byte g = (byte)(i * 255 / (colours - 1));
          // With min-is-white the ramp is reversed, so index 0 is white.
          if (FIsMinIsWhite) g = (byte)(255 - g);
          bitmapInfo.bmiColors[i] = LorlaRel.RTL.__Global.RGB(g, g, g);
        }
        if (FHasColorMap)
        {
          FColorMapOffset = FTags[cidx].Value;
          readColorMap((int)FTags[cidx].Count, FColorMapOffset);
        }
      }

      // JPEG tables: kept apart (tag 347), or built from the old-style tags
      FJpegTables = null;
      if (FCompression == DRAROVEL_CompressionType.JPEG)
      {
        int jidx = findTagIndex(347);
        if (jidx >= 0)
        {
          // Tables kept apart are read whole from their offset; when they are absent,
          // buildJpegTables makes them from the older tags.
          FJpegTables = new byte[FTags[jidx].Count];
          fileStream.Position = FTags[jidx].Value;
          fileStream.Read(FJpegTables, FJpegTables.Length);
        }
        else
          buildJpegTables();
        FJpegComponents = colourSamples >= 3 ? 3 : 1;
      }

      // georeference
      FPixelScale = tagDoubles(33550);
      FTiePoints = tagDoubles(33922);
      double[] transform = tagDoubles(34264);
      // Tie points need at least one full set of six values, and the model transformation at least
      // eight.
      FHasTiePoints = FTiePoints != null && FTiePoints.Length >= 6;
      FHasModelTransformation = transform != null && transform.Length >= 8;
      FHasGeoKeys = findTagIndex(34735) >= 0;

      // Only the first page read sets the image size, extent and coordinate system; later pages
      // keep them.
      if (FBitWidth == 0)
      {
        FBitWidth = FImageWidth;
        FBitHeight = FImageHeight;
        // From the transform: the upper-left corner is elements 3 and 7, the cell width is element
        // 0, and element 5 is negated to give a positive cell height for a north-up image.
        if (FHasModelTransformation)
          setGeoreference(transform[3], transform[7], transform[0], -transform[5]);
        else if (FHasTiePoints && FPixelScale != null && FPixelScale.Length >= 2)
          setGeoreference(FTiePoints[3] - FTiePoints[0] * FPixelScale[0], FTiePoints[4] + FTiePoints[1] * FPixelScale[1], FPixelScale[0], FPixelScale[1]);
        if (FHasGeoKeys && _page == 1)
          readGeoTiffCS();
      }

      // decoders of a compressed page
      FDecoders = null;
      FDecodeStates = null;
      FDecodersCount = 1;
      // Compressed pages send grid reads through readMMF, which decodes them instead of reading
      // raw bytes.
      FUseMMF = IsCompressed;
      if (IsCompressed)
        prepareDecoders();
      if (is48BitsPerPixel)
        FScaleFactor = getMaxValueScale();
    }

    /// <summary>The page's decoder, over the file stream in use (Dormant frees both).</summary>
    private void prepareDecoders()
    {
      // Alive is called to open the stream first when there is none, so the decoders have
      // something to read.
      if (fileStream == null) Alive();
      setupDecoders();
      if (is48BitsPerPixel || !FIsContiguous)
      {
        // one decoder line is one stored row of one plane (planar) or of 16-bit samples
        FDecoders[0].DecodeState.RowBytes = (uint)(FTileWidth * (FIsContiguous ? 6 + FExtraBytes : FBytesPerPixel));
        FDecoders[0].SetUp();
      }
    }

    /// <summary>Extent and pixel size from the file's georeference (upper-left corner, cell sizes).</summary>
    private void setGeoreference(double _left, double _top, double _sizeX, double _sizeY)
    {
      // A zero cell size would give an empty extent, so the georeference is skipped and the extent
      // stays as it was.
      if (_sizeX == 0 || _sizeY == 0) return;
      scaleX = _sizeX;
      scaleY = -_sizeY;
      // Example: left 0, top 1000, a 100x50 image with 10-unit cells gives the extent (0,
      // 500)..(1000, 1000).
      Extent = __Global.GisExtent(_left, _top - FImageHeight * _sizeY, _left + FImageWidth * _sizeX, _top);
    }

    /// <summary>The IFD at _offset into FTags; values that fit in an entry are kept in its Value.</summary>
    private void readTags(long _offset)
    {
      fileStream.Position = _offset;
      long n;
      // The entry count is 8 bytes in BigTIFF and 2 in classic TIFF, swapped when the file's byte
      // order differs.
      if (FIsBigTiff) { long v = 0; fileStream.Read(ref v, 8); n = FSwapBytes ? swap64(v) : v; }
      else { ushort v = 0; fileStream.Read(ref v, 2); n = FSwapBytes ? __Global.Swap(v) : v; }
      // Entries are 12 bytes in classic TIFF and 20 in BigTIFF; the value field after tag, type
      // and count is 4 or 8 bytes.
      int entry = FIsBigTiff ? 20 : 12, field = FIsBigTiff ? 8 : 4;
      byte[] buf = new byte[n * entry];
      fileStream.Read(buf, buf.Length);
      FTagsCount = (ushort)n;
      FTags = new DRAROVEL_FileTIFF_Tag64[n];
      for (int i = 0; i < n; i++)
      {
        int p = i * entry;
        FTags[i].Tag = (ushort)number(buf, p, 2);
        FTags[i].Type = (ushort)number(buf, p + 2, 2);
        FTags[i].Count = number(buf, p + 4, field);
        int size = typeSize(FTags[i].Type);
        int vp = p + 4 + field;
        // Values larger than the field are stored elsewhere, so Value keeps their offset; smaller
        // ones are kept in Value itself.
        if (FTags[i].Count * size > field)
          FTags[i].Value = number(buf, vp, field);
        else if (size == 1 || !FSwapBytes)
          FTags[i].Value = BitConverter.ToInt64(pad(buf, vp, field), 0);  // the bytes as they stand
        else
        {   // values in the entry, each in file byte order: low first
          long v = 0;
          // Swapped files with several small values: each value is turned to host order and packed
          // low first. Example: two 2-byte values 5 and 7 give 0x00070005, which tagValues unpacks
          // in order.
          for (int k = 0; k < FTags[i].Count; k++) v |= number(buf, vp + k * size, size) << (8 * size * k);
          FTags[i].Value = v;
        }
      }
    }

    private static byte[] pad(byte[] _buf, int _pos, int _len)
    {
      // The field is copied into zeroed 8 bytes so a 4-byte field can still be read as a long.
      byte[] b = new byte[8];
      Buffer.BlockCopy(_buf, _pos, b, 0, _len);
      return b;
    }

    private long number(byte[] _buf, int _pos, int _len)
    {
      long v = 0;
      for (int k = 0; k < _len; k++)
        v |= (long)_buf[_pos + (FSwapBytes ? _len - 1 - k : k)] << (8 * k);
      return v;
    }

    private static long swap64(long _v)
    {
      byte[] b = BitConverter.GetBytes(_v); Array.Reverse(b); return BitConverter.ToInt64(b, 0);
    }

    private static int typeSize(ushort _type)
    {
      // Byte size of one value of a TIFF field type: 2, 4 or 8; any type not listed counts as 1
      // byte.
      switch (_type)
      {
        case 3: case 8: return 2;
        case 4: case 9: case 11: case 13: return 4;
        case 5: case 10: case 12: case 16: case 17: case 18: return 8;
        default: return 1;
      }
    }

    /// <summary>The integer values of a tag, null when the page has none.</summary>
    private long[] tagValues(ushort _tag)
    {
      int idx = findTagIndex(_tag);
      if (idx < 0) return null;
      int size = typeSize(FTags[idx].Type);
      // An out-of-line tag whose data does not fit in the stream gives null, as if it were
      // missing.
      if (!tagFitsInStream(idx, size) && FTags[idx].Count * size > (FIsBigTiff ? 8 : 4)) return null;
      long[] res = new long[FTags[idx].Count];
      byte[] raw;
      // Values kept in the entry are unpacked low first from Value, matching how readTags packed
      // them.
      if (res.Length * size <= (FIsBigTiff ? 8 : 4))
      {
        raw = BitConverter.GetBytes(FTags[idx].Value);
        for (int i = 0; i < res.Length; i++) res[i] = littleNumber(raw, i * size, size);
        return res;
      }
      raw = new byte[res.Length * size];
      fileStream.Position = FTags[idx].Value;
      fileStream.Read(raw, raw.Length);
      // Values stored elsewhere are read from the offset in Value and converted from the file's
      // byte order.
      for (int i = 0; i < res.Length; i++) res[i] = number(raw, i * size, size);
      return res;
    }

    private static long littleNumber(byte[] _buf, int _pos, int _len)
    {
      long v = 0;
      for (int k = 0; k < _len; k++) v |= (long)_buf[_pos + k] << (8 * k);
      return v;
    }

    private long tagValue(ushort _tag, long _default)
    {
      long[] v = tagValues(_tag);
      return v != null && v.Length > 0 ? v[0] : _default;
    }

    private double[] tagDoubles(ushort _tag)
    {
      int idx = findTagIndex(_tag);
      // Only double-typed tags are read; any other type gives null, like a missing tag.
      if (idx < 0 || FTags[idx].Type != 12 || !tagFitsInStream(idx, 8)) return null;
      double[] res = new double[FTags[idx].Count];
      fileStream.Position = FTags[idx].Value;
      for (int i = 0; i < res.Length; i++) res[i] = readDouble();
      return res;
    }

    private string tagString(ushort _tag)
    {
      int idx = findTagIndex(_tag);
      return idx < 0 ? null : readTagString(idx);
    }

    // --- lines --------------------------------------------------------------------------

    /// <summary>A stored line through the page's decoder; 24-bit colour comes out blue first, as getLine gives it.</summary>
    private int decompressLine(byte[] _buffer, int _offset, int _line, int _start, int _bytes, int _index)
    {
      int res = decodeLine(_buffer, _offset, _line, _start, _bytes, _index);
      // Only contiguous 24-bit colour without extras or grid values is stored red first, so red
      // and blue are exchanged in each pixel here.
      if (realBitCount == 24 && FExtraBytes == 0 && FIsContiguous && !is48BitsPerPixel && !FHasGridSamples)
        for (int i = _offset; i + 2 < _offset + _bytes; i += 3)
        {
          byte b = _buffer[i]; _buffer[i] = _buffer[i + 2]; _buffer[i + 2] = b;
        }
      return res;
    }

    /// <summary>Drops the extra samples of the pixels in chunkBuf into _buffer (blue first for colour); the first
    /// extra sample of colour pixels goes to the alpha line.</summary>
    private void unpackExtraSamples(int _bytes, int _pixelDeep, ref int _j, ref long _p, ref byte[] _chunkBuf,
      ref byte[] _hBuf, byte[] _buffer, ref byte[] _plBuf, int _offset, ref int _bufStart2, ref int _bufStartHBuf)
    {
      // Stored pixels step over their extra bytes. Example: RGBA at 1 byte per sample gives a
      // stride of 4 and keeps 3.
      int stride = _pixelDeep + ExtraSamples;
      int pixels = _bytes / _pixelDeep;
      // Alpha is collected only for 3-byte colour pixels of a page that has it; the line buffer
      // grows to fit the pixel count.
      bool alpha = _pixelDeep == 3 && FHasAlpha;
      if (alpha && (lineAlphaBuffer == null || lineAlphaBuffer.Length < pixels))
        lineAlphaBuffer = new byte[pixels];
      _plBuf = _buffer;
      _bufStart2 = _offset;
      for (_j = 0; _j < pixels; _j++)
      {
        _bufStartHBuf = _j * stride;
        // Stops at a pixel the chunk no longer fully holds, leaving the rest of _buffer unchanged.
        if (_bufStartHBuf + _pixelDeep > _chunkBuf.Length) break;
        if (_pixelDeep == 3)
        {
          _plBuf[_bufStart2] = _chunkBuf[_bufStartHBuf + 2];
          _plBuf[_bufStart2 + 1] = _chunkBuf[_bufStartHBuf + 1];
          _plBuf[_bufStart2 + 2] = _chunkBuf[_bufStartHBuf];
          if (alpha) lineAlphaBuffer[_j] = _chunkBuf[_bufStartHBuf + 3];
        }
        else
          Buffer.BlockCopy(_chunkBuf, _bufStartHBuf, _plBuf, _bufStart2, _pixelDeep);
        _bufStart2 += _pixelDeep;
      }
      _hBuf = null;
    }

    /// <summary>Stored bytes of row _row (of plane _plane when the planes stand apart), from byte _start; _rowBytes
    /// is one stored row of a strip or tile, and a tiled row is read from each tile across it.</summary>
    private void readStoredRow(byte[] _buf, int _row, int _plane, int _start, int _bytes, int _rowBytes)
    {
      // Strips are numbered plane by plane, then row by row, then tile by tile across. Example:
      // planar, 100 rows in 10-row strips, plane 2, row 35 → strip 2*10 + 3 = 23.
      int stripsPerPlane = (FImageHeight + FRowsPerStrip - 1) / FRowsPerStrip;
      int across = IsTiled ? TilesPerRow : 1;
      for (int done = 0, n; done < _bytes; done += n)
      {
        int strip = (_plane * stripsPerPlane + _row / FRowsPerStrip) * across + (_start + done) / _rowBytes;
        int from = (_start + done) % _rowBytes;
        // Each read ends at the end of a stored row, so it never runs into the next tile.
        n = Math.Min(_bytes - done, _rowBytes - from);
        if (IsCompressed)
        {
          // The decoder receives the row within its strip or tile, the byte offset in that row and
          // the strip index.
          decodeLine(_buf, done, _row % FRowsPerStrip, from, n, strip);
        }
        else
        {
          // Uncompressed rows are read straight from the strip offset plus whole stored rows.
          fileStream.Position = FStripList[strip].StripOffsets + (long)_rowBytes * (_row % FRowsPerStrip) + from;
          fileStream.Read(_buf, done, n);
        }
      }
    }

    /// <summary>Colour pixels getLine does not read as stored: 16-bit samples (scaled by FScaleFactor) and planes
    /// that stand apart; blue first.</summary>
    protected internal int getLine2(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes)
    {
      try
      {
        // The row is clamped, so a line past the end repeats the last row instead of failing.
        int row = Math.Min(_linenr * LineStep, FImageHeight - 1);
        int first = _start / 3, count = _bytes / 3;
        if (is48BitsPerPixel)
        {
          int stride = 6 + FExtraBytes;
          byte[] raw = new byte[count * stride];
          readStoredRow(raw, row, 0, first * stride, raw.Length, ClusterWidth * stride);
          // Without a scale factor, 257 maps 65535 to 255.
          double scale = FScaleFactor > 0 ? FScaleFactor : 257;
          for (int i = 0; i < count; i++)
            for (int c = 0; c < 3; c++)
            {
              int v = (int)number(raw, i * stride + 2 * c, 2);
              // Sample c goes to byte 2-c, so the output is blue, green, red.
              _buffer[_offset + 3 * i + 2 - c] = (byte)Math.Min(255, v / scale);
            }
        }
        else
        {
          byte[] plane = new byte[count];
          for (int c = 0; c < 3; c++)
          {
            // Each colour plane is read on its own and placed in the blue-first position of its
            // channel.
            readStoredRow(plane, row, c, first, count, ClusterWidth);
            for (int i = 0; i < count; i++) _buffer[_offset + 3 * i + 2 - c] = plane[i];
          }
        }
      }
      catch (EGIS_Exception) { throw; }
      catch (Exception)
      {
        throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_FILEREAD), Path, 0);
      }
      return _bytes;
    }

    /// <summary>The three 16-bit samples of _count pixels from _startIdx of line _linenr.</summary>
    protected internal int getNativeLine48(ref float[] _buffer, int _linenr, int _startIdx, int _count)
    {
      int stride = 6 + FExtraBytes;
      byte[] raw = new byte[_count * stride];
      // The row is clamped to the image, as in getLine2.
      readStoredRow(raw, Math.Min(_linenr, FImageHeight - 1), 0, _startIdx * stride, raw.Length, ClusterWidth * stride);
      if (_buffer == null || _buffer.Length < 3 * _count) _buffer = new float[3 * _count];
      for (int i = 0; i < _count; i++)
        for (int c = 0; c < 3; c++)
          _buffer[3 * i + c] = number(raw, i * stride + 2 * c, 2);
      return _count;
    }

    /// <summary>Memory-mapped reading is not used here: the file stream serves, and FUseMMF (set for compressed
    /// pages) sends grid reads through readMMF, which decodes them.</summary>
    private void openMMF()
    {
      // The stream is opened here if needed, so reads can go on after this call.
      FMMFUnavailable = true;
      if (fileStream == null)
        fileStream = new DRAROVEL_FileStream(Path, DRAROVEL_FileMode.Read);
    }

    private void readMMF(byte[] _buf, int _offset, int _line, int _start, int _bytes, int _strip)
    {
      if (IsCompressed) { decodeLine(_buf, _offset, _line, _start, _bytes, _strip); return; }
      // Uncompressed grid rows lie one after another in the strip, each ClusterWidth values of
      // FSizeOfDataType bytes.
      fileStream.Position = FStripList[_strip].StripOffsets + (long)_line * ClusterWidth * FSizeOfDataType + _start;
      fileStream.Read(_buf, _offset, _bytes);
    }

    /// <summary>A projection given by its EPSG conversion code (ProjectionGeoKey): the UTM zones.</summary>
    private void projectionFromCode(int _code, ref int _prjcs, ref DRAROVEL_CSProjParameters _params)
    {
      int zone;
      bool south;
      // Only codes 16001..16060 (north) and 16101..16160 (south) are handled; other codes leave
      // _prjcs and _params unchanged.
      if (_code > 16000 && _code <= 16060) { zone = _code - 16000; south = false; }
      else if (_code > 16100 && _code <= 16160) { zone = _code - 16100; south = true; }
      else return;
      _prjcs = 9807;
      _params = __Global.CSProjectedCoordinateSystemList().DefaultParams(_prjcs);
      // Each zone is 6° wide. Example: code 16032 gives zone 32 with a central meridian of -183 +
      // 192 = 9°.
      _params.CentralMeridian = LorlaRel.RTL.__Global.DegToRad(-183.0 + 6.0 * zone);
      _params.LatitudeOfOrigin = 0;
      _params.ScaleFactor = 0.9996;
      _params.FalseEasting = 500000;
      // Southern zones get a false northing of 10,000,000; northern zones get 0.
      _params.FalseNorthing = south ? 10000000 : 0;
    }

    /// <summary>Metaclass of the layer.</summary>
    public new class MetaClass : DRAROVEL_LayerPixel.MetaClass
    {
      internal static new readonly DRAROVEL_LayerTIFF.MetaClass fInstance = new DRAROVEL_LayerTIFF.MetaClass();
      public static new DRAROVEL_LayerTIFF.MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_LayerTIFF); } }
      public override object @new() { return new DRAROVEL_LayerTIFF(); }
    }
  }
}
