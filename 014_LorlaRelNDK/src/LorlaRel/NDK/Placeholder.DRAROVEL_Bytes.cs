// PLACEHOLDER until step 2 (branch t014b) brings the kit's DRAROVEL_Bytes: only the members the shapes call.
// A little-endian byte block seen from a position in a shared array.
using System;

namespace LorlaRel.NDK
{
  public class DRAROVEL_Bytes
  {
    public byte[] Memory;
    public int Position;

    public DRAROVEL_Bytes(int _size) { Memory = new byte[_size]; Position = 0; }
    public DRAROVEL_Bytes(byte[] _memory, int _position) { Memory = _memory; Position = _position; }

    public double ReadDouble(int _off) { return BitConverter.ToDouble(Memory, Position + _off); }
    public int ReadInt32(int _off) { return BitConverter.ToInt32(Memory, Position + _off); }
    public uint ReadUInt32(int _off) { return BitConverter.ToUInt32(Memory, Position + _off); }
    public float ReadSingle(int _off) { return BitConverter.ToSingle(Memory, Position + _off); }
    public byte ReadByte(int _off) { return Memory[Position + _off]; }
    public ushort ReadWord(int _off) { return BitConverter.ToUInt16(Memory, Position + _off); }
    public void CopyTo(byte[] _dst, int _dstOff, int _off, int _count) { Array.Copy(Memory, Position + _off, _dst, _dstOff, _count); }
    public void WriteDouble(int _off, double _v) { Array.Copy(BitConverter.GetBytes(_v), 0, Memory, Position + _off, 8); }
    public void WriteInt32(int _off, int _v) { Array.Copy(BitConverter.GetBytes(_v), 0, Memory, Position + _off, 4); }
    public void Inc(int _off) { WriteInt32(_off, ReadInt32(_off) + 1); }
    public void Move(int _from, int _to, int _count) { if (_count > 0) Array.Copy(Memory, Position + _from, Memory, Position + _to, _count); }
    /// <summary>Makes room for _size bytes from Position (a private copy when it grows).</summary>
    public void Grow(int _size)
    {
      if (Memory.Length - Position >= _size) return;
      byte[] m = new byte[Math.Max(_size, 2 * (Memory.Length - Position))];
      Array.Copy(Memory, Position, m, 0, Memory.Length - Position);
      Memory = m; Position = 0;
    }
    public void Reset() { Memory = new byte[0]; Position = 0; }
  }
}
