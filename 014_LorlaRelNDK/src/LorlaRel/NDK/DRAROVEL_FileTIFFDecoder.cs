// The TIFF strip decoder the TIFF layer calls (its decode state, the strip list record and the
// uncompressed, PackBits, LZW and Deflate line decoders). Deflate goes through
// System.IO.Compression.DeflateStream. A line is taken from its strip, which is decoded whole once.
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
      decodeLine(_line, DecodeState.Compression == DRAROVEL_CompressionType.gisCompressionTypeNone ? (Func<byte[], int, byte[]>)copyStrip : unpackBits);
    }

    public void LZWDecodeLine(int _line, int _index)
    {
      decodeLine(_line, unLZW);
    }

    public void ZLIBDecodeLine(int _line, int _index)
    {
      decodeLine(_line, inflate);
    }

    private void decodeLine(int _line, Func<byte[], int, byte[]> _decode)
    {
      int rows = DecodeState.RowsPerStrip > 0 ? (int)DecodeState.RowsPerStrip : Math.Max(DecodeState.TotalRowsNo, 1);
      int strip = _line / rows;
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
