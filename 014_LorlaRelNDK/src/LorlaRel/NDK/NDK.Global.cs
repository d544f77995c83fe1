// The LorlaRel.NDK.__Global helpers the kit calls: numbers in the invariant (dot) format, points, extents, paths.
using System;
using System.Globalization;
using System.IO;

namespace LorlaRel.NDK
{
  public static partial class __Global
  {
    /// <summary>
    /// Shared by every parse and format helper below, so numbers always use '.' as the decimal
    /// point and never depend on the thread's culture. For example, 1.5 is written and read as
    /// "1.5" even when the current culture writes "1,5".
    /// </summary>
    static readonly CultureInfo dot = CultureInfo.InvariantCulture;

    // --- objects ------------------------------------------------------------------------
    /// <summary>Frees the object (doDestroy of a kit object, Dispose of others) and clears the reference.</summary>
    public static void FreeObject<T>(ref T _obj) where T : class
    {
      // The object is copied to a local before the caller's variable is cleared, so it can still
      // be freed after the reference is gone.
      object o = _obj;
      // The reference is cleared before freeing. If Dispose or Free throws, the caller's variable
      // is already null, so a later FreeObject on the same variable does not reach the object a
      // second time.
      _obj = null;
      // A kit object is freed once and by one route only. It is disposed when it also implements
      // IDisposable, and it goes through Free only when it does not. The return stops the general
      // IDisposable branch below from disposing it again.
      var b = o as DRAROVEL_BaseObject;
      if (b != null) { var d = o as IDisposable; if (d != null) d.Dispose(); else b.Free(); return; }
      // Any other object is disposed when it implements IDisposable; otherwise only the reference
      // is dropped. A null argument fails both casts, so nothing happens beyond leaving the
      // variable null.
      var id = o as IDisposable;
      if (id != null) id.Dispose();
    }
    /// <summary>
    /// Does the same as FreeObject, because FreeObject on a null reference does nothing; the test
    /// only skips the call.
    /// </summary>
    public static void FreeObjectNotNil<T>(ref T _obj) where T : class { if (_obj != null) FreeObject(ref _obj); }

    // --- numbers and strings ------------------------------------------------------------
    /// <summary>Float from text with a dot as decimal separator; blanks around it allowed; else raises.</summary>
    public static double DotStrToFloat(string _s)
    {
      // Receives the parsed value. It is returned only after TryParse succeeds.
      double v;
      // Null is read as empty text, which fails to parse and raises instead of throwing
      // ArgumentNullException. NumberStyles.Float accepts a sign, one '.' and an exponent, but no
      // thousands separators. So " -1.5e3 " gives -1500, while "1,5" and "" raise a
      // FormatException naming the text. DotFloatToStr writes the matching "R" form, so for
      // example 1e300 round-trips as "1E+300".
      if (!double.TryParse((_s ?? "").Trim(), NumberStyles.Float, dot, out v))
        throw new FormatException(string.Format("'{0}' is not a valid floating point value", _s));
      return v;
    }
    /// <summary>Float as text with a dot as decimal separator, shortest form that reads back the same.</summary>
    public static string DotFloatToStr(double _v) { return _v.ToString("R", dot); }
    /// <summary>
    /// Only null and "" count as empty; text of blanks such as " " does not.
    /// </summary>
    public static bool IsStringEmpty(string _s) { return string.IsNullOrEmpty(_s); }
    /// <summary>
    /// Strings here are indexed from zero, so a loop written as StringFirst() to StringLast(s)
    /// covers the characters 0 to Length-1.
    /// </summary>
    public static int StringFirst() { return 0; }
    /// <summary>
    /// Gives -1 for null or "", so a loop from StringFirst() up to this bound runs zero times. For
    /// "abc" it gives 2.
    /// </summary>
    public static int StringLast(string _s) { return (_s ?? "").Length - 1; }
    public static string Trim(string _s) { return LorlaRel.RTL.__Global.Trim(_s); }
    public static string IntToStr(Int64 _v) { return LorlaRel.RTL.__Global.IntToStr(_v); }
    public static string StringReplace(string _s, string _old, string _new, System.Collections.Generic.ICollection<LorlaRel.RTL.TReplaceFlag> _flags)
    { return LorlaRel.RTL.__Global.StringReplace(_s, _old, _new, _flags); }
    /// <summary>
    /// Reads through the reference without writing to it, and turns an unassigned (null) resource
    /// string into "". Because the parameter is ref, callers must pass a variable such as one of
    /// the GIS_RS_ fields below, not a literal.
    /// </summary>
    public static string _rsrc(ref string _s) { return _s ?? ""; }
    /// <summary>
    /// Null and DBNull both map to "". Other values go through Convert.ToString with the invariant
    /// culture, so the double 1.5 becomes "1.5" and true becomes "True".
    /// </summary>
    public static string VarToString(object _v) { return _v == null || _v is DBNull ? "" : Convert.ToString(_v, dot); }
    /// <summary>
    /// Null and DBNull give 0. A double is rounded to the nearest integer with halves going to the
    /// even one, so 2.5 gives 2 and 3.5 gives 4. Text such as "12.0" raises a FormatException, and
    /// values beyond the Int32 range raise an OverflowException.
    /// </summary>
    public static int VarToInt32(object _v) { return _v == null || _v is DBNull ? 0 : Convert.ToInt32(_v, dot); }
    /// <summary>
    /// The 64-bit counterpart of VarToInt32, with the same null and DBNull rule and the same
    /// rounding of fractional numbers.
    /// </summary>
    public static Int64 VarToInt64(object _v) { return _v == null || _v is DBNull ? 0 : Convert.ToInt64(_v, dot); }
    /// <summary>
    /// Null and DBNull give 0.0. Text is parsed with the invariant culture, so "2.5" gives 2.5
    /// whatever the thread culture is.
    /// </summary>
    public static double VarToDouble(object _v) { return _v == null || _v is DBNull ? 0 : Convert.ToDouble(_v, dot); }
    /// <summary>
    /// Null and DBNull give DateTime.MinValue rather than raising, so callers can test for that
    /// value to spot a missing date. Text is parsed with the invariant culture's date patterns.
    /// </summary>
    public static DateTime VarToDateTime(object _v) { return _v == null || _v is DBNull ? DateTime.MinValue : Convert.ToDateTime(_v, dot); }

    /// <summary>A hex-hidden string: like the other decoders (HiddenStrings.cs) it decodes nothing and answers the placeholder.</summary>
    public static string GisFromHex(string _hex) { return HiddenSwitches.Text(_hex); }

    /// <summary>The licence assertion: no licence is present here, so it refuses.</summary>
    public static void SGIS_Assert_License() { throw new EGIS_Exception(_rsrc(ref GIS_RS_ERR_NOTLICENSED), "", 0); }

    /// <summary>
    /// A compile-time constant equal to Math.PI / 2, about 1.5707963; DegToRad(90) gives the same
    /// value.
    /// </summary>
    public const double GIS_HALF_PI = Math.PI / 2;

    // --- maths --------------------------------------------------------------------------
    public static void SetLength<T>(ref T[] _arr, int _len) { LorlaRel.RTL.__Global.SetLength(ref _arr, _len); }
    /// <summary>
    /// These one-line wrappers work in radians, like the Math methods they call.
    /// </summary>
    public static double Sin(double _v) { return Math.Sin(_v); }
    public static double Cos(double _v) { return Math.Cos(_v); }
    public static double Tan(double _v) { return Math.Tan(_v); }
    public static double Sqrt(double _v) { return Math.Sqrt(_v); }
    /// <summary>
    /// Squares by multiplying, so Sqr(-3) gives 9.
    /// </summary>
    public static double Sqr(double _v) { return _v * _v; }
    public static double Abs(double _v) { return Math.Abs(_v); }
    public static int Abs(int _v) { return Math.Abs(_v); }
    /// <summary>
    /// The natural logarithm: Ln(Math.E) gives 1 and Ln(0) gives negative infinity; a negative
    /// argument gives NaN.
    /// </summary>
    public static double Ln(double _v) { return Math.Log(_v); }
    public static double ArcTan(double _v) { return Math.Atan(_v); }
    /// <summary>
    /// Takes y before x, as Math.Atan2 does, and gives an angle in the range from -π to π. For
    /// example, ArcTan2(1, -1) gives 3π/4.
    /// </summary>
    public static double ArcTan2(double _y, double _x) { return Math.Atan2(_y, _x); }
    /// <summary>
    /// An argument outside -1 to 1 gives NaN instead of raising.
    /// </summary>
    public static double ArcSin(double _v) { return Math.Asin(_v); }
    /// <summary>
    /// Computed straight from the sum of the squares: Hypot(3, 4) = Sqrt(9 + 16) = 5.
    /// </summary>
    public static double Hypot(double _x, double _y) { return Math.Sqrt(_x * _x + _y * _y); }
    /// <summary>
    /// Both results come back through the ref parameters; the earlier values of _sin and _cos are
    /// not read.
    /// </summary>
    public static void SinCos(double _v, ref double _sin, ref double _cos) { _sin = Math.Sin(_v); _cos = Math.Cos(_v); }
    /// <summary>
    /// Gives -1, 0 or 1; passing NaN makes Math.Sign throw an ArithmeticException.
    /// </summary>
    public static int Sign(double _v) { return Math.Sign(_v); }
    public static int Trunc(double _v) { return LorlaRel.RTL.__Global.Trunc(_v); }
    /// <summary>
    /// Multiplies by π and then divides by 180: 180 degrees gives π, and 90 degrees gives
    /// GIS_HALF_PI.
    /// </summary>
    public static double DegToRad(double _v) { return _v * Math.PI / 180.0; }
    /// <summary>
    /// NaN is unequal to every value including itself, so a test written with == cannot find it and
    /// this call is needed.
    /// </summary>
    public static bool IsNan(double _v) { return double.IsNaN(_v); }
    /// <summary>
    /// A plain comparison rather than Math.Min. Equal values return _b, and when _a is NaN the
    /// comparison is false, so _b is returned.
    /// </summary>
    public static double GisDMin(double _a, double _b) { return _a < _b ? _a : _b; }
    public static UInt16 Swap(UInt16 _v) { return LorlaRel.RTL.__Global.Swap(_v); }
    /// <summary>
    /// Reverses the four bytes of a 32-bit integer, turning a big-endian value into little-endian
    /// and back.
    /// </summary>
    public static Int32 SwapLongInt(Int32 _v)
    {
      // The value is shifted as unsigned so right shifts bring in zeros rather than copies of the
      // sign bit.
      UInt32 u = (UInt32)_v;
      // Each byte is moved to its mirrored position: 0x12345678 becomes 0x78563412. Because of the
      // unsigned shifts, 0x80000000 (int.MinValue) becomes 128, and 0x000000FF becomes 0xFF000000,
      // which reads back as -16777216.
      return (Int32)((u >> 24) | ((u >> 8) & 0xFF00) | ((u << 8) & 0xFF0000) | (u << 24));
    }
    public static void Abort() { LorlaRel.RTL.__Global.Abort(); }

    // --- points and extents -------------------------------------------------------------
    public static DRAROVEL_Point GisPoint(double _x, double _y) { var p = new DRAROVEL_Point(); p.X = _x; p.Y = _y; return p; }
    /// <summary>
    /// The measure value M is set to 0.
    /// </summary>
    public static DRAROVEL_Point3D GisPoint3D(double _x, double _y, double _z) { return GisPoint3D(_x, _y, _z, 0); }
    public static DRAROVEL_Point3D GisPoint3D(double _x, double _y, double _z, double _m)
    { var p = new DRAROVEL_Point3D(); p.X = _x; p.Y = _y; p.Z = _z; p.M = _m; return p; }
    /// <summary>
    /// Z and M are both set to 0 by the overload this calls.
    /// </summary>
    public static DRAROVEL_Point3D GisPoint3DFrom2D(DRAROVEL_Point _p) { return GisPoint3D(_p.X, _p.Y, 0); }
    /// <summary>
    /// Z and M are dropped.
    /// </summary>
    public static DRAROVEL_Point GisPoint2DFrom3D(DRAROVEL_Point3D _p) { return GisPoint(_p.X, _p.Y); }
    /// <summary>
    /// The bounds are passed in the constructor's order (xmin, ymin, xmax, ymax) and are not
    /// sorted. A minimum above its maximum therefore gives an extent that GisIsNoWorld reports.
    /// </summary>
    public static DRAROVEL_Extent GisExtent(double _xmin, double _ymin, double _xmax, double _ymax)
    { return new DRAROVEL_Extent(_xmin, _ymin, _xmax, _ymax); }
    /// <summary>The extent of the whole plane.</summary>
    public static DRAROVEL_Extent GisWholeWorld() { return GisExtent(-1e300, -1e300, 1e300, 1e300); }
    /// <summary>The empty extent: minimum above maximum.</summary>
    public static DRAROVEL_Extent GisNoWorld() { return GisExtent(1e300, 1e300, -1e300, -1e300); }
    /// <summary>The box around the four corners of an extent, each mapped by _f.</summary>
    public static DRAROVEL_Extent GisCornersExtent(DRAROVEL_Extent _e, Func<DRAROVEL_Point, DRAROVEL_Point> _f)
    {
      DRAROVEL_Point[] c = { _f(GisPoint(_e.XMin, _e.YMin)), _f(GisPoint(_e.XMin, _e.YMax)),
                             _f(GisPoint(_e.XMax, _e.YMax)), _f(GisPoint(_e.XMax, _e.YMin)) };
      // The result starts at the first mapped corner rather than at GisNoWorld, so the loop needs
      // no empty case. Only the four corners are mapped. For the extent 0..2 by 0..1 and f(x, y) =
      // (-y, x), the corners map to (0,0), (-1,0), (-1,2) and (0,2), giving x -1..0 and y 0..2.
      DRAROVEL_Extent r = GisExtent(c[0].X, c[0].Y, c[0].X, c[0].Y);
      // The loop also visits c[0], which cannot change the seeded bounds.
      foreach (DRAROVEL_Point p in c)
      {
        r.XMin = Math.Min(r.XMin, p.X); r.YMin = Math.Min(r.YMin, p.Y);
        r.XMax = Math.Max(r.XMax, p.X); r.YMax = Math.Max(r.YMax, p.Y);
      }
      return r;
    }
    /// <summary>
    /// Uses strict comparisons, so an extent whose minimum equals its maximum is not no-world. The
    /// extent 5,5,5,5 gives false here but true from GisIsEmptyExtent.
    /// </summary>
    public static bool GisIsNoWorld(DRAROVEL_Extent _e) { return _e.XMin > _e.XMax || _e.YMin > _e.YMax; }
    /// <summary>
    /// Also true for every no-world extent, since a minimum above its maximum passes the &gt;= test
    /// too.
    /// </summary>
    public static bool GisIsEmptyExtent(DRAROVEL_Extent _e) { return _e.XMin >= _e.XMax || _e.YMin >= _e.YMax; }
    /// <summary>
    /// Compares exact values with no tolerance, so bounds that differ by rounding count as
    /// different, and any NaN bound makes the result false.
    /// </summary>
    public static bool GisIsSameExtent(DRAROVEL_Extent _a, DRAROVEL_Extent _b)
    { return _a.XMin == _b.XMin && _a.YMin == _b.YMin && _a.XMax == _b.XMax && _a.YMax == _b.YMax; }
    public static bool GisIsSamePoint(DRAROVEL_Point _a, DRAROVEL_Point _b) { return _a.X == _b.X && _a.Y == _b.Y; }
    /// <summary>
    /// M is not compared, so points that differ only in their measure count as the same.
    /// </summary>
    public static bool GisIsSamePoint3D(DRAROVEL_Point3D _a, DRAROVEL_Point3D _b) { return _a.X == _b.X && _a.Y == _b.Y && _a.Z == _b.Z; }
    /// <summary>The part that both extents cover, or GisNoWorld when they do not meet.</summary>
    public static DRAROVEL_Extent GisCommonExtent(DRAROVEL_Extent _a, DRAROVEL_Extent _b)
    {
      // Takes the larger of the two minimums and the smaller of the two maximums on each axis. For
      // x ranges 0..10 and 5..20 this gives 5..10; for 0..1 and 2..3 it gives 2..1, which is
      // no-world.
      var r = GisExtent(Math.Max(_a.XMin, _b.XMin), Math.Max(_a.YMin, _b.YMin), Math.Min(_a.XMax, _b.XMax), Math.Min(_a.YMax, _b.YMax));
      // Any no-world result is replaced by the fixed GisNoWorld bounds, so GisIsSameExtent(r,
      // GisNoWorld()) holds for every pair that does not meet. Extents that only touch give a
      // zero-width result, which is kept.
      return GisIsNoWorld(r) ? GisNoWorld() : r;
    }
    /// <summary>
    /// Borders count, so extents that only share an edge are reported as meeting. This agrees with
    /// GisCommonExtent, which keeps the zero-width result for them.
    /// </summary>
    public static bool GisIsCommonExtent(DRAROVEL_Extent _a, DRAROVEL_Extent _b)
    { return _a.XMin <= _b.XMax && _b.XMin <= _a.XMax && _a.YMin <= _b.YMax && _b.YMin <= _a.YMax; }
    /// <summary>True when _inner lies within _outer.</summary>
    public static bool GisIsContainExtent(DRAROVEL_Extent _inner, DRAROVEL_Extent _outer)
    { return _inner.XMin >= _outer.XMin && _inner.XMax <= _outer.XMax && _inner.YMin >= _outer.YMin && _inner.YMax <= _outer.YMax; }
    /// <summary>
    /// Points on any border are inside. For the whole-world extent, any point with finite
    /// coordinates up to ±1e300 is inside.
    /// </summary>
    public static bool GisIsPointInsideExtent(DRAROVEL_Point _p, DRAROVEL_Extent _e)
    { return _p.X >= _e.XMin && _p.X <= _e.XMax && _p.Y >= _e.YMin && _p.Y <= _e.YMax; }
    /// <summary>
    /// The midpoint of each axis. For GisWholeWorld, and also for GisNoWorld, the ±1e300 bounds
    /// cancel and give (0, 0).
    /// </summary>
    public static DRAROVEL_Point GisCenterPoint(DRAROVEL_Extent _e) { return GisPoint((_e.XMin + _e.XMax) / 2, (_e.YMin + _e.YMax) / 2); }
    /// <summary>
    /// Subtracts _b from _a: from (5, 7) and (2, 3) it gives (3, 4).
    /// </summary>
    public static DRAROVEL_Point GisPointsDelta(DRAROVEL_Point _a, DRAROVEL_Point _b) { return GisPoint(_a.X - _b.X, _a.Y - _b.Y); }

    // --- files --------------------------------------------------------------------------
    public static bool SafeFileExists(string _path) { return !string.IsNullOrEmpty(_path) && File.Exists(_path); }
    /// <summary>
    /// Null is read as "". A path such as "maps/roads.shp" gives "roads.shp".
    /// </summary>
    public static string GetFileName(string _path) { return Path.GetFileName(_path ?? ""); }
    /// <summary>
    /// Only the last extension is removed: "maps/roads.shp" gives "roads" and "a.b.c" gives "a.b".
    /// </summary>
    public static string GetFileNameNoExt(string _path) { return Path.GetFileNameWithoutExtension(_path ?? ""); }
    /// <summary>
    /// The result keeps its dot, such as ".shp", and is "" when the name has none.
    /// </summary>
    public static string GetFileExt(string _path) { return Path.GetExtension(_path ?? ""); }
    /// <summary>The folder of the path, with its trailing separator.</summary>
    public static string GetFilePath(string _path)
    {
      // Path.GetDirectoryName returns "" for a bare name such as "roads.shp" and null for a root,
      // so both end up as "" below.
      string d = Path.GetDirectoryName(_path ?? "");
      // The separator is added only when there is a folder. "maps/roads.shp" gives "maps" followed
      // by Path.DirectorySeparatorChar, so a file name can be appended directly.
      return string.IsNullOrEmpty(d) ? "" : d + Path.DirectorySeparatorChar;
    }
    /// <summary>
    /// Unlike GetFilePath, the result has no trailing separator. Empty input is tested before
    /// GetDirectoryName is called, and a root's null result becomes "".
    /// </summary>
    public static string GetFileDir(string _path) { return string.IsNullOrEmpty(_path) ? "" : Path.GetDirectoryName(_path) ?? ""; }
    /// <summary>
    /// Passing null to ChangeExtension removes the extension together with its dot while keeping
    /// the folder: "maps/roads.shp" gives "maps/roads".
    /// </summary>
    public static string GetPathNoExt(string _path) { return string.IsNullOrEmpty(_path) ? "" : Path.ChangeExtension(_path, null); }
    /// <summary>The path made absolute against _dir (or the working folder when _dir is empty); a server address stays.</summary>
    public static string GetPathAbsolute(string _dir, string _path)
    {
      // An empty path stays empty rather than becoming the folder itself.
      if (string.IsNullOrEmpty(_path)) return "";
      // A rooted path, or whatever IsServerPath accepts, is returned unchanged and is neither
      // combined nor normalised.
      if (Path.IsPathRooted(_path) || IsServerPath(_path)) return _path;
      // GetFullPath resolves "." and ".." segments after combining: with _dir "/maps/a" and path
      // "../b/x.shp" the result is "/maps/b/x.shp". The working folder is read at each call, so
      // changing it changes later results.
      return Path.GetFullPath(Path.Combine(string.IsNullOrEmpty(_dir) ? Directory.GetCurrentDirectory() : _dir, _path));
    }
    /// <summary>The name a file is written under before it replaces _path.</summary>
    public static string GetTemporaryName(string _path) { return (_path ?? "") + ".tmp"; }
    /// <summary>The name the previous copy of _path is kept under.</summary>
    public static string GetBackupName(string _path) { return (_path ?? "") + ".bak"; }

    /// <summary>The ANSI code page of the system.</summary>
    public static int GisSystemCodePage() { return CultureInfo.CurrentCulture.TextInfo.ANSICodePage; }
    /// <summary>Text of ANSI bytes in the system code page, up to the first zero byte.</summary>
    public static string ConvertAnsiString(byte[] _buf) { return ConvertAnsiString(_buf, _buf == null ? 0 : _buf.Length, 0, 0); }
    /// <summary>Text of the first _len ANSI bytes (up to a zero byte) in code page _cp (0: the system's).</summary>
    public static string ConvertAnsiString(byte[] _buf, int _len, int _cp, int _outCp)
    {
      // A null buffer gives "" before any length is used.
      if (_buf == null) return "";
      // The suffix is appended the same way: "roads.shp" gives "roads.shp.bak".
      int n = Math.Min(Math.Max(_len, 0), _buf.Length);
      // The search covers only the first n bytes; with n = 0 it finds nothing and returns -1.
      int z = Array.IndexOf(_buf, (byte)0, 0, n);
      // Text ends at the first zero byte: the bytes 'A', 'B', 0, 'C' with _len 4 give n = 2 and
      // the text "AB".
      if (z >= 0) n = z;
      // A _cp of 0 or below selects GisSystemCodePage(); a code page number the platform does not
      // know makes GetEncoding throw.
      return System.Text.Encoding.GetEncoding(_cp > 0 ? _cp : GisSystemCodePage()).GetString(_buf, 0, n);
    }
    /// <summary>
    /// Membership is answered entirely by the set's own Get method.
    /// </summary>
    public static bool CharInSet(char _c, SetTypes.Set<char> _set) { return _set.Get(_c); }

    // --- patrol-read logging: the files whose reads are traced -------------------------
    static readonly System.Collections.Generic.HashSet<string> patrolled = new System.Collections.Generic.HashSet<string>();
    public static void patrol_read(string _path)
    {
      // The lock on the set itself lets several threads call both methods. A trace line is written
      // only when the path is newly added, so a repeated start for the same path is silent. Paths
      // are compared exactly and case-sensitively, and null is stored as "".
      lock (patrolled) if (patrolled.Add(_path ?? "")) System.Diagnostics.Trace.WriteLine("patrol read start: " + _path);
    }
    public static void patrol_read_kill(string _path)
    {
      // Nothing is counted, so two starts followed by one stop leave the path untraced. A stop for
      // a path that was never started writes nothing.
      lock (patrolled) if (patrolled.Remove(_path ?? "")) System.Diagnostics.Trace.WriteLine("patrol read stop: " + _path);
    }

    // --- resource strings (set by the localisation tables) ------------------------------
    // These two also stand in LorlaRel.NDK.Shapes.cs (out of the build): drop them here when it comes in.
    public static string GIS_RS_3D_BASEPLANE;
    /// <summary>
    /// Each resource string is a mutable static field that starts null until something assigns it.
    /// Reading it through _rsrc gives "" in the meantime, and a new assignment is seen by every
    /// later read in the process.
    /// </summary>
    public static string GIS_RS_3D_CAMERA_ANGLE;
    public static string GIS_RS_3D_COORDINATE_DISTANCE;
    public static string GIS_RS_3D_COORDINATE_HORIZONTAL;
    public static string GIS_RS_3D_COORDINATE_TILT;
    public static string GIS_RS_3D_COORDINATE_VERTICAL;
    public static string GIS_RS_3D_COORDINATE_X;
    public static string GIS_RS_3D_COORDINATE_Y;
    public static string GIS_RS_3D_COORDINATE_Z;
    public static string GIS_RS_3D_EDGES;
    public static string GIS_RS_3D_FLOOD;
    public static string GIS_RS_3D_LIGHTS;
    public static string GIS_RS_3D_REFERENCE_BASE;
    public static string GIS_RS_3D_REFERENCE_FLY_ON_DEM;
    public static string GIS_RS_3D_REFERENCE_HIGHEST;
    public static string GIS_RS_3D_REFERENCE_LOWEST;
    public static string GIS_RS_3D_REFERENCE_ON_DEM;
    public static string GIS_RS_3D_REFERENCE_POINT;
    public static string GIS_RS_3D_REFERENCE_ZERO;
    public static string GIS_RS_3D_ROTATION;
    public static string GIS_RS_3D_SCALE_M;
    public static string GIS_RS_3D_SCALE_Z;
    public static string GIS_RS_3D_SHADOW_INTESITY;
    public static string GIS_RS_3D_SUN_POSITION;
    public static string GIS_RS_3D_WALL;
    public static string GIS_RS_3D_WALLS_COLOR;
    public static string GIS_RS_3D_WALLS_OFF;
    public static string GIS_RS_3D_WALLS_TEXTURE;
    public static string GIS_RS_3D_WIREFRAME;
    public static string GIS_RS_3D_XYZ_POSITION;
    /// <summary>
    /// These texts are read directly when needed, so assigning a field after start-up changes only
    /// later uses, not text already shown.
    /// </summary>
    public static string GIS_RS_ATTRIBUTES_DLG_ADD;
    public static string GIS_RS_ATTRIBUTES_DLG_AVG;
    public static string GIS_RS_ATTRIBUTES_DLG_CMBTYPE_BOOLEAN;
    public static string GIS_RS_ATTRIBUTES_DLG_CMBTYPE_DATE;
    public static string GIS_RS_ATTRIBUTES_DLG_CMBTYPE_FLOAT;
    public static string GIS_RS_ATTRIBUTES_DLG_CMBTYPE_NUMBER;
    public static string GIS_RS_ATTRIBUTES_DLG_CMBTYPE_STRING;
    public static string GIS_RS_ATTRIBUTES_DLG_COUNT;
    public static string GIS_RS_ATTRIBUTES_DLG_DELETE;
    public static string GIS_RS_ATTRIBUTES_DLG_LBLDECIMAL;
    public static string GIS_RS_ATTRIBUTES_DLG_LBLNAME;
    public static string GIS_RS_ATTRIBUTES_DLG_LBLTYPE;
    public static string GIS_RS_ATTRIBUTES_DLG_LBLWIDTH;
    public static string GIS_RS_ATTRIBUTES_DLG_MAX;
    public static string GIS_RS_ATTRIBUTES_DLG_MIN;
    public static string GIS_RS_ATTRIBUTES_DLG_MODIFY;
    public static string GIS_RS_ATTRIBUTES_DLG_NEWFIELD;
    public static string GIS_RS_ATTRIBUTES_DLG_SUM;
    public static string GIS_RS_ATTRIBUTES_MNUADD;
    public static string GIS_RS_ATTRIBUTES_MNUCOPYTOCLIPBOARD;
    public static string GIS_RS_ATTRIBUTES_MNUDELETE;
    public static string GIS_RS_ATTRIBUTES_MNUMODIFY;
    /// <summary>
    /// The invalid-value texts are plain strings and carry no format markers of their own here.
    /// </summary>
    public static string GIS_RS_ATTR_INVALID_ALPHANUM;
    public static string GIS_RS_ATTR_INVALID_DATE;
    public static string GIS_RS_ATTR_INVALID_FLOAT;
    public static string GIS_RS_ATTR_INVALID_LOGICAL;
    public static string GIS_RS_ATTR_INVALID_NUMERIC;
    /// <summary>
    /// The button captions follow the same rule: null until assigned, and "" when read through
    /// _rsrc.
    /// </summary>
    public static string GIS_RS_BTN_APPLY;
    public static string GIS_RS_BTN_CANCEL;
    public static string GIS_RS_BTN_HELP;
    public static string GIS_RS_BTN_NEXT;
    public static string GIS_RS_BTN_OK;
    public static string GIS_RS_BTN_PREVIOUS;
    public static string GIS_RS_BTN_RESET;
    public static string GIS_RS_BTN_SELECT;
    public static string GIS_RS_BTN_WIZARD;
    /// <summary>
    /// Busy-state texts are plain fields like the others, and nothing here sets them.
    /// </summary>
    public static string GIS_RS_BUSY_DATA_LOAD;
    public static string GIS_RS_BUSY_DEFAULT;
    public static string GIS_RS_BUSY_EDIT;
    public static string GIS_RS_BUSY_EXPORT;
    public static string GIS_RS_BUSY_GEOCODE;
    public static string GIS_RS_BUSY_OPEN;
    public static string GIS_RS_BUSY_PAINT;
    public static string GIS_RS_BUSY_READ;
    public static string GIS_RS_BUSY_ROUTE_BUILD;
    public static string GIS_RS_BUSY_ROUTE_FIND;
    public static string GIS_RS_BUSY_ROUTE_UPDATE;
    public static string GIS_RS_BUSY_RTREE;
    public static string GIS_RS_BUSY_SAVE;
    /// <summary>
    /// A single text field, set and read like the rest of the table.
    /// </summary>
    public static string GIS_RS_CHARSET;
    /// <summary>
    /// The CSSETUP fields keep exactly these identifiers, and code that names them must spell them
    /// as declared.
    /// </summary>
    public static string GIS_RS_CSSETUP_AZIMUTH;
    public static string GIS_RS_CSSETUP_CENTRAL_MERIDIAN;
    public static string GIS_RS_CSSETUP_CENTRAL_PARALLEL;
    public static string GIS_RS_CSSETUP_DATUM;
    public static string GIS_RS_CSSETUP_DLG;
    public static string GIS_RS_CSSETUP_EXPORT;
    public static string GIS_RS_CSSETUP_FALSE_EASTING;
    public static string GIS_RS_CSSETUP_FALSE_NORTHING;
    public static string GIS_RS_CSSETUP_GEOGCS;
    public static string GIS_RS_CSSETUP_IMPORT;
    public static string GIS_RS_CSSETUP_LATITUDE_OF_CENTER;
    public static string GIS_RS_CSSETUP_LATITUDE_OF_ORIGIN;
    public static string GIS_RS_CSSETUP_LATITUDE_OF_POINT_1;
    public static string GIS_RS_CSSETUP_LATITUDE_OF_POINT_2;
    public static string GIS_RS_CSSETUP_LONGITUDE_OF_CENTER;
    public static string GIS_RS_CSSETUP_LONGITUDE_OF_POINT_1;
    public static string GIS_RS_CSSETUP_LONGITUDE_OF_POINT_2;
    public static string GIS_RS_CSSETUP_PRETTY_WKT;
    public static string GIS_RS_CSSETUP_PRIME_MERIDIAN;
    public static string GIS_RS_CSSETUP_PROJCS;
    public static string GIS_RS_CSSETUP_PROJCS_WKT;
    public static string GIS_RS_CSSETUP_PROJECTION;
    public static string GIS_RS_CSSETUP_PSEUDO_STANDARD_PARALLEL_1;
    public static string GIS_RS_CSSETUP_SCALE_FACTOR;
    public static string GIS_RS_CSSETUP_STANDARD_PARALLEL_2;
    public static string GIS_RS_CSSETUP_STANDARD_PARELLEL_1;
    public static string GIS_RS_CSSETUP_UNIT;
    public static string GIS_RS_CSSETUP_XY_PLANE_ROTATION;
    public static string GIS_RS_CSSETUP_X_SCALE;
    public static string GIS_RS_CSSETUP_Y_SCALE;
    public static string GIS_RS_CSSETUP_ZONE;
    /// <summary>
    /// The CS fields are separate from the CSSETUP group above and must be assigned on their own.
    /// </summary>
    public static string GIS_RS_CS_DLG;
    public static string GIS_RS_CS_GEOGCS;
    public static string GIS_RS_CS_PROJCS;
    public static string GIS_RS_CS_UNKNOWN;
    /// <summary>
    /// The EPSG fields carry a number in their names, and the numbers skip many values. Only the
    /// numbers declared here have a field.
    /// </summary>
    public static string GIS_RS_EPSG_1024;
    public static string GIS_RS_EPSG_1025;
    public static string GIS_RS_EPSG_1026;
    public static string GIS_RS_EPSG_1027;
    public static string GIS_RS_EPSG_1030;
    public static string GIS_RS_EPSG_1031;
    public static string GIS_RS_EPSG_1033;
    public static string GIS_RS_EPSG_1036;
    public static string GIS_RS_EPSG_1037;
    public static string GIS_RS_EPSG_1038;
    public static string GIS_RS_EPSG_1040;
    public static string GIS_RS_EPSG_1041;
    public static string GIS_RS_EPSG_1044;
    public static string GIS_RS_EPSG_1047;
    public static string GIS_RS_EPSG_1049;
    public static string GIS_RS_EPSG_1051;
    public static string GIS_RS_EPSG_1053;
    public static string GIS_RS_EPSG_1057;
    public static string GIS_RS_EPSG_1058;
    public static string GIS_RS_EPSG_1060;
    public static string GIS_RS_EPSG_1061;
    public static string GIS_RS_EPSG_1063;
    public static string GIS_RS_EPSG_1066;
    public static string GIS_RS_EPSG_1067;
    public static string GIS_RS_EPSG_1069;
    public static string GIS_RS_EPSG_1070;
    public static string GIS_RS_EPSG_1072;
    public static string GIS_RS_EPSG_1076;
    public static string GIS_RS_EPSG_1077;
    public static string GIS_RS_EPSG_1078;
    public static string GIS_RS_EPSG_1079;
    public static string GIS_RS_EPSG_1080;
    public static string GIS_RS_EPSG_1081;
    public static string GIS_RS_EPSG_1082;
    public static string GIS_RS_EPSG_1085;
    public static string GIS_RS_EPSG_1086;
    public static string GIS_RS_EPSG_1089;
    public static string GIS_RS_EPSG_1090;
    public static string GIS_RS_EPSG_1091;
    public static string GIS_RS_EPSG_1094;
    public static string GIS_RS_EPSG_1095;
    public static string GIS_RS_EPSG_1096;
    public static string GIS_RS_EPSG_1100;
    public static string GIS_RS_EPSG_1104;
    public static string GIS_RS_EPSG_1105;
    public static string GIS_RS_EPSG_1106;
    public static string GIS_RS_EPSG_1107;
    public static string GIS_RS_EPSG_1108;
    public static string GIS_RS_EPSG_1110;
    public static string GIS_RS_EPSG_1112;
    public static string GIS_RS_EPSG_1113;
    public static string GIS_RS_EPSG_1114;
    public static string GIS_RS_EPSG_1118;
    public static string GIS_RS_EPSG_1119;
    public static string GIS_RS_EPSG_1120;
    public static string GIS_RS_EPSG_1122;
    public static string GIS_RS_EPSG_1123;
    public static string GIS_RS_EPSG_1128;
    public static string GIS_RS_EPSG_1129;
    public static string GIS_RS_EPSG_1131;
    public static string GIS_RS_EPSG_1132;
    public static string GIS_RS_EPSG_1135;
    public static string GIS_RS_EPSG_1136;
    public static string GIS_RS_EPSG_1139;
    public static string GIS_RS_EPSG_1141;
    public static string GIS_RS_EPSG_1142;
    public static string GIS_RS_EPSG_1145;
    public static string GIS_RS_EPSG_1146;
    public static string GIS_RS_EPSG_1149;
    public static string GIS_RS_EPSG_1150;
    public static string GIS_RS_EPSG_1152;
    public static string GIS_RS_EPSG_1153;
    public static string GIS_RS_EPSG_1154;
    public static string GIS_RS_EPSG_1160;
    public static string GIS_RS_EPSG_1165;
    public static string GIS_RS_EPSG_1166;
    public static string GIS_RS_EPSG_1167;
    public static string GIS_RS_EPSG_1169;
    public static string GIS_RS_EPSG_1172;
    public static string GIS_RS_EPSG_1175;
    public static string GIS_RS_EPSG_1178;
    public static string GIS_RS_EPSG_1183;
    public static string GIS_RS_EPSG_1184;
    public static string GIS_RS_EPSG_1188;
    public static string GIS_RS_EPSG_1189;
    public static string GIS_RS_EPSG_1191;
    public static string GIS_RS_EPSG_1192;
    public static string GIS_RS_EPSG_1193;
    public static string GIS_RS_EPSG_1195;
    public static string GIS_RS_EPSG_1197;
    public static string GIS_RS_EPSG_1198;
    public static string GIS_RS_EPSG_1200;
    public static string GIS_RS_EPSG_1201;
    public static string GIS_RS_EPSG_1202;
    public static string GIS_RS_EPSG_1206;
    public static string GIS_RS_EPSG_1207;
    public static string GIS_RS_EPSG_1209;
    public static string GIS_RS_EPSG_1210;
    public static string GIS_RS_EPSG_1211;
    public static string GIS_RS_EPSG_1212;
    public static string GIS_RS_EPSG_1214;
    public static string GIS_RS_EPSG_1215;
    public static string GIS_RS_EPSG_1218;
    public static string GIS_RS_EPSG_1219;
    public static string GIS_RS_EPSG_1221;
    public static string GIS_RS_EPSG_1222;
    public static string GIS_RS_EPSG_1224;
    public static string GIS_RS_EPSG_1225;
    public static string GIS_RS_EPSG_1226;
    public static string GIS_RS_EPSG_1227;
    public static string GIS_RS_EPSG_1228;
    public static string GIS_RS_EPSG_1230;
    public static string GIS_RS_EPSG_1231;
    public static string GIS_RS_EPSG_1235;
    public static string GIS_RS_EPSG_1236;
    public static string GIS_RS_EPSG_1237;
    public static string GIS_RS_EPSG_1243;
    public static string GIS_RS_EPSG_1247;
    public static string GIS_RS_EPSG_1251;
    public static string GIS_RS_EPSG_1252;
    public static string GIS_RS_EPSG_1257;
    public static string GIS_RS_EPSG_1259;
    public static string GIS_RS_EPSG_1260;
    public static string GIS_RS_EPSG_1261;
    public static string GIS_RS_EPSG_1262;
    public static string GIS_RS_EPSG_1264;
    public static string GIS_RS_EPSG_1271;
    public static string GIS_RS_EPSG_1273;
    public static string GIS_RS_EPSG_1275;
    public static string GIS_RS_EPSG_1282;
    public static string GIS_RS_EPSG_1286;
    public static string GIS_RS_EPSG_1287;
    public static string GIS_RS_EPSG_1301;
    public static string GIS_RS_EPSG_1305;
    public static string GIS_RS_EPSG_1309;
    public static string GIS_RS_EPSG_1312;
    public static string GIS_RS_EPSG_1314;
    public static string GIS_RS_EPSG_1316;
    public static string GIS_RS_EPSG_1317;
    public static string GIS_RS_EPSG_1322;
    public static string GIS_RS_EPSG_1323;
    public static string GIS_RS_EPSG_1325;
    public static string GIS_RS_EPSG_1328;
    public static string GIS_RS_EPSG_1331;
    public static string GIS_RS_EPSG_1332;
    public static string GIS_RS_EPSG_1333;
    public static string GIS_RS_EPSG_1334;
    public static string GIS_RS_EPSG_1335;
    public static string GIS_RS_EPSG_1336;
    public static string GIS_RS_EPSG_1338;
    public static string GIS_RS_EPSG_1339;
    public static string GIS_RS_EPSG_1340;
    public static string GIS_RS_EPSG_1341;
    public static string GIS_RS_EPSG_1343;
    public static string GIS_RS_EPSG_1344;
    public static string GIS_RS_EPSG_1345;
    public static string GIS_RS_EPSG_1346;
    public static string GIS_RS_EPSG_1352;
    public static string GIS_RS_EPSG_1355;
    public static string GIS_RS_EPSG_1360;
    public static string GIS_RS_EPSG_1362;
    public static string GIS_RS_EPSG_1365;
    public static string GIS_RS_EPSG_1367;
    public static string GIS_RS_EPSG_1368;
    public static string GIS_RS_EPSG_1372;
    public static string GIS_RS_EPSG_1373;
    public static string GIS_RS_EPSG_1374;
    public static string GIS_RS_EPSG_1376;
    public static string GIS_RS_EPSG_1379;
    public static string GIS_RS_EPSG_1380;
    public static string GIS_RS_EPSG_1382;
    public static string GIS_RS_EPSG_1383;
    public static string GIS_RS_EPSG_1384;
    public static string GIS_RS_EPSG_1385;
    public static string GIS_RS_EPSG_1386;
    public static string GIS_RS_EPSG_1387;
    public static string GIS_RS_EPSG_1388;
    public static string GIS_RS_EPSG_1391;
    public static string GIS_RS_EPSG_1392;
    public static string GIS_RS_EPSG_1393;
    public static string GIS_RS_EPSG_1394;
    public static string GIS_RS_EPSG_1396;
    public static string GIS_RS_EPSG_1397;
    public static string GIS_RS_EPSG_1399;
    public static string GIS_RS_EPSG_1400;
    public static string GIS_RS_EPSG_1401;
    public static string GIS_RS_EPSG_1403;
    public static string GIS_RS_EPSG_1404;
    public static string GIS_RS_EPSG_1405;
    public static string GIS_RS_EPSG_1410;
    public static string GIS_RS_EPSG_1411;
    public static string GIS_RS_EPSG_1413;
    public static string GIS_RS_EPSG_1415;
    public static string GIS_RS_EPSG_1417;
    public static string GIS_RS_EPSG_1418;
    public static string GIS_RS_EPSG_1419;
    public static string GIS_RS_EPSG_1447;
    public static string GIS_RS_EPSG_1489;
    public static string GIS_RS_EPSG_1494;
    public static string GIS_RS_EPSG_1533;
    public static string GIS_RS_EPSG_1546;
    public static string GIS_RS_EPSG_1547;
    public static string GIS_RS_EPSG_1548;
    public static string GIS_RS_EPSG_1549;
    public static string GIS_RS_EPSG_1550;
    public static string GIS_RS_EPSG_1623;
    public static string GIS_RS_EPSG_1717;
    public static string GIS_RS_EPSG_1754;
    public static string GIS_RS_EPSG_2157;
    public static string GIS_RS_EPSG_2282;
    public static string GIS_RS_EPSG_2283;
    public static string GIS_RS_EPSG_2284;
    public static string GIS_RS_EPSG_2286;
    public static string GIS_RS_EPSG_2288;
    public static string GIS_RS_EPSG_2289;
    public static string GIS_RS_EPSG_2297;
    public static string GIS_RS_EPSG_2298;
    public static string GIS_RS_EPSG_2307;
    public static string GIS_RS_EPSG_2308;
    public static string GIS_RS_EPSG_2309;
    public static string GIS_RS_EPSG_2310;
    public static string GIS_RS_EPSG_2311;
    public static string GIS_RS_EPSG_2312;
    public static string GIS_RS_EPSG_2313;
    public static string GIS_RS_EPSG_2315;
    public static string GIS_RS_EPSG_2316;
    public static string GIS_RS_EPSG_2317;
    public static string GIS_RS_EPSG_2318;
    public static string GIS_RS_EPSG_2319;
    public static string GIS_RS_EPSG_2320;
    public static string GIS_RS_EPSG_2321;
    public static string GIS_RS_EPSG_2322;
    public static string GIS_RS_EPSG_2323;
    public static string GIS_RS_EPSG_2324;
    public static string GIS_RS_EPSG_2325;
    public static string GIS_RS_EPSG_2326;
    public static string GIS_RS_EPSG_2327;
    public static string GIS_RS_EPSG_2328;
    public static string GIS_RS_EPSG_2330;
    public static string GIS_RS_EPSG_2333;
    public static string GIS_RS_EPSG_2334;
    public static string GIS_RS_EPSG_2335;
    public static string GIS_RS_EPSG_2336;
    public static string GIS_RS_EPSG_2337;
    public static string GIS_RS_EPSG_2338;
    public static string GIS_RS_EPSG_2339;
    public static string GIS_RS_EPSG_2340;
    public static string GIS_RS_EPSG_2341;
    public static string GIS_RS_EPSG_2342;
    public static string GIS_RS_EPSG_2343;
    public static string GIS_RS_EPSG_2344;
    public static string GIS_RS_EPSG_2345;
    public static string GIS_RS_EPSG_2346;
    public static string GIS_RS_EPSG_2347;
    public static string GIS_RS_EPSG_2348;
    public static string GIS_RS_EPSG_2349;
    public static string GIS_RS_EPSG_2350;
    public static string GIS_RS_EPSG_2351;
    public static string GIS_RS_EPSG_2352;
    public static string GIS_RS_EPSG_2353;
    public static string GIS_RS_EPSG_2354;
    public static string GIS_RS_EPSG_2355;
    public static string GIS_RS_EPSG_2356;
    public static string GIS_RS_EPSG_2357;
    public static string GIS_RS_EPSG_2358;
    public static string GIS_RS_EPSG_2359;
    public static string GIS_RS_EPSG_2360;
    public static string GIS_RS_EPSG_2361;
    public static string GIS_RS_EPSG_2362;
    public static string GIS_RS_EPSG_2363;
    public static string GIS_RS_EPSG_2364;
    public static string GIS_RS_EPSG_2365;
    public static string GIS_RS_EPSG_2369;
    public static string GIS_RS_EPSG_2370;
    public static string GIS_RS_EPSG_2371;
    public static string GIS_RS_EPSG_2372;
    public static string GIS_RS_EPSG_2375;
    public static string GIS_RS_EPSG_2376;
    public static string GIS_RS_EPSG_2377;
    public static string GIS_RS_EPSG_2378;
    public static string GIS_RS_EPSG_2379;
    public static string GIS_RS_EPSG_2380;
    public static string GIS_RS_EPSG_2381;
    public static string GIS_RS_EPSG_2382;
    public static string GIS_RS_EPSG_2383;
    public static string GIS_RS_EPSG_2384;
    public static string GIS_RS_EPSG_2385;
    public static string GIS_RS_EPSG_2386;
    public static string GIS_RS_EPSG_2387;
    public static string GIS_RS_EPSG_2388;
    public static string GIS_RS_EPSG_2389;
    public static string GIS_RS_EPSG_2390;
    public static string GIS_RS_EPSG_2391;
    public static string GIS_RS_EPSG_2392;
    public static string GIS_RS_EPSG_2394;
    public static string GIS_RS_EPSG_2395;
    public static string GIS_RS_EPSG_2396;
    public static string GIS_RS_EPSG_2397;
    public static string GIS_RS_EPSG_2398;
    public static string GIS_RS_EPSG_2399;
    public static string GIS_RS_EPSG_2400;
    public static string GIS_RS_EPSG_2401;
    public static string GIS_RS_EPSG_2402;
    public static string GIS_RS_EPSG_2403;
    public static string GIS_RS_EPSG_2404;
    public static string GIS_RS_EPSG_2405;
    public static string GIS_RS_EPSG_2406;
    public static string GIS_RS_EPSG_2407;
    public static string GIS_RS_EPSG_2408;
    public static string GIS_RS_EPSG_2409;
    public static string GIS_RS_EPSG_2410;
    public static string GIS_RS_EPSG_2411;
    public static string GIS_RS_EPSG_2412;
    public static string GIS_RS_EPSG_2413;
    public static string GIS_RS_EPSG_2414;
    public static string GIS_RS_EPSG_2415;
    public static string GIS_RS_EPSG_2416;
    public static string GIS_RS_EPSG_2417;
    public static string GIS_RS_EPSG_2418;
    public static string GIS_RS_EPSG_2419;
    public static string GIS_RS_EPSG_2420;
    public static string GIS_RS_EPSG_2421;
    public static string GIS_RS_EPSG_2424;
    public static string GIS_RS_EPSG_2425;
    public static string GIS_RS_EPSG_2426;
    public static string GIS_RS_EPSG_2427;
    public static string GIS_RS_EPSG_2428;
    public static string GIS_RS_EPSG_2429;
    public static string GIS_RS_EPSG_2430;
    public static string GIS_RS_EPSG_2431;
    public static string GIS_RS_EPSG_2432;
    public static string GIS_RS_EPSG_2433;
    public static string GIS_RS_EPSG_2434;
    public static string GIS_RS_EPSG_2435;
    public static string GIS_RS_EPSG_2436;
    public static string GIS_RS_EPSG_2437;
    public static string GIS_RS_EPSG_2438;
    public static string GIS_RS_EPSG_2439;
    public static string GIS_RS_EPSG_2440;
    public static string GIS_RS_EPSG_2441;
    public static string GIS_RS_EPSG_2442;
    public static string GIS_RS_EPSG_2443;
    public static string GIS_RS_EPSG_2444;
    public static string GIS_RS_EPSG_2445;
    public static string GIS_RS_EPSG_2446;
    public static string GIS_RS_EPSG_2447;
    public static string GIS_RS_EPSG_2448;
    public static string GIS_RS_EPSG_2449;
    public static string GIS_RS_EPSG_2450;
    public static string GIS_RS_EPSG_2451;
    public static string GIS_RS_EPSG_2452;
    public static string GIS_RS_EPSG_2453;
    public static string GIS_RS_EPSG_2454;
    public static string GIS_RS_EPSG_2455;
    public static string GIS_RS_EPSG_2456;
    public static string GIS_RS_EPSG_2457;
    public static string GIS_RS_EPSG_2458;
    public static string GIS_RS_EPSG_2459;
    public static string GIS_RS_EPSG_2460;
    public static string GIS_RS_EPSG_2461;
    public static string GIS_RS_EPSG_2462;
    public static string GIS_RS_EPSG_2463;
    public static string GIS_RS_EPSG_2464;
    public static string GIS_RS_EPSG_2465;
    public static string GIS_RS_EPSG_2466;
    public static string GIS_RS_EPSG_2467;
    public static string GIS_RS_EPSG_2468;
    public static string GIS_RS_EPSG_2469;
    public static string GIS_RS_EPSG_2470;
    public static string GIS_RS_EPSG_2471;
    public static string GIS_RS_EPSG_2472;
    public static string GIS_RS_EPSG_2473;
    public static string GIS_RS_EPSG_2474;
    public static string GIS_RS_EPSG_2475;
    public static string GIS_RS_EPSG_2476;
    public static string GIS_RS_EPSG_2477;
    public static string GIS_RS_EPSG_2478;
    public static string GIS_RS_EPSG_2479;
    public static string GIS_RS_EPSG_2480;
    public static string GIS_RS_EPSG_2481;
    public static string GIS_RS_EPSG_2482;
    public static string GIS_RS_EPSG_2483;
    public static string GIS_RS_EPSG_2484;
    public static string GIS_RS_EPSG_2485;
    public static string GIS_RS_EPSG_2486;
    public static string GIS_RS_EPSG_2487;
    public static string GIS_RS_EPSG_2488;
    public static string GIS_RS_EPSG_2489;
    public static string GIS_RS_EPSG_2490;
    public static string GIS_RS_EPSG_2491;
    public static string GIS_RS_EPSG_2492;
    public static string GIS_RS_EPSG_2493;
    public static string GIS_RS_EPSG_2494;
    public static string GIS_RS_EPSG_2495;
    public static string GIS_RS_EPSG_2496;
    public static string GIS_RS_EPSG_2497;
    public static string GIS_RS_EPSG_2498;
    public static string GIS_RS_EPSG_2499;
    public static string GIS_RS_EPSG_2500;
    public static string GIS_RS_EPSG_2501;
    public static string GIS_RS_EPSG_2502;
    public static string GIS_RS_EPSG_2503;
    public static string GIS_RS_EPSG_2504;
    public static string GIS_RS_EPSG_2505;
    public static string GIS_RS_EPSG_2506;
    public static string GIS_RS_EPSG_2507;
    public static string GIS_RS_EPSG_2508;
    public static string GIS_RS_EPSG_2509;
    public static string GIS_RS_EPSG_2510;
    public static string GIS_RS_EPSG_2511;
    public static string GIS_RS_EPSG_2512;
    public static string GIS_RS_EPSG_2513;
    public static string GIS_RS_EPSG_2514;
    public static string GIS_RS_EPSG_2515;
    public static string GIS_RS_EPSG_2516;
    public static string GIS_RS_EPSG_2517;
    public static string GIS_RS_EPSG_2518;
    public static string GIS_RS_EPSG_2519;
    public static string GIS_RS_EPSG_2520;
    public static string GIS_RS_EPSG_2521;
    public static string GIS_RS_EPSG_2522;
    public static string GIS_RS_EPSG_2523;
    public static string GIS_RS_EPSG_2524;
    public static string GIS_RS_EPSG_2525;
    public static string GIS_RS_EPSG_2526;
    public static string GIS_RS_EPSG_2547;
    public static string GIS_RS_EPSG_2555;
    public static string GIS_RS_EPSG_2570;
    public static string GIS_RS_EPSG_2571;
    public static string GIS_RS_EPSG_2574;
    public static string GIS_RS_EPSG_2577;
    public static string GIS_RS_EPSG_2588;
    public static string GIS_RS_EPSG_2590;
    public static string GIS_RS_EPSG_2593;
    public static string GIS_RS_EPSG_2594;
    public static string GIS_RS_EPSG_2595;
    public static string GIS_RS_EPSG_2598;
    public static string GIS_RS_EPSG_2599;
    public static string GIS_RS_EPSG_2600;
    public static string GIS_RS_EPSG_2601;
    public static string GIS_RS_EPSG_2770;
    public static string GIS_RS_EPSG_2771;
    public static string GIS_RS_EPSG_2780;
    public static string GIS_RS_EPSG_2781;
    public static string GIS_RS_EPSG_2782;
    public static string GIS_RS_EPSG_2783;
    public static string GIS_RS_EPSG_2785;
    public static string GIS_RS_EPSG_2786;
    public static string GIS_RS_EPSG_2816;
    /// <summary>
    /// The six-digit numbers continue the same naming scheme; every field is still an ordinary
    /// null-initialised string.
    /// </summary>
    public static string GIS_RS_EPSG_901044;
    public static string GIS_RS_EPSG_907024;
    public static string GIS_RS_EPSG_907025;
    public static string GIS_RS_EPSG_907026;
    public static string GIS_RS_EPSG_907027;
    public static string GIS_RS_EPSG_907028;
    public static string GIS_RS_EPSG_907029;
    public static string GIS_RS_EPSG_907030;
    public static string GIS_RS_EPSG_907031;
    public static string GIS_RS_EPSG_907032;
    public static string GIS_RS_EPSG_907033;
    public static string GIS_RS_EPSG_907034;
    public static string GIS_RS_EPSG_907035;
    public static string GIS_RS_EPSG_907036;
    public static string GIS_RS_EPSG_907037;
    public static string GIS_RS_EPSG_907038;
    public static string GIS_RS_EPSG_907039;
    public static string GIS_RS_EPSG_907040;
    public static string GIS_RS_EPSG_907041;
    public static string GIS_RS_EPSG_907042;
    public static string GIS_RS_EPSG_907043;
    public static string GIS_RS_EPSG_907045;
    public static string GIS_RS_EPSG_907046;
    public static string GIS_RS_EPSG_907047;
    public static string GIS_RS_EPSG_907048;
    /// <summary>
    /// The error texts are read at the moment they are needed. SGIS_Assert_License, for example,
    /// passes GIS_RS_ERR_NOTLICENSED through _rsrc each time it throws.
    /// </summary>
    public static string GIS_RS_ERR_3D_FAIL;
    public static string GIS_RS_ERR_3D_GEOMETRYSIZE;
    public static string GIS_RS_ERR_3D_TOPOLOGY;
    public static string GIS_RS_ERR_ABSTRACT_CLASS;
    public static string GIS_RS_ERR_ABSTRACT_METHOD;
    public static string GIS_RS_ERR_ADOJOIN;
    public static string GIS_RS_ERR_BADPARAM;
    public static string GIS_RS_ERR_BADPIXELFORMAT;
    public static string GIS_RS_ERR_BAD_CALL;
    public static string GIS_RS_ERR_COORDINATE_INVALID;
    public static string GIS_RS_ERR_E00ENTRY;
    public static string GIS_RS_ERR_FIELDEXIST;
    public static string GIS_RS_ERR_FIELDNOEXIST;
    public static string GIS_RS_ERR_FIELDREADONLY;
    public static string GIS_RS_ERR_FILEBADFORMAT;
    public static string GIS_RS_ERR_FILEDELETE;
    public static string GIS_RS_ERR_FILEEXIST;
    public static string GIS_RS_ERR_FILEEXTENSION;
    public static string GIS_RS_ERR_FILEMAPPING;
    public static string GIS_RS_ERR_FILENEWERVERSION;
    public static string GIS_RS_ERR_FILEPASSWORD;
    public static string GIS_RS_ERR_FILEREAD;
    public static string GIS_RS_ERR_FILEWRITE;
    public static string GIS_RS_ERR_GEOMETRY;
    public static string GIS_RS_ERR_IMAGETOBIG;
    public static string GIS_RS_ERR_INI_PARAMS;
    public static string GIS_RS_ERR_LAYERBADEXTENT;
    public static string GIS_RS_ERR_LAYERBADFORMAT;
    public static string GIS_RS_ERR_LAYEREXIST;
    public static string GIS_RS_ERR_LAYERMISSED;
    public static string GIS_RS_ERR_LAYERNOEXIST;
    public static string GIS_RS_ERR_LAYERSAVERROR;
    public static string GIS_RS_ERR_LAYERSQLERROR;
    public static string GIS_RS_ERR_NOEDITABLE;
    /// <summary>
    /// Read by SGIS_Assert_License through _rsrc, so the EGIS_Exception it throws carries "" as its
    /// message until this field is assigned.
    /// </summary>
    public static string GIS_RS_ERR_NOTLICENSED;
    public static string GIS_RS_ERR_PAINT_EXCEPTION;
    public static string GIS_RS_ERR_PIXELSTORE_WRONGSOURCE;
    public static string GIS_RS_ERR_PRJ_DATUM_NOEXIST;
    public static string GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST;
    public static string GIS_RS_ERR_PRJ_GEOCS_NOEXIST;
    public static string GIS_RS_ERR_PRJ_INCOMPATIBLE_CS;
    public static string GIS_RS_ERR_PRJ_NOTSAVEABLE;
    public static string GIS_RS_ERR_PRJ_NOTSOLVABLE;
    public static string GIS_RS_ERR_PRJ_PRIMEMERIDIAN_NOEXIST;
    public static string GIS_RS_ERR_PRJ_PROJECTION_NOEXIST;
    public static string GIS_RS_ERR_PRJ_UNITS_NOEXIST;
    public static string GIS_RS_ERR_SERVER_AUTHORIZATIONREQ;
    public static string GIS_RS_ERR_SERVER_ERROR;
    public static string GIS_RS_ERR_SERVER_TIMEOUT;
    public static string GIS_RS_ERR_SERVER_WRONGURL;
    public static string GIS_RS_ERR_SQLQUERY;
    public static string GIS_RS_ERR_TOPOLOGY_CANTBEFIXED;
    public static string GIS_RS_ERR_TOPOLOGY_EMPTYAFTERFIX;
    public static string GIS_RS_ERR_TXTFILESTRUCT;
    public static string GIS_RS_ERR_UNIMPLEMENTED;
    public static string GIS_RS_ERR_UNSUPPORTEDDIALECT;
    public static string GIS_RS_ERR_UNSUPPORTEDEWKT;
    public static string GIS_RS_ERR_UNSUPPORTEDFEATURE;
    public static string GIS_RS_ERR_UNSUPPORTEDGDO;
    public static string GIS_RS_ERR_UNSUPPORTEDGML;
    public static string GIS_RS_ERR_UNSUPPORTEDJSON;
    public static string GIS_RS_ERR_UNSUPPORTEDWKT;
    public static string GIS_RS_ERR_UNSUPPORTED_DIM;
    public static string GIS_RS_ERR_UNSUPPORTED_PARSING;
    public static string GIS_RS_ERR_UNTESTED;
    public static string GIS_RS_ERR_WRONGBOOLEAN;
    public static string GIS_RS_ERR_WRONGDATE;
    public static string GIS_RS_ERR_WRONGFIELD;
    public static string GIS_RS_ERR_WRONGFLOAT;
    public static string GIS_RS_ERR_WRONGSHAPE;
    public static string GIS_RS_ERR_WRONGVALUE;
    /// <summary>
    /// The field-factor texts start null, like every field in this table.
    /// </summary>
    public static string GIS_RS_FIELDFACTOR;
    public static string GIS_RS_FIELDFACTOR_FACTOR;
    public static string GIS_RS_FIELDFACTOR_FIELD;
    public static string GIS_RS_FIELDFACTOR_SCALABLE;
    public static string GIS_RS_FIELDFACTOR_UNITS;
    /// <summary>
    /// The general texts are shared by the whole process, because the fields are static.
    /// </summary>
    public static string GIS_RS_GENERAL_ALLFILES;
    public static string GIS_RS_GENERAL_ALLGRID;
    public static string GIS_RS_GENERAL_ALLPIXEL;
    public static string GIS_RS_GENERAL_ALLPROJECT;
    public static string GIS_RS_GENERAL_ALLSUPPORTED;
    public static string GIS_RS_GENERAL_ALLVECTOR;
    public static string GIS_RS_GENERAL_COMMONFILES;
    public static string GIS_RS_GENERAL_DEFAULT_LAYERNAME;
    /// <summary>
    /// The GPS texts are plain captions; nothing in this class formats them.
    /// </summary>
    public static string GIS_RS_GPS_ALTITUDE;
    public static string GIS_RS_GPS_COURSE;
    public static string GIS_RS_GPS_LATITUDE;
    public static string GIS_RS_GPS_LONGITUDE;
    public static string GIS_RS_GPS_PRECISION;
    public static string GIS_RS_GPS_SATELLITES;
    public static string GIS_RS_GPS_SPEED;
    public static string GIS_RS_GPS_TIME;
    public static string GIS_RS_GPS_UNDEFINED;
    /// <summary>
    /// The legend dialog texts keep their declared spellings, which callers must match exactly.
    /// </summary>
    public static string GIS_RS_LEGEND_DLGBITMAP;
    public static string GIS_RS_LEGEND_DLGBITMAP_FILTER;
    public static string GIS_RS_LEGEND_DLGFONT;
    public static string GIS_RS_LEGEND_DLGFONT_CHKBOLD;
    public static string GIS_RS_LEGEND_DLGFONT_CHKITALIC;
    public static string GIS_RS_LEGEND_DLGFONT_CHKUNDELINE;
    public static string GIS_RS_LEGEND_DLGFONT_GRPSTYLES;
    public static string GIS_RS_LEGEND_DLGFONT_LBLCHARS;
    public static string GIS_RS_LEGEND_DLGFONT_LBLFONTS;
    public static string GIS_RS_LEGEND_DLGFONT_STRIKEOUT;
    public static string GIS_RS_LEGEND_DLGPIXEL;
    public static string GIS_RS_LEGEND_DLGSYMBOL;
    public static string GIS_RS_LEGEND_DLGSYMBOL_FILE;
    public static string GIS_RS_LEGEND_DLGSYMBOL_FILTER;
    public static string GIS_RS_LEGEND_DLGSYMBOL_FONT;
    public static string GIS_RS_LEGEND_DLGSYMBOL_TRANSPARENT;
    public static string GIS_RS_LEGEND_DLGVECTOR;
    public static string GIS_RS_LEGEND_NONE;
    public static string GIS_RS_LEGEND_OTHER;
    /// <summary>
    /// The page names sit in one group only by their shared prefix; each is an independent field.
    /// </summary>
    public static string GIS_RS_LEGEND_PAG_3D;
    public static string GIS_RS_LEGEND_PAG_AREA;
    public static string GIS_RS_LEGEND_PAG_CHART;
    public static string GIS_RS_LEGEND_PAG_GRID;
    public static string GIS_RS_LEGEND_PAG_LABEL;
    public static string GIS_RS_LEGEND_PAG_LAYER;
    public static string GIS_RS_LEGEND_PAG_LINE;
    public static string GIS_RS_LEGEND_PAG_MARKER;
    public static string GIS_RS_LEGEND_PAG_PIXEL;
    public static string GIS_RS_LEGEND_PAG_RENDERER;
    public static string GIS_RS_LEGEND_PAG_SECTION;
    /// <summary>
    /// The parameter captions are assigned one by one; leaving one unassigned makes it read as ""
    /// through _rsrc.
    /// </summary>
    public static string GIS_RS_LEGEND_PRM_ADDITION;
    public static string GIS_RS_LEGEND_PRM_ADJUST_BASEMENT;
    public static string GIS_RS_LEGEND_PRM_ADJUST_Z;
    public static string GIS_RS_LEGEND_PRM_ALIGNMENT;
    public static string GIS_RS_LEGEND_PRM_ALPHABAND;
    public static string GIS_RS_LEGEND_PRM_AVOIDDUPLICATES;
    public static string GIS_RS_LEGEND_PRM_AVOIDOVERLAP;
    public static string GIS_RS_LEGEND_PRM_BITMAP;
    public static string GIS_RS_LEGEND_PRM_BLUE;
    public static string GIS_RS_LEGEND_PRM_BLUEBAND;
    public static string GIS_RS_LEGEND_PRM_BRIGHTNESS;
    public static string GIS_RS_LEGEND_PRM_CACHEDPAINT;
    public static string GIS_RS_LEGEND_PRM_CAPTION;
    public static string GIS_RS_LEGEND_PRM_CATEGORY;
    public static string GIS_RS_LEGEND_PRM_CENTER;
    public static string GIS_RS_LEGEND_PRM_CODEPAGE;
    public static string GIS_RS_LEGEND_PRM_COLOR;
    public static string GIS_RS_LEGEND_PRM_COMMENTS;
    public static string GIS_RS_LEGEND_PRM_CONTRAST;
    public static string GIS_RS_LEGEND_PRM_CS;
    public static string GIS_RS_LEGEND_PRM_DEFAULT;
    public static string GIS_RS_LEGEND_PRM_DEFAULTCOLOR;
    public static string GIS_RS_LEGEND_PRM_DEFAULTSIZE;
    public static string GIS_RS_LEGEND_PRM_ENDCOLOR;
    public static string GIS_RS_LEGEND_PRM_ENDSIZE;
    public static string GIS_RS_LEGEND_PRM_EQUAL_DEM;
    public static string GIS_RS_LEGEND_PRM_EXPRESSION;
    public static string GIS_RS_LEGEND_PRM_FALSE_M;
    public static string GIS_RS_LEGEND_PRM_FALSE_Z;
    public static string GIS_RS_LEGEND_PRM_FIELD;
    public static string GIS_RS_LEGEND_PRM_FLOW;
    public static string GIS_RS_LEGEND_PRM_FOLLOW;
    public static string GIS_RS_LEGEND_PRM_FONT;
    public static string GIS_RS_LEGEND_PRM_GRAYSCALE;
    public static string GIS_RS_LEGEND_PRM_GREEN;
    public static string GIS_RS_LEGEND_PRM_GREENBAND;
    public static string GIS_RS_LEGEND_PRM_GRIDBAND;
    public static string GIS_RS_LEGEND_PRM_HEIGHT;
    public static string GIS_RS_LEGEND_PRM_HISTOGRAM;
    public static string GIS_RS_LEGEND_PRM_IGNORESHAPEPARAMS;
    public static string GIS_RS_LEGEND_PRM_INCLUDEINLEGEND;
    public static string GIS_RS_LEGEND_PRM_INCREMENTALPAINT;
    public static string GIS_RS_LEGEND_PRM_INFO;
    public static string GIS_RS_LEGEND_PRM_INVERSION;
    public static string GIS_RS_LEGEND_PRM_LABELROTATE;
    public static string GIS_RS_LEGEND_PRM_LABELSONTOP;
    public static string GIS_RS_LEGEND_PRM_LEFTJUSTIFY;
    public static string GIS_RS_LEGEND_PRM_LEGEND;
    public static string GIS_RS_LEGEND_PRM_LEGENDS;
    public static string GIS_RS_LEGEND_PRM_LOWEST;
    public static string GIS_RS_LEGEND_PRM_MAX;
    public static string GIS_RS_LEGEND_PRM_MAXIMUM;
    public static string GIS_RS_LEGEND_PRM_MAXSCALE;
    public static string GIS_RS_LEGEND_PRM_MAXVAL;
    public static string GIS_RS_LEGEND_PRM_MIN;
    public static string GIS_RS_LEGEND_PRM_MINIMUM;
    public static string GIS_RS_LEGEND_PRM_MINSCALE;
    public static string GIS_RS_LEGEND_PRM_MINVAL;
    public static string GIS_RS_LEGEND_PRM_NAME;
    public static string GIS_RS_LEGEND_PRM_OFF;
    public static string GIS_RS_LEGEND_PRM_OUTCODEPAGE;
    public static string GIS_RS_LEGEND_PRM_PATH;
    public static string GIS_RS_LEGEND_PRM_PATTERN;
    public static string GIS_RS_LEGEND_PRM_POSITION;
    public static string GIS_RS_LEGEND_PRM_QUERY;
    public static string GIS_RS_LEGEND_PRM_RED;
    public static string GIS_RS_LEGEND_PRM_REDBAND;
    public static string GIS_RS_LEGEND_PRM_RELATIVE_0;
    public static string GIS_RS_LEGEND_PRM_RELATIVE_DEM;
    public static string GIS_RS_LEGEND_PRM_RIGHTJUSTIFY;
    public static string GIS_RS_LEGEND_PRM_ROUND;
    public static string GIS_RS_LEGEND_PRM_SCALE_CURRENT;
    public static string GIS_RS_LEGEND_PRM_SCALE_M;
    public static string GIS_RS_LEGEND_PRM_SCALE_Z;
    public static string GIS_RS_LEGEND_PRM_SELECT;
    public static string GIS_RS_LEGEND_PRM_SHADOW;
    public static string GIS_RS_LEGEND_PRM_SINGLELINE;
    public static string GIS_RS_LEGEND_PRM_SIZE;
    public static string GIS_RS_LEGEND_PRM_STARTCOLOR;
    public static string GIS_RS_LEGEND_PRM_STARTSIZE;
    public static string GIS_RS_LEGEND_PRM_STYLE;
    public static string GIS_RS_LEGEND_PRM_SYMBOL;
    public static string GIS_RS_LEGEND_PRM_SYMBOLGAP;
    public static string GIS_RS_LEGEND_PRM_SYMBOLROTATE;
    public static string GIS_RS_LEGEND_PRM_SYMBOLSIZE;
    public static string GIS_RS_LEGEND_PRM_TRANSPARENCY;
    public static string GIS_RS_LEGEND_PRM_TREAT_AS_2D;
    public static string GIS_RS_LEGEND_PRM_TREAT_AS_3DSHAPES;
    public static string GIS_RS_LEGEND_PRM_TREAT_AS_DEM;
    public static string GIS_RS_LEGEND_PRM_USERENDERER;
    public static string GIS_RS_LEGEND_PRM_VALUE;
    public static string GIS_RS_LEGEND_PRM_VALUES;
    public static string GIS_RS_LEGEND_PRM_VISIBLE;
    public static string GIS_RS_LEGEND_PRM_WIDTH;
    public static string GIS_RS_LEGEND_PRM_ZONES;
    /// <summary>
    /// The section texts behave like the rest: null until assigned.
    /// </summary>
    public static string GIS_RS_LEGEND_SEC_HIDDEN;
    public static string GIS_RS_LEGEND_SEC_QUERY;
    public static string GIS_RS_LEGEND_SEC_RENDERER;
    public static string GIS_RS_LEGEND_SEC_SCALE;
    public static string GIS_RS_LEGEND_SEC_VISIBLE;
    /// <summary>
    /// The tab captions include two fields whose names end in digits; they are ordinary strings
    /// like the others.
    /// </summary>
    public static string GIS_RS_LEGEND_TAB_AREA;
    public static string GIS_RS_LEGEND_TAB_CHART;
    public static string GIS_RS_LEGEND_TAB_FIRST;
    public static string GIS_RS_LEGEND_TAB_INFO;
    public static string GIS_RS_LEGEND_TAB_LABEL;
    public static string GIS_RS_LEGEND_TAB_LINE;
    public static string GIS_RS_LEGEND_TAB_MARKER;
    public static string GIS_RS_LEGEND_TAB_OUTLINE;
    public static string GIS_RS_LEGEND_TAB_PARAMS;
    public static string GIS_RS_LEGEND_TAB_POSITION;
    public static string GIS_RS_LEGEND_TAB_SECOND;
    public static string GIS_RS_LEGEND_TAB_SMART;
    public static string GIS_RS_LEGEND_TAB_VALUES14;
    public static string GIS_RS_LEGEND_TAB_VALUES58;
    /// <summary>
    /// The default label text is read through _rsrc like the other texts and stays "" until
    /// assigned.
    /// </summary>
    public static string GIS_RS_LEGEND_TEXT_DEFAULTLABEL;
    public static string GIS_RS_LEGEND_TEXT_OTHER;
    /// <summary>
    /// The wizard texts are static and shared by every window that reads them.
    /// </summary>
    public static string GIS_RS_LEGEND_WIZARD_CHKAVG;
    public static string GIS_RS_LEGEND_WIZARD_CHKLOG;
    public static string GIS_RS_LEGEND_WIZARD_FORMULA;
    public static string GIS_RS_LEGEND_WIZARD_GRID;
    public static string GIS_RS_LEGEND_WIZARD_GRPSHAPE;
    public static string GIS_RS_LEGEND_WIZARD_GRPVALUE;
    public static string GIS_RS_LEGEND_WIZARD_LBLLEGSTEP;
    public static string GIS_RS_LEGEND_WIZARD_LBLMAX;
    public static string GIS_RS_LEGEND_WIZARD_LBLMIN;
    public static string GIS_RS_LEGEND_WIZARD_LBLSTEP;
    public static string GIS_RS_LEGEND_WIZARD_LBLUNIQUE;
    public static string GIS_RS_LEGEND_WIZARD_OUTLINECOLOR;
    public static string GIS_RS_LEGEND_WIZARD_OUTLINEWIDTH;
    public static string GIS_RS_LEGEND_WIZARD_OVERLIMIT;
    public static string GIS_RS_LEGEND_WIZARD_RAMPS;
    public static string GIS_RS_LEGEND_WIZARD_RAMP_ADD;
    public static string GIS_RS_LEGEND_WIZARD_RAMP_NEW;
    public static string GIS_RS_LEGEND_WIZARD_RAMP_SELECT;
    public static string GIS_RS_LEGEND_WIZARD_RBDCOLOR;
    public static string GIS_RS_LEGEND_WIZARD_RBDSIZE;
    public static string GIS_RS_LEGEND_WIZARD_RDBAREA;
    public static string GIS_RS_LEGEND_WIZARD_RDBCONTINOUS;
    public static string GIS_RS_LEGEND_WIZARD_RDBLINE;
    public static string GIS_RS_LEGEND_WIZARD_RDBMARKER;
    public static string GIS_RS_LEGEND_WIZARD_RDBUNIQUE;
    public static string GIS_RS_LEGEND_WIZARD_RECLIMIT;
    public static string GIS_RS_LEGEND_WIZARD_RENDER;
    public static string GIS_RS_LEGEND_WIZARD_VALLIMIT;
    /// <summary>
    /// The preview texts are the last group but one and follow the same null-until-assigned rule.
    /// </summary>
    public static string GIS_RS_PREVIEW_DLG;
    public static string GIS_RS_PREVIEW_HELP;
    public static string GIS_RS_PREVIEW_NEXTPAGE;
    public static string GIS_RS_PREVIEW_PREVPAGE;
    public static string GIS_RS_PREVIEW_PRINT;
    public static string GIS_RS_PREVIEW_PRINTERSETUP;
    /// <summary>
    /// The final field in the table; like the others, it is a plain string that any code may
    /// assign.
    /// </summary>
    public static string GIS_RS_SHOULD_NOT_BE_CALLED;
  }

}
