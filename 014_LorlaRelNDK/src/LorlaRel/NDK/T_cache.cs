// The tile cache of DRAROVEL_LayerWebTiles: the layer names the tiles of the current view (Prepare), the cache
// fetches each once (HTTP, or a file for a local address), keeps the decoded bitmaps and draws them, copies
// them into a bitmap or reads a pixel of them. Draw and GetBitmapInternal do one tile a call and answer true
// while tiles are left, so the layer can shake the hourglass between them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace LorlaRel.NDK
{
  public class T_cache
  {
    class tile
    {
      public int Level, Col, Row;
      public string Path;
      public DRAROVEL_Extent Extent;
      public Bitmap Bitmap;
      public bool Failed;
    }

    /// <summary>How many tiles are kept; the oldest go first.</summary>
    const int capacity = 512;

    public DRAROVEL_LayerWebTiles oLayer;
    private readonly Dictionary<string, tile> tiles = new Dictionary<string, tile>();
    private readonly LinkedList<string> order = new LinkedList<string>();
    private readonly List<tile> pass = new List<tile>();
    private int passPos = -1;

    static string key(int _level, int _col, int _row) { return _level + "/" + _col + "/" + _row; }

    /// <summary>Names a tile of the view: its place in the level, its address and its extent.</summary>
    public void Prepare(int _level, int _col, int _row, string _path, DRAROVEL_Extent _extent)
    {
      string k = key(_level, _col, _row);
      tile t;
      if (tiles.TryGetValue(k, out t))
      {
        order.Remove(k);
        if (t.Path != _path) { t.Path = _path; t.Bitmap = null; t.Failed = false; }
      }
      else
      {
        t = new tile { Level = _level, Col = _col, Row = _row, Path = _path };
        tiles.Add(k, t);
        while (tiles.Count > capacity)
        {
          tile old = tiles[order.First.Value];
          if (old.Bitmap != null) old.Bitmap.Dispose();
          tiles.Remove(order.First.Value);
          order.RemoveFirst();
        }
      }
      t.Extent = _extent;
      order.AddLast(k);
    }

    /// <summary>Starts a new pass over the tiles (Draw, GetBitmapInternal).</summary>
    public void Reset() { passPos = -1; }

    /// <summary>Starts a new pass in which tiles that failed are asked again.</summary>
    public void Retry()
    {
      foreach (var t in tiles.Values) t.Failed = false;
      Reset();
    }

    /// <summary>Fetches the tiles of _level not yet held (an incremental paint's loading step).</summary>
    public void Run(int _level)
    {
      foreach (var t in new List<tile>(tiles.Values))
        if (t.Level == _level) load(t);
    }

    // the next tile of _level in this pass, or null at its end
    tile next(int _level)
    {
      if (passPos < 0)
      {
        pass.Clear();
        foreach (string k in order) if (tiles[k].Level == _level) pass.Add(tiles[k]);
        passPos = 0;
      }
      if (passPos >= pass.Count) { passPos = -1; return null; }
      return pass[passPos++];
    }

    Bitmap load(tile _t)
    {
      if (_t.Bitmap != null || _t.Failed) return _t.Bitmap;
      if (oLayer.FOnUrlLog != null) oLayer.FOnUrlLog(_t.Path);
      try
      {
        Stream s;
        if (File.Exists(_t.Path)) s = new MemoryStream(File.ReadAllBytes(_t.Path));
        else
        {
          DRAROVEL_HttpResponse r = __Global.HttpFetch(_t.Path, oLayer.UserAgent, oLayer.ProxyUrl, oLayer.iTimeOut);
          if (r.Status != 200) { _t.Failed = true; return null; }
          s = r.Stream;
        }
        using (s) using (var img = new Bitmap(s)) _t.Bitmap = new Bitmap(img);
      }
      catch (ArgumentException) { _t.Failed = true; }    // not an image
      return _t.Bitmap;
    }

    /// <summary>Draws the next tile of _level on the viewer; false when the pass is done.</summary>
    public bool Draw(int _level)
    {
      tile t = next(_level);
      if (t == null) return false;
      Bitmap bmp = load(t);
      Graphics g = oLayer.Viewer.Canvas == null ? null : oLayer.Viewer.Canvas.Canvas;
      if (bmp != null && g != null)
      {
        DRAROVEL_Extent e = oLayer.projectExtent(t.Extent);
        Point a = oLayer.Viewer.MapToScreen(__Global.GisPoint(e.XMin, e.YMax));
        Point b = oLayer.Viewer.MapToScreen(__Global.GisPoint(e.XMax, e.YMin));
        g.DrawImage(bmp, new Rectangle(a.X, a.Y, b.X - a.X, b.Y - a.Y));
      }
      return true;
    }

    /// <summary>Copies the next tile of _level into _bitmap, which shows _extent; false when the pass is done.</summary>
    public bool GetBitmapInternal(DRAROVEL_Extent _extent, Bitmap _bitmap, int _level)
    {
      tile t = next(_level);
      if (t == null) return false;
      Bitmap bmp = load(t);
      double w = _extent.XMax - _extent.XMin, h = _extent.YMax - _extent.YMin;
      if (bmp != null && w > 0 && h > 0 &&
          t.Extent.XMax > _extent.XMin && t.Extent.XMin < _extent.XMax && t.Extent.YMax > _extent.YMin && t.Extent.YMin < _extent.YMax)
      {
        var dst = RectangleF.FromLTRB((float)((t.Extent.XMin - _extent.XMin) / w * _bitmap.Width),
                                      (float)((_extent.YMax - t.Extent.YMax) / h * _bitmap.Height),
                                      (float)((t.Extent.XMax - _extent.XMin) / w * _bitmap.Width),
                                      (float)((_extent.YMax - t.Extent.YMin) / h * _bitmap.Height));
        using (Graphics g = Graphics.FromImage(_bitmap)) g.DrawImage(bmp, dst);
      }
      return true;
    }

    /// <summary>The colour of the tile of _level under _ptg; false when no tile of it is held there.</summary>
    public bool Locate(DRAROVEL_Point _ptg, ref DRAROVEL_RGBTriple _rgbMapped, ref double[] _nativesVals,
                       ref bool _transparency, int _level)
    {
      foreach (string k in order)
      {
        tile t = tiles[k];
        if (t.Level != _level || _ptg.X < t.Extent.XMin || _ptg.X >= t.Extent.XMax ||
            _ptg.Y <= t.Extent.YMin || _ptg.Y > t.Extent.YMax) continue;
        Bitmap bmp = load(t);
        if (bmp == null) return false;
        int x = (int)((_ptg.X - t.Extent.XMin) / (t.Extent.XMax - t.Extent.XMin) * bmp.Width);
        int y = (int)((t.Extent.YMax - _ptg.Y) / (t.Extent.YMax - t.Extent.YMin) * bmp.Height);
        Color c = bmp.GetPixel(Math.Min(x, bmp.Width - 1), Math.Min(y, bmp.Height - 1));
        _rgbMapped.rgbtRed = c.R; _rgbMapped.rgbtGreen = c.G; _rgbMapped.rgbtBlue = c.B;
        _nativesVals = new double[] { c.R, c.G, c.B };
        _transparency = c.A == 0;
        return true;
      }
      return false;
    }
  }
}
