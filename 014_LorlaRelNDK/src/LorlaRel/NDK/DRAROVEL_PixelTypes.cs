// The records and helpers the pixel layer works with: the DIB headers (TBitmapInfo, TBitmapFileHeader),
// locked bitmap rows (TBitmapEx), the Lanczos contributor lists, colour-map and altitude zones,
// the pixel file's description and the busy event.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LorlaRel.RTL
{
  /// <summary>BITMAPINFOHEADER.</summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct TBitmapInfoHeader
  {
    public int biSize;
    public int biWidth;
    public int biHeight;
    public short biPlanes;
    public short biBitCount;
    public int biCompression;
    public int biSizeImage;
    public int biXPelsPerMeter;
    public int biYPelsPerMeter;
    public int biClrUsed;
    public int biClrImportant;
  }

  /// <summary>BITMAPINFO with a full 256-entry palette (0x00RRGGBB entries).</summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct TBitmapInfo
  {
    public TBitmapInfoHeader bmiHeader;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
    public uint[] bmiColors;
  }

  /// <summary>BITMAPFILEHEADER.</summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct TBitmapFileHeader
  {
    public ushort bfType;
    public int bfSize;
    public ushort bfReserved1;
    public ushort bfReserved2;
    public int bfOffBits;
  }

  /// <summary>A bitmap whose rows are locked for reading and writing on first use: this[row] is the row's
  /// address. 24-bit bitmaps are locked as they are, any other as 32-bit ARGB. Dispose writes the rows back.</summary>
  public class TBitmapEx : IDisposable
  {
    private Bitmap FBitmap;
    private BitmapData FData;

    public TBitmapEx(Bitmap _bmp) { FBitmap = _bmp; }

    public Bitmap Bitmap { get { return FBitmap; } }
    public int Width { get { return FBitmap.Width; } }
    public int Height { get { return FBitmap.Height; } }

    /// <summary>The pixel format; setting another one converts the bitmap (a new Bitmap object).</summary>
    public PixelFormat PixelFormat
    {
      get { return FData != null ? FData.PixelFormat : FBitmap.PixelFormat; }
      set
      {
        if (value == PixelFormat) return;
        Dispose();
        FBitmap = FBitmap.Clone(new Rectangle(0, 0, FBitmap.Width, FBitmap.Height), value);
      }
    }

    public IntPtr this[int _row]
    {
      get
      {
        if (FData == null)
        {
          PixelFormat fmt = FBitmap.PixelFormat == PixelFormat.Format24bppRgb ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb;
          FData = FBitmap.LockBits(new Rectangle(0, 0, FBitmap.Width, FBitmap.Height), ImageLockMode.ReadWrite, fmt);
        }
        return IntPtr.Add(FData.Scan0, _row * FData.Stride);
      }
    }

    public void Dispose()
    {
      if (FData == null) return;
      FBitmap.UnlockBits(FData);
      FData = null;
    }
  }

  /// <summary>One tap of a resampling kernel: source pixel and its weight (256 = 1.0).</summary>
  public struct TContributor { public int pixel; public int weight; }

  /// <summary>The taps that make one destination pixel.</summary>
  public struct TContributorEntry { public int num; public TContributor[] contributors; }
}

namespace LorlaRel.NDK
{
  /// <summary>A range of a zone: from Start to Stop.</summary>
  public struct DRAROVEL_ZoneRange { public int Start; public int Stop; }

  /// <summary>A colour-map zone: source values X mapped onto target values Y.</summary>
  public struct DRAROVEL_MapZone { public DRAROVEL_ZoneRange X; public DRAROVEL_ZoneRange Y; }

  /// <summary>A zone of a grid's altitude map: values from MinVal to MaxVal drawn in Color.</summary>
  public struct DRAROVEL_AltitudeZone { public double MinVal; public double MaxVal; public int Color; public string Legend; }

  /// <summary>A point of a colour ramp: its colour and its place (percent of the value range).</summary>
  public struct DRAROVEL_ColorMap
  {
    public int RGB;
    public double Index;
    public DRAROVEL_ColorMap(double _index, int _rgb) { Index = _index; RGB = _rgb; }
  }

  /// <summary>What the pixel file holds: bits per pixel, bands, grid or grayscale.</summary>
  public class DRAROVEL_PixelFileInfo : DRAROVEL_Object
  {
    public int BitsPerPixel;
    public int BandsNumber;
    public bool GridImage;
    public bool GrayScaleImage;
  }

  /// <summary>Progress of a long operation (see DRAROVEL_BusyEventArgs).</summary>
  public delegate void DRAROVEL_BusyEvent(object _sender, DRAROVEL_BusyEventArgs _e);

  /// <summary>Progress of a long operation: Pos of EndPos (-1, -1 when it ends); a handler sets Abort to stop it.</summary>
  public class DRAROVEL_BusyEventArgs : EventArgs, IDisposable
  {
    public DRAROVEL_BusyEventArgs(int _pos, int _endPos) : this(_pos, _endPos, false) { }
    public DRAROVEL_BusyEventArgs(int _pos, int _endPos, bool _abort) { Pos = _pos; EndPos = _endPos; Abort = _abort; }
    public int Pos { get; private set; }
    public int EndPos { get; private set; }
    public bool Abort { get; set; }
    public void Dispose() { }
  }
}

namespace LorlaRel.NDK
{
  /// <summary>Reads one row of the image: _bytes bytes from byte _start of row _linenr into _buffer at _offset;
  /// answers the number of bytes read.</summary>
  public delegate int T_GetLineFunc(ref byte[] _buffer, int _offset, int _linenr, int _start, int _bytes);
}
