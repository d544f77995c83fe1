/*
 * Draws one font character as a symbol on a canvas, sized from the symbol's pixel size and rotated
 * by its angle. fontSize turns symSize into a point size. The measuring and parameter methods then
 * rebuild f2s_font at that size and copy it to the canvas font through set_symbol_font before any
 * text is measured. Rotation is set as the canvas font's orientation, and Draw writes the
 * character centred on a point, optionally outlined in a second colour.
 */
using LorlaRel.NDK;
using LorlaRel.RTL;
using System;
using System.Text ;   // encoding;

using OSFonts = System.Drawing;

using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  using RTL = LorlaRel.RTL ;

  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Specialized symbol for font characters.
  /// </summary>
  [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto )]
  public class DRAROVEL_SymbolFont : DRAROVEL_SymbolAbstract
  {
    #region Private Fields

    /// <summary>
    /// Keeps its name, style, unit, charset and vertical flag whenever the methods rebuild it at a
    /// new size.
    /// </summary>
    private OSFonts.Font   f2s_font           ;
    private char           f2s_char           ; 

    #endregion  //Private Fields

    #region Private methods

    // Calculate font size based pm symSize (in pixels).
    private int fontSize(
                         ) {
      // A zero size yields 0, which the callers treat as an empty symbol. Otherwise pixels go to
      // twips and twips to points, with integer division and a floor of 2: if PixelsToTwips gives
      // 300, then 300 * 72 / 1440 = 15 points.
      if ( symSize == 0.0 )
        return 0 ;
      else
        //    1440 = 1 in = 96 pix
        return Math.Max( 2, (symViewer as DRAROVEL_Viewer).PixelsToTwips( (int)Math.Truncate( symSize ) ) * 72 / 1440
                       ) ;
    }

    #endregion //private methods

    #region public methods

    /// <inheritdoc/>
    override protected internal int getRealWidth()
    {
      int val;

      if (fontSize() == 0)
        return 0;
      val = fontSize();
      if (symCanvas != null && val != 0)
      {
        // The canvas font must be updated first so that TextWidth measures the character at the
        // new size. Without a canvas, the width is reported as 1.
        f2s_font = new OSFonts.Font(f2s_font.Name, (float)val, f2s_font.Style, f2s_font.Unit, f2s_font.GdiCharSet, f2s_font.GdiVerticalFont);
        set_symbol_font();
      }

      return (val == 0) ? 0 :
       (symCanvas != null ? symCanvas.TextWidth(new string(f2s_char, 1)) : 1);
    }

    /// <inheritdoc/>
    override protected internal int getRealHeight()
    {
      int val;

      if (fontSize() == 0)
        return 0;
      val = fontSize();
      if (symCanvas != null && fontSize() != 0)
      {
        f2s_font = new OSFonts.Font(f2s_font.Name, (float)val, f2s_font.Style, f2s_font.Unit, f2s_font.GdiCharSet, f2s_font.GdiVerticalFont);
        set_symbol_font();
      }

      return (val == 0) ? 0 :
        (symCanvas != null ? symCanvas.TextHeight(new string(f2s_char, 1)) : 1);
    }

    /// <inheritdoc/>
    override protected internal void prepareRotate(double _angle, bool _marker)
    {
      int size;
      double ang;

      base.prepareRotate(_angle, _marker); //in case someone will put extra procedures

      // Negates the full rotation, wraps it into positive radians and sends it in tenths of a
      // degree. For example, π/2 becomes -π/2, then 3π/2, which is 270 degrees and an orientation
      // of 2700.
      ang = -symFullRot;

      if (ang < 0)
        ang = (2 * Math.PI) + ang;

      size = fontSize();
      if (symCanvas != null && fontSize() != 0)
      {
        f2s_font = new OSFonts.Font(f2s_font.Name, (float)size, f2s_font.Style, f2s_font.Unit, f2s_font.GdiCharSet, f2s_font.GdiVerticalFont);
        set_symbol_font();
      }

      if (symCanvas != null)
        symCanvas.Font.Orientation = (int)Math.Round(RTL.__Global.RadToDeg(ang) * 10);
    }

    /// <inheritdoc/>
    override protected internal void set_symbol_parameters(bool _marker)
    {
      TSize ext;
      int size;

      // apply font settings
      size = fontSize();
      if (symCanvas != null && fontSize() != 0)
      {
        f2s_font = new OSFonts.Font(f2s_font.Name, (float)size, f2s_font.Style, f2s_font.Unit, f2s_font.GdiCharSet, f2s_font.GdiVerticalFont);
        set_symbol_font();
      }

      // Zero size gives no extent. Without a canvas, the extent is 1 by 1, matching getRealWidth
      // and getRealHeight.
      if (size == 0) {
        FWidth = 0;
        FHeight = 0;
      } else {
        if (symCanvas != null)
        {
          ext = symCanvas.GetTextExtent(new string(f2s_char, 1));
        FWidth = ext.cx;
        FHeight = ext.cy;
      }
        else
      {
          FWidth = 1;
          FHeight = 1;
        }
      }

      FSize = Math.Max(Width, Height);

      // apply angle
      base.prepareRotate(symAngle, _marker);

      // here comes rotation
      double ang = -symFullRot;

      // Applies the same orientation rule as prepareRotate, after the base rotation for symAngle.
      if (ang < 0)
        ang = (2 * Math.PI) + ang;

      if (symCanvas != null)
        symCanvas.Font.Orientation = (int)Math.Round(RTL.__Global.RadToDeg(ang) * 10);
    }

    /// <summary>
    /// Size is truncated to whole units. Callers check symCanvas before calling this.
    /// </summary>
    internal protected void set_symbol_font()
    {
      symCanvas.Font.Name = f2s_font.Name;
      symCanvas.Font.SetFontStyle(f2s_font.Style);
      symCanvas.Font.Size = (int)Math.Truncate(f2s_font.Size);
    }

    /// <inheritdoc/>
    override protected void doDestroy()
    {
      // FreeObject takes an object reference, so the font goes through a local, and whatever is
      // left there is stored back.
      Object myobj = f2s_font;
      LorlaRel.RTL.__Global.FreeObject(ref myobj);
      f2s_font = (OSFonts.Font)myobj;

      base.doDestroy();
    }

    /// <inheritdoc/>
    override public void Draw(int _x, int _y)
      {
      int old;
      int newX;
      int newY;

      if (symSize < 1)
        return;

      symCanvas.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;

      int h2 = Height;
      // The previous alignment is kept and restored after the outputs below.
      old = symCanvas.SetTextAlign(24); // TA_BASELINE = 24;

      //add yoffset
      newX = _x + (int)Math.Round(-Width / (double)2 * symCos - (double)h2 / (double)2 * symSin) + symOffset.X;
      // Moves back by half the width and half the height, rotated through symCos and symSin, so
      // that the character is centred on (_x, _y) before symOffset is added.
      newY = _y + (int)Math.Round(-Width / (double)2 * symSin + (double)h2 / (double)2 * symCos) + symOffset.Y;

      int i = 0;

      // When the colours differ, copies in symColor2 are drawn 1 to i pixels up, down, left and
      // right, and also diagonally for device 2, forming an outline. For devices 2 and 9, i is 1
      // per 96 pixels per inch, so 300 gives 3.
      if (symColor1 != symColor2)
      {
        if (((int)(symViewer as DRAROVEL_Viewer).Device == 2) ||
            ((int)(symViewer as DRAROVEL_Viewer).Device == 9))
          i = symCanvas.Font.PixelsPerInch / 96;
        else
          i = 1;

        symCanvas.Font.Color = RTL.__Global.ConvertColor(symColor2);
        symCanvas.Pen.Color = RTL.__Global.ConvertColor(symColor2);

        for (int j = 1; j <= i; j++)
        {
          symCanvas.TextOut(newX - j, newY, new string(f2s_char, 1));
          symCanvas.TextOut(newX + j, newY, new string(f2s_char, 1));
          symCanvas.TextOut(newX, newY - j, new string(f2s_char, 1));
          symCanvas.TextOut(newX, newY + j, new string(f2s_char, 1));

          if ((int)(symViewer as DRAROVEL_Viewer).Device == 2)
          {
            symCanvas.TextOut(newX - j, newY - j, new string(f2s_char, 1));
            symCanvas.TextOut(newX + j, newY + j, new string(f2s_char, 1));
            symCanvas.TextOut(newX - j, newY + j, new string(f2s_char, 1));
            symCanvas.TextOut(newX + j, newY - j, new string(f2s_char, 1));
          }

        }
      }

      // Drawn last so that it covers the outline copies.
      symCanvas.Font.Color = RTL.__Global.ConvertColor(symColor1);
      symCanvas.TextOut(newX, newY, new string(f2s_char, 1));
      symCanvas.SetTextAlign(old);
    }

    #endregion //public methods

    #region properties

    /// <summary>
    /// Font of the symbol.
    /// </summary>
    public OSFonts.Font Font
    {
      get { return f2s_font; }
    }

    /// <summary>
    /// Char of the symbol.
    /// </summary>
    public char Char
    {
      get { return f2s_char; }
    }

    #endregion //properties

    #region utilities

    // Convert a character code into a char (low byte first).
    private char codeToChar( int _code ) {
      // Builds the little-endian UTF-16 bytes and decodes them: code 65 gives bytes 65 and 0,
      // which decode to 'A'.
      byte[] buf = null ;
      RTL.__Global.SetLength<byte>( ref buf, 2 ) ;
      buf[0] = (byte)( _code & 255 ) ;
      buf[1] = (byte)( ( _code & 65280 ) >> 8 ) ;
      return Encoding.Unicode.GetString( buf, 0, 2 )[ RTL.__Global.StringFirst() ] ;
    }

   #endregion //utilities
  }
}
//==================================== end of file ============================
