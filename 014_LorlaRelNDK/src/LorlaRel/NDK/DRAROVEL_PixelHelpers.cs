// Helpers the pixel layer and its file writer call: colour gradients and HSL, rectangles, integer lists,
// the MapInfo TAB raster sidecar, the pixel file's full constructor and its sidecar texts, extents between
// coordinate systems, and the RTL pieces (RGB as a palette entry, Types.Point, SysUtils.Format).
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace LorlaRel.NDK
{
  public static partial class __Global
  {
    public static Point MakePoint(int _x, int _y) { return new Point(_x, _y); }
    public static Rectangle MakeRect(int _left, int _top, int _right, int _bottom) { return Rectangle.FromLTRB(_left, _top, _right, _bottom); }
    public static Rectangle MakeRectEx(int _left, int _top, int _right, int _bottom) { return Rectangle.FromLTRB(_left, _top, _right, _bottom); }

    private static int mix(int _a, int _b, double _t) { return (int)Math.Round(_a + (_b - _a) * _t); }

    /// <summary>The colour (red in the low byte) at _value between _color1 at _min and _color2 at _max.</summary>
    public static int GradientColor(int _color1, int _color2, double _min, double _max, double _value)
    {
      double t = _max == _min ? 0 : Math.Max(0, Math.Min(1, (_value - _min) / (_max - _min)));
      return mix(_color1 & 0xFF, _color2 & 0xFF, t) | (mix((_color1 >> 8) & 0xFF, (_color2 >> 8) & 0xFF, t) << 8)
           | (mix((_color1 >> 16) & 0xFF, (_color2 >> 16) & 0xFF, t) << 16);
    }

    /// <summary>GradientColor of two 0x00RRGGBB colours (a colour map's), answered with red in the low byte.</summary>
    public static int GradientColorRGB(int _color1, int _color2, double _min, double _max, double _value)
    {
      int c = GradientColor(_color1, _color2, _min, _max, _value);
      return ((c & 0xFF) << 16) | (c & 0xFF00) | ((c >> 16) & 0xFF);
    }

    /// <summary>Hue, saturation and lightness (0..1) of a colour.</summary>
    public static void ColorToHSL(int _color, ref double _h, ref double _s, ref double _l)
    {
      double r = (_color & 0xFF) / 255.0, g = ((_color >> 8) & 0xFF) / 255.0, b = ((_color >> 16) & 0xFF) / 255.0;
      double mx = Math.Max(r, Math.Max(g, b)), mn = Math.Min(r, Math.Min(g, b)), d = mx - mn;
      _l = (mx + mn) / 2;
      if (d == 0) { _h = 0; _s = 0; return; }
      _s = _l > 0.5 ? d / (2 - mx - mn) : d / (mx + mn);
      if (mx == r) _h = (g - b) / d + (g < b ? 6 : 0);
      else if (mx == g) _h = (b - r) / d + 2;
      else _h = (r - g) / d + 4;
      _h /= 6;
    }

    private static double hue(double _p, double _q, double _t)
    {
      if (_t < 0) _t += 1; if (_t > 1) _t -= 1;
      if (_t < 1.0 / 6) return _p + (_q - _p) * 6 * _t;
      if (_t < 0.5) return _q;
      if (_t < 2.0 / 3) return _p + (_q - _p) * (2.0 / 3 - _t) * 6;
      return _p;
    }

    /// <summary>The colour of hue, saturation and lightness (0..1; lightness above 1 counts as 1).</summary>
    public static int HSLToColor(double _h, double _s, double _l)
    {
      _l = Math.Max(0, Math.Min(1, _l));
      double r, g, b;
      if (_s == 0) r = g = b = _l;
      else
      {
        double q = _l < 0.5 ? _l * (1 + _s) : _l + _s - _l * _s, p = 2 * _l - q;
        r = hue(p, q, _h + 1.0 / 3); g = hue(p, q, _h); b = hue(p, q, _h - 1.0 / 3);
      }
      return (int)Math.Round(r * 255) | ((int)Math.Round(g * 255) << 8) | ((int)Math.Round(b * 255) << 16);
    }

    /// <summary>Reads up to _values.Length integers (decimal or $hex) separated by commas, semicolons or
    /// blanks; answers how many were read.</summary>
    public static int str2int_array(string _text, ref int[] _values)
    {
      int n = 0;
      foreach (string t in (_text ?? "").Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
      {
        if (n >= _values.Length) break;
        int v;
        bool ok = t.StartsWith("$") ? int.TryParse(t.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)
                                    : int.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out v);
        if (!ok) break;
        _values[n++] = v;
      }
      return n;
    }

    /// <summary>The MapInfo CoordSys clause of a system: WGS84 longitude/latitude, else a plane in metres.</summary>
    public static string GisMapinfoCsToText(DRAROVEL_CSCoordinateSystem _cs)
    {
      if (_cs != null && _cs.EPSG == 4326) return "CoordSys Earth Projection 1, 104";
      return "CoordSys NonEarth Units \"m\"";
    }
  }

  /// <summary>A coordinate system not known (no EPSG code): its points are not transformed.</summary>
  public class DRAROVEL_CSUnknownCoordinateSystem : DRAROVEL_CSCoordinateSystem { }

  public static class DRAROVEL_CSCoordinateSystemExtensions
  {
    /// <summary>An extent of _cs in this system (through WGS84).</summary>
    public static DRAROVEL_Extent ExtentFromCS(this DRAROVEL_CSCoordinateSystem _this, DRAROVEL_CSCoordinateSystem _cs, DRAROVEL_Extent _extent)
    {
      if (_cs == null || _cs == _this || !_this.CanConvert(_cs)) return _extent;
      return _this.ExtentFromWGS(_cs.ExtentToWGS(_extent));
    }
  }

  /// <summary>A MapInfo TAB file: its type, the file it describes and, for a raster, its control points.</summary>
  public class DRAROVEL_FileTAB : DRAROVEL_ObjectDisposable
  {
    private readonly string FPath;
    private string FFilePath = "";
    private string FType = "";
    private readonly System.Collections.Generic.List<double[]> FPoints = new System.Collections.Generic.List<double[]>();

    public DRAROVEL_FileTAB(string _path, bool _write) { FPath = _path; }

    /// <summary>The file the TAB describes (its File clause).</summary>
    public string FilePath { get { return FFilePath; } }

    /// <summary>Reads the header: 3 for a raster, 1 for a table, 0 when not a TAB file.</summary>
    public int Prerecognize()
    {
      if (!File.Exists(FPath)) return 0;
      FPoints.Clear();
      var pt = new Regex(@"\(\s*([-+0-9.eE]+)\s*,\s*([-+0-9.eE]+)\s*\)\s*\(\s*([-+0-9.eE]+)\s*,\s*([-+0-9.eE]+)\s*\)");
      foreach (string raw in File.ReadAllLines(FPath))
      {
        string l = raw.Trim();
        Match m;
        if ((m = Regex.Match(l, "^File\\s+\"([^\"]*)\"", RegexOptions.IgnoreCase)).Success) FFilePath = m.Groups[1].Value;
        else if ((m = Regex.Match(l, "^Type\\s+\"?([A-Za-z]+)\"?", RegexOptions.IgnoreCase)).Success) FType = m.Groups[1].Value.ToUpperInvariant();
        else if ((m = pt.Match(l)).Success)
          FPoints.Add(new[] { num(m.Groups[1].Value), num(m.Groups[2].Value), num(m.Groups[3].Value), num(m.Groups[4].Value) });
      }
      if (FType == "RASTER") return 3;
      return FType.Length > 0 ? 1 : 0;
    }

    private static double num(string _s) { return double.Parse(_s, NumberStyles.Float, CultureInfo.InvariantCulture); }

    /// <summary>Places the layer by the control points: map (x,y) at pixel (px,py).</summary>
    public void ReadRaster(DRAROVEL_LayerPixel _layer)
    {
      if (FPoints.Count < 2) return;
      double[] a = FPoints[0], bx = null, by = null;
      foreach (double[] p in FPoints) { if (bx == null && p[2] != a[2]) bx = p; if (by == null && p[3] != a[3]) by = p; }
      if (bx == null || by == null) return;
      double sx = (bx[0] - a[0]) / (bx[2] - a[2]), sy = (by[1] - a[1]) / (by[3] - a[3]);
      _layer.scaleX = sx;
      _layer.scaleY = sy;
      double xmin = a[0] - a[2] * sx, ymax = a[1] - a[3] * sy;
      _layer.Extent = __Global.GisExtent(xmin, ymax + _layer.BitHeight * sy, xmin + _layer.BitWidth * sx, ymax);
    }
  }

  public partial class DRAROVEL_FilePixel
  {
    /// <summary>A pixel file to write: path, map extent, size, compression (0-100), sub-format, dpi and system.</summary>
    public DRAROVEL_FilePixel(string _path, DRAROVEL_Extent _ext, int _width, int _height, int _compression, int _subformat, int _dpi, DRAROVEL_CSCoordinateSystem _cs)
      : this()
    {
      FPath = _path; FExtent = _ext; FWidth = _width; FHeight = _height;
      FCompression = _compression; FDpi = _dpi; FCS = _cs;
      FPixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
    }

    // the texts of the world file and of the MapInfo sidecar: hidden strings (placeholders, see HiddenStrings.cs)
    private static string String_RDP_ENGLISH() { return HiddenSwitches.Text("String_RDP_ENGLISH"); }
    private static string String_GISMAPINFO_MIF_MID_HEADER() { return HiddenSwitches.Text("String_GISMAPINFO_MIF_MID_HEADER"); }
  }
}

namespace LorlaRel.RTL
{
  public static partial class __Global
  {
    /// <summary>A palette entry (blue in the low byte, red in the third).</summary>
    public static uint RGB(byte _b, byte _g, byte _r) { return (uint)(_b | (_g << 8) | (_r << 16)); }
  }

  public static class Types
  {
    public static System.Drawing.Point Point(int _x, int _y) { return new System.Drawing.Point(_x, _y); }
  }

  public static partial class SysUtils
  {
    public static string Format(string _format, object[] _args) { return __Global.Format(_format, _args); }
  }
}
