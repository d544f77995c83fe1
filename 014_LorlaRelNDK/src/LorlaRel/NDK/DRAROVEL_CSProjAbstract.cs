// The projection base of the kit: parameters, datum, validity, the pre/post steps around each projection's
// maths (longitude from the central meridian, scaling by the semi-major axis, false easting/northing) and the
// PROJ-style helper functions (meridian distance, authalic latitude, q, m, safe asin/sqrt).
using System;

namespace LorlaRel.NDK
{
  /// <summary>
  /// A concrete projection, as the Euler conic below does, sets FSubtype, FParametersSet and the
  /// FIs flags in its constructor, fills default parameters, then calls datumChanged. Its
  /// Project3D_Ref runs its maths between projectPre and projectPost, and its Unproject3D_Ref runs
  /// between unprojectPre and unprojectPost. FError keeps the code of the last failure and is read
  /// through Error.
  /// </summary>
  public abstract class DRAROVEL_CSProjAbstract : DRAROVEL_CSAbstract
  {
    protected DRAROVEL_CSProjType FSubtype;
    /// <summary>
    /// Bit mask of the parameters this projection accepts; takeSet copies only these from a new
    /// parameter set, so the others keep their current values.
    /// </summary>
    protected DRAROVEL_CSProjParameter FParametersSet;
    /// <summary>
    /// FIsEllipsoid false with FIsSpheroid true makes datumChanged zero the eccentricity.
    /// </summary>
    protected bool FIsRevertible, FIsEllipsoid, FIsSpheroid;
    protected string FDescription;
    protected DRAROVEL_CSProjParameters FParameters;
    /// <summary>
    /// 0 means no error. projectPre and unprojectPre clear it except for 101, which only
    /// datumChanged or an override of it clears or sets.
    /// </summary>
    protected int FError;
    protected DRAROVEL_CSDatum FDatum;
    /// <summary>
    /// Written only by setValidity, in radians.
    /// </summary>
    protected DRAROVEL_Extent FValidityExtentWGS;
    protected DRAROVEL_Point FValidityOriginWGS;

    // the PROJ-style working values: semi-major axis, eccentricity (squared), origin, false origin, scale
    protected double P_a, P_es, P_e, P_one_es, P_rone_es, P_lam0, P_phi0, P_x0, P_y0, P_k0;

    /// <summary>
    /// The P_ working values are not set here; the subclass constructor must fill its defaults and
    /// call datumChanged before projecting.
    /// </summary>
    protected DRAROVEL_CSProjAbstract(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      FParameters = DRAROVEL_CSProjParameters.Empty();
      FDescription = "";
    }

    public abstract DRAROVEL_CSProjAbstract CreateCopy();
    /// <summary>
    /// Overrides change _coords in place; in the Euler override, X and Y go from longitude and
    /// latitude in radians to easting and northing.
    /// </summary>
    public abstract void Project3D_Ref(ref DRAROVEL_Point3D _coords);
    /// <summary>The inverse; a projection that has none (not revertible) answers with an error.</summary>
    public virtual void Unproject3D_Ref(ref DRAROVEL_Point3D _coords) { FError = 102; }

    /// <summary>Sets the working values from the datum's ellipsoid (WGS84 without one) and the parameters.</summary>
    protected internal virtual void datumChanged()
    {
      // Cleared first so that an override can call base and then set 101 when its own parameters
      // do not work.
      FError = 0;
      DRAROVEL_CSEllipsoid ell = FDatum != null ? FDatum.Ellipsoid : null;
      P_a = ell != null ? ell.SemiMajor : 6378137.0;
      P_es = ell != null ? ell.Eccentricity2 : 0.0066943799901413165;
      // a projection with spherical formulas only works on a sphere of the semi-major axis
      if (!FIsEllipsoid && FIsSpheroid) P_es = 0;
      // With the sphere forced above, P_e and P_es are 0 and P_one_es and P_rone_es are 1.
      P_e = Math.Sqrt(P_es);
      P_one_es = 1 - P_es;
      P_rone_es = 1 / P_one_es;
      // Angles are used as stored; the Euler defaults store radians through DegToRad.
      P_lam0 = FParameters.CentralMeridian;
      P_phi0 = FParameters.LatitudeOfOrigin;
      P_x0 = FParameters.FalseEasting;
      P_y0 = FParameters.FalseNorthing;
      // A scale factor left at 0 is read as 1, so projected coordinates never collapse to zero.
      P_k0 = FParameters.ScaleFactor == 0 ? 1 : FParameters.ScaleFactor;
    }

    /// <summary>The extent (radians) where the projection holds: _lon +/- _lonRange, _lat +/- _latRange.</summary>
    protected void setValidity(double _lon, double _lonRange, double _lat, double _latRange)
    {
      // Only latitude is clamped to the poles; longitude may pass ±pi. Example: _lat 1.2 with
      // _latRange 0.6 gives 0.6..1.5708 instead of 0.6..1.8.
      FValidityOriginWGS = __Global.GisPoint(_lon, _lat);
      FValidityExtentWGS = __Global.GisExtent(_lon - _lonRange, Math.Max(_lat - _latRange, -Math.PI / 2),
                                              _lon + _lonRange, Math.Min(_lat + _latRange, Math.PI / 2));
    }

    /// <summary>As above, with the latitude range kept within _latMin.._latMax.</summary>
    protected void setValidity(double _lon, double _lonRange, double _lat, double _latRange, double _latMin, double _latMax)
    {
      // The bounds are applied the same way, but to the given latitude limits instead of the
      // poles.
      FValidityOriginWGS = __Global.GisPoint(_lon, _lat);
      FValidityExtentWGS = __Global.GisExtent(_lon - _lonRange, Math.Max(_lat - _latRange, _latMin),
                                              _lon + _lonRange, Math.Min(_lat + _latRange, _latMax));
    }

    /// <summary>The validity by longitude and latitude ranges each kept within their limits.</summary>
    protected void setValidity(double _lon, double _lonRange, double _lonMin, double _lonMax,
                               double _lat, double _latRange, double _latMin, double _latMax)
    {
      // Here longitude is clamped too, for projections valid over only part of the globe.
      FValidityOriginWGS = __Global.GisPoint(_lon, _lat);
      FValidityExtentWGS = __Global.GisExtent(Math.Max(_lon - _lonRange, _lonMin), Math.Max(_lat - _latRange, _latMin),
                                              Math.Min(_lon + _lonRange, _lonMax), Math.Min(_lat + _latRange, _latMax));
    }

    protected void projectPre(DRAROVEL_Point3D _coords, ref double _lam, ref double _phi)
    {
      if (FError != 101) FError = 0; // a parameter error stays until datumChanged finds them good
      // The longitude is taken relative to the central meridian and wrapped. Example: X 3.0 with
      // P_lam0 -1.0 gives 4.0, which adjlon maps to about -2.283.
      _lam = adjlon(_coords.X - P_lam0);
      _phi = _coords.Y;
    }

    protected void projectPost(ref DRAROVEL_Point3D _coords, double _x, double _y)
    {
      // The coordinates are still written after a NaN or infinite result, so a caller has to read
      // Error to know the output is unusable.
      if (double.IsNaN(_x) || double.IsNaN(_y) || double.IsInfinity(_x) || double.IsInfinity(_y)) FError = 100;
      // The maths work on a unit sphere; this scales by the semi-major axis and adds the false
      // origin. Example: x 0.1, P_a 6378137 and P_x0 500000 give 1137813.7.
      _coords.X = P_a * _x + P_x0;
      _coords.Y = P_a * _y + P_y0;
    }

    protected void unprojectPre(DRAROVEL_Point3D _coords, ref double _x, ref double _y)
    {
      if (FError != 101) FError = 0; // a parameter error stays until datumChanged finds them good
      // This undoes projectPost, bringing map units back to the unit sphere before the inverse
      // maths.
      _x = (_coords.X - P_x0) / P_a;
      _y = (_coords.Y - P_y0) / P_a;
    }

    protected void unprojectPost(ref DRAROVEL_Point3D _coords, double _lam, double _phi)
    {
      if (double.IsNaN(_lam) || double.IsNaN(_phi) || double.IsInfinity(_lam) || double.IsInfinity(_phi)) FError = 100;
      // The central meridian is added back, and the sum is wrapped into -pi..pi.
      _coords.X = adjlon(_lam + P_lam0);
      _coords.Y = _phi;
    }

    /// <summary>A longitude brought into -pi..pi.</summary>
    protected static double adjlon(double _lon)
    {
      // Values within pi plus a small tolerance are returned unchanged, so ±pi itself is kept
      // rather than flipped to the other side.
      if (Math.Abs(_lon) <= Math.PI + 1e-12) return _lon;
      _lon += Math.PI;
      // The value is shifted into 0..2pi with Floor, which also works for negative values.
      // Example: -4 + pi = -0.858; Floor gives -1; adding 2pi gives 5.425; subtracting pi gives
      // 2.283.
      _lon -= 2 * Math.PI * Math.Floor(_lon / (2 * Math.PI));
      return _lon - Math.PI;
    }

    // ---- helper functions ---------------------------------------------------------------------------------

    /// <summary>Arcsine that clamps a value just out of -1..1.</summary>
    protected double utAasin(double _v)
    {
      // Rounding can push a ratio slightly past ±1, where Math.Asin gives NaN; anything at or
      // beyond ±1 is pinned to ±pi/2.
      if (Math.Abs(_v) >= 1) return _v < 0 ? -Math.PI / 2 : Math.PI / 2;
      return Math.Asin(_v);
    }

    protected double utAacos(double _v)
    {
      // Values at or beyond ±1 give pi or 0 in the same way.
      if (Math.Abs(_v) >= 1) return _v < 0 ? Math.PI : 0;
      return Math.Acos(_v);
    }

    /// <summary>Square root that gives 0 for a negative value.</summary>
    protected double utAsqrt(double _v) { return _v <= 0 ? 0 : Math.Sqrt(_v); }

    /// <summary>The coefficients of the meridian distance for eccentricity squared _es.</summary>
    protected double[] utEnfn(double _es)
    {
      const double C00 = 1, C02 = .25, C04 = .046875, C06 = .01953125, C08 = .01068115234375,
        C22 = .75, C44 = .46875, C46 = .01302083333333333333, C48 = .00712076822916666666,
        C66 = .36458333333333333333, C68 = .00569661458333333333, C88 = .3076171875;
      // The five terms are polynomials in _es and are shared by utMlfn and utInv_mlfn. With _es 0,
      // en[0] is 1 and the rest are 0, so the distance reduces to _phi.
      var en = new double[5];
      double t;
      en[0] = C00 - _es * (C02 + _es * (C04 + _es * (C06 + _es * C08)));
      en[1] = _es * (C22 - _es * (C04 + _es * (C06 + _es * C08)));
      // t is reused to hold _es squared, then _es cubed, so en[4] takes _es to the fourth power.
      en[2] = (t = _es * _es) * (C44 - _es * (C46 + _es * C48));
      en[3] = (t *= _es) * (C66 - _es * C68);
      en[4] = t * _es * C88;
      return en;
    }

    /// <summary>Meridian distance (in units of the semi-major axis) to latitude _phi.</summary>
    protected double utMlfn(double _phi, double _sphi, double _cphi, double[] _en)
    {
      // _cphi becomes sin·cos and _sphi becomes sin²; callers pass sin and cos of _phi so they are
      // computed once.
      _cphi *= _sphi;
      _sphi *= _sphi;
      return _en[0] * _phi - _cphi * (_en[1] + _sphi * (_en[2] + _sphi * (_en[3] + _sphi * _en[4])));
    }

    /// <summary>The latitude of meridian distance _arg.</summary>
    protected double utInv_mlfn(double _arg, double _es, double[] _en)
    {
      // Newton iteration that starts from the distance itself and runs at most 10 steps, stopping
      // once a correction falls below 1e-11. With _es 0, the first correction is 0, so _arg comes
      // back unchanged.
      double k = 1 / (1 - _es), phi = _arg;
      for (int i = 10; i > 0; i--)
      {
        double s = Math.Sin(phi), t = 1 - _es * s * s;
        t = (utMlfn(phi, s, Math.Cos(phi), _en) - _arg) * (t * Math.Sqrt(t)) * k;
        phi -= t;
        if (Math.Abs(t) < 1e-11) return phi;
      }
      // After 10 steps without converging, it flags 17 but still returns the last estimate.
      FError = 17;
      return phi;
    }

    /// <summary>q of the authalic latitude.</summary>
    protected double utQsfn(double _sinphi, double _e, double _one_es)
    {
      // Below 1e-7 the eccentricity counts as zero, because the log term divides by _e; the
      // spherical limit is 2·sinphi, so sinphi 1 gives 2.
      if (_e >= 1e-7)
      {
        double con = _e * _sinphi;
        return _one_es * (_sinphi / (1 - con * con) - (0.5 / _e) * Math.Log((1 - con) / (1 + con)));
      }
      return _sinphi + _sinphi;
    }

    /// <summary>m: cos(phi) over the prime-vertical factor.</summary>
    protected double utMsfn(double _sinphi, double _cosphi, double _es)
    {
      // With _es 0 this is just cosphi.
      return _cosphi / Math.Sqrt(1 - _es * _sinphi * _sinphi);
    }

    /// <summary>The coefficients of the authalic latitude series.</summary>
    protected double[] utAuthset(double _es)
    {
      const double P00 = .33333333333333333333, P01 = .17222222222222222222, P02 = .10257936507936507936,
        P10 = .06388888888888888888, P11 = .06640211640211640211, P20 = .01641501294219154443;
      // With _es 0 all three terms are 0, and utAuthlat returns _beta unchanged.
      var apa = new double[3];
      double t;
      apa[0] = _es * P00;
      t = _es * _es;
      apa[0] += t * P01;
      apa[1] = t * P10;
      t *= _es;
      apa[0] += t * P02;
      apa[1] += t * P11;
      apa[2] = t * P20;
      return apa;
    }

    /// <summary>The geodetic latitude of authalic latitude _beta.</summary>
    protected double utAuthlat(double _beta, double[] _apa)
    {
      // The series uses the sines of 2, 4 and 6 times _beta.
      double t = _beta + _beta;
      return _beta + _apa[0] * Math.Sin(t) + _apa[1] * Math.Sin(t + t) + _apa[2] * Math.Sin(t + t + t);
    }

    // ---- properties ---------------------------------------------------------------------------------------

    public int Error { get { return FError; } }
    public DRAROVEL_CSProjType Subtype { get { return FSubtype; } }
    public DRAROVEL_CSProjParameter ParametersSet { get { return FParametersSet; } }
    public bool IsRevertible { get { return FIsRevertible; } }
    public bool IsEllipsoid { get { return FIsEllipsoid; } }
    public bool IsSpheroid { get { return FIsSpheroid; } }
    public string Description { get { return FDescription; } }

    /// <summary>
    /// Each set reruns datumChanged, so the working values, and any a subclass derives there,
    /// follow the latest datum and parameters whichever is set first.
    /// </summary>
    public DRAROVEL_CSDatum Datum { get { return FDatum; } set { FDatum = value; datumChanged(); } }
    public DRAROVEL_CSProjParameters Parameters { get { return FParameters; } set { FParameters = takeSet(value); datumChanged(); } }

    /// <summary>The current parameters with those whose bit is in FParametersSet taken from _p; the rest stay fixed.</summary>
    private DRAROVEL_CSProjParameters takeSet(DRAROVEL_CSProjParameters _p)
    {
      // Starts from the current parameters. The Euler set has no ScaleFactor, for example, so a
      // scale factor passed in is ignored and the current one stays.
      var r = FParameters;
      Func<DRAROVEL_CSProjParameter, bool> has = b => (FParametersSet & b) != 0;
      if (has(DRAROVEL_CSProjParameter.gppCentralMeridian)) r.CentralMeridian = _p.CentralMeridian;
      if (has(DRAROVEL_CSProjParameter.gppLatitudeOfOrigin)) r.LatitudeOfOrigin = _p.LatitudeOfOrigin;
      if (has(DRAROVEL_CSProjParameter.gppFalseEasting)) r.FalseEasting = _p.FalseEasting;
      if (has(DRAROVEL_CSProjParameter.gppFalseNorthing)) r.FalseNorthing = _p.FalseNorthing;
      if (has(DRAROVEL_CSProjParameter.gppStandardParallel_1)) r.StandardParallel_1 = _p.StandardParallel_1;
      if (has(DRAROVEL_CSProjParameter.gppStandardParallel_2)) r.StandardParallel_2 = _p.StandardParallel_2;
      if (has(DRAROVEL_CSProjParameter.gppPseudoStandardParallel_1)) r.PseudoStandardParallel_1 = _p.PseudoStandardParallel_1;
      if (has(DRAROVEL_CSProjParameter.gppZone)) r.Zone = _p.Zone;
      if (has(DRAROVEL_CSProjParameter.gppScaleFactor)) r.ScaleFactor = _p.ScaleFactor;
      if (has(DRAROVEL_CSProjParameter.gppLongitudeOfCenter)) r.LongitudeOfCenter = _p.LongitudeOfCenter;
      if (has(DRAROVEL_CSProjParameter.gppLatitudeOfCenter)) r.LatitudeOfCenter = _p.LatitudeOfCenter;
      if (has(DRAROVEL_CSProjParameter.gppAzimuth)) r.Azimuth = _p.Azimuth;
      if (has(DRAROVEL_CSProjParameter.gppLongitudeOfPoint_1)) r.LongitudeOfPoint_1 = _p.LongitudeOfPoint_1;
      if (has(DRAROVEL_CSProjParameter.gppLatitudeOfPoint_1)) r.LatitudeOfPoint_1 = _p.LatitudeOfPoint_1;
      if (has(DRAROVEL_CSProjParameter.gppLongitudeOfPoint_2)) r.LongitudeOfPoint_2 = _p.LongitudeOfPoint_2;
      if (has(DRAROVEL_CSProjParameter.gppLatitudeOfPoint_2)) r.LatitudeOfPoint_2 = _p.LatitudeOfPoint_2;
      if (has(DRAROVEL_CSProjParameter.gppXScale)) r.XScale = _p.XScale;
      if (has(DRAROVEL_CSProjParameter.gppYScale)) r.YScale = _p.YScale;
      if (has(DRAROVEL_CSProjParameter.gppXYPlaneRotation)) r.XYPlaneRotation = _p.XYPlaneRotation;
      return r;
    }

    public DRAROVEL_Extent ValidityExtentWGS { get { return FValidityExtentWGS; } }
    public DRAROVEL_Point ValidityOriginWGS { get { return FValidityOriginWGS; } }

    public double CentralMeridian { get { return FParameters.CentralMeridian; } }
    public double LatitudeOfOrigin { get { return FParameters.LatitudeOfOrigin; } }
    public double FalseEasting { get { return FParameters.FalseEasting; } }
    public double FalseNorthing { get { return FParameters.FalseNorthing; } }
    public double StandardParallel_1 { get { return FParameters.StandardParallel_1; } }
    public double StandardParallel_2 { get { return FParameters.StandardParallel_2; } }
    public double PseudoStandardParallel_1 { get { return FParameters.PseudoStandardParallel_1; } }
    public int Zone { get { return FParameters.Zone; } }
    public double ScaleFactor { get { return FParameters.ScaleFactor; } }
    public double LongitudeOfCenter { get { return FParameters.LongitudeOfCenter; } }
    public double LatitudeOfCenter { get { return FParameters.LatitudeOfCenter; } }
    public double Azimuth { get { return FParameters.Azimuth; } }
    public double LongitudeOfPoint_1 { get { return FParameters.LongitudeOfPoint_1; } }
    public double LatitudeOfPoint_1 { get { return FParameters.LatitudeOfPoint_1; } }
    public double LongitudeOfPoint_2 { get { return FParameters.LongitudeOfPoint_2; } }
    public double LatitudeOfPoint_2 { get { return FParameters.LatitudeOfPoint_2; } }
    public double XScale { get { return FParameters.XScale; } }
    public double YScale { get { return FParameters.YScale; } }
    public double XYPlaneRotation { get { return FParameters.XYPlaneRotation; } }

    /// <summary>
    /// Each concrete projection overrides this with its own MetaClass, so that CreateCopy builds an
    /// object of the right type.
    /// </summary>
    public virtual MetaClass GetMetaClass() { return MetaClass.Instance; }

    /// <summary>The per-type descriptor: reports the concrete type and creates instances.</summary>
    public class MetaClass
    {
      internal static readonly MetaClass fInstance = new MetaClass();
      public static MetaClass Instance { get { return fInstance; } }
      public virtual Type ActualType { get { return typeof(DRAROVEL_CSProjAbstract); } }
      /// <summary>
      /// The base descriptor cannot create anything; a projection that does not override both
      /// GetMetaClass and MetaClass throws here on CreateCopy.
      /// </summary>
      public virtual object @new(int _epsg, string _wkt) { throw new NotSupportedException("abstract projection"); }
    }
  }
}
