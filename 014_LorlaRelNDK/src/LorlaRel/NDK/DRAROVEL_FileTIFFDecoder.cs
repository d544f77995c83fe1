// The TIFF strip decoder the TIFF layer calls (its decode state, the strip list record and the
// uncompressed, PackBits, LZW and Deflate line decoders). Deflate goes through
// System.IO.Compression.DeflateStream; JPEG strips through System.Drawing. CCITT lines are refused.
// A line is taken from its strip, which is decoded whole once.
using System;
using System.IO;
using System.IO.Compression;

namespace LorlaRel.NDK
{
  /// <summary>Offset and byte count of one strip (or tile) of a TIFF page.</summary>
  public struct DRAROVEL_FileTIFF_StripInfo64
  {
    public long StripOffsets;
    public long StripByteCounts;
  }

  /// <summary>What a decoder knows of the page it decodes and where it stands in it.</summary>
  public struct DRAROVEL_FileTIFFDecodeState
  {
    public DRAROVEL_CompressionType Compression;
    public int PagesCount;
    public int CurrentPage;
    public DRAROVEL_FileStream TiffStream;
    public uint ReadBufferSize;
    public uint ReadBufferBC;
    public DRAROVEL_FileTIFF_StripInfo64[] StripList;
    public uint RowsPerStrip;
    public uint RowBytes;
    public uint RowPixels;
    public int TotalRowsNo;
    public int CurStrip;
    public int CurStripLine;
    public long StartOffset;
    public bool HDifferencing;
    public ushort FillOrder;
    public byte[] jpegTables;
    /// <summary>The last decoded line.</summary>
    public byte[] LineBuffer;
  }

  public class DRAROVEL_FileTIFFDecoder : DRAROVEL_Object
  {
    public DRAROVEL_FileTIFFDecodeState DecodeState;
    private byte[] stripBuffer;
    private int stripDecoded = -1;

    /// <summary>Prepares the line buffer for the state set by the layer.</summary>
    public void SetUp()
    {
      DecodeState.LineBuffer = new byte[DecodeState.RowBytes];
      stripDecoded = -1;
      stripBuffer = null;
    }

    /// <summary>Forgets the decoded strip, so the next line is decoded afresh.</summary>
    public void ResetPackLineTable()
    {
      stripDecoded = -1;
    }

    /// <summary>Uncompressed and PackBits lines (the layer's default decoder).</summary>
    public void PackBitsDecodeLine(int _line, int _index)
    {
      decodeLine(_line, _index, DecodeState.Compression == DRAROVEL_CompressionType.gisCompressionTypeNone ? (Func<byte[], int, byte[]>)copyStrip : unpackBits);
    }

    public void LZWDecodeLine(int _line, int _index)
    {
      decodeLine(_line, _index, unLZW);
    }

    public void ZLIBDecodeLine(int _line, int _index)
    {
      decodeLine(_line, _index, inflate);
    }

    private int jpegComponents = 3;

    /// <summary>The reduction the JPEG decoder gives for the one asked for: always 1 (full size).</summary>
    public int JpegScale(int _scale)
    {
      return 1;
    }

    /// <summary>Colour components of the JPEG data (1 grey, 3 colour).</summary>
    public void ComponentsJpeg(int _count)
    {
      if (_count > 0) jpegComponents = _count;
    }

    /// <summary>A JPEG strip or tile (its tables first when the page keeps them apart), in file sample order.</summary>
    public void JpegDecodeLine(int _line, int _index)
    {
      decodeLine(_line, _index, unJpeg);
    }

    public void Group3DecodeLine(int _line) { notSupported(); }
    public void Group4DecodeLine(int _line) { notSupported(); }
    public void HuffmanRLEDecodeLine(int _line) { notSupported(); }

    // CCITT (fax) compression is not decoded.
    private void notSupported()
    {
      throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_BADPIXELFORMAT), DecodeState.Compression.ToString(), 0);
    }

    private byte[] unJpeg(byte[] _raw, int _size)
    {
      MemoryStream ms = new MemoryStream();
      byte[] tables = DecodeState.jpegTables;
      int skip = 0;
      if (tables != null && tables.Length > 4)
      {
        int n = tables.Length;
        if (tables[n - 2] == 0xFF && tables[n - 1] == 0xD9) n -= 2;   // the tables' EOI
        ms.Write(tables, 0, n);
        if (_raw.Length > 1 && _raw[0] == 0xFF && _raw[1] == 0xD8) skip = 2;  // the strip's SOI
      }
      ms.Write(_raw, skip, _raw.Length - skip);
      ms.Position = 0;
      byte[] res = new byte[_size];
      int rowBytes = (int)DecodeState.RowBytes;
      using (var bmp = new System.Drawing.Bitmap(ms))
      {
        var rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
        var data = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        try
        {
          byte[] row = new byte[data.Stride];
          int pixels = Math.Min(bmp.Width, (int)DecodeState.RowPixels);
          for (int y = 0; y < bmp.Height && (y + 1) * rowBytes <= _size; y++)
          {
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
            int o = y * rowBytes;
            for (int x = 0; x < pixels; x++)
            {
              if (jpegComponents == 1) res[o + x] = row[3 * x + 1];
              else
              {   // the bitmap holds B,G,R; the file order is R,G,B
                res[o + 3 * x] = row[3 * x + 2];
                res[o + 3 * x + 1] = row[3 * x + 1];
                res[o + 3 * x + 2] = row[3 * x];
              }
            }
          }
        }
        finally { bmp.UnlockBits(data); }
      }
      return res;
    }

    // _index, when not -1, is the strip (or tile) that holds _line.
    private void decodeLine(int _line, int _index, Func<byte[], int, byte[]> _decode)
    {
      int rows = DecodeState.RowsPerStrip > 0 ? (int)DecodeState.RowsPerStrip : Math.Max(DecodeState.TotalRowsNo, 1);
      int strip = _index >= 0 ? _index : _line / rows;
      int rowBytes = (int)DecodeState.RowBytes;
      if (DecodeState.LineBuffer == null || DecodeState.LineBuffer.Length < rowBytes) DecodeState.LineBuffer = new byte[rowBytes];
      if (strip != stripDecoded)
      {
        DRAROVEL_FileTIFF_StripInfo64 si = DecodeState.StripList[strip];
        byte[] raw = new byte[si.StripByteCounts];
        DecodeState.TiffStream.Position = si.StripOffsets;
        int n = 0;
        while (n < raw.Length) { int r = DecodeState.TiffStream.Read(raw, n, raw.Length - n); if (r <= 0) break; n += r; }
        if (DecodeState.FillOrder == 2) for (int i = 0; i < n; i++) raw[i] = reverseBits(raw[i]);
        stripBuffer = _decode(raw, rows * rowBytes);
        stripDecoded = strip;
        DecodeState.CurStrip = strip;
      }
      int start = (_line % rows) * rowBytes;
      Array.Clear(DecodeState.LineBuffer, 0, rowBytes);
      if (start < stripBuffer.Length) Buffer.BlockCopy(stripBuffer, start, DecodeState.LineBuffer, 0, Math.Min(rowBytes, stripBuffer.Length - start));
      if (DecodeState.HDifferencing && DecodeState.RowPixels > 0)
      {
        int step = rowBytes / (int)DecodeState.RowPixels;
        for (int i = step; i < rowBytes; i++) DecodeState.LineBuffer[i] = (byte)(DecodeState.LineBuffer[i] + DecodeState.LineBuffer[i - step]);
      }
      DecodeState.CurStripLine = _line % rows;
    }

    private static byte reverseBits(byte _b)
    {
      int r = 0;
      for (int i = 0; i < 8; i++) if ((_b & (1 << i)) != 0) r |= 0x80 >> i;
      return (byte)r;
    }

    private static byte[] copyStrip(byte[] _raw, int _size) { return _raw; }

    private static byte[] unpackBits(byte[] _raw, int _size)
    {
      byte[] res = new byte[_size];
      int i = 0, o = 0;
      while (i < _raw.Length && o < _size)
      {
        int n = (sbyte)_raw[i++];
        if (n >= 0)
        {
          for (int k = 0; k <= n && i < _raw.Length && o < _size; k++) res[o++] = _raw[i++];
        }
        else if (n != -128)
        {
          if (i >= _raw.Length) break;
          byte b = _raw[i++];
          for (int k = 0; k < 1 - n && o < _size; k++) res[o++] = b;
        }
      }
      return res;
    }

    // TIFF LZW: MSB-first codes, 256 clear, 257 end, code width grows one code early.
    private static byte[] unLZW(byte[] _raw, int _size)
    {
      MemoryStream res = new MemoryStream(_size);
      byte[][] table = new byte[4096][];
      for (int i = 0; i < 256; i++) table[i] = new byte[] { (byte)i };
      int next = 258, width = 9;
      long bitPos = 0, bits = (long)_raw.Length * 8;
      byte[] prev = null;
      while (bitPos + width <= bits)
      {
        int code = 0;
        for (int k = 0; k < width; k++, bitPos++)
          code = (code << 1) | ((_raw[bitPos >> 3] >> (7 - (int)(bitPos & 7))) & 1);
        if (code == 257) break;
        if (code == 256) { next = 258; width = 9; prev = null; continue; }
        byte[] entry;
        if (code < next && table[code] != null) entry = table[code];
        else if (prev != null) { entry = new byte[prev.Length + 1]; Buffer.BlockCopy(prev, 0, entry, 0, prev.Length); entry[prev.Length] = prev[0]; }
        else break;
        res.Write(entry, 0, entry.Length);
        if (prev != null && next < 4096)
        {
          byte[] add = new byte[prev.Length + 1];
          Buffer.BlockCopy(prev, 0, add, 0, prev.Length); add[prev.Length] = entry[0];
          table[next++] = add;
        }
        prev = entry;
        if (next + 1 >= (1 << width) && width < 12) width++;
      }
      return res.ToArray();
    }

    // Deflate (Adobe and old-style): a zlib stream; its two-byte header is skipped.
    private static byte[] inflate(byte[] _raw, int _size)
    {
      MemoryStream res = new MemoryStream(_size);
      using (DeflateStream ds = new DeflateStream(new MemoryStream(_raw, 2, Math.Max(_raw.Length - 2, 0)), CompressionMode.Decompress))
      {
        try { ds.CopyTo(res); }
        catch (InvalidDataException) { }
      }
      return res.ToArray();
    }
  }
}
