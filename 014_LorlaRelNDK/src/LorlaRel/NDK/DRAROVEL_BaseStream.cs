// The stream root of the kit: a System.IO.Stream over an inner stream (FInnerStream), with the virtuals the
// kit's streams override, typed little-endian Read/Write of a value by reference, and doDestroy.
using System;
using System.IO;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Every Stream member forwards to FInnerStream. CanRead, CanSeek, CanWrite, Length and Position
  /// go through virtual methods, so a derived stream can answer them itself.
  /// </summary>
  public abstract class DRAROVEL_BaseStream : LorlaRel.RTL.TStream
  {
    /// <summary>The inner stream, when the stream wraps one.</summary>
    protected internal Stream FInnerStream;
    /// <summary>
    /// This guard makes doDestroy run at most once, however often Dispose is called.
    /// </summary>
    private bool destroyed;

    /// <summary>
    /// Without an inner stream, the Can properties are false, and Length, Position, Read, Write and
    /// Seek throw unless a derived class overrides them.
    /// </summary>
    protected DRAROVEL_BaseStream() { }
    protected DRAROVEL_BaseStream(Stream _stream) { FInnerStream = _stream; }

    /// <summary>
    /// A null inner stream gives false here instead of an exception.
    /// </summary>
    protected internal virtual bool getCanRead() { return FInnerStream != null && FInnerStream.CanRead; }
    protected internal virtual bool getCanSeek() { return FInnerStream != null && FInnerStream.CanSeek; }
    protected internal virtual bool getCanWrite() { return FInnerStream != null && FInnerStream.CanWrite; }
    protected internal virtual long getLength() { return FInnerStream.Length; }
    protected internal virtual long getPosition() { return FInnerStream.Position; }
    protected internal virtual void setPosition(long _i) { FInnerStream.Position = _i; }

    public override bool CanRead { get { return getCanRead(); } }
    public override bool CanSeek { get { return getCanSeek(); } }
    public override bool CanWrite { get { return getCanWrite(); } }
    public override long Length { get { return getLength(); } }
    public override long Position { get { return getPosition(); } set { setPosition(value); } }
    public override long Seek(long _offset, SeekOrigin _origin) { return FInnerStream.Seek(_offset, _origin); }
    public override void SetLength(long _value) { FInnerStream.SetLength(_value); }
    public override int Read(byte[] _buffer, int _offset, int _count) { return FInnerStream.Read(_buffer, _offset, _count); }
    public override void Write(byte[] _buffer, int _offset, int _count) { FInnerStream.Write(_buffer, _offset, _count); }
    public override void Flush() { if (FInnerStream != null) FInnerStream.Flush(); }
    /// <summary>
    /// Both values come through the virtual getters, so a derived stream's own Length and Position
    /// are used.
    /// </summary>
    public virtual bool Eof() { return Position >= Length; }
    /// <summary>Reads _count bytes into the start of _buf.</summary>
    public int Read(byte[] _buf, int _count) { return Read(_buf, 0, _count); }
    /// <summary>Writes the first _count bytes of _buf.</summary>
    public int Write(byte[] _buf, int _count) { Write(_buf, 0, _count); return _count; }

    /// <summary>Releases what the stream holds; runs once.</summary>
    protected virtual void doDestroy() { if (FInnerStream != null) { FInnerStream.Dispose(); FInnerStream = null; } }
    protected override void Dispose(bool _disposing)
    {
      // The flag is set before doDestroy runs. A call from the finaliser, with _disposing false,
      // marks the stream destroyed without releasing the inner stream. The base Dispose runs on
      // every call.
      if (!destroyed) { destroyed = true; if (_disposing) doDestroy(); }
      base.Dispose(_disposing);
    }

    // --- a value by reference: the first _count bytes, little-endian; returns the bytes read ----
    byte[] take(int _count) { var b = new byte[8]; int n = Read(b, 0, Math.Min(Math.Max(_count, 0), 8)); cnt = n; return b; }
    /// <summary>
    /// Byte count of the last take, read by the overload that called it right afterwards. take
    /// reads _count clamped to 0..8 into zeroed bytes: Read(ref int, 2) over 34 12 gives 0x1234
    /// (4660) on a little-endian machine and returns 2.
    /// </summary>
    int cnt;
    /// <summary>
    /// For single-byte types, _v is left unchanged when no byte could be read.
    /// </summary>
    public int Read(ref byte _v, int _count) { var b = take(_count); if (cnt > 0) _v = b[0]; return cnt; }
    public int Read(ref sbyte _v, int _count) { var b = take(_count); if (cnt > 0) _v = (sbyte)b[0]; return cnt; }
    public int Read(ref bool _v, int _count) { var b = take(_count); if (cnt > 0) _v = b[0] != 0; return cnt; }
    public int Read(ref Int16 _v, int _count) { var b = take(_count); _v = BitConverter.ToInt16(b, 0); return cnt; }
    public int Read(ref UInt16 _v, int _count) { var b = take(_count); _v = BitConverter.ToUInt16(b, 0); return cnt; }
    /// <summary>
    /// Wider types are always assigned, with missing bytes read as zero, so a read of 0 bytes sets
    /// _v to 0.
    /// </summary>
    public int Read(ref Int32 _v, int _count) { var b = take(_count); _v = BitConverter.ToInt32(b, 0); return cnt; }
    public int Read(ref UInt32 _v, int _count) { var b = take(_count); _v = BitConverter.ToUInt32(b, 0); return cnt; }
    public int Read(ref Int64 _v, int _count) { var b = take(_count); _v = BitConverter.ToInt64(b, 0); return cnt; }
    public int Read(ref UInt64 _v, int _count) { var b = take(_count); _v = BitConverter.ToUInt64(b, 0); return cnt; }
    public int Read(ref Single _v, int _count) { var b = take(_count); _v = BitConverter.ToSingle(b, 0); return cnt; }
    public int Read(ref Double _v, int _count) { var b = take(_count); _v = BitConverter.ToDouble(b, 0); return cnt; }
    /// <summary>
    /// A count of 1 reads one byte as the character code; any other count decodes two bytes as a
    /// UTF-16 unit.
    /// </summary>
    public int Read(ref char _v, int _count) { var b = take(_count); _v = _count == 1 ? (char)b[0] : BitConverter.ToChar(b, 0); return cnt; }

    /// <summary>
    /// The count is clamped to the value's size: Write(ref int, 8) writes 4 bytes and returns 4.
    /// Write(ref int, 2) writes the first two bytes of GetBytes, which are the low-order ones on a
    /// little-endian machine.
    /// </summary>
    int put(byte[] _b, int _count) { int n = Math.Min(Math.Max(_count, 0), _b.Length); Write(_b, 0, n); return n; }
    /// <summary>
    /// A byte has only one byte to write, so any count above 1 still writes one byte.
    /// </summary>
    public int Write(ref byte _v, int _count) { return put(new[] { _v }, _count); }
    public int Write(ref sbyte _v, int _count) { return put(new[] { (byte)_v }, _count); }
    public int Write(ref bool _v, int _count) { return put(new[] { (byte)(_v ? 1 : 0) }, _count); }
    public int Write(ref Int16 _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref UInt16 _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref Int32 _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref UInt32 _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref Int64 _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref UInt64 _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref Single _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    public int Write(ref Double _v, int _count) { return put(BitConverter.GetBytes(_v), _count); }
    /// <summary>
    /// With count 1, only the low byte of the character is written, so characters above 255 lose
    /// their high byte.
    /// </summary>
    public int Write(ref char _v, int _count) { return put(_count == 1 ? new[] { (byte)_v } : BitConverter.GetBytes(_v), _count); }
  }

  /// <summary>Compression of pixel data: the kinds of a pixel store and of a TIFF file.</summary>
  public enum DRAROVEL_CompressionType
  {
    /// <summary>
    /// The numeric values follow declaration order from 0, so inserting a member shifts every value
    /// after it.
    /// </summary>
    gisCompressionTypeNone,
    gisCompressionTypeJPEG,
    gisCompressionTypePNG,
    gisCompressionTypeJPEGPlus,
    CCITTHuffmanRLE,
    CCITTFaxGroup3,
    CCITTFaxGroup4,
    LZW,
    JPEG,
    ZLIB,
    Pack32000
  }
}
