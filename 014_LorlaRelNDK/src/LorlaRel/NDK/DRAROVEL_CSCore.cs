// The coordinate-system bases of the kit: the catalogue object and its list (by EPSG code, by WKT name,
// aliases), units, ellipsoid (geodetic <-> geocentric), prime meridian, geographic and abstract coordinate
// systems, the projection parameters and the projection base with the PROJ-style helper functions.
// Angles inside the systems are radians; a system's units factor turns its coordinates into them.
using System;
using System.Collections.Generic;
using System.Threading;

namespace LorlaRel.NDK
{
  /// <summary>A catalogue object: EPSG code and WKT name.</summary>
  public abstract class DRAROVEL_CSAbstract : DRAROVEL_ObjectDisposable
  {
    protected int FEPSG;
    protected string FWKT;
    internal int FMasterEPSG;

    protected DRAROVEL_CSAbstract() { }
    protected DRAROVEL_CSAbstract(int _epsg, string _wkt) { FEPSG = _epsg; FWKT = _wkt ?? ""; }

    public int EPSG { get { return FEPSG; } }
    public string WKT { get { return FWKT; } }
    /// <summary>The code this one is an alias of (its own when none).</summary>
    public int MasterEPSG { get { return FMasterEPSG > 0 ? FMasterEPSG : FEPSG; } }
    public string FullWKT { get { return getFullWKT(); } }
    protected virtual string getFullWKT() { return FWKT; }

    public virtual void Assign(object _source)
    {
      var src = (DRAROVEL_CSAbstract)_source;
      FEPSG = src.FEPSG; FWKT = src.FWKT; FMasterEPSG = src.FMasterEPSG;
    }

    public override string ToString() { return FWKT; }
  }

  /// <summary>A thread-safe catalogue of objects found by EPSG code or by WKT name (aliases included).</summary>
  public class DRAROVEL_CSAbstractList : IDisposable
  {
    private readonly List<DRAROVEL_CSAbstract> FItems = new List<DRAROVEL_CSAbstract>();
    private readonly Dictionary<int, DRAROVEL_CSAbstract> FByEPSG = new Dictionary<int, DRAROVEL_CSAbstract>();
    private readonly Dictionary<string, int> FAliases = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
    private readonly object FLock = new object();

    public DRAROVEL_CSAbstractList() { }

    public void LockThread() { Monitor.Enter(FLock); }
    public void UnlockThread() { Monitor.Exit(FLock); }

    public int Count { get { return FItems.Count; } }
    public DRAROVEL_CSAbstract this[int _idx] { get { return FItems[_idx]; } }

    /// <summary>Fills the list; the catalogues override it.</summary>
    public virtual void Init() { }

    public virtual void Clear() { FItems.Clear(); FByEPSG.Clear(); FAliases.Clear(); }

    /// <summary>Adds _obj, or gives back the object already standing under its code.</summary>
    public DRAROVEL_CSAbstract Add(DRAROVEL_CSAbstract _obj)
    {
      lock (FLock)
      {
        DRAROVEL_CSAbstract old;
        if (_obj.EPSG != 0 && FByEPSG.TryGetValue(_obj.EPSG, out old)) return old;
        FItems.Add(_obj);
        if (_obj.EPSG != 0) FByEPSG[_obj.EPSG] = _obj;
        return _obj;
      }
    }

    /// <summary>Makes _epsg an alias of _master.</summary>
    public void Alias(int _epsg, int _master)
    {
      lock (FLock) { DRAROVEL_CSAbstract o; if (FByEPSG.TryGetValue(_epsg, out o) && _epsg != _master) o.FMasterEPSG = _master; }
    }

    /// <summary>Names _master by _wkt as well; an _epsg above 0 also stands for _master.</summary>
    public void AddAlias(int _epsg, string _wkt, int _master)
    {
      lock (FLock)
      {
        if (!string.IsNullOrEmpty(_wkt)) FAliases[_wkt] = _master;
        DRAROVEL_CSAbstract o;
        if (_epsg > 0 && !FByEPSG.ContainsKey(_epsg) && FByEPSG.TryGetValue(_master, out o)) FByEPSG[_epsg] = o;
      }
    }

    public DRAROVEL_CSAbstract ByEPSG(int _epsg)
    {
      lock (FLock) { DRAROVEL_CSAbstract o; return FByEPSG.TryGetValue(_epsg, out o) ? o : null; }
    }

    public DRAROVEL_CSAbstract ByWKT(string _wkt)
    {
      if (string.IsNullOrEmpty(_wkt)) return null;
      lock (FLock)
      {
        foreach (var o in FItems) if (string.Compare(o.WKT, _wkt, StringComparison.OrdinalIgnoreCase) == 0) return o;
        int m; return FAliases.TryGetValue(_wkt, out m) ? ByEPSG(m) : null;
      }
    }

    /// <summary>A free code for a new user-defined object.</summary>
    protected internal int freeEPSG()
    {
      int n = 1000000; while (FByEPSG.ContainsKey(n)) n++; return n;
    }

    public void Dispose() { Clear(); }
  }

  /// <summary>A code/name pair of the MapInfo maps. It is added under no EPSG code of its own, so their list keeps
  /// every pair in the order written, repeated codes included (a MapInfo number is a list position).</summary>
  public class DRAROVEL_CSCodeName : DRAROVEL_CSAbstract
  {
    public readonly int Code;
    public DRAROVEL_CSCodeName(int _code, string _name) : base(0, _name) { Code = _code; }
  }

  public static partial class __Global
  {
    public static DRAROVEL_CSCodeName _t(int _code, string _name) { return new DRAROVEL_CSCodeName(_code, _name); }
  }

  public enum DRAROVEL_CSUnitsType { gisCSUnitsTypeAngular, gisCSUnitsTypeLinear, gisCSUnitsTypeAreal, gisCSUnitsTypeAuto }

  /// <summary>A unit: Factor turns a value in it into radians (angular), metres (linear) or square metres.</summary>
  public class DRAROVEL_CSUnits : DRAROVEL_CSAbstract
  {
    private readonly string FSymbol;
    private readonly DRAROVEL_CSUnitsType FUnitsType;
    private readonly double FFactor;
    internal int[] FAutoUnits;

    public DRAROVEL_CSUnits(int _epsg, string _wkt, string _symbol, DRAROVEL_CSUnitsType _type, double _factor) : base(_epsg, _wkt)
    {
      FSymbol = _symbol; FUnitsType = _type; FFactor = _factor;
    }

    public string Symbol { get { return FSymbol; } }
    public DRAROVEL_CSUnitsType UnitsType { get { return FUnitsType; } }
    public double Factor { get { return FFactor; } }
    /// <summary>A value in these units expressed in _units.</summary>
    public double ToUnits(DRAROVEL_CSUnits _units, double _value) { return _value * FFactor / _units.Factor; }
  }

  /// <summary>An ellipsoid by its semi-major axis (metres) and inverse flattening (0 for a sphere).</summary>
  public class DRAROVEL_CSEllipsoid : DRAROVEL_CSAbstract
  {
    private readonly double FSemiMajor, FInverseFlattening, FSemiMinor, FEs;

    public DRAROVEL_CSEllipsoid(int _epsg, string _wkt, double _semiMajor, double _inverseFlattening) : base(_epsg, _wkt)
    {
      FSemiMajor = _semiMajor; FInverseFlattening = _inverseFlattening;
      double f = _inverseFlattening == 0 ? 0 : 1 / _inverseFlattening;
      FSemiMinor = _semiMajor * (1 - f);
      FEs = 2 * f - f * f;
    }

    public double SemiMajor { get { return FSemiMajor; } }
    public double SemiMinor { get { return FSemiMinor; } }
    public double InverseFlattening { get { return FInverseFlattening; } }
    /// <summary>The first eccentricity squared.</summary>
    public double Eccentricity2 { get { return FEs; } }

    /// <summary>Longitude, latitude (radians) and height (Z, metres) to geocentric X, Y, Z (metres).</summary>
    public void ToGeocentric_Ref(ref DRAROVEL_Point3D _ptg)
    {
      double lam = _ptg.X, phi = _ptg.Y, h = _ptg.Z;
      double sphi = Math.Sin(phi), cphi = Math.Cos(phi);
      double n = FSemiMajor / Math.Sqrt(1 - FEs * sphi * sphi);
      _ptg.X = (n + h) * cphi * Math.Cos(lam);
      _ptg.Y = (n + h) * cphi * Math.Sin(lam);
      _ptg.Z = (n * (1 - FEs) + h) * sphi;
    }

    /// <summary>The distance (metres) between two points (longitude, latitude in radians) by Vincenty's inverse
    /// formula; -1 when it does not converge (nearly antipodal points).</summary>
    public double Distance(DRAROVEL_Point _p1, DRAROVEL_Point _p2)
    {
      double a = FSemiMajor, b = FSemiMinor, f = FInverseFlattening == 0 ? 0 : 1 / FInverseFlattening;
      double L = _p2.X - _p1.X;
      double U1 = Math.Atan((1 - f) * Math.Tan(_p1.Y)), U2 = Math.Atan((1 - f) * Math.Tan(_p2.Y));
      double sU1 = Math.Sin(U1), cU1 = Math.Cos(U1), sU2 = Math.Sin(U2), cU2 = Math.Cos(U2);
      double lam = L, lamP, sSig, cSig, sig, cosSqA, cos2SM;
      int iter = 100;
      do
      {
        double sL = Math.Sin(lam), cL = Math.Cos(lam);
        sSig = Math.Sqrt((cU2 * sL) * (cU2 * sL) + (cU1 * sU2 - sU1 * cU2 * cL) * (cU1 * sU2 - sU1 * cU2 * cL));
        if (sSig == 0) return 0;
        cSig = sU1 * sU2 + cU1 * cU2 * cL;
        sig = Math.Atan2(sSig, cSig);
        double sA = cU1 * cU2 * sL / sSig;
        cosSqA = 1 - sA * sA;
        cos2SM = cosSqA == 0 ? 0 : cSig - 2 * sU1 * sU2 / cosSqA;
        double C = f / 16 * cosSqA * (4 + f * (4 - 3 * cosSqA));
        lamP = lam;
        lam = L + (1 - C) * f * sA * (sig + C * sSig * (cos2SM + C * cSig * (-1 + 2 * cos2SM * cos2SM)));
      } while (Math.Abs(lam - lamP) > 1e-12 && --iter > 0);
      if (iter == 0) return -1;
      double uSq = cosSqA * (a * a - b * b) / (b * b);
      double A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
      double B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
      double dSig = B * sSig * (cos2SM + B / 4 * (cSig * (-1 + 2 * cos2SM * cos2SM) - B / 6 * cos2SM * (-3 + 4 * sSig * sSig) * (-3 + 4 * cos2SM * cos2SM)));
      return b * A * (sig - dSig);
    }

    /// <summary>Geocentric X, Y, Z (metres) to longitude, latitude (radians) and height (Z), by Bowring's method.</summary>
    public void ToGeodetic_Ref(ref DRAROVEL_Point3D _ptg)
    {
      double x = _ptg.X, y = _ptg.Y, z = _ptg.Z;
      double a = FSemiMajor, b = FSemiMinor, ep2 = (a * a - b * b) / (b * b);
      double p = Math.Sqrt(x * x + y * y);
      double lam = Math.Atan2(y, x), phi, h;
      if (p < 1e-9)
      {
        phi = z >= 0 ? Math.PI / 2 : -Math.PI / 2;
        h = Math.Abs(z) - b;
      }
      else
      {
        double th = Math.Atan2(z * a, p * b);
        double st = Math.Sin(th), ct = Math.Cos(th);
        phi = Math.Atan2(z + ep2 * b * st * st * st, p - FEs * a * ct * ct * ct);
        for (int i = 0; i < 3; i++)
        {
          double nn = a / Math.Sqrt(1 - FEs * Math.Sin(phi) * Math.Sin(phi));
          double hh = p / Math.Cos(phi) - nn;
          phi = Math.Atan2(z, p * (1 - FEs * nn / (nn + hh)));
        }
        double n = a / Math.Sqrt(1 - FEs * Math.Sin(phi) * Math.Sin(phi));
        h = p / Math.Cos(phi) - n;
      }
      _ptg.X = lam; _ptg.Y = phi; _ptg.Z = h;
    }
  }

  /// <summary>A prime meridian by its longitude from Greenwich (radians).</summary>
  public class DRAROVEL_CSPrimeMeridian : DRAROVEL_CSAbstract
  {
    private readonly double FLongitude;
    public DRAROVEL_CSPrimeMeridian(int _epsg, string _wkt, double _longitude) : base(_epsg, _wkt) { FLongitude = _longitude; }
    public double Longitude { get { return FLongitude; } }
  }

  /// <summary>A coordinate system: conversions to and from its geographic system and WGS84. Made as it is, it is the
  /// unknown system (code 0): its coordinates stand as they are and it converts to no other.</summary>
  public class DRAROVEL_CSCoordinateSystem : DRAROVEL_CSAbstract
  {
    protected int FError;
    protected internal int FAreaEPSG;

    public DRAROVEL_CSCoordinateSystem() : base(0, "") { }
    protected DRAROVEL_CSCoordinateSystem(int _epsg, string _wkt) : base(_epsg, _wkt) { }

    /// <summary>The error of the last conversion (0 when none).</summary>
    public int Error { get { return FError; } }
    public int AreaEPSG { get { return FAreaEPSG; } }

    public virtual DRAROVEL_Point ToGeocs(DRAROVEL_Point _coords) { return _coords; }
    public virtual DRAROVEL_Point3D ToGeocs3D(DRAROVEL_Point3D _coords) { return _coords; }
    public virtual DRAROVEL_Point FromGeocs(DRAROVEL_Point _coords) { return _coords; }
    public virtual DRAROVEL_Point3D FromGeocs3D(DRAROVEL_Point3D _coords) { return _coords; }
    /// <summary>Coordinates of this system to WGS84 longitude, latitude in radians.</summary>
    public virtual void ToWGS3D_Ref(ref DRAROVEL_Point3D _coords) { }
    /// <summary>WGS84 longitude, latitude in radians to coordinates of this system.</summary>
    public virtual void FromWGS3D_Ref(ref DRAROVEL_Point3D _coords) { }
    public virtual DRAROVEL_Extent ExtentFromWGS(DRAROVEL_Extent _extent) { return _extent; }
    public virtual DRAROVEL_Extent ExtentToWGS(DRAROVEL_Extent _extent) { return _extent; }
    protected virtual DRAROVEL_Extent getValidityExtentWGS() { return __Global.GisWholeWorld(); }
    protected virtual object getBoundings(bool _wgs) { return null; }

    /// <summary>Whether points can go from this system to _cs: both known and not the same.</summary>
    public bool CanConvert(DRAROVEL_CSCoordinateSystem _cs) { return _cs != null && EPSG > 0 && _cs.EPSG > 0 && _cs.EPSG != EPSG; }

    public DRAROVEL_Point ToWGS(DRAROVEL_Point _coords)
    {
      var p = __Global.GisPoint3DFrom2D(_coords); ToWGS3D_Ref(ref p); return __Global.GisPoint2DFrom3D(p);
    }
    public DRAROVEL_Point FromWGS(DRAROVEL_Point _coords)
    {
      var p = __Global.GisPoint3DFrom2D(_coords); FromWGS3D_Ref(ref p); return __Global.GisPoint2DFrom3D(p);
    }
    public DRAROVEL_Point3D ToWGS3D(DRAROVEL_Point3D _coords) { var p = _coords; ToWGS3D_Ref(ref p); return p; }
    public DRAROVEL_Point3D FromWGS3D(DRAROVEL_Point3D _coords) { var p = _coords; FromWGS3D_Ref(ref p); return p; }

    /// <summary>A point of this system in _cs.</summary>
    public DRAROVEL_Point ToCS(DRAROVEL_CSCoordinateSystem _cs, DRAROVEL_Point _coords) { return _cs.FromWGS(ToWGS(_coords)); }

    public DRAROVEL_Extent ValidityExtentWGS { get { return getValidityExtentWGS(); } }
    public DRAROVEL_Extent ValidityExtent { get { return ExtentFromWGS(getValidityExtentWGS()); } }

    public override void Assign(object _source)
    {
      base.Assign(_source);
      FAreaEPSG = ((DRAROVEL_CSCoordinateSystem)_source).FAreaEPSG;
    }
  }

  /// <summary>A geographic system: longitude and latitude on a datum, from a prime meridian, in units.</summary>
  public class DRAROVEL_CSGeographicCoordinateSystem : DRAROVEL_CSCoordinateSystem
  {
    private DRAROVEL_CSDatum FDatum;
    private DRAROVEL_CSPrimeMeridian FPrimeMeridian;
    private DRAROVEL_CSUnits FUnits;

    public DRAROVEL_CSGeographicCoordinateSystem(int _epsg, string _wkt, int _datum, int _primeMeridian, int _units, int _area)
      : base(_epsg, _wkt)
    {
      FDatum = __Global.CSDatumList().ByEPSG(_datum);
      if (FDatum == null) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_DATUM_NOEXIST), "", _datum);
      FPrimeMeridian = __Global.CSPrimeMeridianList().ByEPSG(_primeMeridian);
      if (FPrimeMeridian == null) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_PRIMEMERIDIAN_NOEXIST), "", _primeMeridian);
      FUnits = __Global.CSUnitsList().ByEPSG(_units);
      if (FUnits == null) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_UNITS_NOEXIST), "", _units);
      FAreaEPSG = _area;
    }

    public DRAROVEL_CSDatum Datum { get { return FDatum; } }
    public DRAROVEL_CSPrimeMeridian PrimeMeridian { get { return FPrimeMeridian; } }
    public DRAROVEL_CSUnits Units { get { return FUnits; } }

    public override void Assign(object _source)
    {
      base.Assign(_source);
      var s = (DRAROVEL_CSGeographicCoordinateSystem)_source;
      FDatum = s.FDatum; FPrimeMeridian = s.FPrimeMeridian; FUnits = s.FUnits;
    }

    protected override string getFullWKT()
    {
      return string.Format("GEOGCS[\"{0}\",DATUM[\"{1}\",SPHEROID[\"{2}\",{3},{4}]],PRIMEM[\"{5}\",{6}],UNIT[\"{7}\",{8}]]",
        WKT, FDatum.WKT, FDatum.Ellipsoid.WKT, __Global.DotFloatToStr(FDatum.Ellipsoid.SemiMajor),
        __Global.DotFloatToStr(FDatum.Ellipsoid.InverseFlattening), FPrimeMeridian.WKT,
        __Global.DotFloatToStr(FPrimeMeridian.Longitude / FUnits.Factor), FUnits.WKT, __Global.DotFloatToStr(FUnits.Factor));
    }

    public override DRAROVEL_Point ToGeocs(DRAROVEL_Point _coords) { FError = 0; return _coords; }
    public override DRAROVEL_Point3D ToGeocs3D(DRAROVEL_Point3D _coords) { FError = 0; return _coords; }
    public override DRAROVEL_Point FromGeocs(DRAROVEL_Point _coords) { FError = 0; return _coords; }
    public override DRAROVEL_Point3D FromGeocs3D(DRAROVEL_Point3D _coords) { FError = 0; return _coords; }

    public override void ToWGS3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      FError = 0;
      _coords.X = _coords.X * FUnits.Factor + FPrimeMeridian.Longitude;
      _coords.Y = _coords.Y * FUnits.Factor;
      FDatum.ToWGS3D_Ref(ref _coords);
    }

    public override void FromWGS3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      FError = 0;
      FDatum.FromWGS3D_Ref(ref _coords);
      _coords.X = (_coords.X - FPrimeMeridian.Longitude) / FUnits.Factor;
      _coords.Y = _coords.Y / FUnits.Factor;
    }

    public override DRAROVEL_Extent ExtentFromWGS(DRAROVEL_Extent _extent)
    {
      var a = FromWGS(__Global.GisPoint(_extent.XMin, _extent.YMin)); var b = FromWGS(__Global.GisPoint(_extent.XMax, _extent.YMax));
      return __Global.GisExtent(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
    }

    public override DRAROVEL_Extent ExtentToWGS(DRAROVEL_Extent _extent)
    {
      var a = ToWGS(__Global.GisPoint(_extent.XMin, _extent.YMin)); var b = ToWGS(__Global.GisPoint(_extent.XMax, _extent.YMax));
      return __Global.GisExtent(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
    }

    protected override DRAROVEL_Extent getValidityExtentWGS() { return __Global.GisExtent(-Math.PI, -Math.PI / 2, Math.PI, Math.PI / 2); }
  }

  /// <summary>The projection parameters that a projection takes.</summary>
  [Flags]
  public enum DRAROVEL_CSProjParameter
  {
    gppNone = 0,
    gppCentralMeridian = 1,
    gppLatitudeOfOrigin = 2,
    gppFalseEasting = 4,
    gppFalseNorthing = 8,
    gppStandardParallel_1 = 16,
    gppStandardParallel_2 = 32,
    gppPseudoStandardParallel_1 = 64,
    gppZone = 128,
    gppScaleFactor = 256,
    gppLongitudeOfCenter = 512,
    gppLatitudeOfCenter = 1024,
    gppAzimuth = 2048,
    gppLongitudeOfPoint_1 = 4096,
    gppLatitudeOfPoint_1 = 8192,
    gppLongitudeOfPoint_2 = 16384,
    gppLatitudeOfPoint_2 = 32768,
    gppXScale = 65536,
    gppYScale = 131072,
    gppXYPlaneRotation = 262144
  }

  public enum DRAROVEL_CSProjType
  {
    gisProjectionTypeMiscellanous, gisProjectionTypeAzimuthal, gisProjectionTypeConic, gisProjectionTypeCylindrical,
    gisProjectionTypePseudoCylindrical, gisProjectionTypePseudoConic, gisProjectionTypePolyconic
  }

  /// <summary>Projection parameters: angles in radians, distances in metres.</summary>
  public struct DRAROVEL_CSProjParameters
  {
    public double CentralMeridian, LatitudeOfOrigin, FalseEasting, FalseNorthing, StandardParallel_1, StandardParallel_2,
      PseudoStandardParallel_1, ScaleFactor, LongitudeOfCenter, LatitudeOfCenter, Azimuth, LongitudeOfPoint_1,
      LatitudeOfPoint_1, LongitudeOfPoint_2, LatitudeOfPoint_2, XScale, YScale, XYPlaneRotation;
    public int Zone;

    /// <summary>All zero, with the scales 1.</summary>
    public static DRAROVEL_CSProjParameters Empty()
    {
      var p = new DRAROVEL_CSProjParameters(); p.ScaleFactor = 1; p.XScale = 1; p.YScale = 1; return p;
    }
  }

  /// <summary>The parameters a projected system keeps for its projection.</summary>
  public class DRAROVEL_CSProjParametersInternal
  {
    private DRAROVEL_CSProjParameters FAll;
    public DRAROVEL_CSProjParametersInternal(DRAROVEL_CSProjParameters _all) { FAll = _all; }
    public DRAROVEL_CSProjParameters All { get { return FAll; } set { FAll = value; } }
  }
}
