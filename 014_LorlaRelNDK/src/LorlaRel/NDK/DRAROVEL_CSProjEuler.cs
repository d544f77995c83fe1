// Euler conic and the simple conics that share its maths (Q_mode: 0 Euler, 1-3 Murdoch I-III, 4 perspective
// conic, 5 Tissot, 6 Vitkovsky I), on a sphere, from the two standard parallels.
using System;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Q_mode is protected and set to 0 in the constructor; its value picks the formula in
  /// datumChanged, Project3D_Ref and Unproject3D_Ref.
  /// </summary>
  public class DRAROVEL_CSProjEuler : DRAROVEL_CSProjAbstract
  {
    protected int Q_mode;
    /// <summary>
    /// Q_n is the cone constant, Q_rho_0 the radius at the latitude of origin, Q_sig the mean
    /// parallel, and Q_c1 and Q_c2 are used only by mode 4.
    /// </summary>
    protected double Q_n, Q_rho_c, Q_rho_0, Q_sig, Q_c1, Q_c2;

    protected internal override void datumChanged()
    {
      base.datumChanged();
      double p1 = FParameters.StandardParallel_1, p2 = FParameters.StandardParallel_2;
      // With the defaults of 29.5 and 45.5 degrees, del is 8 degrees (0.1396) and sig is 37.5
      // degrees (0.6545).
      double del = 0.5 * (p2 - p1), sig = 0.5 * (p2 + p1), cs;
      Q_sig = sig;
      // Equal parallels, or parallels symmetric about the equator, would divide by zero below. The
      // method returns with 101 and leaves the other Q_ values as they were.
      if (Math.Abs(del) < 1e-10 || Math.Abs(sig) < 1e-10) { FError = 101; return; }
      switch (Q_mode)
      {
        case 5: // Tissot
          Q_n = Math.Sin(sig); cs = Math.Cos(del);
          Q_rho_c = Q_n / cs + cs / Q_n;
          Q_rho_0 = Math.Sqrt((Q_rho_c - 2 * Math.Sin(P_phi0)) / Q_n);
          break;
        case 1: // Murdoch I
          Q_rho_c = Math.Sin(del) / (del * Math.Tan(sig)) + sig;
          Q_rho_0 = Q_rho_c - P_phi0; Q_n = Math.Sin(sig);
          break;
        case 2: // Murdoch II
          Q_rho_c = (cs = Math.Sqrt(Math.Cos(del))) / Math.Tan(sig);
          Q_rho_0 = Q_rho_c + Math.Tan(sig - P_phi0); Q_n = Math.Sin(sig) * cs;
          break;
        case 3: // Murdoch III
          Q_rho_c = del / (Math.Tan(sig) * Math.Tan(del)) + sig;
          Q_rho_0 = Q_rho_c - P_phi0; Q_n = Math.Sin(sig) * Math.Sin(del) * Math.Tan(del) / (del * del);
          break;
        case 4: // perspective conic
          Q_n = Math.Sin(sig); Q_c2 = Math.Cos(del); Q_c1 = 1 / Math.Tan(sig);
          double d = P_phi0 - sig;
          // The tangent below has no value at ±pi/2, so an origin that far from the mean parallel
          // is refused.
          if (Math.Abs(d) - 1e-10 >= Math.PI / 2) { FError = 101; return; }
          Q_rho_0 = Q_c2 * (Q_c1 - Math.Tan(d));
          break;
        case 6: // Vitkovsky I
          Q_n = (cs = Math.Tan(del)) * Math.Sin(sig) / del;
          Q_rho_c = del / (cs * Math.Tan(sig)) + sig;
          Q_rho_0 = Q_rho_c - P_phi0;
          break;
        default: // Euler
          // Defaults give Q_n = sin 37.5° · sin 8° / 0.1396 ≈ 0.6068; del is then halved to 4
          // degrees for Q_rho_c.
          Q_n = Math.Sin(sig) * Math.Sin(del) / del;
          del *= 0.5;
          Q_rho_c = del / (Math.Tan(del) * Math.Tan(sig)) + sig;
          Q_rho_0 = Q_rho_c - P_phi0;
          break;
      }
    }

    public DRAROVEL_CSProjEuler(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                       DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing |
                       DRAROVEL_CSProjParameter.gppStandardParallel_1 | DRAROVEL_CSProjParameter.gppStandardParallel_2;
      FIsRevertible = true;
      FIsEllipsoid = false;
      FIsSpheroid = true;
      // The defaults are set before datumChanged, so its check at the top passes.
      FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad(29.5);
      FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad(45.5);
      Q_mode = 0;
      datumChanged();
    }

    /// <summary>
    /// The constructor builds a fresh object with default parameters and no datum; this call does
    /// not carry over the current ones.
    /// </summary>
    public override DRAROVEL_CSProjAbstract CreateCopy() { return (DRAROVEL_CSProjAbstract)GetMetaClass().@new(EPSG, WKT); }

    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double lam = 0, phi = 0, rho;
      projectPre(_coords, ref lam, ref phi);
      switch (Q_mode)
      {
        case 2: rho = Q_rho_c + Math.Tan(Q_sig - phi); break;
        case 4: rho = Q_c2 * (Q_c1 - Math.Tan(phi - Q_sig)); break;
        case 5: rho = Math.Sqrt((Q_rho_c - 2 * Math.Sin(phi)) / Q_n); break;
        default: rho = Q_rho_c - phi; break;
      }
      // Longitude becomes the angle on the unrolled cone.
      lam *= Q_n;
      // The origin is at the cone's apex, so y is measured from Q_rho_0.
      projectPost(ref _coords, rho * Math.Sin(lam), Q_rho_0 - rho * Math.Cos(lam));
    }

    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double x = 0, y = 0, rho, lam, phi;
      unprojectPre(_coords, ref x, ref y);
      // y is turned back into the distance from the apex.
      y = Q_rho_0 - y;
      rho = Math.Sqrt(x * x + y * y);
      // A negative cone constant from southern parallels flips the signs, so that Atan2 and the
      // radius match the forward formulas.
      if (Q_n < 0) { rho = -rho; x = -x; y = -y; }
      lam = Math.Atan2(x, y) / Q_n;
      switch (Q_mode)
      {
        case 2: phi = Q_sig - Math.Atan(rho - Q_rho_c); break;
        case 4: phi = Math.Atan(Q_c1 - rho / Q_c2) + Q_sig; break;
        // This inverts rho² = (Q_rho_c − 2 sin phi) / Q_n, clamped against rounding past ±1.
        case 5: phi = utAasin((Q_rho_c - rho * rho * Q_n) * 0.5); break;
        default: phi = Q_rho_c - rho; break;
      }
      unprojectPost(ref _coords, lam, phi);
    }

    public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }

    public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
    {
      new internal static readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_CSProjEuler); } }
      public override object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjEuler(_epsg, _wkt); }
    }
  }
}
