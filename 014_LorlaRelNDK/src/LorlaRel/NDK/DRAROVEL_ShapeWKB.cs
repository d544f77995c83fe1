// What the WKB and GeoJSON shape readers of LorlaRel.NDK.Shapes.cs call and no file holds: the byte
// readers of the WKB body, the collection shape, and the two entry points that start the readers.
using System;
using System.Collections.Generic;

namespace LorlaRel.NDK
{
  /// <summary>A shape made of other shapes (a geometry collection).</summary>
  public class DRAROVEL_ShapeComplex : DRAROVEL_Shape
  {
    private readonly List<DRAROVEL_Shape> FShapes = new List<DRAROVEL_Shape>();
    public DRAROVEL_ShapeComplex() : this(DRAROVEL_DimensionType.gisDimensionType2D) { }
    public DRAROVEL_ShapeComplex(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim) { }
    public DRAROVEL_ShapeComplex(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
      : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown) { }
    public DRAROVEL_ShapeComplex(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
      : base(_source, _ptr, _mapped, _uid, _layer, _dim) { FShapeType = DRAROVEL_ShapeType.gisShapeTypeComplex; }

    public void AddShape(DRAROVEL_Shape _shp) { if (_shp != null) FShapes.Add(_shp); }
    public int ShapesCount { get { return FShapes.Count; } }
    public DRAROVEL_Shape GetShape(int _idx) { return FShapes[_idx]; }
  }

  public static partial class __Global
  {
    // ---- WKB body readers: a byte, a 32-bit count, a point of 2, 3 or 4 doubles, the type header
    private static byte wkbReadByte(byte[] _wkb, ref int _off) { return _wkb[_off++]; }

    private static uint wkbReadUInt32(bool _le, byte[] _wkb, ref int _off)
    {
      byte[] b = new byte[4];
      Array.Copy(_wkb, _off, b, 0, 4);
      _off += 4;
      if (_le != BitConverter.IsLittleEndian) Array.Reverse(b);
      return BitConverter.ToUInt32(b, 0);
    }

    private static double wkbReadDouble(bool _le, byte[] _wkb, ref int _off)
    {
      byte[] b = new byte[8];
      Array.Copy(_wkb, _off, b, 0, 8);
      _off += 8;
      if (_le != BitConverter.IsLittleEndian) Array.Reverse(b);
      return BitConverter.ToDouble(b, 0);
    }

    private static DRAROVEL_Point wkbReadPoint2D(bool _le, byte[] _wkb, ref int _off)
    {
      double x = wkbReadDouble(_le, _wkb, ref _off);
      return GisPoint(x, wkbReadDouble(_le, _wkb, ref _off));
    }

    /// <summary>A point of dimension 1 (XYZ), 2 (XYM) or 3 (XYZM).</summary>
    private static DRAROVEL_Point3D wkbReadPoint3D(bool _le, int _dim, byte[] _wkb, ref int _off)
    {
      DRAROVEL_Point3D p = GisPoint3DFrom2D(wkbReadPoint2D(_le, _wkb, ref _off));
      if (_dim == 1 || _dim == 3) p.Z = wkbReadDouble(_le, _wkb, ref _off);
      if (_dim == 2 || _dim == 3) p.M = wkbReadDouble(_le, _wkb, ref _off);
      return p;
    }

    /// <summary>Reads a type (ISO codes, or EWKB flags with an optional SRID) and gives it as an ISO code.</summary>
    private static void wkbReadType(ref uint _type, ref int _srid, ref bool _hasz, ref bool _hasm, bool _le, byte[] _wkb, ref int _off)
    {
      uint t = wkbReadUInt32(_le, _wkb, ref _off);
      if ((t & 0x20000000) != 0) _srid = (int)wkbReadUInt32(_le, _wkb, ref _off);
      uint code = t & 0x0FFFFFFF;
      uint iso = code / 1000;
      _hasz = (t & 0x80000000) != 0 || iso == 1 || iso == 3;
      _hasm = (t & 0x40000000) != 0 || iso == 2 || iso == 3;
      _type = code % 1000 + (_hasz ? 1000u : 0) + (_hasm ? 2000u : 0);
    }

    private static DRAROVEL_Shape wkbCreateShape(byte[] _wkb, bool _ewkb)
    {
      int off = 0, srid = 0, dim = 0;
      uint type = 0;
      bool hasz = false, hasm = false;
      DRAROVEL_Point[] ar = null;
      DRAROVEL_Point3D[] ar3 = null;
      if (_wkb == null || _wkb.Length < 5) return null;
      bool le = wkbReadByte(_wkb, ref off) == 1;
      wkbReadType(ref type, ref srid, ref hasz, ref hasm, le, _wkb, ref off);
      off = 0;  // the readers read the header again
      return wkbReadShape(ref type, ref dim, null, null, false, -1, null, ref le, ref off, _ewkb, _wkb, ref srid, ref hasz, ref hasm, ref ar, ref ar3);
    }

    /// <summary>A shape from WKB (OGC; ISO codes for Z/M).</summary>
    public static DRAROVEL_Shape GisCreateShapeFromWKB(byte[] _wkb) { return wkbCreateShape(_wkb, false); }

    /// <summary>A shape from EWKB (Z/M/SRID flags in the type).</summary>
    public static DRAROVEL_Shape GisCreateShapeFromEWKB(byte[] _wkb) { return wkbCreateShape(_wkb, true); }

    /// <summary>A shape from a GeoJSON geometry object (null when it is none the readers know).</summary>
    public static DRAROVEL_Shape GisCreateShapeFromJSON(string _json)
    {
      DRAROVEL_JSONObject obj = DRAROVEL_JSONObject.Parse(_json);
      return jsonReadPoint(obj, null, null, false, -1, null)
          ?? jsonReadMultiPoint(obj, null, null, false, -1, null)
          ?? jsonReadLineString(obj, null, null, false, -1, null)
          ?? jsonReadMultiLineString(obj, null, null, false, -1, null)
          ?? jsonReadPolygon(obj, null, null, false, -1, null)
          ?? jsonReadMultiPolygon(obj, null, null, false, -1, null);
    }
  }
}
