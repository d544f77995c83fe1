// What the pixel layer asks of the viewer: its layers, rotation, map-to-screen mapping and paint
// state; and of its canvas: DIB blits with raster operations, frames, and direct bitmap edition.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  public partial class DRAROVEL_Viewer
  {
    /// <summary>The layers of the map, drawn first to last.</summary>
    public readonly List<DRAROVEL_LayerAbstract> Items = new List<DRAROVEL_LayerAbstract>();
    /// <summary>Rotation of the map (radians, counter-clockwise) around RotationPoint.</summary>
    public double RotationAngle;
    public DRAROVEL_Point RotationPoint;
    /// <summary>Drawing goes to the screen (not to a printer or an export).</summary>
    public bool InScreenContext = true;
    /// <summary>A paint drawn in steps is going on (only layers that allow it draw then).</summary>
    public bool InIncrementalPaint;
    /// <summary>The whole map is being painted (not a quick preview).</summary>
    public bool FullPaint = true;
    /// <summary>The map is painted into a cached bitmap (partial transparency can blend there).</summary>
    public bool CachedPaint;

    private DRAROVEL_Point rotate(DRAROVEL_Point _ptg)
    {
      if (RotationAngle == 0) return _ptg;
      double c = Math.Cos(RotationAngle), s = Math.Sin(RotationAngle);
      double dx = _ptg.X - RotationPoint.X, dy = _ptg.Y - RotationPoint.Y;
      return __Global.GisPoint(RotationPoint.X + dx * c - dy * s, RotationPoint.Y + dx * s + dy * c);
    }

    /// <summary>The box around the extent turned by RotationAngle.</summary>
    public DRAROVEL_Extent RotatedExtent(DRAROVEL_Extent _extent)
    {
      if (RotationAngle == 0) return _extent;
      return __Global.GisCornersExtent(_extent, rotate);
    }

    /// <summary>A map point on the screen, in fractions of pixels: Viewport is the map point at the
    /// window's top-left corner, Zoom the pixels per map unit.</summary>
    public DRAROVEL_Point MapToScreenEx(DRAROVEL_Point _ptg)
    {
      DRAROVEL_Point p = rotate(_ptg);
      return __Global.GisPoint((p.X - Viewport.X) * Zoom - ViewportOffset.X, (Viewport.Y - p.Y) * Zoom - ViewportOffset.Y);
    }

    /// <summary>The screen rectangle of a map extent.</summary>
    public Rectangle MapToScreenRect(DRAROVEL_Extent _extent)
    {
      DRAROVEL_Extent e = RotatedExtent(_extent);
      DRAROVEL_Point a = MapToScreenEx(__Global.GisPoint(e.XMin, e.YMax));
      DRAROVEL_Point b = MapToScreenEx(__Global.GisPoint(e.XMax, e.YMin));
      return Rectangle.FromLTRB((int)Math.Round(a.X), (int)Math.Round(a.Y), (int)Math.Round(b.X), (int)Math.Round(b.Y));
    }
  }

  public partial class DRAROVEL_ViewerCanvas
  {
    private Bitmap FBitmap;

    /// <summary>A canvas drawing into a bitmap (its pixels can be read back and edited).</summary>
    public DRAROVEL_ViewerCanvas(Bitmap _bitmap) { FBitmap = _bitmap; FGraphics = Graphics.FromImage(_bitmap); }

    public void FrameRect(Rectangle _rect)
    {
      using (Pen p = new Pen(Brush.Color)) FGraphics.DrawRectangle(p, _rect.Left, _rect.Top, _rect.Width - 1, _rect.Height - 1);
    }

    /// <summary>StretchDIBits over System.Drawing: the bottom-up 24-bit DIB _bits (header at _bmi) from
    /// (_xSrc,_ySrc,_wSrc,_hSrc) stretched to (_xDest,_yDest,_wDest,_hDest). SRCCOPY copies; SRCAND
    /// and SRCPAINT combine with what the canvas holds (on a bitmap canvas). Answers the lines drawn.</summary>
    public int StretchDIBits(int _xDest, int _yDest, int _wDest, int _hDest, int _xSrc, int _ySrc, int _wSrc, int _hSrc,
                             byte[] _bits, IntPtr _bmi, uint _usage, uint _rop)
    {
      TBitmapInfoHeader h = (TBitmapInfoHeader)Marshal.PtrToStructure(_bmi, typeof(TBitmapInfoHeader));
      int w = h.biWidth, ht = Math.Abs(h.biHeight);
      if (w <= 0 || ht <= 0 || _wDest <= 0 || _hDest <= 0 || _bits == null) return 0;
      int stride = ((w * 3) + 3) / 4 * 4;
      // the source rectangle stretched onto the destination by picking pixels, as GDI does
      using (Bitmap scaled = new Bitmap(_wDest, _hDest, PixelFormat.Format24bppRgb))
      {
        BitmapData d = scaled.LockBits(new Rectangle(0, 0, _wDest, _hDest), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
        byte[] row = new byte[d.Stride];
        for (int y = 0; y < _hDest; y++)
        {
          int sy = _ySrc + _hSrc - 1 - (int)((long)y * _hSrc / _hDest);   // DIB rows from the bottom
          int line = h.biHeight > 0 ? sy : ht - 1 - sy;
          for (int x = 0; x < _wDest; x++)
          {
            int sx = _xSrc + (int)((long)x * _wSrc / _wDest), o = line * stride + sx * 3;
            if (sx < 0 || sx >= w || line < 0 || line >= ht || o + 2 >= _bits.Length) { row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = 0; continue; }
            row[x * 3] = _bits[o]; row[x * 3 + 1] = _bits[o + 1]; row[x * 3 + 2] = _bits[o + 2];
          }
          Marshal.Copy(row, 0, IntPtr.Add(d.Scan0, y * d.Stride), d.Stride);
        }
        scaled.UnlockBits(d);
        if (_rop == 0x00CC0020u || FBitmap == null) { FGraphics.DrawImageUnscaled(scaled, _xDest, _yDest); return _hDest; }
        for (int y = 0; y < _hDest; y++)
          for (int x = 0; x < _wDest; x++)
          {
            int tx = _xDest + x, ty = _yDest + y;
            if (tx < 0 || ty < 0 || tx >= FBitmap.Width || ty >= FBitmap.Height) continue;
            int sc = scaled.GetPixel(x, y).ToArgb() & 0xFFFFFF, t = FBitmap.GetPixel(tx, ty).ToArgb() & 0xFFFFFF;
            int r = _rop == 0x008800C6u ? (sc & t) : (sc | t);
            FBitmap.SetPixel(tx, ty, Color.FromArgb(unchecked((int)0xFF000000) | r));
          }
      }
      return _hDest;
    }

    /// <summary>The canvas as a bitmap to edit pixel by pixel: the canvas's own bitmap, or a transparent
    /// one of the clip size that SaveBitmap draws over the canvas.</summary>
    public Bitmap StartBitmapEdition()
    {
      if (FBitmap != null) return FBitmap;
      RectangleF r = FGraphics.VisibleClipBounds;
      return new Bitmap(Math.Max(1, (int)r.Width), Math.Max(1, (int)r.Height), PixelFormat.Format32bppArgb);
    }

    /// <summary>Ends a bitmap edition: a bitmap other than the canvas's own is drawn over the canvas.</summary>
    public void SaveBitmap(Bitmap _bitmap, bool _transparent)
    {
      if (_bitmap == null || _bitmap == FBitmap) return;
      FGraphics.DrawImage(_bitmap, 0, 0);
      _bitmap.Dispose();
    }
  }

  /// <summary>A bitmap opened for direct edition: this[row] is the address of a row of BytesPerPixel-byte
  /// pixels (blue, green, red[, alpha]); Transparent when its pixels start clear and alpha is written.</summary>
  public class DRAROVEL_BitmapEditable : IDisposable
  {
    private readonly Bitmap FBitmap;
    private BitmapData FData;

    public DRAROVEL_BitmapEditable(Bitmap _bitmap)
    {
      FBitmap = _bitmap;
      PixelFormat fmt = _bitmap.PixelFormat == PixelFormat.Format24bppRgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb;
      Transparent = Image.IsAlphaPixelFormat(_bitmap.PixelFormat);
      FData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), ImageLockMode.ReadWrite, fmt);
    }

    /// <summary>The bitmap with the edits written back (the edition ends).</summary>
    public Bitmap Bitmap { get { Dispose(); return FBitmap; } }
    public int Width { get { return FBitmap.Width; } }
    public int Height { get { return FBitmap.Height; } }
    public int BytesPerPixel { get { return FData.PixelFormat == PixelFormat.Format24bppRgb ? 3 : 4; } }
    public bool Transparent { get; private set; }
    public IntPtr this[int _row] { get { return IntPtr.Add(FData.Scan0, _row * FData.Stride); } }

    public void Dispose()
    {
      if (FData == null) return;
      FBitmap.UnlockBits(FData);
      FData = null;
    }
  }
}
