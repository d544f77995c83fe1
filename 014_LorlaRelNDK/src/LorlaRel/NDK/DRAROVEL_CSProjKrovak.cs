// Krovak (EPSG method 9819, oblique conformal conic of S-JTSK) and the forms the registry names beside it: north
// oriented (1041), modified (1042, with the S-JTSK/05 correction polynomial); the modified north-oriented form
// (1043) is in TaltaRio.cs. Formulas of EPSG Guidance Note 7-2. Axes: X southing, Y westing, each with its
// false value (X + FalseEasting, Y + FalseNorthing); north oriented (Q_north): X = -westing, Y = -southing.
using System;

namespace LorlaRel.NDK
{
  public class DRAROVEL_CSProjKrovak : DRAROVEL_CSProjAbstract
  {
    /// <summary>
    /// When true, Project writes X = -west and Y = -south, and Unproject reads its input the same
    /// way. datumChanged sets it back to false, so the north-oriented subclass has to set it after
    /// calling the base.
    /// </summary>
    protected bool Q_north;
    /// <summary>
    /// These values are derived in datumChanged from the parameters and the ellipsoid. Q_r0 is a
    /// radius for a semi-major axis of 1, and Project and Unproject scale it by P_a.
    /// </summary>
    protected double Q_alpha, Q_sinac, Q_cosac, Q_b, Q_t0, Q_n, Q_r0, Q_tp;

    /// <summary>
    /// Project and Unproject read only the Q_ and P_ fields, so this method has to run again
    /// whenever a parameter or the datum changes.
    /// </summary>
    protected internal override void datumChanged()
    {
      base.datumChanged();
      Q_north = false;
      P_lam0 = FParameters.LongitudeOfCenter;
      P_phi0 = FParameters.LatitudeOfCenter;
      double sc = Math.Sin(P_phi0), cc = Math.Cos(P_phi0), phip = FParameters.PseudoStandardParallel_1;
      Q_alpha = FParameters.Azimuth;
      Q_sinac = Math.Sin(Q_alpha); Q_cosac = Math.Cos(Q_alpha);
      // B = sqrt(1 + e² cos⁴φc / P_one_es). On a sphere (P_es = 0) B is 1.
      Q_b = Math.Sqrt(1 + P_es * cc * cc * cc * cc / P_one_es);
      // g0 is the latitude of the centre on the conformal sphere.
      double g0 = Math.Asin(sc / Q_b);
      // t0 is the constant that makes the conformal latitude of the centre equal g0. With e = 0
      // the ellipsoid factor is 1.
      Q_t0 = Math.Tan(Math.PI / 4 + g0 / 2) * Math.Pow((1 + P_e * sc) / (1 - P_e * sc), P_e * Q_b / 2)
             / Math.Pow(Math.Tan(Math.PI / 4 + P_phi0 / 2), Q_b);
      // The cone constant n is sin φp. For the default 78.5° that gives n ≈ 0.98.
      Q_n = Math.Sin(phip);
      // r0 is the cone radius at the pseudo standard parallel, scaled by k0. It is not multiplied
      // by a here; that happens later.
      Q_r0 = P_k0 * Math.Sqrt(P_one_es) / (1 - P_es * sc * sc) / Math.Tan(phip);
      Q_tp = Math.Tan(Math.PI / 4 + phip / 2);
    }

    /// <summary>
    /// The defaults below are written and datumChanged is called last, so the derived Q_ values
    /// match them before the first projection.
    /// </summary>
    public DRAROVEL_CSProjKrovak(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
      FParametersSet = DRAROVEL_CSProjParameter.gppLongitudeOfCenter | DRAROVEL_CSProjParameter.gppLatitudeOfCenter |
                       DRAROVEL_CSProjParameter.gppAzimuth | DRAROVEL_CSProjParameter.gppPseudoStandardParallel_1 |
                       DRAROVEL_CSProjParameter.gppScaleFactor | DRAROVEL_CSProjParameter.gppFalseEasting |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      FIsRevertible = true; FIsEllipsoid = true; FIsSpheroid = true;
      // S-JTSK's values (Greenwich)
      FParameters.LatitudeOfCenter = LorlaRel.RTL.__Global.DegToRad(49.5);
      // 24 + 50/60 = 24.8333°. The method reads this field in datumChanged as the longitude of the
      // centre.
      FParameters.LongitudeOfCenter = LorlaRel.RTL.__Global.DegToRad(24 + 50.0 / 60);
      FParameters.Azimuth = LorlaRel.RTL.__Global.DegToRad(30.2881397527778);
      FParameters.PseudoStandardParallel_1 = LorlaRel.RTL.__Global.DegToRad(78.5);
      FParameters.ScaleFactor = 0.9999;
      datumChanged();
    }

    /// <summary>
    /// The copy is built through the metaclass factory, so a subclass is copied as its own type
    /// from the same EPSG code and WKT.
    /// </summary>
    public override DRAROVEL_CSProjAbstract CreateCopy() { return (DRAROVEL_CSProjAbstract)GetMetaClass().@new(EPSG, WKT); }

    /// <summary>The correction of the modified form, in metres, at southing _xp and westing _yp (none here).</summary>
    protected virtual void correction(double _xp, double _yp, out double _dx, out double _dy) { _dx = 0; _dy = 0; }

    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double lam = 0, phi = 0;
      projectPre(_coords, ref lam, ref phi);
      double es = P_e * Math.Sin(phi);
      // U, the conformal latitude: 2·(atan(t0·tan^B(φ/2+π/4) / ((1+e sinφ)/(1−e sinφ))^(eB/2)) −
      // π/4).
      double u = 2 * (Math.Atan(Q_t0 * Math.Pow(Math.Tan(phi / 2 + Math.PI / 4), Q_b)
                               / Math.Pow((1 + es) / (1 - es), P_e * Q_b / 2)) - Math.PI / 4);
      // V = −B·lam, so a point east of the centre gets a negative V.
      double v = -Q_b * lam;
      // T and D are the latitude and longitude on the oblique sphere whose pole lies at azimuth
      // Q_alpha.
      double t = Math.Asin(Q_cosac * Math.Sin(u) + Q_sinac * Math.Cos(u) * Math.Cos(v));
      double d = Math.Asin(Math.Cos(u) * Math.Sin(v) / Math.Cos(t));
      // r = r0·(tp / tan(T/2+π/4))^n. At T = φp the ratio is 1 and r = r0.
      double r = Q_r0 * Math.Pow(Q_tp, Q_n) / Math.Pow(Math.Tan(t / 2 + Math.PI / 4), Q_n);
      // The polar coordinates (r, n·D) become southing xp and westing yp in metres.
      double xp = P_a * r * Math.Cos(Q_n * d), yp = P_a * r * Math.Sin(Q_n * d), dx, dy;
      // The base form has a zero correction. The modified form subtracts its polynomial here.
      correction(xp, yp, out dx, out dy);
      double south = xp - dx + P_x0, west = yp - dy + P_y0;
      if (double.IsNaN(south) || double.IsNaN(west) || double.IsInfinity(south) || double.IsInfinity(west)) FError = 100;
      _coords.X = Q_north ? -west : south;
      _coords.Y = Q_north ? -south : west;
    }

    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      // Only the inverse clears FError here.
      FError = 0;
      // This undoes the north orientation: south = −Y and west = −X.
      double south = Q_north ? -_coords.Y : _coords.X, west = Q_north ? -_coords.X : _coords.Y, dx, dy;
      double xp = south - P_x0, yp = west - P_y0;
      // Here the polynomial is evaluated at the point before correction and then added back.
      // Project subtracts it at the uncorrected point instead.
      correction(xp, yp, out dx, out dy);
      // Dividing by P_a brings the values back to the unit scale of Q_r0.
      xp = (xp + dx) / P_a; yp = (yp + dy) / P_a;
      double r = Math.Sqrt(xp * xp + yp * yp), d = Math.Atan2(yp, xp) / Q_n;
      double t = 2 * (Math.Atan(Math.Pow(Q_r0 / r, 1 / Q_n) * Q_tp) - Math.PI / 4);
      double u = Math.Asin(Q_cosac * Math.Sin(t) - Q_sinac * Math.Cos(t) * Math.Cos(d));
      double v = Math.Asin(Math.Cos(t) * Math.Sin(d) / Math.Cos(u));
      // k = t0^(−1/B)·tan^(1/B)(U/2+π/4). The iteration starts from φ = U.
      double k = Math.Pow(Q_t0, -1 / Q_b) * Math.Pow(Math.Tan(u / 2 + Math.PI / 4), 1 / Q_b), phi = u, last;
      // There are at most 15 passes. The loop stops when a step is 1e-12 rad or less, or when the
      // count runs out. Running out raises no error.
      int i = 15;
      do
      {
        last = phi;
        double es = P_e * Math.Sin(phi);
        // The fixed-point step is φ = 2·(atan(k·((1+e sinφ)/(1−e sinφ))^(e/2)) − π/4). With e = 0
        // the first step gives the result.
        phi = 2 * (Math.Atan(k * Math.Pow((1 + es) / (1 - es), P_e / 2)) - Math.PI / 4);
      } while (Math.Abs(phi - last) > 1e-12 && --i > 0);
      unprojectPost(ref _coords, -v / Q_b, phi);
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    /// <summary>
    /// This is the type descriptor and factory of the class. Its members hide the base ones by
    /// `new`.
    /// </summary>
    public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjKrovak); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjKrovak(_epsg, _wkt); }
    }
  }

  /// <summary>Krovak with the axes east and north.</summary>
  public class DRAROVEL_CSProjKrovakNorthOriented : DRAROVEL_CSProjKrovak
  {
    /// <summary>
    /// Q_north is set after base.datumChanged, which clears it. The base constructor's virtual call
    /// also reaches this override, so the flag is already true once construction ends.
    /// </summary>
    protected internal override void datumChanged() { base.datumChanged(); Q_north = true; }

    public DRAROVEL_CSProjKrovakNorthOriented(int _epsg, string _wkt) : base(_epsg, _wkt) { }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjKrovak.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjKrovakNorthOriented); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjKrovakNorthOriented(_epsg, _wkt); }
    }
  }

  /// <summary>Krovak with the correction polynomial of S-JTSK/05 (evaluation point 1089000, 654000).</summary>
  public class DRAROVEL_CSProjKrovakModified : DRAROVEL_CSProjKrovak
  {
    /// <summary>
    /// X0 and Y0 are the southing and westing about which the polynomial is expanded. At that point
    /// the correction is (C1, C2) ≈ (0.0295, 0.0252) m.
    /// </summary>
    const double X0 = 1089000, Y0 = 654000,
      C1 = 2.946529277E-02, C2 = 2.515965696E-02, C3 = 1.193845912E-07, C4 = -4.668270147E-07, C5 = 9.233980362E-12,
      C6 = 1.523735715E-12, C7 = 1.696780024E-18, C8 = 4.408314235E-18, C9 = -8.331083518E-24, C10 = -3.689471323E-24;

    public DRAROVEL_CSProjKrovakModified(int _epsg, string _wkt) : base(_epsg, _wkt) { }

    protected override void correction(double _xp, double _yp, out double _dx, out double _dy)
    {
      // xr and yr are taken relative to X0 and Y0. q = xr⁴ + yr⁴ − 6xr²yr², which is the real part
      // of z⁴ with z = xr + i·yr.
      double xr = _xp - X0, yr = _yp - Y0, x2 = xr * xr, y2 = yr * yr, q = x2 * x2 + y2 * y2 - 6 * x2 * y2;
      // Through the third order, dx and dy are the real and imaginary parts of (C1+iC2) +
      // (C3+iC4)z + (C5+iC6)z² + (C7+iC8)z³.
      _dx = C1 + C3 * xr - C4 * yr - 2 * C6 * xr * yr + C5 * (x2 - y2) + C7 * xr * (x2 - 3 * y2) - C8 * yr * (3 * x2 - y2)
            + 4 * C9 * xr * yr * (x2 - y2) + C10 * q;
      _dy = C2 + C3 * yr + C4 * xr + 2 * C5 * xr * yr + C6 * (x2 - y2) + C8 * xr * (x2 - 3 * y2) + C7 * yr * (3 * x2 - y2)
            - 4 * C10 * xr * yr * (x2 - y2) + C9 * q;
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
    public new class MetaClass : DRAROVEL_CSProjKrovak.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjKrovakModified); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjKrovakModified(_epsg, _wkt); }
    }
  }
}
