// The viewer that shapes and layers refer to: its coordinate system, extents, zoom, editor state and
// canvas (a System.Drawing surface), with only the members the kit's files call.
using System;
using System.Drawing;

namespace LorlaRel.NDK
{
  public partial class DRAROVEL_Viewer
  {
    public DRAROVEL_CSCoordinateSystem CS = new DRAROVEL_CSCoordinateSystem();
    public DRAROVEL_Extent Extent = __Global.GisNoWorld();
    public DRAROVEL_Extent VisibleExtent = __Global.GisNoWorld();
    public double Zoom = 1;
    public DRAROVEL_Point Viewport;
    public Point ViewportOffset;
    public Point PrintShiftPt;
    public int PPI = 96;
    public readonly DRAROVEL_ViewerEditor Editor = new DRAROVEL_ViewerEditor();
    public DRAROVEL_ViewerCanvas Canvas;
    /// <summary>Raised when the whole map must be drawn again.</summary>
    public event EventHandler Invalidated;

    public int TwipsToPixels(int _twips) { return (int)Math.Round(_twips * PPI / 1440.0); }

    /// <summary>Set to ask a long operation to stop; HourglassShake answers it.</summary>
    public bool CancelRequested;
    /// <summary>The map's background colour.</summary>
    public System.Drawing.Color BackColor = System.Drawing.Color.White;
    private int hourglass;
    public void HourglassPrepare() { hourglass++; }
    public void HourglassRelease() { if (hourglass > 0) hourglass--; if (hourglass == 0) CancelRequested = false; }
    public bool HourglassShake() { return CancelRequested; }

    /// <summary>Progress of a long operation (_pos of _end); _abort turns true when asked to stop.</summary>
    public event EventHandler<int> Busy;
    public void BusyShake(object _sender, int _pos, int _end, ref bool _abort)
    {
      if (Busy != null) Busy(_sender, _end == 0 ? 0 : _pos * 100 / _end);
      _abort = CancelRequested;
    }

    /// <summary>A long operation starts (with its caption) and ends: the hourglass is shown meanwhile.</summary>
    public string BusyText = "";
    public void BusyPrepare(object _sender, string _text) { BusyText = _text; HourglassPrepare(); }
    public void BusyRelease(object _sender) { BusyText = ""; HourglassRelease(); }

    public void InvalidateWholeMap() { if (Invalidated != null) Invalidated(this, EventArgs.Empty); }
  }

  /// <summary>The state of the shape editor: active part and point, and what it shows.</summary>
  public class DRAROVEL_ViewerEditor
  {
    public int Part;
    public int PointPos = -1;
    public bool ShowPointsNumbers;
    public bool ShowPoints3D;
  }

  /// <summary>A drawing surface over System.Drawing.Graphics.</summary>
  public partial class DRAROVEL_ViewerCanvas
  {
    public class TFont { public int PixelsPerInch = 96; public string Name = "Arial"; public float Size = 8; public Color Color = Color.Black; public int Height { get { return -(int)Math.Round(Size * PixelsPerInch / 72); } } }
    public class TBrush { public Color Color = Color.White; public DRAROVEL_BrushStyle Style = DRAROVEL_BrushStyle.gisBsSolid; }

    private Graphics FGraphics;
    public readonly TFont Font = new TFont();
    public readonly TBrush Brush = new TBrush();

    public DRAROVEL_ViewerCanvas(Graphics _graphics) { FGraphics = _graphics; }

    /// <summary>The Graphics drawn on (none: a device context handle would be used).</summary>
    public bool AssignedGraphics { get { return FGraphics != null; } }
    public Graphics Canvas { get { return FGraphics; } }
    public IntPtr Handle { get { return IntPtr.Zero; } }

    private Font font() { return new Font(Font.Name, Font.Size); }

    public void Ellipse(int _x1, int _y1, int _x2, int _y2)
    {
      using (SolidBrush b = new SolidBrush(Brush.Color)) FGraphics.FillEllipse(b, _x1, _y1, _x2 - _x1, _y2 - _y1);
      using (Pen p = new Pen(Font.Color)) FGraphics.DrawEllipse(p, _x1, _y1, _x2 - _x1, _y2 - _y1);
    }

    public void TextOut(int _x, int _y, string _text)
    {
      using (Font f = font()) using (SolidBrush b = new SolidBrush(Font.Color)) FGraphics.DrawString(_text, f, b, _x, _y);
    }

    public int TextWidth(string _text)
    {
      using (Font f = font()) return (int)Math.Ceiling(FGraphics.MeasureString(_text, f).Width);
    }
  }
}
