// What the TIFF layer reads from a file besides its strips: the IFD entry records (classic and BigTIFF),
// the open mode it passes to DRAROVEL_FileStream, and the byte-order and layer-subtype helpers it calls.
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  /// <summary>One IFD entry of a classic TIFF file, as stored (12 bytes).</summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct DRAROVEL_FileTIFF_Tag
  {
    public ushort Tag;
    public ushort Type;
    public uint Count;
    public uint Value;
  }

  /// <summary>One IFD entry as the layer keeps it; stored so in a BigTIFF file (20 bytes). Value is the
  /// value itself when it fits in the entry, else the file offset of the values.</summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct DRAROVEL_FileTIFF_Tag64
  {
    public ushort Tag;
    public ushort Type;
    public long Count;
    public long Value;
  }

  /// <summary>Open modes of DRAROVEL_FileStream.</summary>
  public static class DRAROVEL_FileMode
  {
    public const uint Read = (uint)DRAROVEL_StreamMode.gisStreamRead;
  }

  public static class DRAROVEL_BaseStreamRead
  {
    /// <summary>One 16-bit value as stored.</summary>
    public static int Read(this DRAROVEL_BaseStream _stream, ref UInt16 _v) { return _stream.Read(ref _v, 2); }
  }

  public static partial class __Global
  {
    static readonly DRAROVEL_CSUnknownCoordinateSystem csUnknown = new DRAROVEL_CSUnknownCoordinateSystem();
    /// <summary>The coordinate system of a layer whose system is not known.</summary>
    public static DRAROVEL_CSCoordinateSystem CSUnknownCoordinateSystem() { return csUnknown; }
    public static UInt32 SwapLongInt(UInt32 _v) { return (UInt32)SwapLongInt((Int32)_v); }
    public static Single SwapSingle(Single _v)
    {
      byte[] b = BitConverter.GetBytes(_v); Array.Reverse(b); return BitConverter.ToSingle(b, 0);
    }
    // A set of subtypes holds ordinals (bit k of the set is the flag 1 << k of the enum).
    public static SetTypes.Set<DRAROVEL_LayerSubType> ConvertSubTypeSet(DRAROVEL_LayerSubType _set)
    {
      var r = new SetTypes.Set<DRAROVEL_LayerSubType>();
      for (int k = 0; k < 31; k++) if (((int)_set & (1 << k)) != 0) r = r.Add(k);
      return r;
    }
    public static DRAROVEL_LayerSubType ConvertSubTypeSet(SetTypes.Set<DRAROVEL_LayerSubType> _set)
    {
      int r = 0;
      foreach (var t in _set) r |= 1 << (int)t;
      return (DRAROVEL_LayerSubType)r;
    }
  }
}
