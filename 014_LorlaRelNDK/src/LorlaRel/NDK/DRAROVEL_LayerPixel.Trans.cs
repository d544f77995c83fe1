// The pixel layer's transformer (T_TransClass): layer points and extents to the viewer (the layer's own
// rotation, the coordinate systems, the viewer's rotation) and the image resampled, cell by cell, onto a
// grid, a bitmap or a DIB buffer laid over an extent of the viewer. Nearest cell.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  internal class T_TransClass : DRAROVEL_Object
  {
    private readonly DRAROVEL_LayerPixel FLayer;
    private byte[] lineBuf = new byte[3];

    public T_TransClass(DRAROVEL_LayerPixel _layer) { FLayer = _layer; }

    private DRAROVEL_Viewer viewer { get { return FLayer.Viewer; } }

    /// <summary>A layer point in the viewer.</summary>
    public DRAROVEL_Point projected(DRAROVEL_Point _ptg)
    {
      DRAROVEL_Point p = FLayer.baseRotation ? FLayer.basePointRot(_ptg) : _ptg;
      p = FLayer.Project(p);
      if (viewer != null && viewer.RotationAngle != 0)
      {
        double c = Math.Cos(viewer.RotationAngle), s = Math.Sin(viewer.RotationAngle);
        double dx = p.X - viewer.RotationPoint.X, dy = p.Y - viewer.RotationPoint.Y;
        p = __Global.GisPoint(viewer.RotationPoint.X + dx * c - dy * s, viewer.RotationPoint.Y + dx * s + dy * c);
      }
      return p;
    }

    /// <summary>A viewer point in the layer (the inverse of projected).</summary>
    public DRAROVEL_Point unprojected(DRAROVEL_Point _ptg)
    {
      DRAROVEL_Point p = _ptg;
      if (viewer != null && viewer.RotationAngle != 0)
      {
        double c = Math.Cos(-viewer.RotationAngle), s = Math.Sin(-viewer.RotationAngle);
        double dx = p.X - viewer.RotationPoint.X, dy = p.Y - viewer.RotationPoint.Y;
        p = __Global.GisPoint(viewer.RotationPoint.X + dx * c - dy * s, viewer.RotationPoint.Y + dx * s + dy * c);
      }
      p = FLayer.Unproject(p);
      return FLayer.baseRotation ? FLayer.basePointUnRot(p) : p;
    }

    /// <summary>The box around a layer extent in the viewer (its edges sampled, as projections bend them).</summary>
    public DRAROVEL_Extent projectedExt(DRAROVEL_Extent _ext)
    {
      const int n = 16;
      DRAROVEL_Extent r = __Global.GisNoWorld();
      bool first = true;
      for (int i = 0; i <= n; i++)
      {
        double x = _ext.XMin + (_ext.XMax - _ext.XMin) * i / n, y = _ext.YMin + (_ext.YMax - _ext.YMin) * i / n;
        foreach (DRAROVEL_Point q in new[] { __Global.GisPoint(x, _ext.YMin), __Global.GisPoint(x, _ext.YMax),
                                             __Global.GisPoint(_ext.XMin, y), __Global.GisPoint(_ext.XMax, y) })
        {
          DRAROVEL_Point p = projected(q);
          if (first) { r = __Global.GisExtent(p.X, p.Y, p.X, p.Y); first = false; continue; }
          r.XMin = Math.Min(r.XMin, p.X); r.YMin = Math.Min(r.YMin, p.Y);
          r.XMax = Math.Max(r.XMax, p.X); r.YMax = Math.Max(r.YMax, p.Y);
        }
      }
      return r;
    }

    /// <summary>The cell (column, row) of the image under the centre of output cell (_col,_row) of a
    /// _width x _height raster over _ext; false outside the image.</summary>
    private bool cellAt(DRAROVEL_Extent _ext, int _width, int _height, int _col, int _row, out int _x, out int _y)
    {
      DRAROVEL_Point p = unprojected(__Global.GisPoint(
        _ext.XMin + (_col + 0.5) * (_ext.XMax - _ext.XMin) / _width,
        _ext.YMax - (_row + 0.5) * (_ext.YMax - _ext.YMin) / _height));
      DRAROVEL_Extent e = FLayer.Extent;
      _x = (int)Math.Floor((p.X - e.XMin) / (e.XMax - e.XMin) * FLayer.BitWidth);
      _y = (int)Math.Floor((e.YMax - p.Y) / (e.YMax - e.YMin) * FLayer.BitHeight);
      return _x >= 0 && _y >= 0 && _x < FLayer.BitWidth && _y < FLayer.BitHeight;
    }

    /// <summary>Grid values under each cell of _bufOut (_ioheight rows of _iowidth) laid over _inImageExtent;
    /// no-data outside the image.</summary>
    public void getTransformedGridData(float[][] _bufOut, DRAROVEL_Extent _inImageExtent, ref int _iowidth, ref int _ioheight)
    {
      int x, y;
      for (int r = 0; r < _ioheight; r++)
        for (int c = 0; c < _iowidth; c++)
          _bufOut[r][c] = cellAt(_inImageExtent, _iowidth, _ioheight, c, r, out x, out y)
            ? FLayer.ReadGridValue(y, x) : FLayer.NoDataValue;
    }

    /// <summary>The colour (blue, green, red) of an image cell through the layer's line reader.</summary>
    private bool colorAt(int _x, int _y)
    {
      T_GetLineFunc f = FLayer.getLineFunc ?? FLayer.getLine;
      return f(ref lineBuf, 0, _y, _x * 3, 3) == 3;
    }

    /// <summary>The image over _inImageExtent drawn into _bmp (cells outside the image are left as they are).</summary>
    public void getTransformedBitmapData(Bitmap _bmp, DRAROVEL_Extent _inImageExtent, ref int _iowidth, ref int _ioheight)
    {
      int x, y;
      using (TBitmapEx b = new TBitmapEx(_bmp))
      {
        int bpp = b.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb ? 3 : 4;
        for (int r = 0; r < _ioheight; r++)
        {
          IntPtr row = b[r];
          for (int c = 0; c < _iowidth; c++)
          {
            if (!cellAt(_inImageExtent, _iowidth, _ioheight, c, r, out x, out y) || !colorAt(x, y)) continue;
            Marshal.Copy(lineBuf, 0, IntPtr.Add(row, c * bpp), 3);
            if (bpp == 4) Marshal.WriteByte(row, c * bpp + 3, 255);
          }
        }
      }
    }

    /// <summary>The image over _ext as a bottom-up 24-bit DIB of _iowidth x _ioheight in _buffer (black outside
    /// the image, transparent through the layer's mask); true when the buffer is complete.</summary>
    public bool getTransformedRGBData(byte[] _buffer, DRAROVEL_Extent _ext, ref int _iowidth, ref int _ioheight, bool _init)
    {
      fill(_buffer, null, _ext, _iowidth, _ioheight);
      return true;
    }

    /// <summary>As getTransformedRGBData, with the layer's alpha buffer: 255 inside the image, 0 outside.</summary>
    public bool getTransformedRGBAlphaData(byte[] _buffer, DRAROVEL_Extent _ext, ref int _iowidth, ref int _ioheight, bool _init)
    {
      fill(_buffer, FLayer.alphaBuffer, _ext, _iowidth, _ioheight);
      return true;
    }

    private void fill(byte[] _buffer, byte[] _alpha, DRAROVEL_Extent _ext, int _w, int _h)
    {
      int x, y, stride = (_w * 3 + 3) / 4 * 4;
      for (int r = 0; r < _h; r++)
      {
        int ofs = (_h - 1 - r) * stride, aofs = (_h - 1 - r) * _w;
        for (int c = 0; c < _w; c++)
        {
          bool inside = cellAt(_ext, _w, _h, c, r, out x, out y) && colorAt(x, y);
          if (ofs + c * 3 + 2 < _buffer.Length)
          {
            if (inside) Array.Copy(lineBuf, 0, _buffer, ofs + c * 3, 3);
            else { _buffer[ofs + c * 3] = 0; _buffer[ofs + c * 3 + 1] = 0; _buffer[ofs + c * 3 + 2] = 0; }
          }
          if (_alpha != null && aofs + c < _alpha.Length) _alpha[aofs + c] = (byte)(inside ? 255 : 0);
        }
      }
    }
  }
}
