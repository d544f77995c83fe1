// The rest of the datum transforms: the common constructor (ellipsoid of the datum and of WGS84, the ten
// parameters A..J) and the constructors of the two seven-parameter (Helmert) transforms, which build their
// rotation matrices: A, B, C shifts in metres, D, E, F rotations in arc-seconds, G the scale in ppm.
using System;

namespace LorlaRel.NDK
{
  public abstract partial class DRAROVEL_CSTransformAbstract
  {
    protected DRAROVEL_CSTransformAbstract(int _epsg, string _wkt, int _ellipsoid, int _number, int _area,
      double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
      : base(_epsg, _wkt)
    {
      FEllipsoid = _ellipsoid; FNumber = _number; FArea = _area;
      FA = _a; FB = _b; FC = _c; FD = _d; FE = _e; FF = _f; FG = _g; FH = _h; FI = _i; FJ = _j;
      oEllipsoid = __Global.CSEllipsoidList().ByEPSG(_ellipsoid);
      if (oEllipsoid == null)
        throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST), "", _ellipsoid);
      oEllipsoidWGS = __Global.CSEllipsoidList().ByEPSG(7030);
    }

    /// <summary>The forward matrix (as the transforms index it: [column, row]) of rotations rx, ry, rz (radians,
    /// position-vector sense) and its exact inverse.</summary>
    internal static void helmertMatrices(double _rx, double _ry, double _rz, out double[,] _fm, out double[,] _rm)
    {
      double[,] r = { { 1, -_rz, _ry }, { _rz, 1, -_rx }, { -_ry, _rx, 1 } };
      double det = r[0, 0] * (r[1, 1] * r[2, 2] - r[1, 2] * r[2, 1]) - r[0, 1] * (r[1, 0] * r[2, 2] - r[1, 2] * r[2, 0])
                 + r[0, 2] * (r[1, 0] * r[2, 1] - r[1, 1] * r[2, 0]);
      var inv = new double[3, 3];
      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
        {
          int i1 = (j + 1) % 3, i2 = (j + 2) % 3, j1 = (i + 1) % 3, j2 = (i + 2) % 3;
          inv[i, j] = (r[i1, j1] * r[i2, j2] - r[i1, j2] * r[i2, j1]) / det;
        }
      _fm = new double[3, 3]; _rm = new double[3, 3];
      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++) { _fm[j, i] = r[i, j]; _rm[j, i] = inv[i, j]; }
    }

    internal const double SECOND = Math.PI / 180 / 3600;
  }

  public partial class DRAROVEL_CSTransformPositionVector7Params
  {
    public DRAROVEL_CSTransformPositionVector7Params(int _epsg, string _wkt, int _ellipsoid, int _number, int _area,
      double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
      : base(_epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j)
    {
      FMethod = 9606;
      XOffset = _a; YOffset = _b; ZOffset = _c;
      XRotation = _d * SECOND; YRotation = _e * SECOND; ZRotation = _f * SECOND;
      ScaleDiff = 1 + _g * 1e-6;
      helmertMatrices(XRotation, YRotation, ZRotation, out fm, out rm);
    }
  }

  public partial class DRAROVEL_CSTransformCoordinateFrameRotation
  {
    public DRAROVEL_CSTransformCoordinateFrameRotation(int _epsg, string _wkt, int _ellipsoid, int _number, int _area,
      double _a, double _b, double _c, double _d, double _e, double _f, double _g, double _h, double _i, double _j)
      : base(_epsg, _wkt, _ellipsoid, _number, _area, _a, _b, _c, _d, _e, _f, _g, _h, _i, _j)
    {
      FMethod = 9607;
      XOffset = _a; YOffset = _b; ZOffset = _c;
      XRotation = _d * SECOND; YRotation = _e * SECOND; ZRotation = _f * SECOND;
      ScaleDiff = 1 + _g * 1e-6;
      // the coordinate-frame convention turns the rotations the other way
      helmertMatrices(-XRotation, -YRotation, -ZRotation, out fm, out rm);
    }
  }

  public partial class DRAROVEL_CSProjUrmaev_V
  {
    /// <summary>Urmaev V with n = 0.9, alpha = 2 degrees, q = 4; forward only.</summary>
    public DRAROVEL_CSProjUrmaev_V(int _epsg, string _wkt) : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
      FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting |
                       DRAROVEL_CSProjParameter.gppFalseNorthing;
      FIsRevertible = false;
      FIsEllipsoid = false;
      FIsSpheroid = true;
      double alpha = LorlaRel.RTL.__Global.DegToRad(2.0), t;
      Q_n = 0.9;
      Q_q3 = 4.0 / 3.0;
      t = Q_n * Math.Sin(alpha);
      Q_m = Math.Cos(alpha) / Math.Sqrt(1 - t * t);
      Q_rmn = 1 / (Q_m * Q_n);
      datumChanged();
    }
  }
}
