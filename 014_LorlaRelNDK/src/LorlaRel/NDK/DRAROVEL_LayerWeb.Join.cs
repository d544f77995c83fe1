// What the WMS and web-tile layers ask of the layer base, the viewer and the kit's helpers: the server's
// tile-size limit, the copyright text, the password event, config reading, extents between the layer's and
// the viewer's systems, and the viewer's screen size and screen-to-map mapping.
using System;
using System.Drawing;

namespace LorlaRel.NDK
{
  public partial class EGIS_Exception
  {
    /// <summary>An error caused by another (_inner).</summary>
    public EGIS_Exception(string _message, string _ref, int _code, Exception _inner)
      : base(string.IsNullOrEmpty(_ref) ? _message : _message + " " + _ref, _inner)
    {
      RefString = _ref; RefCode = _code;
    }
  }

  public abstract partial class DRAROVEL_LayerAbstract
  {
    /// <summary>The layer's copyright text (as its source states it).</summary>
    protected internal string FFileCopyright = "";
    public string FileCopyright { get { return FFileCopyright; } }
    /// <summary>Asked for user names and passwords the layer's addresses hold.</summary>
    protected internal DRAROVEL_TemplateProducerEvent FOnPassword;
    public event DRAROVEL_TemplateProducerEvent Password { add { FOnPassword += value; } remove { FOnPassword -= value; } }

    /// <summary>The extent in the layer's system of an extent in the viewer's (a box around its corners).</summary>
    protected internal DRAROVEL_Extent unprojectExtent(DRAROVEL_Extent _extent) { return mapExtent(_extent, Unproject); }
    /// <summary>The extent in the viewer's system of an extent in the layer's.</summary>
    protected internal DRAROVEL_Extent projectExtent(DRAROVEL_Extent _extent) { return mapExtent(_extent, Project); }

    static DRAROVEL_Extent mapExtent(DRAROVEL_Extent _e, Func<DRAROVEL_Point, DRAROVEL_Point> _f)
    {
      return __Global.GisIsNoWorld(_e) ? _e : __Global.GisCornersExtent(_e, _f);
    }
  }

  public partial class DRAROVEL_LayerPixel
  {
    /// <summary>The largest image asked from a server at once (pixels).</summary>
    protected internal Point FMaxTileSize = new Point(2048, 2048);

    /// <summary>The layer's params as a whole (copied between layers with Assign).</summary>
    public DRAROVEL_ParamsListPixel ParamsList { get { return new DRAROVEL_ParamsListPixel(this); } }

    /// <summary>Reads the layer's params from the config beside its data (its path + ".ini"), when there is one.</summary>
    protected internal void ReadConfig()
    {
      string config = Path + ".ini";
      if (__Global.IsStringEmpty(Path) || !System.IO.File.Exists(config)) return;
      Params.LoadFromIni(new DRAROVEL_Ini(this, config));
    }
  }

  public class DRAROVEL_ParamsListPixel
  {
    private readonly DRAROVEL_LayerPixel layer;
    public DRAROVEL_ParamsListPixel(DRAROVEL_LayerPixel _layer) { layer = _layer; }
    public void Assign(DRAROVEL_ParamsListPixel _source) { layer.Params.Assign(_source.layer.Params); }
  }

  public partial class DRAROVEL_Viewer
  {
    /// <summary>The size of the map window (its canvas) in pixels.</summary>
    public int ClientWidth { get { return Canvas == null ? 0 : Canvas.Width; } }
    public int ClientHeight { get { return Canvas == null ? 0 : Canvas.Height; } }

    /// <summary>The screen pixel of a map point.</summary>
    public Point MapToScreen(DRAROVEL_Point _ptg)
    {
      DRAROVEL_Point p = MapToScreenEx(_ptg);
      return new Point((int)Math.Round(p.X), (int)Math.Round(p.Y));
    }

    /// <summary>The map point of a screen pixel (MapToScreenEx turned back).</summary>
    public DRAROVEL_Point ScreenToMap(Point _pt)
    {
      DRAROVEL_Point p = __Global.GisPoint(Viewport.X + (_pt.X + ViewportOffset.X) / Zoom, Viewport.Y - (_pt.Y + ViewportOffset.Y) / Zoom);
      if (RotationAngle == 0) return p;
      double c = Math.Cos(-RotationAngle), s = Math.Sin(-RotationAngle);
      double dx = p.X - RotationPoint.X, dy = p.Y - RotationPoint.Y;
      return __Global.GisPoint(RotationPoint.X + dx * c - dy * s, RotationPoint.Y + dx * s + dy * c);
    }

    /// <summary>The map extent a screen rectangle covers.</summary>
    public DRAROVEL_Extent ScreenToMapRect(Rectangle _rect)
    {
      DRAROVEL_Point a = ScreenToMap(new Point(_rect.Left, _rect.Bottom));
      DRAROVEL_Point b = ScreenToMap(new Point(_rect.Right, _rect.Top));
      return __Global.GisExtent(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
    }

    /// <summary>The extent turned back by the map's rotation (the box around it).</summary>
    public DRAROVEL_Extent UnrotatedExtent(DRAROVEL_Extent _extent)
    {
      if (RotationAngle == 0) return _extent;
      RotationAngle = -RotationAngle;
      try { return RotatedExtent(_extent); } finally { RotationAngle = -RotationAngle; }
    }
  }

  public partial class DRAROVEL_ViewerCanvas
  {
    /// <summary>The size of the surface drawn on (the bitmap's, or the visible part of the Graphics).</summary>
    public int Width { get { return FBitmap != null ? FBitmap.Width : FGraphics == null ? 0 : (int)FGraphics.VisibleClipBounds.Width; } }
    public int Height { get { return FBitmap != null ? FBitmap.Height : FGraphics == null ? 0 : (int)FGraphics.VisibleClipBounds.Height; } }
  }

  public static partial class __Global
  {
    public static string GetClassName(object _obj) { return _obj == null ? "" : _obj.GetType().Name; }
  }
}
