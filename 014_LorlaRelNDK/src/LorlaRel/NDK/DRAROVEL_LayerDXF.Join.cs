// What the DXF layer's files call and do not hold: the format's keywords, the field names the
// readers set, the header and table steps of setUp, the group scanner, the 4x4 matrices of the
// entity and insert transforms, the DXF colour table, the names under which the files' readers
// and helpers are called (joined to the members the files hold), and the export of one shape.
using System;
using System.Drawing;

namespace LorlaRel.NDK
{
  /// <summary>Names of the fields the DXF readers fill.</summary>
  public static class DxfNames
  {
    public const string DxfFnShape = "DXF_SHAPE";
    public const string DxfFnHandle = "DXF_HANDLE";
    public const string DxfFnLayer = "LAYER";
    public const string DxfFnELVATION = "ELEVATION";
    public const string DxfDefLayerZero = "0";
    public const string DxfShapePolyLine = "POLYLINE";
    public const string DxfShapeArc = "LINE";
  }

  public partial class DRAROVEL_LayerDXF
  {
    // DXF keywords (group 0/2/9 values)
    private const string GIS_RESERVED_KEYWORD_DXF_ASCII = "ASCII";
    private const string GIS_RESERVED_KEYWORD_DXF_BINARY = "AutoCAD Binary DXF";
    private const string GIS_RESERVED_KEYWORD_DXF_SECTION = "SECTION";
    private const string GIS_RESERVED_KEYWORD_DXF_ACADVER = "$ACADVER";
    private const string GIS_RESERVED_KEYWORD_DXF_HEADER = "HEADER";
    private const string GIS_RESERVED_KEYWORD_DXF_TABLE = "TABLE";
    private const string GIS_RESERVED_KEYWORD_DXF_DIMSTYLE = "DIMSTYLE";
    private const string GIS_RESERVED_KEYWORD_DXF_BLOCK = "BLOCK";
    private const string GIS_RESERVED_KEYWORD_DXF_EOF = "EOF";
    private const string GIS_RESERVED_KEYWORD_DXF_DEFAULT = "DEFAULT";
    private const string GIS_RESERVED_KEYWORD_DXF_ENTITIES = "ENTITIES";
    private const string GIS_RESERVED_KEYWORD_DXF_POINT = "POINT";
    private const string GIS_RESERVED_KEYWORD_DXF_LINE = "LINE";
    private const string GIS_RESERVED_KEYWORD_DXF_3DLINE = "3DLINE";
    private const string GIS_RESERVED_KEYWORD_DXF_ARC = "ARC";
    private const string GIS_RESERVED_KEYWORD_DXF_CIRCLE = "CIRCLE";
    private const string GIS_RESERVED_KEYWORD_DXF_ACADPROXYENTITY = "ACAD_PROXY_ENTITY";
    private const string GIS_RESERVED_KEYWORD_DXF_INSERT = "INSERT";
    private const string GIS_RESERVED_KEYWORD_DXF_TEXT = "TEXT";
    private const string GIS_RESERVED_KEYWORD_DXF_DIMENSION = "DIMENSION";
    private const string GIS_RESERVED_KEYWORD_DXF_3DFACE = "3DFACE";
    private const string GIS_RESERVED_KEYWORD_DXF_SHAPE = "SHAPE";
    private const string GIS_RESERVED_KEYWORD_DXF_MLINE = "MLINE";
    private const string GIS_RESERVED_KEYWORD_DXF_SEQEND = "SEQEND";
    private const string GIS_RESERVED_KEYWORD_DXF_SOLID = "SOLID";
    private const string GIS_RESERVED_KEYWORD_DXF_VERTEX = "VERTEX";
    private const string GIS_RESERVED_KEYWORD_DXF_POLYLINE = "POLYLINE";

    // fields of the entity records (AddPolygonRecord and its kin)
    private const string SKEY = "SKEY";
    private const string LAYER = DxfNames.DxfFnLayer;
    private const string THICKNESS = "THICKNESS";
    private const string GIS_FLD_TXT = "GIS_FLD_TXT";
    private const string GIS_FLD_TXT_TYPE_POINT = "POINT";
    private const string GIS_FLD_TXT_TYPE_LINE = "LINE";
    private const string GIS_FLD_TXT_TYPE_POLYGON = "POLYGON";
    private const string GIS_FLD_TXT_TYPE_PARAMETRIC = "PARAMETRIC";

    /// <summary>Names of the layers the file holds (sublayers are made for them).</summary>
    private DRAROVEL_StringList layerNames;
    private string fileFormat = "";
    private string acadVersion = "";

    /// <summary>Code page the file's text is read in, and the one it is given out in.</summary>
    public int CodePage, OutCodePage;

    public DRAROVEL_LayerDXF()
    {
      layerFlags = new DRAROVEL_StringList();
      blockVisibility = new DRAROVEL_StringList();
      layerNames = new DRAROVEL_StringList();
      defaultLayerName = GIS_RESERVED_KEYWORD_DXF_DEFAULT;
      blockScale = __Global.GisPoint3D(1, 1, 1);
    }

    /// <summary>The colours the layer starts with: those of its params.</summary>
    private void initializeColors() { }

    /// <summary>Sets the layer up for reading a file: its tables and its fields.</summary>
    private void initializeFile(DRAROVEL_LayerDXF _layer)
    {
      _layer.CreateTables();
      _layer.Items.Clear();
      _layer.layerNames.Clear();
      _layer.layerFlags.Clear();
      foreach (string f in new[] { DxfNames.DxfFnShape, DxfNames.DxfFnHandle, DxfNames.DxfFnLayer, SKEY, GIS_FLD_TXT, "COLOR", "DXF_COLOR", "DXF_LW" })
        if (_layer.FindField(f) < 0) _layer.AddFieldInternal(f, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
      foreach (string f in new[] { DxfNames.DxfFnELVATION, THICKNESS })
        if (_layer.FindField(f) < 0) _layer.AddFieldInternal(f, DRAROVEL_FieldType.gisFieldTypeFloat, 18, 6);
      _layer.addDxfFields(_layer);
    }

    /// <summary>Whether the current group has this code and (when given) this value.</summary>
    private bool fileId(int _code, string _value) { return IsGroupCodeValue(_code, _value); }

    /// <summary>Steps to the next group (records the readers did not take are passed over group by group).</summary>
    private void findNextSection() { ReadNextGroup(); }

    /// <summary>$ACADVER: the version the file was written by.</summary>
    private void doGetAcadver() { ReadNextGroup(); acadVersion = currentValue; }

    /// <summary>The HEADER section: version and extent, up to the end of the section.</summary>
    private void doHeader()
    {
      ReadNextGroup();
      while (!endOfData && !IsGroupCodeValue(0, ""))
      {
        if (IsGroupCodeValue(9, GIS_RESERVED_KEYWORD_DXF_ACADVER)) doGetAcadver();
        else if (IsGroupCodeValue(9, "$EXTMIN")) { ReadExtentMin(); continue; }
        else if (IsGroupCodeValue(9, "$EXTMAX")) { ReadExtentMax(); continue; }
        ReadNextGroup();
      }
    }

    /// <summary>A TABLE: the layer and line-style tables are read (LoadTables), then reading goes on after the table's start.</summary>
    private void doTable()
    {
      long pos = dataStream.Position;
      int code = groupCode; string value = currentValue; int progress = progressValue;
      LoadTables();
      dataStream.Position = pos;
      endOfData = dataStream.Position >= dataStream.Size;
      groupCode = code; currentValue = value; progressValue = progress;
      for (int i = 0; i < layerFlags.Count; i++) if (layerNames.IndexOf(layerFlags[i]) < 0) layerNames.Add(layerFlags[i]);
    }

    // ---- the names under which the readers' helpers are called
    private bool IsLayerAccepted(string _name) { return ShouldPassBlock(_name); }
    private bool IsSupportedLayerName(string _name) { return ShouldPassBlock(_name); }
    private DRAROVEL_LayerVector GetStyleLayer(string _name) { return findSubLayer(_name ?? defaultLayerName); }
    private DRAROVEL_LayerVector GetSubLayer(string _name) { return findSubLayer(_name ?? defaultLayerName); }
    private DRAROVEL_LayerVector FindSubLayer(string _name) { return findSubLayer(_name ?? defaultLayerName); }
    private DRAROVEL_LayerVector getLayer(string _name) { return findSubLayer(_name ?? defaultLayerName); }
    private void SetExtrusion(DRAROVEL_Point3D _normal) { PrepareEntityMatrix(_normal); }
    private void SetInsertTransform(DRAROVEL_Point3D _normal, DRAROVEL_Point3D _scale, double _angle, DRAROVEL_Point3D _pos) { PrepareInsertMatrix(_normal, _scale, _angle, _pos); }
    private DRAROVEL_Point3D TransformOcsPoint(DRAROVEL_Point3D _ptg) { return TransformPoint(_ptg); }
    private DRAROVEL_Point3D ReprojectPoint(DRAROVEL_Point3D _ptg) { return TransformPoint(_ptg); }
    private DRAROVEL_Point3D getCurrentLWPoint(DRAROVEL_Point3D _ptg) { return TransformPoint(_ptg); }
    /// <summary>The entity's own system (OCS) from its extrusion; points then go through TransformPoint.</summary>
    private void CorrectShapeWise(DRAROVEL_Point3D _extrusion) { PrepareEntityMatrix(_extrusion); }
    /// <summary>The entity's base point: its elevation is moved into the entity matrix.</summary>
    private void SetEntityOrigin(DRAROVEL_Point3D _ptg) { entityMatrix[3, 2] += _ptg.Z; }
    private void GisSetShapeZ(DRAROVEL_Point3D _ptg) { SetEntityOrigin(_ptg); }
    private DRAROVEL_LabelPositions GetLabelPosition(int _horz, int _vert) { return AlignToLabelPosition(_horz, _vert); }
    private string ReadTextString() { return CleanTextValue(); }
    public bool GetLayerVisibility(string _name) { int i = 0; return !layerFlags.Find(_name, out i) || !Equals(layerFlags.GetObject(i), 0); }
    public void SetLayerVisibility(string _name, bool _value)
    {
      int i = 0;
      if (layerFlags.Find(_name, out i)) layerFlags.SetObject(i, _value ? 1 : 0); else layerFlags.AddObject(_name, _value ? 1 : 0);
      if (SubLayers != null) foreach (object l in SubLayers) if (l is DRAROVEL_LayerAbstract && ((DRAROVEL_LayerAbstract)l).Name == _name) ((DRAROVEL_LayerAbstract)l).Active = _value;
    }

    /// <summary>Writes one shape as DXF entities.</summary>
    public void ExportShapeToDXF(DRAROVEL_BufferedStream _stream, DRAROVEL_Shape _shape) { writeShape(_stream, _shape); }

    /// <summary>Adds the fields of a sublayer that this layer lacks.</summary>
    private void MergeStructure(DRAROVEL_LayerVector _layer, bool _truncated) { if (_layer != null) ImportStructure(_layer); }
  }

  /// <summary>Polyline segment helpers.</summary>
  public static class T_Polyline
  {
    /// <summary>The arc of a bulged segment from _a to _b (the bulge, tan of a quarter of the arc's angle,
    /// in _a.M): centre, radii, start and end angles, rotation 0. False for a straight segment.</summary>
    public static bool CalculateBulge(DRAROVEL_Shape _shp, DRAROVEL_Point3D _a, DRAROVEL_Point3D _b, ref DRAROVEL_Point3D _center,
                                      ref double _rx, ref double _ry, ref double _start, ref double _end, ref double _rotation)
    {
      double bulge = _a.M;
      double dx = _b.X - _a.X, dy = _b.Y - _a.Y, chord = Math.Sqrt(dx * dx + dy * dy);
      if (bulge == 0 || chord == 0) return false;
      double theta = 4 * Math.Atan(bulge), r = chord / (2 * Math.Sin(theta / 2));
      double h = r * Math.Cos(theta / 2); // centre's distance from the chord's middle, to its left
      _center = __Global.GisPoint3D((_a.X + _b.X) / 2 - h * dy / chord, (_a.Y + _b.Y) / 2 + h * dx / chord, _a.Z);
      _rx = _ry = Math.Abs(r);
      _start = Math.Atan2(_a.Y - _center.Y, _a.X - _center.X);
      _end = _start + theta;
      _rotation = 0;
      return true;
    }
  }

  public static partial class __Global
  {
    /// <summary>The identity matrix (4x4; row 3 holds the translation).</summary>
    public static double[,] mtrx_fill()
    {
      var m = new double[4, 4];
      for (int i = 0; i < 4; i++) m[i, i] = 1;
      return m;
    }

    public static double[,] mtrx_multiply(double[,] _a, double[,] _b)
    {
      var m = new double[4, 4];
      for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++)
          for (int k = 0; k < 4; k++) m[i, j] += _a[i, k] * _b[k, j];
      return m;
    }

    public static DRAROVEL_Point3D mtrx_normalize(DRAROVEL_Point3D _v)
    {
      double l = Math.Sqrt(_v.X * _v.X + _v.Y * _v.Y + _v.Z * _v.Z);
      return l == 0 ? _v : GisPoint3D(_v.X / l, _v.Y / l, _v.Z / l);
    }

    public static DRAROVEL_Point3D mtrx_cross(DRAROVEL_Point3D _a, DRAROVEL_Point3D _b)
    {
      return GisPoint3D(_a.Y * _b.Z - _a.Z * _b.Y, _a.Z * _b.X - _a.X * _b.Z, _a.X * _b.Y - _a.Y * _b.X);
    }

    /// <summary>The matrix whose rows are the three axes.</summary>
    public static double[,] mtrx_transform(DRAROVEL_Point3D _ax, DRAROVEL_Point3D _ay, DRAROVEL_Point3D _az)
    {
      var m = mtrx_fill();
      m[0, 0] = _ax.X; m[0, 1] = _ax.Y; m[0, 2] = _ax.Z;
      m[1, 0] = _ay.X; m[1, 1] = _ay.Y; m[1, 2] = _ay.Z;
      m[2, 0] = _az.X; m[2, 1] = _az.Y; m[2, 2] = _az.Z;
      return m;
    }

    public static double[,] mtrx_translate(DRAROVEL_Point3D _p) { var m = mtrx_fill(); m[3, 0] = _p.X; m[3, 1] = _p.Y; m[3, 2] = _p.Z; return m; }
    public static double[,] mtrx_inv_translate(DRAROVEL_Point3D _p) { var m = mtrx_fill(); m[3, 0] = -_p.X; m[3, 1] = -_p.Y; m[3, 2] = -_p.Z; return m; }
    public static double[,] mtrx_scale(DRAROVEL_Point3D _s) { var m = mtrx_fill(); m[0, 0] = _s.X; m[1, 1] = _s.Y; m[2, 2] = _s.Z; return m; }

    /// <summary>Rotation about Z by the angle of the cosine and sine given.</summary>
    public static double[,] mtrx_rotate(double _cos, double _sin)
    {
      var m = mtrx_fill();
      m[0, 0] = _cos; m[0, 1] = -_sin; m[1, 0] = _sin; m[1, 1] = _cos;
      return m;
    }

    public static DRAROVEL_Extent3D GisNoWorld3D()
    {
      return new DRAROVEL_Extent3D(double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, -double.MaxValue, -double.MaxValue, -double.MaxValue, -double.MaxValue);
    }

    public static bool GisIsNoWorld3D(DRAROVEL_Extent3D _ext) { return _ext.XMin > _ext.XMax || _ext.YMin > _ext.YMax; }

    /// <summary>The DXF colour index table: red, green and blue of each of the 256 indexes.</summary>
    public static readonly int[][] GIS_DXF_COLOR = dxfColors();

    private static int[][] dxfColors()
    {
      var t = new int[256][];
      int[][] basic = { new[] { 0, 0, 0 }, new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 },
                        new[] { 0, 0, 255 }, new[] { 255, 0, 255 }, new[] { 255, 255, 255 }, new[] { 128, 128, 128 }, new[] { 192, 192, 192 } };
      for (int i = 0; i < 10; i++) t[i] = basic[i];
      double[] value = { 1.0, 1.0, 0.8, 0.8, 0.6, 0.6, 0.5, 0.5, 0.3, 0.3 };
      for (int i = 10; i < 250; i++)
      {
        double h = (i / 10 - 1) * 15.0, v = value[i % 10], s = i % 2 == 0 ? 1.0 : 0.5;
        Color c = hsv(h, s, v);
        t[i] = new[] { (int)c.R, c.G, c.B };
      }
      for (int i = 250; i < 256; i++) { int g = 51 + (i - 250) * 41; t[i] = new[] { g, g, g }; }
      return t;
    }

    private static Color hsv(double _h, double _s, double _v)
    {
      double c = _v * _s, x = c * (1 - Math.Abs(_h / 60 % 2 - 1)), m = _v - c, r = 0, g = 0, b = 0;
      if (_h < 60) { r = c; g = x; } else if (_h < 120) { r = x; g = c; } else if (_h < 180) { g = c; b = x; }
      else if (_h < 240) { g = x; b = c; } else if (_h < 300) { r = x; b = c; } else { r = c; b = x; }
      return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
    }
  }
}

namespace LorlaRel.RTL
{
  /// <summary>A set given by its members.</summary>
  public class DRAROVEL_Set<T> : System.Collections.Generic.List<T> where T : struct
  {
    public DRAROVEL_Set(params T[] _items) : base(_items) { }
  }

  public static partial class __Global
  {
    public static SetTypes.Set<T> ConvertShapeSet<T>(DRAROVEL_Set<T> _set) where T : struct { return SetTypes.Set<T>.FromData(_set.ToArray()); }
  }

  public static partial class __Global
  {
    public static byte GetRValue(uint _c) { return GetRValue((int)_c); }
    public static byte GetGValue(uint _c) { return GetGValue((int)_c); }
    public static byte GetBValue(uint _c) { return GetBValue((int)_c); }
  }

  public static class RTLConsts
  {
    /// <summary>Start of a text format's description.</summary>
    public const string SGIS_TXTFORMAT_FAMILY = "DXF ";
  }
}
