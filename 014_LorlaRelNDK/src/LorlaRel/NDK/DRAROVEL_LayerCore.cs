// The layer bases the kit's files derive from and call: DRAROVEL_LayerAbstract and the in-memory
// DRAROVEL_LayerVector (shapes, uids, fields, cursor, extent, merge and direct write).
using System;
using System.Collections;
using System.Collections.Generic;

namespace LorlaRel.NDK
{
  public enum DRAROVEL_FieldType { gisFieldTypeString, gisFieldTypeNumber, gisFieldTypeFloat, gisFieldTypeBoolean, gisFieldTypeDate }

  public enum DRAROVEL_FieldFlags { gisFieldFlagVisible, gisFieldFlagSaveable, gisFieldFlagExportable }

  /// <summary>A layer's field: its name, type and size, and their pending new values.</summary>
  public class DRAROVEL_FieldInfo
  {
    public string Name, NewName;
    public DRAROVEL_FieldType FieldType;
    public int Width, NewWidth, Decimal, NewDecimal;
    public bool Deleted, Temporary;
    /// <summary>The name the field is written under (PrepareExportFieldNames).</summary>
    public string ExportName;
  }

  /// <summary>Field values kept with a mapped shape.</summary>
  public class DRAROVEL_FieldList : List<object>
  {
    public void CopyTo(DRAROVEL_FieldList _target) { _target.Clear(); _target.AddRange(this); }
  }

  public abstract partial class DRAROVEL_LayerAbstract : DRAROVEL_BaseObjectDisposable
  {
    protected internal DRAROVEL_Extent FExtent = __Global.GisNoWorld();
    protected internal DRAROVEL_CSCoordinateSystem FCS;
    protected internal DRAROVEL_LayerSubType FSubType;
    protected internal DateTime FAge;

    public string Name = "";
    public string Caption = "";
    public string Path = "";
    public bool Active = true;
    public bool IsModified;
    public DRAROVEL_Viewer Viewer;
    public DRAROVEL_LayerAbstract ParentLayer;
    public DRAROVEL_LayerTransform Transform;
    public DRAROVEL_ObjectList SubLayers = new DRAROVEL_ObjectList(false);
    /// <summary>The field whose value names the sublayer a shape is drawn with.</summary>
    public string SubLayersField = "";
    public readonly DRAROVEL_Layer3D View3D = new DRAROVEL_Layer3D();
    /// <summary>The layer's look: a vector section for vector layers, a pixel section for pixel layers.</summary>
    public DRAROVEL_ParamsSection Params;

    public DRAROVEL_CSCoordinateSystem CS
    {
      get { if (FCS == null) FCS = new DRAROVEL_CSCoordinateSystem(); return FCS; }
      set { setCS(value); }
    }
    protected virtual void setCS(DRAROVEL_CSCoordinateSystem _value) { FCS = _value; }

    public virtual DRAROVEL_Extent Extent { get { return FExtent; } set { setExtent(value); } }

    public virtual DRAROVEL_Extent3D Extent3D
    {
      get { return new DRAROVEL_Extent3D(FExtent.XMin, FExtent.YMin, 0, 0, FExtent.XMax, FExtent.YMax, 0, 0); }
      set { FExtent = __Global.GisExtent(value.XMin, value.YMin, value.XMax, value.YMax); }
    }

    /// <summary>Sets the layer up once (setUp); vector layers also count their extent.</summary>
    public virtual void Open() { if (FIsOpened) return; setUp(); FIsOpened = true; }

    /// <summary>Whether a path may be opened by this kind of layer (format layers look at the file).</summary>
    public virtual bool PreRecognize(string _path, ref string _newPath) { return !string.IsNullOrEmpty(_path); }

    /// <summary>Writes what changed (overridden by layers that have a store).</summary>
    public virtual void SaveData() { IsModified = false; }

    /// <summary>Saves this layer and its sublayers.</summary>
    public virtual void SaveAll()
    {
      SaveData();
      if (SubLayers != null) foreach (object l in SubLayers) if (l is DRAROVEL_LayerAbstract) ((DRAROVEL_LayerAbstract)l).SaveAll();
    }

    public virtual void RecalcExtent() { }

    // layer units <-> viewer units, through WGS84 when the two systems differ
    public DRAROVEL_Point Project(DRAROVEL_Point _ptg)
    {
      if (Viewer == null || !CS.CanConvert(Viewer.CS)) return _ptg;
      return Viewer.CS.FromWGS(CS.ToWGS(_ptg));
    }
    public void Project_Ref(ref DRAROVEL_Point _ptg) { _ptg = Project(_ptg); }
    public DRAROVEL_Point Unproject(DRAROVEL_Point _ptg)
    {
      if (Viewer == null || !CS.CanConvert(Viewer.CS)) return _ptg;
      return CS.FromWGS(Viewer.CS.ToWGS(_ptg));
    }
    public void Project3D_Ref(ref DRAROVEL_Point3D _ptg)
    {
      DRAROVEL_Point p = Project(__Global.GisPoint2DFrom3D(_ptg)); _ptg.X = p.X; _ptg.Y = p.Y;
    }
    public DRAROVEL_Point3D Unproject3D(DRAROVEL_Point3D _ptg)
    {
      DRAROVEL_Point p = Unproject(__Global.GisPoint2DFrom3D(_ptg)); _ptg.X = p.X; _ptg.Y = p.Y; return _ptg;
    }

    public virtual MetaClass GetMetaClass() { return MetaClass.Instance; }

    public new class MetaClass : DRAROVEL_BaseObject.MetaClass
    {
      internal static new readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_LayerAbstract); } }
    }
  }

  public enum DRAROVEL_3DLayerType { gis3DLayerTypeOff, gis3DLayerTypeShapes, gis3DLayerTypeDem }

  /// <summary>How a layer shows in the 3D view.</summary>
  public class DRAROVEL_Layer3D { public DRAROVEL_3DLayerType Mode = DRAROVEL_3DLayerType.gis3DLayerTypeShapes; }

  /// <summary>A layer inside another: its own name and params, the shapes and fields of its parent.</summary>
  public class DRAROVEL_SubLayerVector : DRAROVEL_LayerVector
  {
    public override int FindField(string _name)
    {
      DRAROVEL_LayerVector parent = ParentLayer as DRAROVEL_LayerVector;
      return parent == null ? base.FindField(_name) : parent.FindField(_name);
    }
  }

  /// <summary>A layer's own transformation of coordinates (on when Active).</summary>
  public class DRAROVEL_LayerTransform { public bool Active; }

  public partial class DRAROVEL_LayerVector : DRAROVEL_LayerAbstract
  {
    private int lastUid;
    private int cursorPos = -1;
    private DRAROVEL_Extent cursorExtent;
    private DRAROVEL_ShapeType directType;
    private DRAROVEL_DimensionType directDim;

    /// <summary>The shapes of the layer, in the order added.</summary>
    public readonly List<DRAROVEL_Shape> Items = new List<DRAROVEL_Shape>();
    public readonly List<DRAROVEL_FieldInfo> Fields = new List<DRAROVEL_FieldInfo>();
    public bool DirectMode;
    public bool IgnoreShapeParams;
    public DRAROVEL_DimensionType DefaultDimension = DRAROVEL_DimensionType.gisDimensionType2D;
    public new DRAROVEL_ParamsSectionVector Params { get { return (DRAROVEL_ParamsSectionVector)base.Params; } set { base.Params = value; } }

    /// <summary>Cursor 0, the layer's own (FindFirst/FindNext), is opened here.</summary>
    public DRAROVEL_LayerVector() { base.Params = new DRAROVEL_ParamsSectionVector(); cursorOpen(); }

    protected override void doDestroy() { Items.Clear(); base.doDestroy(); }

    /// <summary>The highest uid in the layer (a layer over a store answers for the store).</summary>
    public virtual int GetLastUid()
    {
      foreach (DRAROVEL_Shape s in Items) if (s.Uid > lastUid) lastUid = s.Uid;
      return lastUid;
    }

    private int newUid() { lastUid = GetLastUid() + 1; return lastUid; }

    public virtual int FindField(string _name)
    {
      for (int i = 0; i < Fields.Count; i++)
        if (!Fields[i].Deleted && string.Equals(Fields[i].NewName, _name, StringComparison.OrdinalIgnoreCase)) return i;
      return -1;
    }

    public DRAROVEL_FieldInfo FieldInfo(int _idx) { return Fields[_idx]; }

    public void AddField(string _name, DRAROVEL_FieldType _type, int _width, int _decimal) { AddFieldInternal(_name, _type, _width, _decimal); }

    public void AddFieldInternal(string _name, DRAROVEL_FieldType _type, int _width, int _decimal)
    {
      if (FindField(_name) >= 0) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_FIELDNOEXIST), _name, 0);
      Fields.Add(new DRAROVEL_FieldInfo { Name = _name, NewName = _name, FieldType = _type, Width = _width, NewWidth = _width, Decimal = _decimal, NewDecimal = _decimal });
      IsModified = true;
    }

    /// <summary>Takes the field structure of another layer.</summary>
    public virtual void ImportStructure(DRAROVEL_LayerVector _layer)
    {
      foreach (DRAROVEL_FieldInfo f in _layer.Fields)
        if (!f.Deleted && FindField(f.NewName) < 0) AddFieldInternal(f.NewName, f.FieldType, f.NewWidth, f.NewDecimal);
    }

    /// <summary>A new empty shape of a kind, added to the layer.</summary>
    public DRAROVEL_Shape CreateShape(DRAROVEL_ShapeType _type) { return CreateShape(_type, DefaultDimension); }

    public virtual DRAROVEL_Shape CreateShape(DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
    {
      DRAROVEL_Shape shp;
      switch (_type)
      {
        case DRAROVEL_ShapeType.gisShapeTypePoint: shp = new DRAROVEL_ShapePoint(null, null, false, newUid(), this, _dim); break;
        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: shp = new DRAROVEL_ShapeMultiPoint(null, null, false, newUid(), this, _dim); break;
        case DRAROVEL_ShapeType.gisShapeTypeArc: shp = new DRAROVEL_ShapeArc(null, null, false, newUid(), this, _dim); break;
        case DRAROVEL_ShapeType.gisShapeTypePolygon: shp = new DRAROVEL_ShapePolygon(null, null, false, newUid(), this, _dim); break;
        case DRAROVEL_ShapeType.gisShapeTypeMultiPatch: shp = new DRAROVEL_ShapeMultiPatch(null, null, false, newUid(), this, _dim); break;
        default: return null;
      }
      shp.inLayerItems = true;
      Items.Add(shp);
      IsModified = true;
      return shp;
    }

    /// <summary>Adds a copy of a shape, with a new uid and the values of the fields both layers have.</summary>
    public DRAROVEL_Shape AddShape(DRAROVEL_Shape _shp) { return AddShape(_shp, true); }

    public virtual DRAROVEL_Shape AddShape(DRAROVEL_Shape _shp, bool _copy)
    {
      if (_shp == null) return null;
      DRAROVEL_Shape shp = _copy ? _shp.CreateCopy() : _shp;
      DRAROVEL_LayerVector src = _shp.Layer;
      shp.fieldValues = new List<object>();
      shp.FUid = newUid();
      shp.FLayer = this;
      shp.FIsDeleted = false;
      shp.inLayerItems = true;
      if (src != null && src != this) { shp.CopyFields(_shp); }
      else shp.fieldValues.AddRange(_shp.fieldValues);
      Items.Add(shp);
      if (!shp.IsEmpty) Extent = __Global.GisMaxExtent(Extent, shp.Extent);
      IsModified = true;
      return shp;
    }

    public DRAROVEL_Shape GetShape(int _uid) { return GetShape(_uid, 0); }

    /// <summary>The shape of a uid as the layer serves it (an edited copy first).</summary>
    public virtual DRAROVEL_Shape GetShape(int _uid, int _cursor)
    {
      foreach (DRAROVEL_Shape s in Items) if (s.Uid == _uid) return s;
      return null;
    }

    /// <summary>Marks the shape of a uid deleted (through its edited copy); SaveData drops it.</summary>
    public virtual void Delete(int _uid)
    {
      DRAROVEL_Shape shp = GetShape(_uid);
      if (shp != null) shp.MakeEditable().IsDeleted = true;
    }

    public override void SaveData()
    {
      Items.RemoveAll(s => s.IsDeleted);
      foreach (DRAROVEL_Shape s in Items) s.FIsModified = false;
      base.SaveData();
    }

    /// <summary>Drops every shape that SaveData has not kept (for this in-memory layer: all of them).</summary>
    public virtual void RevertShapes()
    {
      Items.Clear();
      IsModified = false;
    }

    public override void RecalcExtent()
    {
      DRAROVEL_Extent ext = __Global.GisNoWorld();
      foreach (DRAROVEL_Shape s in Loop()) ext = __Global.GisMaxExtent(ext, s.Extent);
      Extent = ext;
    }

    // ---- cursors: the in-memory shapes (Items) walked by numbered cursors; file layers override
    // cursorFirst/Next/Eof/Shape to serve their own shapes and fall back on the *Internal ones.
    public struct T_cursorState
    {
      public bool curInUse, curViewerCS, curSkipDeleted;
      public DRAROVEL_Extent curExtent;
      public string curQuery;
      public int curPos;
    }
    protected internal T_cursorState[] cursorState = new T_cursorState[0];
    public string Scope = "";
    protected internal SetTypes.Set<DRAROVEL_ShapeType> FSupportedShapes;
    protected internal SetTypes.Set<DRAROVEL_DimensionType> FSupportedDimensions;
    public SetTypes.Set<DRAROVEL_ShapeType> SupportedShapes { get { return FSupportedShapes; } set { FSupportedShapes = value; } }
    public SetTypes.Set<DRAROVEL_DimensionType> SupportedDimensions { get { return FSupportedDimensions; } set { FSupportedDimensions = value; } }
    protected internal bool smartSizePointsDrawing;

    protected internal override void setUp() { }
    /// <summary>The last step of Open, after setUp (layers set their shapes' params here).</summary>
    protected internal virtual void setUp3() { }

    protected internal bool FIsModified { get { return IsModified; } set { IsModified = value; } }
    /// <summary>The format the layer's file was read in.</summary>
    public string FileInfo { get { return FFileInfo; } }

    /// <summary>Whether the layer or one of its shapes was changed since it was read or saved.</summary>
    public override bool MustSave()
    {
      if (IsModified) return true;
      foreach (DRAROVEL_Shape s in Items) if (s.IsModified || s.IsDeleted) return true;
      return false;
    }

    /// <summary>Gives each field the name it is written under: the name cut to _maxLength, made unique.</summary>
    public void PrepareExportFieldNames(int _maxLength)
    {
      var used = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
      foreach (DRAROVEL_FieldInfo f in Fields)
      {
        if (f.Deleted) continue;
        string n = f.NewName.Length > _maxLength ? f.NewName.Substring(0, _maxLength) : f.NewName;
        for (int i = 1; used.Contains(n); i++)
        {
          string sfx = i.ToString(System.Globalization.CultureInfo.InvariantCulture);
          n = (f.NewName.Length + sfx.Length > _maxLength ? f.NewName.Substring(0, Math.Max(0, _maxLength - sfx.Length)) : f.NewName) + sfx;
        }
        used.Add(n);
        f.ExportName = n;
      }
    }

    /// <summary>Writes the field structure beside the layer's file (name.fld: one line a field:
    /// name, type, width, decimals), for formats that hold no field types of their own.</summary>
    public void ExportStructureToFLD()
    {
      if (string.IsNullOrEmpty(Path)) return;
      var sb = new System.Text.StringBuilder();
      foreach (DRAROVEL_FieldInfo f in Fields)
      {
        if (f.Deleted || f.Temporary) continue;
        sb.Append(string.IsNullOrEmpty(f.ExportName) ? f.NewName : f.ExportName).Append('=')
          .Append(f.FieldType).Append(',').Append(f.NewWidth).Append(',').Append(f.NewDecimal).Append("\r\n");
      }
      System.IO.File.WriteAllText(__Global.GetPathNoExt(Path) + ".fld", sb.ToString());
    }
    /// <summary>Sets the layer up from its Path once; the extent is counted when setUp gives none.</summary>
    public override void Open()
    {
      if (FIsOpened) return;
      setUp();
      setUp3();
      FIsOpened = true;
      if (__Global.GisIsNoWorld(Extent)) RecalcExtent();
    }
    protected internal virtual void setUseRTree(bool _value) { }


    /// <summary>True when the user asked to stop a long walk (through the viewer).</summary>
    public bool HourglassShake() { return Viewer != null && Viewer.HourglassShake(); }

    protected internal virtual int cursorOpen()
    {
      for (int i = 0; i < cursorState.Length; i++)
        if (!cursorState[i].curInUse) { cursorState[i].curInUse = true; return i; }
      Array.Resize(ref cursorState, cursorState.Length + 1);
      cursorState[cursorState.Length - 1].curInUse = true;
      return cursorState.Length - 1;
    }

    protected internal virtual void cursorClose(int _cursor) { cursorState[_cursor].curInUse = false; }

    protected internal void cursorFirstInternal(int _cursor, bool _viewerCS, DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
    {
      cursorState[_cursor].curViewerCS = _viewerCS;
      cursorState[_cursor].curExtent = _extent;
      cursorState[_cursor].curQuery = _query;
      cursorState[_cursor].curSkipDeleted = _skipDeleted;
      cursorState[_cursor].curPos = 0;
    }
    protected internal void cursorNextInternal(int _cursor) { cursorState[_cursor].curPos++; }
    protected internal bool cursorEofInternal(int _cursor) { return cursorState[_cursor].curPos >= Items.Count; }
    protected internal DRAROVEL_Shape cursorShapeInternal(int _cursor) { return Items[cursorState[_cursor].curPos]; }

    /// <summary>Whether a shape lies in the cursor's extent and the layer's scope.</summary>
    protected internal bool isInScope(DRAROVEL_Shape _shp, int _cursor)
    {
      if (_shp == null || _shp.IsEmpty) return false;
      return __Global.GisIsCommonExtent(_shp.Extent, cursorState[_cursor].curExtent);
    }

    /// <summary>The edited copy of a shape when the layer holds one, else the shape itself.</summary>
    protected internal DRAROVEL_Shape getEdited(DRAROVEL_Shape _shp)
    {
      if (_shp == null) return null;
      foreach (DRAROVEL_Shape s in Items) if (s.Uid == _shp.Uid) return s;
      return _shp;
    }

    private void skipOutOfScope(int _cursor)
    {
      while (!cursorEofInternal(_cursor))
      {
        DRAROVEL_Shape s = cursorShapeInternal(_cursor);
        if (!(cursorState[_cursor].curSkipDeleted && s.IsDeleted) && isInScope(s, _cursor)) return;
        cursorNextInternal(_cursor);
      }
    }

    protected internal virtual void cursorFirst(int _cursor, bool _viewerCS, DRAROVEL_Extent _extent, string _query, DRAROVEL_Shape _shape, string _de9i, bool _skipDeleted)
    {
      cursorFirstInternal(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
      skipOutOfScope(_cursor);
    }
    protected internal virtual void cursorNext(int _cursor) { cursorNextInternal(_cursor); skipOutOfScope(_cursor); }
    protected internal virtual bool cursorEof(int _cursor) { return cursorEofInternal(_cursor); }
    protected internal virtual DRAROVEL_Shape cursorShape(int _cursor) { return cursorEofInternal(_cursor) ? null : cursorShapeInternal(_cursor); }

    /// <summary>Value of a field of a shape the layer serves from its store (none here).</summary>
    protected internal virtual object getFieldInternal(int _uid, string _field, int _cursor) { return null; }
    protected internal virtual object getBindedFieldInternal(object _shape, int _field, int _cursor) { return null; }

    public virtual DRAROVEL_Shape FindFirst(DRAROVEL_Extent _extent) { return FindFirst(_extent, ""); }

    public virtual DRAROVEL_Shape FindFirst(DRAROVEL_Extent _extent, string _query)
    {
      cursorFirst(0, false, _extent, _query, null, "", true);
      return cursorEof(0) ? null : cursorShape(0);
    }

    public virtual DRAROVEL_Shape FindNext()
    {
      cursorNext(0);
      return cursorEof(0) ? null : cursorShape(0);
    }

    public DRAROVEL_LayerVectorEnumeratorFactoryLinq Loop() { return Loop(__Global.GisWholeWorld(), ""); }

    public DRAROVEL_LayerVectorEnumeratorFactoryLinq Loop(DRAROVEL_Extent _extent, string _query)
    {
      return new DRAROVEL_LayerVectorEnumeratorFactoryLinq(new DRAROVEL_LayerVectorEnumerator(this, _extent, _query));
    }

    /// <summary>The nearest shape closer than _prec to a point; _dist gets its distance, _part its part.</summary>
    public virtual DRAROVEL_Shape LocateEx(DRAROVEL_Point _ptg, double _prec, int _uid, ref double _dist, ref int _part, ref DRAROVEL_Point _proj)
    {
      DRAROVEL_Shape best = null;
      double bd = _prec;
      foreach (DRAROVEL_Shape s in Loop(__Global.GisExtent(_ptg.X - _prec, _ptg.Y - _prec, _ptg.X + _prec, _ptg.Y + _prec), ""))
      {
        if (_uid >= 0 && s.Uid != _uid) continue;
        int part = -1;
        double d = s.Distance(_ptg, ref part);
        if (d <= bd) { bd = d; best = s; _part = part; }
      }
      if (best != null) _dist = bd;
      return best;
    }

    public DRAROVEL_Shape Locate(DRAROVEL_Point _ptg, double _prec)
    {
      double d = 0; int p = 0; DRAROVEL_Point pr = _ptg;
      return LocateEx(_ptg, _prec, -1, ref d, ref p, ref pr);
    }

    /// <summary>Adds (copies of) the shapes of another layer that lie in an extent and are of a type (Unknown = any).</summary>
    public virtual void ImportLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, string _query, bool _truncated)
    {
      ImportStructure(_layer);
      MergeLayer(_layer, _extent, _type, _query, _truncated, false);
    }

    public virtual void MergeLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, string _query, bool _truncated, bool _restrict)
    {
      foreach (DRAROVEL_Shape s in _layer.Loop(_extent, _query))
      {
        if (_type != DRAROVEL_ShapeType.gisShapeTypeUnknown && s.ShapeType != _type) continue;
        DRAROVEL_Shape shp = _truncated ? s.GetIntersect(_extent) : s;
        if (shp == null) continue;
        if (shp != s) { shp.FLayer = _layer; shp.fieldValues = new List<object>(s.fieldValues); }
        AddShape(shp);
      }
    }

    // ---- direct write (DRAROVEL_LayerVectorDirectWriteHelper)
    public virtual void InitializeDirectWrite(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
    {
      Build(_path, _extent, _type, _dim);
      directType = _type; directDim = _dim;
    }

    public virtual void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
    {
      if (!string.IsNullOrEmpty(_path)) Path = _path;
      Items.Clear();
      lastUid = 0;
      Extent = _extent;
      DefaultDimension = _dim;
    }

    public virtual void WriteShapeDirect(DRAROVEL_Shape _shape) { AddShape(_shape); }

    public virtual void FinalizeDirectWrite() { RecalcExtent(); SaveData(); }

    public new class MetaClass : DRAROVEL_LayerAbstract.MetaClass
    {
      internal static new readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_LayerVector); } }
      public override object @new() { return new DRAROVEL_LayerVector(); }
    }

    public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass() { return MetaClass.Instance; }
  }

  /// <summary>Walks the shapes of a layer in an extent, on a cursor of its own.</summary>
  public class DRAROVEL_LayerVectorEnumerator : IEnumerator
  {
    private readonly DRAROVEL_LayerVector FLayer;
    private readonly DRAROVEL_Extent FExtent;
    private readonly string FQuery;
    private DRAROVEL_Shape FCurrent;
    private int FCursor = -1;
    private bool started, done;

    public DRAROVEL_LayerVectorEnumerator(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, string _query)
    {
      FLayer = _layer; FExtent = _extent; FQuery = _query;
    }

    public object Current { get { return FCurrent; } }

    public DRAROVEL_Shape GetCurrent() { return (DRAROVEL_Shape)Current; }
    public bool MoveNext()
    {
      if (done) return false;
      if (FCursor < 0) FCursor = FLayer.cursorOpen();
      if (started) FLayer.cursorNext(FCursor); else FLayer.cursorFirst(FCursor, false, FExtent, FQuery, null, "", true);
      started = true;
      FCurrent = FLayer.cursorEof(FCursor) ? null : FLayer.cursorShape(FCursor);
      if (FCurrent == null) { FLayer.cursorClose(FCursor); FCursor = -1; done = true; }
      else FCurrent.FCursor = FCursor;
      return FCurrent != null;
    }

    public void Reset() { started = false; done = false; }
  }

  [Flags]
  public enum DRAROVEL_LayerSubType { None = 0, Persistent = 1, Importable = 2, Exportable = 4, Vertices = 8, WebTiles = 16, gisLayerSubTypeDB = 32 }

  public static partial class __Global
  {
    public static SetTypes.Set<DRAROVEL_ShapeType> ConvertShapeSet(HashSet<DRAROVEL_ShapeType> _set) { var r = new SetTypes.Set<DRAROVEL_ShapeType>(); foreach (var t in _set) r = r.Add(t); return r; }
    public static SetTypes.Set<DRAROVEL_ShapeType> ConvertShapeSet(SetTypes.Set<DRAROVEL_ShapeType> _set) { return _set; }
    public static SetTypes.Set<DRAROVEL_DimensionType> ConvertDimensionSet(HashSet<DRAROVEL_DimensionType> _set) { var r = new SetTypes.Set<DRAROVEL_DimensionType>(); foreach (var t in _set) r = r.Add(t); return r; }
    public static SetTypes.Set<DRAROVEL_DimensionType> ConvertDimensionSet(SetTypes.Set<DRAROVEL_DimensionType> _set) { return _set; }
    public static DateTime GisFileAge(string _path) { return System.IO.File.GetLastWriteTime(_path); }
    /// <summary>A colour as 0x00BBGGRR.</summary>
    public static int RGBToColor(byte _r, byte _g, byte _b) { return _r | (_g << 8) | (_b << 16); }
  }
}
