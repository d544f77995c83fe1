// The shape's geometry store and its kinds: the members DRAROVEL_Shape.cs calls and that no file holds.
// Geometry lives in byte blocks as DRAROVEL_Shape.cs reads them: FParts = extent (4 doubles), part count
// at 32, point count at 36, then the first point index of each part from 40; FPoints = XY doubles;
// FPointsZ / FPointsM = one double a point.
using System;
using System.Collections.Generic;

namespace LorlaRel.NDK
{
  public enum DRAROVEL_ShapeType { gisShapeTypeUnknown, gisShapeTypePoint, gisShapeTypeMultiPoint, gisShapeTypeArc,
    gisShapeTypePolygon, gisShapeTypeMultiPatch, gisShapeTypeComplex, gisShapeTypeNull,
    Unknown = gisShapeTypeUnknown, Point = gisShapeTypePoint, MultiPoint = gisShapeTypeMultiPoint, Arc = gisShapeTypeArc, Polygon = gisShapeTypePolygon }

  public enum DRAROVEL_DimensionType { gisDimensionTypeUnknown, gisDimensionType2D, gisDimensionTypeM, gisDimensionTypeZ, gisDimensionTypeZM,
    gisDimensionTypeXYZ = gisDimensionTypeZ, gisDimensionTypeXYZM = gisDimensionTypeZM }

  public enum DRAROVEL_Lock { gisLockNone, gisLockInternal, gisLockProjection, gisLockExtent }

  public enum DRAROVEL_PartType { gisPartTypeTriangleStrip, gisPartTypeTriangleFan, gisPartTypeOuterRing, gisPartTypeInnerRing, gisPartTypeFirstRing, gisPartTypeRing }

  public abstract partial class DRAROVEL_Shape
  {
    /// <summary>
    /// FParts, FPoints, FPointsZ and FPointsM follow the layout in the header, and FPartTypes holds
    /// one int a part. prepareGeometry builds them over the Memory of the bytes it is given.
    /// unmapGeometry replaces them with copies of their own, and insertPoint3D calls it before any
    /// write.
    /// </summary>
    protected internal DRAROVEL_Bytes FParts, FPartTypes, FPoints, FPointsZ, FPointsM;
    /// <summary>
    /// These are the cached Z and M ranges written by FUpdateExtent, which leaves them 0 and 0 when
    /// the shape has no Z or M block. ExportToVAR writes them out as they are, so they are only as
    /// current as the last extent update.
    /// </summary>
    protected internal double FPointsZMin, FPointsZMax, FPointsMMin, FPointsMMax;
    protected internal DRAROVEL_ShapeType FShapeType;
    protected internal DRAROVEL_DimensionType FDimension;
    protected internal bool FIsReverted, FIsDeleted, FIsFixed, FIsHidden, FIsSelected, FIsMapped, FIsEmpty, FShape3D, FManageRTree, FIsModified;
    protected internal int FUid;
    protected internal DRAROVEL_LayerVector FLayer;
    protected internal DRAROVEL_ParamsSectionVector FParams;
    protected internal DRAROVEL_FieldList mappedFields;
    protected internal DRAROVEL_Lock lockMode;
    /// <summary>
    /// insertPoint3D sets this instead of recomputing the extent whenever lockMode is not
    /// gisLockNone.
    /// </summary>
    protected internal bool lockModified;
    /// <summary>Field values, by the layer's field index.</summary>
    protected internal List<object> fieldValues = new List<object>();
    /// <summary>True for the shapes the layer holds in memory; others read their fields from the layer's store.</summary>
    protected internal bool inLayerItems;

    public int Tag;
    public IntPtr TagPointer;
    public int TagInternal;

    /// <summary>
    /// All construction happens in Recreate. Reset also calls it, with no source and no bytes,
    /// keeping only the uid, layer and dimension.
    /// </summary>
    public DRAROVEL_Shape(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
    {
      Recreate(_source, _ptr, _mapped, _uid, _layer, _dim);
    }

    public int Uid { get { return FUid; } }
    public DRAROVEL_LayerVector Layer { get { return FLayer; } set { FLayer = value; } }
    public DRAROVEL_ShapeType ShapeType { get { return FShapeType; } }
    public DRAROVEL_DimensionType Dimension { get { return FDimension; } }
    public bool IsEmpty { get { return FIsEmpty; } }
    public bool IsMapped { get { return FIsMapped; } }
    /// <summary>
    /// Deleting or undeleting marks the shape and its layer as modified; hiding and selecting do
    /// not.
    /// </summary>
    public bool IsDeleted { get { return FIsDeleted; } set { FIsDeleted = value; layerModified(true); } }
    public bool IsHidden { get { return FIsHidden; } set { FIsHidden = value; } }
    public bool IsSelected { get { return FIsSelected; } set { FIsSelected = value; } }
    public bool IsModified { get { return FIsModified; } }
    public DRAROVEL_Viewer Viewer { get { return FLayer == null ? null : FLayer.Viewer; } }
    public DRAROVEL_ParamsSectionVector Params
    {
      // without params of its own the shape answers through a section that reads its layer's (paramsProxy)
      get { return FParams ?? paramsProxy(); }
    }

    /// <summary>Extent of the shape (in layer units).</summary>
    public DRAROVEL_Extent Extent
    {
      // Reads the four doubles that FUpdateExtent writes at the head of the parts block, in the
      // order xmin, ymin, xmax, ymax.
      get
      {
        if (IsEmpty) return __Global.GisNoWorld();
        return __Global.GisExtent(FParts.ReadDouble(0), FParts.ReadDouble(8), FParts.ReadDouble(16), FParts.ReadDouble(24));
      }
    }

    /// <summary>
    /// Builds an object of the same runtime type through its six-argument constructor, passing this
    /// shape as source with no bytes, uid 0 and no layer, so every subclass needs that constructor.
    /// fieldValues goes into a new list, but the values in it are shared. For a shape its layer
    /// does not hold, fields beyond those held locally are read from the layer's store through
    /// FCursor, so the copy carries every field even without a layer.
    /// </summary>
    public DRAROVEL_Shape CreateCopy()
    {
      DRAROVEL_Shape shp = (DRAROVEL_Shape)Activator.CreateInstance(GetType(), new object[] { this, null, false, 0, null, FDimension });
      shp.fieldValues = new List<object>(fieldValues);
      if (!inLayerItems && FLayer != null)
        for (int i = fieldValues.Count; i < FLayer.Fields.Count; i++) shp.fieldValues.Add(FLayer.getFieldInternal(FUid, FLayer.Fields[i].NewName, FCursor));
      return shp;
    }

    public virtual void Reset()
    {
      Recreate(null, null, false, FUid, FLayer, FDimension);
    }

    /// <summary>
    /// Empty when there is no parts block, or when the part count at 32 or the point count at 36 is
    /// zero. The IsEmpty property reads FIsEmpty instead.
    /// </summary>
    protected bool getIsEmpty() { return FParts == null || FParts.ReadInt32(32) == 0 || FParts.ReadInt32(36) == 0; }

    /// <summary>
    /// Expects the parts block at _ptr.Position, with the points right after its part table. With 1
    /// part and 4 points, the points start at Position + 44 and the Z values at Position + 44 + 64
    /// = +108. No M block is set up here.
    /// </summary>
    protected void prepareGeometry(DRAROVEL_Bytes _ptr)
    {
      // a mapped shape reads its parts block straight from the bytes given; points follow the parts
      FParts = new DRAROVEL_Bytes(_ptr.Memory, _ptr.Position);
      int np = FParts.ReadInt32(32);
      FPoints = new DRAROVEL_Bytes(_ptr.Memory, _ptr.Position + 40 + np * 4);
      int cnt = FParts.ReadInt32(36);
      if (FShape3D) FPointsZ = new DRAROVEL_Bytes(_ptr.Memory, FPoints.Position + cnt * 16);
    }

    /// <summary>
    /// Copies _size bytes, starting at the block's Position, into a new block of at least 8 bytes,
    /// taking fewer when the source memory ends sooner. A null block gives null, so absent Z, M or
    /// part-type blocks stay absent.
    /// </summary>
    private static DRAROVEL_Bytes copyBytes(DRAROVEL_Bytes _b, int _size)
    {
      if (_b == null) return null;
      DRAROVEL_Bytes r = new DRAROVEL_Bytes(Math.Max(_size, 8));
      Array.Copy(_b.Memory, _b.Position, r.Memory, 0, Math.Min(_size, _b.Memory.Length - _b.Position));
      return r;
    }

    /// <summary>
    /// Reads both counts before FParts is replaced, then copies each block at exactly its used
    /// size. For 2 parts and 5 points that is 48 bytes of parts, 8 of part types, 80 of XY and 40
    /// each of Z and M.
    /// </summary>
    protected void duplicateGeometry()
    {
      int np = FParts.ReadInt32(32), cnt = FParts.ReadInt32(36);
      FParts = copyBytes(FParts, 40 + np * 4);
      FPartTypes = copyBytes(FPartTypes, np * 4);
      FPoints = copyBytes(FPoints, cnt * 16);
      FPointsZ = copyBytes(FPointsZ, cnt * 8);
      FPointsM = copyBytes(FPointsM, cnt * 8);
    }

    protected void unmapGeometry()
    {
      // Only a mapped shape is copied, and only when it has geometry; afterwards FIsMapped is
      // false.
      if (!FIsMapped) return;
      if (FParts != null) duplicateGeometry();
      FIsMapped = false;
    }

    /// <summary>Room for one more part and one more point.</summary>
    protected void reallocGeometry()
    {
      // The first call allocates 64 bytes for the parts block, 64 for XY and 16 for part types. It
      // adds 32 bytes for Z on 3D shapes and 32 for M in the M and ZM dimensions, then returns.
      // Later calls grow each present block for the next counts: with 2 parts and 5 points, the
      // parts block goes to 52 bytes, XY to 96, and Z and M to 48.
      if (FParts == null)
      {
        FParts = new DRAROVEL_Bytes(64);
        FPoints = new DRAROVEL_Bytes(64);
        FPartTypes = new DRAROVEL_Bytes(16);
        if (FShape3D) FPointsZ = new DRAROVEL_Bytes(32);
        if (FDimension == DRAROVEL_DimensionType.gisDimensionTypeM || FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM)
          FPointsM = new DRAROVEL_Bytes(32);
        return;
      }
      int np = FParts.ReadInt32(32) + 1, cnt = FParts.ReadInt32(36) + 1;
      FParts.Grow(40 + np * 4);
      if (FPartTypes != null) FPartTypes.Grow(np * 4);
      FPoints.Grow(cnt * 16);
      if (FPointsZ != null) FPointsZ.Grow(cnt * 8);
      if (FPointsM != null) FPointsM.Grow(cnt * 8);
    }

    /// <summary>
    /// Both counts read 0 for a shape with no parts block.
    /// </summary>
    public virtual int GetNumParts() { return FParts == null ? 0 : FParts.ReadInt32(32); }
    public virtual int GetNumPoints() { return FParts == null ? 0 : FParts.ReadInt32(36); }
    /// <summary>
    /// A part runs from its start index to the next part's start, and the last part runs to the
    /// point count. Starts 0 and 3 with 5 points give sizes 3 and 2. A part out of range gives 0.
    /// </summary>
    public virtual int GetPartSize(int _part)
    {
      int np = GetNumParts();
      if (_part < 0 || _part >= np) return 0;
      int next = _part == np - 1 ? GetNumPoints() : FParts.ReadInt32(40 + (_part + 1) * 4);
      return next - FParts.ReadInt32(40 + _part * 4);
    }

    public virtual DRAROVEL_Point3D GetPoint3D(int _part, int _pos)
    {
      // The point index is the part's start plus _pos. XY take 16 bytes a point and Z and M 8
      // each, and Z and M are read only when their block exists. Unless lockMode is
      // gisLockProjection or above, the point passes through the layer's projection.
      int idx = FParts.ReadInt32(40 + _part * 4) + _pos;
      DRAROVEL_Point3D r = new DRAROVEL_Point3D(FPoints.ReadDouble(idx * 16), FPoints.ReadDouble(idx * 16 + 8));
      if (FPointsZ != null) r.Z = FPointsZ.ReadDouble(idx * 8);
      if (FPointsM != null) r.M = FPointsM.ReadDouble(idx * 8);
      if (lockMode < DRAROVEL_Lock.gisLockProjection && Layer != null) Layer.Project3D_Ref(ref r);
      return r;
    }

    public virtual void GetPointEx(int _part, int _pos, ref double _x, ref double _y)
    {
      DRAROVEL_Point p = GetPoint(_part, _pos);
      _x = p.X; _y = p.Y;
    }

    /// <summary>
    /// A 2D point is lifted to 3D and takes the same path as AddPoint3D.
    /// </summary>
    public virtual void AddPoint(DRAROVEL_Point _ptg) { AddPoint3D(__Global.GisPoint3DFrom2D(_ptg)); }

    /// <summary>
    /// Both unconditional variants add exactly as their plain counterparts do.
    /// </summary>
    public virtual void AddPointUnconditional(DRAROVEL_Point _ptg) { AddPoint(_ptg); }
    public virtual void AddPoint3DUnconditional(DRAROVEL_Point3D _ptg) { AddPoint3D(_ptg); }

    /// <summary>
    /// Appends to the end of the last part, calling AddPart first when the shape is empty.
    /// </summary>
    public virtual void AddPoint3D(DRAROVEL_Point3D _ptg)
    {
      if (IsEmpty) AddPart();
      insertPoint3D(GetNumParts() - 1, -1, _ptg);
    }

    protected void insertPoint(int _part, int _pos, DRAROVEL_Point _ptg) { insertPoint3D(_part, _pos, __Global.GisPoint3DFrom2D(_ptg)); }

    /// <summary>Inserts a point in a part at a position (-1 = at its end).</summary>
    protected void insertPoint3D(int _part, int _pos, DRAROVEL_Point3D _ptg)
    {
      // The order matters. Unmapping first keeps writes out of the bytes the shape was mapped
      // from. The point is then unprojected into layer units, and reallocGeometry makes room
      // before any block is shifted.
      unmapGeometry();
      if (lockMode < DRAROVEL_Lock.gisLockProjection && Layer != null) _ptg = Layer.Unproject3D(_ptg);
      reallocGeometry();
      // Take parts starting at 0 and 3 with 5 points, appending to part 0. idx = 0 + 3, so points
      // 3 and 4 move up one slot and the new point takes slot 3. Part 1's start becomes 4 and the
      // point count becomes 6.
      int np = GetNumParts(), cnt = GetNumPoints();
      int idx = FParts.ReadInt32(40 + _part * 4) + (_pos < 0 ? GetPartSize(_part) : _pos);
      FPoints.Move(idx * 16, (idx + 1) * 16, (cnt - idx) * 16);
      FPoints.WriteDouble(idx * 16, _ptg.X);
      FPoints.WriteDouble(idx * 16 + 8, _ptg.Y);
      if (FPointsZ != null) { FPointsZ.Move(idx * 8, (idx + 1) * 8, (cnt - idx) * 8); FPointsZ.WriteDouble(idx * 8, _ptg.Z); }
      if (FPointsM != null) { FPointsM.Move(idx * 8, (idx + 1) * 8, (cnt - idx) * 8); FPointsM.WriteDouble(idx * 8, _ptg.M); }
      // Later parts now start one point further on; earlier parts keep their starts.
      for (int i = _part + 1; i < np; i++) FParts.Inc(40 + i * 4);
      FParts.Inc(36);
      FIsEmpty = false;
      // ext only receives the previous extent and is then dropped. Under any lock the extent is
      // not recomputed here, and lockModified records that it is stale.
      DRAROVEL_Extent ext = new DRAROVEL_Extent();
      if (lockMode == DRAROVEL_Lock.gisLockNone) FUpdateExtent(ref ext); else lockModified = true;
      layerModified(true);
    }

    /// <summary>Recomputes the extent kept in the parts block; _ext_old gets the one before.</summary>
    protected void FUpdateExtent(ref DRAROVEL_Extent _ext_old)
    {
      // With no parts block nothing changes, and _ext_old keeps the value it was given.
      if (FParts == null) return;
      _ext_old = __Global.GisExtent(FParts.ReadDouble(0), FParts.ReadDouble(8), FParts.ReadDouble(16), FParts.ReadDouble(24));
      int cnt = GetNumPoints();
      // Starting from inverted bounds lets the first point set every min and max. A shape with no
      // points ends with all four bounds at 0, and a missing Z or M block leaves that range at 0.
      double xmin = double.MaxValue, ymin = double.MaxValue, xmax = -double.MaxValue, ymax = -double.MaxValue;
      FPointsZMin = FPointsMMin = double.MaxValue; FPointsZMax = FPointsMMax = -double.MaxValue;
      for (int i = 0; i < cnt; i++)
      {
        double x = FPoints.ReadDouble(i * 16), y = FPoints.ReadDouble(i * 16 + 8);
        xmin = Math.Min(xmin, x); xmax = Math.Max(xmax, x); ymin = Math.Min(ymin, y); ymax = Math.Max(ymax, y);
        if (FPointsZ != null) { FPointsZMin = Math.Min(FPointsZMin, FPointsZ.ReadDouble(i * 8)); FPointsZMax = Math.Max(FPointsZMax, FPointsZ.ReadDouble(i * 8)); }
        if (FPointsM != null) { FPointsMMin = Math.Min(FPointsMMin, FPointsM.ReadDouble(i * 8)); FPointsMMax = Math.Max(FPointsMMax, FPointsM.ReadDouble(i * 8)); }
      }
      if (cnt == 0) { xmin = ymin = xmax = ymax = 0; }
      if (FPointsZ == null) FPointsZMin = FPointsZMax = 0;
      if (FPointsM == null) FPointsMMin = FPointsMMax = 0;
      FParts.WriteDouble(0, xmin); FParts.WriteDouble(8, ymin); FParts.WriteDouble(16, xmax); FParts.WriteDouble(24, ymax);
      // The layer's extent is widened to include this one and never narrowed here, and only while
      // lockMode is below gisLockExtent.
      if (Layer != null && lockMode < DRAROVEL_Lock.gisLockExtent) Layer.Extent = __Global.GisMaxExtent(Layer.Extent, Extent);
    }

    /// <summary>
    /// Passing false clears only this shape's flag; the layer's flag is only ever set here.
    /// </summary>
    protected void layerModified(bool _modified)
    {
      FIsModified = _modified;
      if (_modified && Layer != null) Layer.IsModified = true;
    }

    public virtual void UpdateIndex() { }
    /// <summary>
    /// Invalidates the whole map of the layer's viewer whatever _full is, and does nothing without
    /// a layer or viewer.
    /// </summary>
    public virtual void Invalidate(bool _full) { if (Layer != null && Layer.Viewer != null) Layer.Viewer.InvalidateWholeMap(); }

    /// <summary>Mean of the points; for a polygon the centroid of its area (rings of opposite turn subtract).</summary>
    public virtual DRAROVEL_Point Centroid()
    {
      double x = 0, y = 0; int n = 0;
      if (FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
      {
        // Shoelace sums run over each ring's edges, with the modulo pairing the last point with
        // the first. For the closed square (0,0),(2,0),(2,2),(0,2),(0,0) the terms c are 0, 4, 4,
        // 0, 0. That gives a = 8 (twice the area) and x = 24, so x / (3a) = 1 and the centroid is
        // (1, 1). A repeated closing point adds a zero term, so open and closed rings give the
        // same result.
        double a = 0;
        for (int i = 0; i < GetNumParts(); i++)
          for (int j = 0, sz = GetPartSize(i); j < sz; j++)
          {
            DRAROVEL_Point p = GetPoint(i, j), q = GetPoint(i, (j + 1) % sz);
            double c = p.X * q.Y - q.X * p.Y;
            a += c; x += (p.X + q.X) * c; y += (p.Y + q.Y) * c;
          }
        // A zero total area, from a degenerate ring or from rings that cancel out, falls through
        // to the mean of the points.
        if (a != 0) return __Global.GisPoint(x / (3 * a), y / (3 * a));
        x = y = 0;
      }
      for (int i = 0; i < GetNumParts(); i++)
      {
        int sz = GetPartSize(i);
        // Drops a polygon part's last point, which in a closed ring repeats the first, so that
        // point is not counted twice.
        if (FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon && sz > 1) sz--;
        for (int j = 0; j < sz; j++) { DRAROVEL_Point p = GetPoint(i, j); x += p.X; y += p.Y; n++; }
      }
      // With no points at all the result is a default point.
      return n == 0 ? new DRAROVEL_Point() : __Global.GisPoint(x / n, y / n);
    }

    /// <summary>
    /// Passing the x difference first measures the angle from the +y axis toward +x: dx = 1 with dy
    /// = 0 gives pi/2.
    /// </summary>
    protected double GetAzimuth(double _dx, double _dy) { return Math.Atan2(_dx, _dy); }

    /// <summary>
    /// Each of these returns its first argument when _dcd is 1 and its second otherwise. The Min
    /// variants only name their parameters in the other order.
    /// </summary>
    protected DRAROVEL_Point boundPointMaxY(int _dcd, DRAROVEL_Point _b, DRAROVEL_Point _c) { return _dcd == 1 ? _b : _c; }
    protected DRAROVEL_Point boundPointMinY(int _dcd, DRAROVEL_Point _c, DRAROVEL_Point _b) { return _dcd == 1 ? _c : _b; }
    protected DRAROVEL_Point boundPointMaxX(int _dcd, DRAROVEL_Point _b, DRAROVEL_Point _c) { return _dcd == 1 ? _b : _c; }
    protected DRAROVEL_Point boundPointMinX(int _dcd, DRAROVEL_Point _c, DRAROVEL_Point _b) { return _dcd == 1 ? _c : _b; }

    /// <summary>
    /// These set the viewer canvas brush colour for drawing edit points, and do nothing without a
    /// viewer.
    /// </summary>
    protected void prepareEditingPointsActive() { if (Viewer != null) Viewer.Canvas.Brush.Color = System.Drawing.Color.Red; }
    protected void prepareEditingPointsInactive() { if (Viewer != null) Viewer.Canvas.Brush.Color = System.Drawing.Color.Gray; }
    protected void prepareEditingPointsSelected() { if (Viewer != null) Viewer.Canvas.Brush.Color = System.Drawing.Color.Yellow; }

    /// <summary>The part of the shape inside an extent: lines cut segment by segment (a new part where one
    /// comes back in), rings clipped ring by ring, points kept when inside; none when nothing is inside.</summary>
    public virtual DRAROVEL_Shape GetIntersect(DRAROVEL_Extent _extent)
    {
      // A shape wholly inside the extent is copied whole, and one with no common area gives null.
      // Anything else is clipped part by part into a new shape of the same type, with no layer and
      // uid 0.
      if (__Global.GisIsContainExtent(Extent, _extent)) return CreateCopy();
      if (!__Global.GisIsCommonExtent(Extent, _extent)) return null;
      DRAROVEL_Shape r = (DRAROVEL_Shape)Activator.CreateInstance(GetType(), new object[] { null, null, false, 0, null, FDimension });
      for (int i = 0; i < GetNumParts(); i++)
      {
        var pts = new List<DRAROVEL_Point3D>();
        for (int j = 0; j < GetPartSize(i); j++) pts.Add(GetPoint3D(i, j));
        if (FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
        {
          // A ring that comes back with fewer than three points is dropped. A kept ring is closed
          // again by repeating its first point.
          pts = clipRing(pts, _extent);
          if (pts.Count < 3) continue;
          r.AddPart();
          foreach (DRAROVEL_Point3D p in pts) r.AddPoint3D(p);
          r.AddPoint3D(pts[0]);
        }
        else if (FShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
        {
          // open says whether the last piece ended at its original end point, in which case the
          // next segment continues that part. After a segment that was cut short at its end, or
          // lay wholly outside, the next inside piece starts a new part.
          bool open = false;
          for (int j = 0; j + 1 < pts.Count; j++)
          {
            DRAROVEL_Point3D a = pts[j], b = pts[j + 1];
            if (!clipSegment(ref a, ref b, _extent)) { open = false; continue; }
            if (!open) { r.AddPart(); r.AddPoint3D(a); }
            r.AddPoint3D(b);
            open = b.Equals(pts[j + 1]);
          }
        }
        else
        {
          // Every other kind gets one part per source part, holding only the points inside the
          // extent.
          r.AddPart();
          foreach (DRAROVEL_Point3D p in pts) if (__Global.GisIsPointInsideExtent(__Global.GisPoint2DFrom3D(p), _extent)) r.AddPoint3D(p);
        }
      }
      // The result is also null when clipping kept no point at all.
      return r.IsEmpty ? null : r;
    }

    /// <summary>The point at t along a..b, z and m with it.</summary>
    private static DRAROVEL_Point3D lerp(DRAROVEL_Point3D _a, DRAROVEL_Point3D _b, double _t)
    {
      // t = 0 gives _a and t = 1 gives _b; Z and M are interpolated the same way as X and Y.
      return __Global.GisPoint3D(_a.X + _t * (_b.X - _a.X), _a.Y + _t * (_b.Y - _a.Y), _a.Z + _t * (_b.Z - _a.Z), _a.M + _t * (_b.M - _a.M));
    }

    /// <summary>Cuts a segment to the extent (Liang-Barsky); false when no piece of it is inside.</summary>
    private static bool clipSegment(ref DRAROVEL_Point3D _a, ref DRAROVEL_Point3D _b, DRAROVEL_Extent _e)
    {
      // Trace (-2,0) to (2,0) against x from -1 to 1. The xmin side gives t = -1 / -4 = 0.25 for
      // t0, and the xmax side gives t = 3 / 4 = 0.75 for t1. The y sides have p = 0 and pass while
      // y lies in range, so the segment becomes (-1,0) to (1,0).
      double t0 = 0, t1 = 1, dx = _b.X - _a.X, dy = _b.Y - _a.Y;
      double[] p = { -dx, dx, -dy, dy }, q = { _a.X - _e.XMin, _e.XMax - _a.X, _a.Y - _e.YMin, _e.YMax - _a.Y };
      for (int k = 0; k < 4; k++)
      {
        // A segment parallel to a side lies wholly outside when q is negative; otherwise that side
        // cannot cut it.
        if (p[k] == 0) { if (q[k] < 0) return false; continue; }
        double t = q[k] / p[k];
        if (p[k] < 0) t0 = Math.Max(t0, t); else t1 = Math.Min(t1, t);
      }
      if (t0 > t1) return false;
      // Both cuts interpolate from the original ends, so moving _a first does not shift the second
      // cut.
      DRAROVEL_Point3D a = _a, b = _b;
      if (t0 > 0) _a = lerp(a, b, t0);
      if (t1 < 1) _b = lerp(a, b, t1);
      return true;
    }

    /// <summary>A ring clipped to the extent side by side (Sutherland-Hodgman), without its closing point.</summary>
    private static List<DRAROVEL_Point3D> clipRing(List<DRAROVEL_Point3D> _ring, DRAROVEL_Extent _e)
    {
      // The closing point is removed from the list passed in, matched on X and Y only, so the
      // caller's list changes too. Each side then keeps the points on its inner side and adds a
      // crossing point wherever an edge changes sides.
      if (_ring.Count > 1 && _ring[0].X == _ring[_ring.Count - 1].X && _ring[0].Y == _ring[_ring.Count - 1].Y) _ring.RemoveAt(_ring.Count - 1);
      for (int k = 0; k < 4; k++)
      {
        // signed distance inside side k: x - xmin, xmax - x, y - ymin, ymax - y
        Func<DRAROVEL_Point3D, double> d = v => k == 0 ? v.X - _e.XMin : k == 1 ? _e.XMax - v.X : k == 2 ? v.Y - _e.YMin : _e.YMax - v.Y;
        var r = new List<DRAROVEL_Point3D>();
        for (int j = 0; j < _ring.Count; j++)
        {
          DRAROVEL_Point3D a = _ring[j], b = _ring[(j + 1) % _ring.Count];
          double da = d(a), db = d(b);
          if (da >= 0) r.Add(a);
          // The crossing lies at t = da / (da - db). With xmin 0, a = (-1,0) and b = (1,0) give da
          // = -1, db = 1 and t = 0.5, the point (0,0). A ring wholly outside one side becomes
          // empty and stays empty.
          if ((da < 0) != (db < 0)) r.Add(lerp(a, b, da / (da - db)));
        }
        _ring = r;
      }
      return _ring;
    }

    /// <summary>Distance from a point to the shape (layer units), with the nearest part.</summary>
    public virtual double Distance(DRAROVEL_Point _ptg, ref int _part)
    {
      // For arcs and polygons each segment counts, measured to its nearest point by projecting
      // onto it with t clamped to 0..1. For a = (0,0), b = (4,0) and the point (2,3), t = 0.5, the
      // foot is (2,0) and the distance 3. One-point parts and the points of other kinds count as
      // points. With no points the result is double.MaxValue and _part is left as given.
      double best = double.MaxValue;
      for (int i = 0; i < GetNumParts(); i++)
      {
        int sz = GetPartSize(i);
        for (int j = 0; j < sz; j++)
        {
          DRAROVEL_Point a = GetPoint(i, j);
          double d;
          if (FShapeType == DRAROVEL_ShapeType.gisShapeTypeArc || FShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
          {
            // The last point starts no segment; it was already reached as the end of the one
            // before.
            if (j == sz - 1 && sz > 1) continue;
            DRAROVEL_Point b = sz > 1 ? GetPoint(i, j + 1) : a;
            double dx = b.X - a.X, dy = b.Y - a.Y, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((_ptg.X - a.X) * dx + (_ptg.Y - a.Y) * dy) / l2));
            d = __Global.Hypot(_ptg.X - (a.X + t * dx), _ptg.Y - (a.Y + t * dy));
          }
          else d = __Global.Hypot(_ptg.X - a.X, _ptg.Y - a.Y);
          if (d < best) { best = d; _part = i; }
        }
      }
      return best;
    }

    // ---- fields: values kept by the layer's field index
    /// <summary>The copy of this shape that the layer keeps as edited (this shape when it is the layer's own).</summary>
    public DRAROVEL_Shape MakeEditable()
    {
      // A shape without a layer, or one the layer already holds, is edited in place. Otherwise the
      // layer's kept item with the same uid is used if there is one. If not, a copy is made,
      // attached to the layer and added to its items.
      if (inLayerItems || FLayer == null) return this;
      // Finding itself in the list only marks this shape as held by the layer.
      foreach (DRAROVEL_Shape s in FLayer.Items) if (s.Uid == FUid) { if (s == this) inLayerItems = true; return s; }
      DRAROVEL_Shape shp = CreateCopy();
      shp.FLayer = FLayer;
      shp.inLayerItems = true;
      FLayer.Items.Add(shp);
      return shp;
    }

    public virtual void SetField(string _name, object _val)
    {
      // A layer-served shape the layer does not hold in memory forwards the write to the item from
      // MakeEditable, so this object's own values stay as they were.
      if (!inLayerItems && FLayer != null && FUid > 0) { MakeEditable().SetField(_name, _val); return; }
      int idx = FLayer == null ? -1 : FLayer.FindField(_name);
      if (idx < 0) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_FIELDNOEXIST), _name, 0);
      while (fieldValues.Count <= idx) fieldValues.Add(null);
      fieldValues[idx] = _val;
      layerModified(true);
    }

    /// <summary>The cursor of the loop that handed the shape out (0 otherwise); fields the layer serves are read through it.</summary>
    protected internal int FCursor;

    public virtual object GetField(string _name)
    {
      int idx = FLayer == null ? -1 : FLayer.FindField(_name);
      if (idx < 0) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_FIELDNOEXIST), _name, 0);
      // For shapes the layer does not hold, values not kept locally come from the layer's store
      // through FCursor. A layer-held shape answers null for a field it never set.
      if (!inLayerItems && idx >= fieldValues.Count) return FLayer.getFieldInternal(FUid, _name, FCursor);
      return idx < fieldValues.Count ? fieldValues[idx] : null;
    }

    /// <summary>Copies the values of the fields that both shapes' layers have, by name.</summary>
    public virtual void CopyFields(DRAROVEL_Shape _shape)
    {
      // Skips fields marked deleted in the source layer and fields missing by name in this one.
      // Each value goes through SetField, so a layer-served target is redirected just as SetField
      // does.
      if (_shape == null || _shape.Layer == null || Layer == null) return;
      for (int i = 0; i < _shape.Layer.Fields.Count; i++)
      {
        DRAROVEL_FieldInfo fld = _shape.Layer.Fields[i];
        if (fld.Deleted || Layer.FindField(fld.NewName) < 0) continue;
        SetField(fld.NewName, _shape.GetField(fld.NewName));
      }
    }
  }

  /// <summary>
  /// FShapeType is set only after the base constructor, so while Recreate runs it still holds its
  /// default unless Recreate sets it. The parameterless forms give an empty 2D shape with uid -1,
  /// and the five-argument forms an unknown dimension.
  /// </summary>
  public class DRAROVEL_ShapePoint : DRAROVEL_Shape
  {
    public DRAROVEL_ShapePoint() : this(DRAROVEL_DimensionType.gisDimensionType2D) { }
    public DRAROVEL_ShapePoint(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim) { }
    public DRAROVEL_ShapePoint(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
      : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown) { }
    public DRAROVEL_ShapePoint(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
      : base(_source, _ptr, _mapped, _uid, _layer, _dim) { FShapeType = DRAROVEL_ShapeType.gisShapeTypePoint; }
  }

  public class DRAROVEL_ShapeMultiPoint : DRAROVEL_Shape
  {
    public DRAROVEL_ShapeMultiPoint() : this(DRAROVEL_DimensionType.gisDimensionType2D) { }
    public DRAROVEL_ShapeMultiPoint(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim) { }
    public DRAROVEL_ShapeMultiPoint(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
      : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown) { }
    public DRAROVEL_ShapeMultiPoint(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
      : base(_source, _ptr, _mapped, _uid, _layer, _dim) { FShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint; }
  }

  public class DRAROVEL_ShapeArc : DRAROVEL_Shape
  {
    public DRAROVEL_ShapeArc() : this(DRAROVEL_DimensionType.gisDimensionType2D) { }
    public DRAROVEL_ShapeArc(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim) { }
    public DRAROVEL_ShapeArc(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
      : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown) { }
    public DRAROVEL_ShapeArc(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
      : base(_source, _ptr, _mapped, _uid, _layer, _dim) { FShapeType = DRAROVEL_ShapeType.gisShapeTypeArc; }
  }

  public class DRAROVEL_ShapePolygon : DRAROVEL_Shape
  {
    public DRAROVEL_ShapePolygon() : this(DRAROVEL_DimensionType.gisDimensionType2D) { }
    public DRAROVEL_ShapePolygon(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim) { }
    public DRAROVEL_ShapePolygon(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
      : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown) { }
    public DRAROVEL_ShapePolygon(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
      : base(_source, _ptr, _mapped, _uid, _layer, _dim) { FShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon; }
  }

  public partial class DRAROVEL_ShapeMultiPatch : DRAROVEL_Shape
  {
    /// <summary>
    /// Only the multipatch defaults to a Z dimension when none is given.
    /// </summary>
    public DRAROVEL_ShapeMultiPatch() : this(DRAROVEL_DimensionType.gisDimensionTypeZ) { }
    public DRAROVEL_ShapeMultiPatch(DRAROVEL_DimensionType _dim) : this(null, null, false, -1, null, _dim) { }
    public DRAROVEL_ShapeMultiPatch(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer)
      : this(_source, _ptr, _mapped, _uid, _layer, DRAROVEL_DimensionType.gisDimensionTypeUnknown) { }
    public DRAROVEL_ShapeMultiPatch(DRAROVEL_Shape _source, DRAROVEL_Bytes _ptr, bool _mapped, int _uid, DRAROVEL_LayerVector _layer, DRAROVEL_DimensionType _dim)
      : base(_source, _ptr, _mapped, _uid, _layer, _dim) { FShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPatch; }
  }

  public static partial class __Global
  {
    /// <summary>
    /// A no-world extent on either side leaves the other unchanged; otherwise the result is the
    /// bounding box of both.
    /// </summary>
    public static DRAROVEL_Extent GisMaxExtent(DRAROVEL_Extent _a, DRAROVEL_Extent _b)
    {
      if (GisIsNoWorld(_a)) return _b;
      if (GisIsNoWorld(_b)) return _a;
      return GisExtent(Math.Min(_a.XMin, _b.XMin), Math.Min(_a.YMin, _b.YMin), Math.Max(_a.XMax, _b.XMax), Math.Max(_a.YMax, _b.YMax));
    }

    public static DRAROVEL_Extent3D GisExtent3D(double _xmin, double _ymin, double _zmin, double _mmin, double _xmax, double _ymax, double _zmax, double _mmax)
    {
      return new DRAROVEL_Extent3D(_xmin, _ymin, _zmin, _mmin, _xmax, _ymax, _zmax, _mmax);
    }

    /// <summary>
    /// An extent whose XMin exceeds its XMax counts as empty here; only X is tested.
    /// </summary>
    public static DRAROVEL_Extent3D GisMaxExtent3D(DRAROVEL_Extent3D _a, DRAROVEL_Extent3D _b)
    {
      if (_a.XMin > _a.XMax) return _b;
      if (_b.XMin > _b.XMax) return _a;
      return GisExtent3D(Math.Min(_a.XMin, _b.XMin), Math.Min(_a.YMin, _b.YMin), Math.Min(_a.ZMin, _b.ZMin), Math.Min(_a.MMin, _b.MMin),
                         Math.Max(_a.XMax, _b.XMax), Math.Max(_a.YMax, _b.YMax), Math.Max(_a.ZMax, _b.ZMax), Math.Max(_a.MMax, _b.MMax));
    }

    /// <summary>
    /// All four coordinates shift, Z and M included.
    /// </summary>
    public static DRAROVEL_Point3D GisMovePoint3D(DRAROVEL_Point3D _ptg, DRAROVEL_Point3D _delta)
    {
      return new DRAROVEL_Point3D(_ptg.X + _delta.X, _ptg.Y + _delta.Y, _ptg.Z + _delta.Z, _ptg.M + _delta.M);
    }

    /// <summary>A colour kept as 0x00BBGGRR, without the bits of the system colours.</summary>
    public static int GisSafeColor(int _color) { return _color & 0xFFFFFF; }
    /// <summary>
    /// The low byte is red, then green, then blue, with full alpha, so 0x0000FF gives pure red. The
    /// Color overload packs the same way back and drops alpha.
    /// </summary>
    public static System.Drawing.Color ConvertColor(int _color)
    {
      return System.Drawing.Color.FromArgb(255, _color & 0xFF, (_color >> 8) & 0xFF, (_color >> 16) & 0xFF);
    }
    public static int ConvertColor(System.Drawing.Color _color) { return _color.R | (_color.G << 8) | (_color.B << 16); }

    /// <summary>A copy of a shape with its points taken from one coordinate system into another (through WGS84).</summary>
    public static DRAROVEL_Shape GisCreateReprojectedShape(DRAROVEL_Shape _shp, DRAROVEL_CSCoordinateSystem _src, DRAROVEL_CSCoordinateSystem _dst)
    {
      // The copy has the same type and dimension, no layer and uid 0. Locking both shapes at the
      // projection level keeps GetPoint3D and insertPoint3D from passing points through a layer's
      // projection. X and Y go through WGS84 only when both systems are given and are copied
      // unchanged otherwise; Z and M always carry over.
      if (_shp == null) return null;
      DRAROVEL_Shape r = (DRAROVEL_Shape)Activator.CreateInstance(_shp.GetType(), new object[] { null, null, false, 0, null, _shp.Dimension });
      _shp.Lock(DRAROVEL_Lock.gisLockProjection);
      r.Lock(DRAROVEL_Lock.gisLockProjection);
      for (int i = 0; i < _shp.GetNumParts(); i++)
      {
        r.AddPart();
        for (int j = 0; j < _shp.GetPartSize(i); j++)
        {
          DRAROVEL_Point3D p = _shp.GetPoint3D(i, j);
          DRAROVEL_Point q = _dst == null || _src == null ? GisPoint2DFrom3D(p) : _dst.FromWGS(_src.ToWGS(GisPoint2DFrom3D(p)));
          p.X = q.X; p.Y = q.Y;
          r.AddPoint3D(p);
        }
      }
      // Unlocks in the reverse order of locking.
      r.Unlock();
      _shp.Unlock();
      return r;
    }
  }
}
