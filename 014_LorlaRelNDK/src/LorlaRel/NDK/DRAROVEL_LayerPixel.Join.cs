// The pixel layer's members that its files call and none of them holds: the constructor (params section,
// colour tables, palette), the altitude map (zones to colours, hillshade through ComputeShadowColor),
// transparent zones, the params cache the drawing walks, and the parse of a zone's text.
using System;
using System.Collections.Generic;
using System.Globalization;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  public partial class DRAROVEL_LayerPixel
  {
    /// <summary>The MapInfo raster sidecar read when no world file is present.</summary>
    protected const string GIS_SIDECAR_EXT_TAB = ".tab";

    // determinants of the world file's mirrored, rotated transform (setWorldFile)
    protected internal double scxF_yRotDivScxRotDivSMcsyF = 1, scyF_yRotDivScxRotDivSMcsxF = 1;

    /// <summary>The sections in force for the current scale, last wins (prepareParamsCache).</summary>
    protected internal List<DRAROVEL_ParamsSection> paramsCache = new List<DRAROVEL_ParamsSection>();

    /// <summary>Whether the layer draws during an incremental (stepwise) paint of the viewer.</summary>
    public bool IncrementalPaint { get; set; }

    public DRAROVEL_LayerPixel()
    {
      base.Params = new DRAROVEL_ParamsSectionPixel();
      FPixelFileInfo = new DRAROVEL_PixelFileInfo();
      bitmapInfo.bmiColors = new uint[256];
      bitmapInfo.bmiHeader.biSize = 40;
      bitmapInfo.bmiHeader.biPlanes = 1;
      bitmapInfo.bmiHeader.biBitCount = 24;
      hisRed = new int[256]; hisGreen = new int[256]; hisBlue = new int[256]; hisGray = new int[256];
      corRGB = new TRGBTriple[256]; mapRGB = new TRGBTriple[256]; corFullRGB = new TRGBTriple[256];
      isCorFullRGB = new TRGBTriple[256]; mapGray2RGB = new TRGBTriple[256];
      paletteCpy = new TRGBQuad[256]; palette2ndCpy = new TRGBQuad[256];
      redTransp = new long[256]; greenTransp = new long[256]; blueTransp = new long[256];
      testMask = new byte[8];
      bandsMap = new int[4]; bandsIdxMapArray = new int[4]; bandsIdxReMapArray = new int[4];
      extZoom = 1; extZoomX = 1; extZoomY = 1;
      colorsNo = 256;
      FNoDataValue = (float)Params.Pixel.GridNoValue;
    }

    /// <summary>Asks the viewer whether the user wants the work stopped.</summary>
    protected internal bool HourglassShake() { return Viewer != null && Viewer.HourglassShake(); }

    /// <summary>The part of the map being drawn: the viewer's visible extent.</summary>
    protected internal DRAROVEL_Extent drawExtent() { return Viewer == null ? FProjectedExtent : Viewer.VisibleExtent; }

    /// <summary>Lists the sections that apply: the layer's own when visible (a pixel layer has one).</summary>
    protected internal void prepareParamsCache(string _query)
    {
      paramsCache.Clear();
      DRAROVEL_ParamsSectionPixel p = Params;
      if (p != null && p.Visible) paramsCache.Add(p);
    }

    /// <summary>Keeps only the section at _index (the one that wins); a negative index empties the cache.</summary>
    protected internal void optimizeParamsCache(int _index)
    {
      if (_index < 0 || _index >= paramsCache.Count) { paramsCache.Clear(); return; }
      DRAROVEL_ParamsSection p = paramsCache[_index];
      paramsCache.Clear();
      paramsCache.Add(p);
    }

    /// <summary>Colour (0x00RRGGBB) of a grid value: the first altitude zone holding it (min included, max not,
    /// but a zone of one value holds it), else a grey ramp over
    /// MinZ..MaxZ; shaded by the slope while hillshade is on. A no-data value resets the shading.</summary>
    public uint GetColorRamp(float _value)
    {
      int color = 0;
      bool found = false;
      if (altitudeZones != null)
        for (int i = 0; i < altitudeZones.Length; i++)
          if (_value >= altitudeZones[i].MinVal && (_value < altitudeZones[i].MaxVal || altitudeZones[i].MinVal == altitudeZones[i].MaxVal)) { color = altitudeZones[i].Color; found = true; break; }
      if (!found && _value != FNoDataValue)
      {
        int l = FMaxZ > FMinZ ? (int)Math.Round(255.0 * (_value - FMinZ) / (FMaxZ - FMinZ)) : 255;
        l = Math.Max(0, Math.Min(255, l));
        color = (l << 16) | (l << 8) | l;
      }
      if (isShadow) color = ComputeShadowColor(color, _value);
      return (uint)color;
    }

    /// <summary>Reads Params.Pixel.AltitudeMapZones ("min..max, color=C, legend=\"L\";") into the zone table.</summary>
    protected internal virtual void prepAltitudeMapTbl()
    {
      var zones = new List<DRAROVEL_AltitudeZone>();
      var tk = new DRAROVEL_Tokenizer();
      foreach (string line in Params.Pixel.AltitudeMapZones)
      {
        tk.ExecuteEx((line ?? "").Trim().TrimEnd(';'), ',');
        var z = new DRAROVEL_AltitudeZone();
        bool range = false, col = false;
        foreach (string t in tk.Result)
        {
          string s = t.Trim();
          int r = s.IndexOf("..", StringComparison.Ordinal);
          int e = s.IndexOf('=');
          if (r > 0 && e < 0)
          {
            double a, b;
            if (double.TryParse(s.Substring(0, r), NumberStyles.Float, CultureInfo.InvariantCulture, out a) &&
                double.TryParse(s.Substring(r + 2), NumberStyles.Float, CultureInfo.InvariantCulture, out b))
            { z.MinVal = Math.Min(a, b); z.MaxVal = Math.Max(a, b); range = true; }
          }
          else if (e > 0)
          {
            string key = s.Substring(0, e).Trim(), val = s.Substring(e + 1).Trim().Trim('"');
            if (string.Equals(key, "color", StringComparison.OrdinalIgnoreCase))
            {
              int c = __Global.ConvertColor(__Global.ParamColor(val, System.Drawing.Color.Black));
              z.Color = ((c & 0xFF) << 16) | (c & 0xFF00) | ((c >> 16) & 0xFF);
              col = true;
            }
            else if (string.Equals(key, "legend", StringComparison.OrdinalIgnoreCase)) z.Legend = val;
          }
        }
        if (range && col) zones.Add(z);
      }
      altitudeZones = zones.ToArray();
      isColorMapping = altitudeZones.Length > 0;
      colorNoData = 0;
    }

    /// <summary>A colour (0x00RRGGBB) as the section _params shows it: inverted, brightened, in grey.</summary>
    protected internal int MapColorValue(DRAROVEL_ParamsSectionPixel _params, int _color)
    {
      DRAROVEL_ParamsSectionPixel p = _params ?? Params;
      int r = (_color >> 16) & 0xFF, g = (_color >> 8) & 0xFF, b = _color & 0xFF;
      if (p.Pixel.Inversion) { r = 255 - r; g = 255 - g; b = 255 - b; }
      r = ClampToByte(r + (p.Pixel.Red + p.Pixel.Brightness) * 255 / 100);
      g = ClampToByte(g + (p.Pixel.Green + p.Pixel.Brightness) * 255 / 100);
      b = ClampToByte(b + (p.Pixel.Blue + p.Pixel.Brightness) * 255 / 100);
      if (p.Pixel.GrayScale) r = g = b = (int)Math.Truncate(0.35 * r + 0.45 * g + 0.2 * b);
      return (r << 16) | (g << 8) | b;
    }

    /// <summary>Builds the transparency tables: bit i of redTransp[r], greenTransp[g], blueTransp[b] is set when
    /// the channel lies in transparent zone i ("min, max" colours); a colour is transparent when one zone holds
    /// all three channels. The internal transparent colour (rgbReserved 255) is one more zone.</summary>
    protected internal void prepTransparent()
    {
      Array.Clear(redTransp, 0, 256); Array.Clear(greenTransp, 0, 256); Array.Clear(blueTransp, 0, 256);
      int bit = 0;
      foreach (string zone in Params.Pixel.TransparentZones)
      {
        if (bit >= 63) break;
        T_ParseZones tl = new T_ParseZones(zone);
        if (tl.Count < 2) continue;
        uint mn = tl.ReadRGB(0), mx = tl.ReadRGB(1);
        markTransparent(bit++, (int)mn, (int)mx);
      }
      if (internalTransparentColor.rgbReserved == 255 && bit < 63)
      {
        int c = (internalTransparentColor.rgbRed << 16) | (internalTransparentColor.rgbGreen << 8) | internalTransparentColor.rgbBlue;
        markTransparent(bit, c, c);
      }
    }

    private void markTransparent(int _bit, int _min, int _max)
    {
      long m = 1L << _bit;
      int[] sh = { 16, 8, 0 };
      long[][] tbl = { redTransp, greenTransp, blueTransp };
      for (int k = 0; k < 3; k++)
      {
        int a = (_min >> sh[k]) & 0xFF, b = (_max >> sh[k]) & 0xFF;
        for (int v = Math.Min(a, b); v <= Math.Max(a, b); v++) tbl[k][v] |= m;
      }
    }
  }

  internal partial class T_ParseZones
  {
    /// <summary>The values of a zone's text, separated by commas or semicolons.</summary>
    public T_ParseZones(string _zone)
    {
      FTokenizer = new DRAROVEL_Tokenizer();
      FTokenizer.Execute(_zone ?? "", new[] { ',', ';' });
      for (int i = FTokenizer.Result.Count - 1; i >= 0; i--)
      {
        FTokenizer.Result[i] = FTokenizer.Result[i].Trim();
        if (FTokenizer.Result[i].Length == 0) FTokenizer.Result.Delete(i);
      }
      FCount = FTokenizer.Result.Count;
    }
  }
}
