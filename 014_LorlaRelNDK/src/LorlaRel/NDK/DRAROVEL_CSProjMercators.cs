// The Mercator family that the projection registry names and the catalogue reaches (the WGS84 UTM zones,
// the web Mercator): Transverse Mercator (ellipsoidal series, spherical exact), its south-oriented form,
// UTM, Mercator (ellipsoidal and spherical) and the spherical (pseudo) Mercator. Standard formulas.
using System;

namespace LorlaRel.NDK
{
  public class DRAROVEL_CSProjTransverseMercator : DRAROVEL_CSProjAbstract
  {
    /// <summary>
    /// The series coefficients are 1, 1/2, 1/6, 1/12, 1/20, 1/30, 1/42 and 1/56.
    /// </summary>
    const double FC1 = 1, FC2 = .5, FC3 = .16666666666666666666, FC4 = .08333333333333333333, FC5 = .05,
      FC6 = .03333333333333333333, FC7 = .02380952380952380952, FC8 = .01785714285714285714;
    /// <summary>
    /// Q_en is filled by utEnfn from P_es and passed to utMlfn and utInv_mlfn.
    /// </summary>
    protected double[] Q_en;
    /// <summary>
    /// Q_ml0 is the utMlfn value at the latitude of origin, and Q_esp is e²/(1−e²). The ellipsoidal
    /// branches read both.
    /// </summary>
    protected double Q_ml0, Q_esp;

    protected internal override void datumChanged()
    {
      base.datumChanged();
      // utEnfn, utMlfn and Q_esp are used only when the ellipsoid has a non-zero eccentricity.
      if (P_es != 0)
      {
        Q_en = utEnfn(P_es);
        Q_ml0 = utMlfn(P_phi0, Math.Sin(P_phi0), Math.Cos(P_phi0), Q_en);
        Q_esp = P_es / (1 - P_es);
      }
      else { Q_esp = P_k0; Q_ml0 = 0.5 * Q_esp; }
      setValidity(FParameters.CentralMeridian, 0.35, 0, 1.5);
    }

    /// <summary>
    /// datumChanged runs after the flags and parameter set are in place, so the Q_ values are ready
    /// before the first call.
    /// </summary>
    public DRAROVEL_CSProjTransverseMercator(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                       DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing |
                       DRAROVEL_CSProjParameter.gppScaleFactor;
      FIsRevertible = true; FIsEllipsoid = true; FIsSpheroid = true;
      datumChanged();
    }

    public override DRAROVEL_CSProjAbstract CreateCopy() { return (DRAROVEL_CSProjAbstract)GetMetaClass().@new(EPSG, WKT); }

    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double lam = 0, phi = 0, x, y;
      projectPre(_coords, ref lam, ref phi);
      // Longitudes more than 90° from the central meridian set error 100. The method then returns
      // before projectPost, so it writes no coordinates.
      if (lam < -Math.PI / 2 || lam > Math.PI / 2) { FError = 100; return; }
      double sinphi = Math.Sin(phi), cosphi = Math.Cos(phi);
      if (P_es != 0)
      {
        // t is tan φ, set to 0 when cos φ is near zero to avoid a division by zero. It is squared
        // next.
        double t = Math.Abs(cosphi) > 1e-10 ? sinphi / cosphi : 0;
        t *= t;
        // als is squared from cosφ·λ before the division by sqrt(1 − e² sin²φ).
        double al = cosphi * lam, als = al * al;
        al /= Math.Sqrt(1 - P_es * sinphi * sinphi);
        // n is e'²·cos²φ.
        double n = Q_esp * cosphi * cosphi;
        x = P_k0 * al * (FC1 + FC3 * als * (1 - t + n + FC5 * als * (5 + t * (t - 18) + n * (14 - 58 * t)
            + FC7 * als * (61 + t * (t * (179 - t) - 479)))));
        // y is the meridian distance from the latitude of origin plus the series in λ.
        y = P_k0 * (utMlfn(phi, sinphi, cosphi, Q_en) - Q_ml0 + sinphi * al * lam * FC2 * (1 + FC4 * als * (5 - t + n * (9 + 4 * n)
            + FC6 * als * (61 + t * (t - 58) + n * (270 - 330 * t) + FC8 * als * (1385 + t * (t * (543 - t) - 3111))))));
      }
      else
      {
        // When |b| = 1, the point is on the equator 90° from the central meridian and x would be
        // infinite.
        double b = cosphi * Math.Sin(lam);
        if (Math.Abs(Math.Abs(b) - 1) <= 1e-10) { FError = 100; return; }
        // x = k0·atanh(b).
        x = 0.5 * P_k0 * Math.Log((1 + b) / (1 - b));
        double c = cosphi * Math.Cos(lam) / Math.Sqrt(1 - b * b);
        // A value of c at or above 1 from rounding gives 0, where Math.Acos would return NaN.
        y = c >= 1 ? 0 : Math.Acos(c);
        // acos gives a value of 0 or more, so the sign comes from φ.
        if (phi < 0) y = -y;
        y = P_k0 * (y - P_phi0);
      }
      projectPost(ref _coords, x, y);
    }

    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double x = 0, y = 0, lam, phi;
      unprojectPre(_coords, ref x, ref y);
      if (P_es != 0)
      {
        // The footpoint latitude is found from the meridian distance Q_ml0 + y/k0.
        phi = utInv_mlfn(Q_ml0 + y / P_k0, P_es, Q_en);
        // At or beyond a pole, φ is set to ±90° by the sign of y and λ to 0.
        if (Math.Abs(phi) >= Math.PI / 2) { phi = y < 0 ? -Math.PI / 2 : Math.PI / 2; lam = 0; }
        else
        {
          double sinphi = Math.Sin(phi), cosphi = Math.Cos(phi);
          double t = Math.Abs(cosphi) > 1e-10 ? sinphi / cosphi : 0;
          double n = Q_esp * cosphi * cosphi, con = 1 - P_es * sinphi * sinphi;
          // d = x·sqrt(1 − e² sin²φ)/k0.
          double d = x * Math.Sqrt(con) / P_k0;
          // con becomes (1 − e² sin²φ)·tanφ before t is squared. The latitude series needs that
          // product.
          con *= t; t *= t;
          double ds = d * d;
          phi -= (con * ds / (1 - P_es)) * FC2 * (1 - ds * FC4 * (5 + t * (3 - 9 * n) + n * (1 - 4 * n)
                 - ds * FC6 * (61 + t * (90 - 252 * n + 45 * t) + 46 * n - ds * FC8 * (1385 + t * (3633 + t * (4095 + 1575 * t))))));
          lam = d * (FC1 - ds * FC3 * (1 + 2 * t + n - ds * FC5 * (5 + t * (28 + 24 * t + 8 * n) + 6 * n
                - ds * FC7 * (61 + t * (662 + t * (1320 + 720 * t)))))) / cosphi;
        }
      }
      else
      {
        // g = sinh(x/k0) and h = cos(φ0 + y/k0).
        double h = Math.Exp(x / P_k0), g = 0.5 * (h - 1 / h);
        h = Math.Cos(P_phi0 + y / P_k0);
        // asin gives a latitude of 0 or more. The next line takes the sign from φ0 + y/k0, because
        // y + φ0·k0 has that sign for k0 > 0.
        phi = Math.Asin(Math.Sqrt((1 - h * h) / (1 + g * g)));
        if (y + P_phi0 * P_k0 < 0) phi = -phi;
        lam = (g != 0 || h != 0) ? Math.Atan2(g, h) : 0;
      }
      unprojectPost(ref _coords, lam, phi);
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjTransverseMercator); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjTransverseMercator(_epsg, _wkt); }
    }
  }

  /// <summary>Transverse Mercator with westing and southing (axes pointing west and south).</summary>
  public class DRAROVEL_CSProjTransverseMercatorSouthOriented : DRAROVEL_CSProjTransverseMercator
  {
    public DRAROVEL_CSProjTransverseMercatorSouthOriented(int _epsg, string _wkt) : base(_epsg, _wkt) { }

    /// <summary>
    /// The axes are mirrored about the false origin: X' = 2·x0 − X. With x0 = 500000, X = 500100
    /// becomes 499900.
    /// </summary>
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      base.Project3D_Ref(ref _coords);
      _coords.X = 2 * P_x0 - _coords.X; _coords.Y = 2 * P_y0 - _coords.Y;
    }

    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      // The mirror is its own inverse, so it is applied before the base inverse.
      _coords.X = 2 * P_x0 - _coords.X; _coords.Y = 2 * P_y0 - _coords.Y;
      base.Unproject3D_Ref(ref _coords);
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjTransverseMercator.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjTransverseMercatorSouthOriented); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjTransverseMercatorSouthOriented(_epsg, _wkt); }
    }
  }

  /// <summary>UTM: Transverse Mercator of a 6-degree zone (its central meridian from Zone), scale 0.9996, false easting 500 km.</summary>
  public class DRAROVEL_CSProjUniversalTransverseMercator : DRAROVEL_CSProjTransverseMercator
  {
    protected internal override void datumChanged()
    {
      // Zone 33 gives a central meridian of −183 + 198 = 15°, and zone 1 gives −177°. A zone of 0
      // or below leaves these three parameters as they are.
      if (FParameters.Zone > 0)
      {
        FParameters.CentralMeridian = LorlaRel.RTL.__Global.DegToRad(-183 + 6 * FParameters.Zone);
        FParameters.ScaleFactor = 0.9996;
        FParameters.FalseEasting = 500000;
      }
      // base.datumChanged runs after the zone values are written, so the derived values use them.
      // The base constructor's virtual call also reaches this override.
      base.datumChanged();
    }

    public DRAROVEL_CSProjUniversalTransverseMercator(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      // This replaces the base parameter set. Only the zone and false northing are listed as
      // settable.
      FParametersSet = DRAROVEL_CSProjParameter.gppZone | DRAROVEL_CSProjParameter.gppFalseNorthing;
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjTransverseMercator.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjUniversalTransverseMercator); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjUniversalTransverseMercator(_epsg, _wkt); }
    }
  }

  /// <summary>Mercator: scale from the standard parallel when one is given, else the scale factor.</summary>
  public class DRAROVEL_CSProjMercator : DRAROVEL_CSProjAbstract
  {
    protected internal override void datumChanged()
    {
      base.datumChanged();
      double ts = FParameters.StandardParallel_1;
      // A non-zero standard parallel replaces P_k0. On a sphere, 60° gives k0 = cos 60° = 0.5. A
      // value of 0 keeps the scale factor.
      if (ts != 0)
        P_k0 = P_es != 0 ? utMsfn(Math.Sin(ts), Math.Cos(ts), P_es) : Math.Cos(ts);
      setValidity(FParameters.CentralMeridian, 3.141418120664594, 0, 1.4);
    }

    public DRAROVEL_CSProjMercator(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting |
                       DRAROVEL_CSProjParameter.gppFalseNorthing | DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                       DRAROVEL_CSProjParameter.gppScaleFactor;
      FIsRevertible = true; FIsEllipsoid = true; FIsSpheroid = true;
      datumChanged();
    }

    public override DRAROVEL_CSProjAbstract CreateCopy() { return (DRAROVEL_CSProjAbstract)GetMetaClass().@new(EPSG, WKT); }

    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double lam = 0, phi = 0, y;
      projectPre(_coords, ref lam, ref phi);
      // Within 1e-10 rad of a pole, y would be infinite, so error 100 is set and the method
      // returns before projectPost.
      if (Math.Abs(Math.Abs(phi) - Math.PI / 2) <= 1e-10) { FError = 100; return; }
      if (P_es != 0)
      {
        double sphi = Math.Sin(phi);
        // ts = tan(π/4 − φ/2) / ((1 − e sinφ)/(1 + e sinφ))^(e/2), and y = −k0·ln ts.
        double ts = Math.Tan(0.5 * (Math.PI / 2 - phi)) / Math.Pow((1 - sphi * P_e) / (1 + sphi * P_e), 0.5 * P_e);
        y = -P_k0 * Math.Log(ts);
      }
      else y = P_k0 * Math.Log(Math.Tan(Math.PI / 4 + 0.5 * phi));
      // For example, at φ = 45° on a sphere, tan 67.5° ≈ 2.4142 and y ≈ 0.8814·k0.
      projectPost(ref _coords, P_k0 * lam, y);
    }

    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double x = 0, y = 0, phi;
      unprojectPre(_coords, ref x, ref y);
      if (P_es != 0)
      {
        // The first guess is the spherical latitude for ts = exp(−y/k0).
        double ts = Math.Exp(-y / P_k0), half = 0.5 * P_e, dphi;
        phi = Math.PI / 2 - 2 * Math.Atan(ts);
        // There are at most 15 passes. The loop ends when a step is 1e-12 rad or less, or when the
        // count runs out, without an error.
        int i = 15;
        do
        {
          double con = P_e * Math.Sin(phi);
          dphi = Math.PI / 2 - 2 * Math.Atan(ts * Math.Pow((1 - con) / (1 + con), half)) - phi;
          phi += dphi;
        } while (Math.Abs(dphi) > 1e-12 && --i > 0);
      }
      else phi = Math.PI / 2 - 2 * Math.Atan(Math.Exp(-y / P_k0));
      // λ = x/k0 inverts the x of Project.
      unprojectPost(ref _coords, x / P_k0, phi);
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjMercator); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjMercator(_epsg, _wkt); }
    }
  }

  /// <summary>Mercator on the sphere of the ellipsoid's semi-major axis (the web, "pseudo" Mercator).</summary>
  public class DRAROVEL_CSProjMercator_1SP_Spherical : DRAROVEL_CSProjMercator
  {
    public DRAROVEL_CSProjMercator_1SP_Spherical(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      // The base constructor already ran datumChanged with FIsEllipsoid true. Running it again
      // lets the derived values follow the flag.
      FIsEllipsoid = false;
      datumChanged();
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjMercator.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjMercator_1SP_Spherical); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjMercator_1SP_Spherical(_epsg, _wkt); }
    }
  }
}
