// The kit's buffered streams: a DRAROVEL_Stream over a System.IO.BufferedStream, and the same over a file
// opened through DRAROVEL_FileStream's access modes.
using System;
using System.IO;

namespace LorlaRel.NDK
{
  /// <summary>File open modes of the buffered file stream (the access codes of DRAROVEL_FileStream).</summary>
  public enum DRAROVEL_StreamMode : uint
  {
    gisStreamRead = 0x00,
    gisStreamReadWrite = 0x02,
    gisStreamCreate = 0xFF00
  }

  /// <summary>A kit stream that buffers reads and writes of its inner stream.</summary>
  public class DRAROVEL_BufferedStream : DRAROVEL_Stream
  {
    public DRAROVEL_BufferedStream(Stream _stream) : base(new BufferedStream(_stream, 65536)) { }

    public override bool Eof() { return Position >= Length; }
    /// <summary>The stream's length.</summary>
    public long Size { get { return Length; } }
  }

  /// <summary>A buffered stream over a file.</summary>
  public class DRAROVEL_BufferedFileStream : DRAROVEL_BufferedStream
  {
    private readonly string FName;

    public DRAROVEL_BufferedFileStream(string _name, DRAROVEL_StreamMode _mode)
      : base(new DRAROVEL_FileStream(_name, (uint)_mode))
    {
      FName = _name;
    }

    /// <summary>The file's path.</summary>
    public string Path { get { return FName; } }
  }
}
