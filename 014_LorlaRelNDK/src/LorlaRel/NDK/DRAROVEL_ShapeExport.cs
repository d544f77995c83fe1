// What the ESRI shape reader and the hex exports of __Global.cs call and no file holds: the shape's
// geometry written as ESRI shape bytes (ExportToVAR) and as WKB (ExportToWKB), the curve strokers,
// and the multipatch's part descriptors, normals, textures and materials.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Four ints a part, built by GisPartDescriptor.
  /// </summary>
  public struct DRAROVEL_PartDescriptor { public int PartType, Priority, Material, Texture; }
  public struct DRAROVEL_SingleVector { public float X, Y, Z; }

  public struct DRAROVEL_Material
  {
    public DRAROVEL_CompressionType CompressionType;
    public bool HasColor, HasEdgeColor, HasEdgeWidth, HasTransparency, HasShininess, HasTextureMap, HasCullBackFaces, HasSharedTexture;
    public Color Color, EdgeColor;
    public int EdgeWidth, Transparency, Shininess, Bpp, Width, Height, Size, SharedTextureIndex;
    public byte[] Buffer;
  }

  /// <summary>A resizable list of a multipatch's per-part or per-vertex records.</summary>
  public class DRAROVEL_ResizableList<T> : List<T>
  {
    /// <summary>
    /// Drops every existing entry and refills with _count default values, so it sets a size rather
    /// than keeping contents.
    /// </summary>
    public void Resize(int _count) { Clear(); for (int i = 0; i < _count; i++) Add(default(T)); }
  }

  public class DRAROVEL_MaterialList : DRAROVEL_ResizableList<DRAROVEL_Material> { public DRAROVEL_CompressionType CompressionType; }

  public class DRAROVEL_TextureList
  {
    public int[] PartOffsets = new int[0];
    public float[] Coords = new float[0];
    public int CoordSize;
    /// <summary>
    /// Coords is a flat array of _coords records, each _coordSize floats long. Resize replaces both
    /// arrays, losing earlier offsets and coordinates.
    /// </summary>
    public void Resize(int _parts, int _coords, int _coordSize) { PartOffsets = new int[_parts]; Coords = new float[_coords * _coordSize]; CoordSize = _coordSize; }
    public void SetPartOffset(int _part, int _offset) { PartOffsets[_part] = _offset; }
    public void SetTextureCoord(int _idx, float _v) { Coords[_idx] = _v; }
  }

  public partial class DRAROVEL_ShapeMultiPatch
  {
    public bool HasPartDescriptors, HasNormals, HasTextures, HasMaterials;
    public readonly DRAROVEL_ResizableList<DRAROVEL_PartDescriptor> PartDescriptors = new DRAROVEL_ResizableList<DRAROVEL_PartDescriptor>();
    public readonly DRAROVEL_ResizableList<DRAROVEL_SingleVector> Normals = new DRAROVEL_ResizableList<DRAROVEL_SingleVector>();
    public readonly DRAROVEL_TextureList Textures = new DRAROVEL_TextureList();
    public readonly DRAROVEL_MaterialList Materials = new DRAROVEL_MaterialList();
  }

  public abstract partial class DRAROVEL_Shape
  {
    public virtual void AddPointUnconditional3D(DRAROVEL_Point3D _ptg) { AddPoint3D(_ptg); }

    public void SetPartType(int _part, DRAROVEL_PartType _type)
    {
      // A missing block is created big enough for the current parts, then grown to reach _part.
      // Each type is one int at _part * 4.
      if (FPartTypes == null) FPartTypes = new DRAROVEL_Bytes(4 * Math.Max(1, GetNumParts()));
      FPartTypes.Grow(4 * (_part + 1));
      FPartTypes.WriteInt32(_part * 4, (int)_type);
    }

    public DRAROVEL_PartType GetPartType(int _part)
    {
      // Without a part-type block, every part reads as gisPartTypeRing.
      return FPartTypes == null ? DRAROVEL_PartType.gisPartTypeRing : (DRAROVEL_PartType)FPartTypes.ReadInt32(_part * 4);
    }

    /// <summary>Adds the points of an elliptic arc around _center from _start to _stop (radians), turned by _rotation.</summary>
    public void StrokeArc(DRAROVEL_Point3D _center, double _rx, double _ry, double _start, double _stop, double _rotation, int _segments)
    {
      // Adds n + 1 points including both ends, and treats fewer than one segment as one. With
      // centre (0,0), rx = ry = 1, start 0, stop pi/2, no rotation and 2 segments, the points are
      // (1,0), about (0.707,0.707) and (0,1). Z and M come from the centre.
      int n = Math.Max(1, _segments);
      double cr = Math.Cos(_rotation), sr = Math.Sin(_rotation);
      for (int i = 0; i <= n; i++)
      {
        double a = _start + (_stop - _start) * i / n;
        double x = _rx * Math.Cos(a), y = _ry * Math.Sin(a);
        AddPoint3D(new DRAROVEL_Point3D(_center.X + x * cr - y * sr, _center.Y + x * sr + y * cr, _center.Z, _center.M));
      }
    }

    private int esriType()
    {
      // The code is picked by shape kind and by whether the dimension carries Z, M or both. A
      // multipatch has a single code, and any other kind gives 0.
      bool z = FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM;
      bool m = FDimension == DRAROVEL_DimensionType.gisDimensionTypeM || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM;
      switch (FShapeType)
      {
        case DRAROVEL_ShapeType.gisShapeTypePoint: return z && m ? 0x0B : z ? 0x09 : m ? 0x15 : 0x01;
        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: return z && m ? 0x12 : z ? 0x14 : m ? 0x1C : 0x08;
        case DRAROVEL_ShapeType.gisShapeTypeArc: return z && m ? 0x0D : z ? 0x0A : m ? 0x17 : 0x03;
        case DRAROVEL_ShapeType.gisShapeTypePolygon: return z && m ? 0x0F : z ? 0x13 : m ? 0x19 : 0x05;
        case DRAROVEL_ShapeType.gisShapeTypeMultiPatch: return 0x20;
        default: return 0;
      }
    }

    /// <summary>The geometry as ESRI shape bytes (the record content of a .shp file), in a byte array.</summary>
    public void ExportToVAR(ref object _data)
    {
      int type = esriType();
      // A multipatch always writes Z and M sections, whatever its dimension.
      bool z = FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM || FShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPatch;
      bool m = FDimension == DRAROVEL_DimensionType.gisDimensionTypeM || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM || FShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPatch;
      MemoryStream ms = new MemoryStream();
      BinaryWriter w = new BinaryWriter(ms);
      // Locking at the projection level makes GetPoint3D return the stored layer coordinates. The
      // finally block unlocks even when writing fails.
      Lock(DRAROVEL_Lock.gisLockProjection);
      try
      {
        w.Write(type);
        List<DRAROVEL_Point3D> pts = new List<DRAROVEL_Point3D>();
        for (int i = 0; i < GetNumParts(); i++) for (int j = 0; j < GetPartSize(i); j++) pts.Add(GetPoint3D(i, j));
        if (FShapeType == DRAROVEL_ShapeType.gisShapeTypePoint)
        {
          // An empty point shape writes a default point.
          DRAROVEL_Point3D p = pts.Count > 0 ? pts[0] : new DRAROVEL_Point3D();
          w.Write(p.X); w.Write(p.Y);
          if (z) w.Write(p.Z);
          if (m) w.Write(p.M);
        }
        else
        {
          // After the box come the part count, the point count, each part's first point index and,
          // for a multipatch, each part's type; a multipoint writes only its point count. Then
          // come all XY pairs, the Z range and Z values, and the M range and M values. A 2D arc of
          // 1 part and 3 points takes 4 + 32 + 4 + 4 + 4 + 48 = 96 bytes.
          DRAROVEL_Extent ext = Extent;
          w.Write(ext.XMin); w.Write(ext.YMin); w.Write(ext.XMax); w.Write(ext.YMax);
          if (FShapeType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
          {
            w.Write(GetNumParts());
            w.Write(pts.Count);
            for (int i = 0; i < GetNumParts(); i++) w.Write(FParts.ReadInt32(40 + i * 4));
            if (FShapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPatch)
              for (int i = 0; i < GetNumParts(); i++) w.Write((int)GetPartType(i));
          }
          else w.Write(pts.Count);
          foreach (DRAROVEL_Point3D p in pts) { w.Write(p.X); w.Write(p.Y); }
          // These ranges are the cached FPointsZMin..Max and FPointsMMin..Max, current as of the
          // last FUpdateExtent.
          if (z) { w.Write(FPointsZMin); w.Write(FPointsZMax); foreach (DRAROVEL_Point3D p in pts) w.Write(p.Z); }
          if (m) { w.Write(FPointsMMin); w.Write(FPointsMMax); foreach (DRAROVEL_Point3D p in pts) w.Write(p.M); }
        }
      }
      finally { Unlock(); }
      _data = ms.ToArray();
    }

    /// <summary>The geometry as little-endian WKB (ISO codes: +1000 Z, +2000 M, +3000 ZM), in a byte array.</summary>
    public void ExportToWKB(ref object _data)
    {
      MemoryStream ms = new MemoryStream();
      BinaryWriter w = new BinaryWriter(ms);
      bool z = FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM;
      bool m = FDimension == DRAROVEL_DimensionType.gisDimensionTypeM || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM;
      // dim is added to each base code, so a ZM line string is 2 + 3000 = 3002.
      uint dim = (uint)((z ? 1000 : 0) + (m ? 2000 : 0));
      Action<DRAROVEL_Point3D> pt = p => { w.Write(p.X); w.Write(p.Y); if (z) w.Write(p.Z); if (m) w.Write(p.M); };
      // A line string or ring is written as its point count followed by its points.
      Action<int> part = i => { w.Write(GetPartSize(i)); for (int j = 0; j < GetPartSize(i); j++) pt(GetPoint3D(i, j)); };
      Lock(DRAROVEL_Lock.gisLockProjection);
      try
      {
        // Byte order 1 means little-endian, which matches what BinaryWriter writes.
        w.Write((byte)1);
        switch (FShapeType)
        {
          case DRAROVEL_ShapeType.gisShapeTypePoint:
            // Only the first point of a point shape is written.
            w.Write(1 + dim); pt(GetPoint3D(0, 0)); break;
          case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
            w.Write(4 + dim); w.Write(GetNumPoints());
            // Each point of a multipoint is a full point record with its own byte order and type.
            for (int i = 0; i < GetNumParts(); i++) for (int j = 0; j < GetPartSize(i); j++) { w.Write((byte)1); w.Write(1 + dim); pt(GetPoint3D(i, j)); }
            break;
          case DRAROVEL_ShapeType.gisShapeTypeArc:
            // One part gives a plain line string. More parts give a multi line string whose
            // members each carry their own header.
            if (GetNumParts() == 1) { w.Write(2 + dim); part(0); }
            else { w.Write(5 + dim); w.Write(GetNumParts()); for (int i = 0; i < GetNumParts(); i++) { w.Write((byte)1); w.Write(2 + dim); part(i); } }
            break;
          case DRAROVEL_ShapeType.gisShapeTypePolygon:
            // A polygon writes its parts as rings in order, with no header per ring.
            w.Write(3 + dim); w.Write(GetNumParts()); for (int i = 0; i < GetNumParts(); i++) part(i); break;
          default:
            throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_UNSUPPORTEDWKB), "", (int)FShapeType);
        }
      }
      finally { Unlock(); }
      _data = ms.ToArray();
    }
  }

  public static partial class __Global
  {
    /// <summary>
    /// True when any bit of _flag is set in _value.
    /// </summary>
    private static bool nonew(uint _flag, uint _value) { return (_value & _flag) != 0; }

    private static DRAROVEL_DimensionType dimensionFromFlags(bool _z, bool _m)
    {
      if (_z && _m) return DRAROVEL_DimensionType.gisDimensionTypeZM;
      if (_z) return DRAROVEL_DimensionType.gisDimensionTypeZ;
      if (_m) return DRAROVEL_DimensionType.gisDimensionTypeM;
      return DRAROVEL_DimensionType.gisDimensionType2D;
    }

    public static double GisPoint2Point(DRAROVEL_Point _a, DRAROVEL_Point _b) { return Hypot(_b.X - _a.X, _b.Y - _a.Y); }

    public static DRAROVEL_PartDescriptor GisPartDescriptor(int _type, int _priority, int _material, int _texture)
    {
      return new DRAROVEL_PartDescriptor { PartType = _type, Priority = _priority, Material = _material, Texture = _texture };
    }

    public static DRAROVEL_SingleVector GisSingleVector(float _x, float _y, float _z) { return new DRAROVEL_SingleVector { X = _x, Y = _y, Z = _z }; }

    /// <summary>Centre, radius and start/stop angles of the circle through three points; false when they lie on a line.</summary>
    public static bool GisArcFrom3Points(DRAROVEL_Point _p1, DRAROVEL_Point _p2, DRAROVEL_Point _p3,
                                         ref DRAROVEL_Point _center, ref double _radius, ref double _start, ref double _stop)
    {
      // d is zero exactly when the three points lie on a line, and below 1e-12 it is treated as
      // such. Tracing (1,0), (0,1), (-1,0) gives d = 4 and s1 = s2 = s3 = 1; the centre comes out
      // (0,0) and the radius 1.
      double d = 2 * (_p1.X * (_p2.Y - _p3.Y) + _p2.X * (_p3.Y - _p1.Y) + _p3.X * (_p1.Y - _p2.Y));
      if (Math.Abs(d) < 1e-12) return false;
      double s1 = _p1.X * _p1.X + _p1.Y * _p1.Y, s2 = _p2.X * _p2.X + _p2.Y * _p2.Y, s3 = _p3.X * _p3.X + _p3.Y * _p3.Y;
      _center = GisPoint((s1 * (_p2.Y - _p3.Y) + s2 * (_p3.Y - _p1.Y) + s3 * (_p1.Y - _p2.Y)) / d,
                         (s1 * (_p3.X - _p2.X) + s2 * (_p1.X - _p3.X) + s3 * (_p2.X - _p1.X)) / d);
      _radius = GisPoint2Point(_center, _p1);
      _start = Math.Atan2(_p1.Y - _center.Y, _p1.X - _center.X);
      _stop = Math.Atan2(_p3.Y - _center.Y, _p3.X - _center.X);
      double mid = Math.Atan2(_p2.Y - _center.Y, _p2.X - _center.X);
      // go the way that passes the middle point
      double ccw = (_stop - _start + 2 * TWOPI) % TWOPI, cm = (mid - _start + 2 * TWOPI) % TWOPI;
      if (cm <= ccw) _stop = _start + ccw; else _stop = _start - (TWOPI - ccw);
      return true;
    }

    /// <summary>A point of the cubic Bezier curve of four points at parameter _u (0..1).</summary>
    public static DRAROVEL_Point GisGetPointFromSpline(double _u, DRAROVEL_Point[] _pts)
    {
      // u = 0 gives _pts[0] and u = 1 gives _pts[3]; the two middle points only pull the curve.
      // _pts needs at least four entries.
      double v = 1 - _u;
      return GisPoint(v * v * v * _pts[0].X + 3 * v * v * _u * _pts[1].X + 3 * v * _u * _u * _pts[2].X + _u * _u * _u * _pts[3].X,
                      v * v * v * _pts[0].Y + 3 * v * v * _u * _pts[1].Y + 3 * v * _u * _u * _pts[2].Y + _u * _u * _u * _pts[3].Y);
    }

    /// <summary>Adds the points of the quadratic Bezier curve from _p0 to _p1 pulled by _ctrl.</summary>
    private static void StrokeBesier(DRAROVEL_Shape _shp, DRAROVEL_Point _p0, DRAROVEL_Point _p1, DRAROVEL_Point _ctrl, bool _long, double _radius)
    {
      // Adds ten points at u = 0.1 up to 1, so _p0 itself is not added and the last point is _p1.
      // At u = 0.5 the point is 0.25 _p0 + 0.5 _ctrl + 0.25 _p1. Points go through AddPoint, so
      // they land in the shape's last part.
      for (int i = 1; i <= 10; i++)
      {
        double u = i / 10.0, v = 1 - u;
        _shp.AddPoint(GisPoint(v * v * _p0.X + 2 * v * u * _ctrl.X + u * u * _p1.X, v * v * _p0.Y + 2 * v * u * _ctrl.Y + u * u * _p1.Y));
      }
    }
  }
}
