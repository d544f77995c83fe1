/*
 * Converts between percent style sizes and pixel or font sizes, and turns a mark's IMarkStyle
 * fields into SingleStyle render entries for lines, labels and icons. Most converters cast the
 * IMark to IMarkStyle and return null when the size they need is zero, so callers must expect
 * missing layers. A color is drawn only when it is nonzero and its Hide flag in MarkStyleEx is
 * off. Further helpers copy, compare, clear and default style fields, and SetDefaultStyle leaves
 * colors alone once Flagstyle carries flag 1.
 */
using System;
using LanraVia.Qmv;
using LanraVia.Utils.Util;

namespace LanraVia.Db.Style
{
    public static class StyleExtensions
    {
        /// <summary>
        /// At 100 percent a symbol is 24 pixels, a line is 6 pixels and a font is size 12. For
        /// example, 150 percent gives a 36 pixel symbol.
        /// </summary>
        static public float SYMBOL100 { get; } = 24;
        static float LINE100 { get; } = 6;
        static float FONT100 { get; } = 12;

        /// <summary>
        /// An int times a float gives a float, so the result keeps fractions: 50 gives 12.0.
        /// </summary>
        public static float StyleSizeToSymbolPixel(this int percent)
        {
            return percent*SYMBOL100 /100;
        }

        /// <summary>
        /// The cast truncates, so a round trip can lose detail: 25 pixels becomes 104, and 104
        /// becomes 24.96 pixels.
        /// </summary>
        public static int SymbolPixelToStyleSize(this float pixel)
        {
            return (int)(pixel * 100 / SYMBOL100);
        }

        /// <summary>
        /// Uses the same scale as the symbol conversion with a 6 pixel base: 100 gives 6, and 50
        /// gives 3.
        /// </summary>
        public static float StyleSizeToLinePixel(this int percent)
        {
            return percent * LINE100 / 100;
        }

        public static int LinePixelToStyleSize(this float pixel)
        {
            return (int)(pixel * 100 / LINE100);
        }

        /// <summary>
        /// With a base of 12, a value of 100 gives font size 12 and 150 gives 18.
        /// </summary>
        public static float StyleSizeToFont(this int percent)
        {
            return percent * FONT100 / 100;
        }

        public static int FontToStyleSize(this float fontsize)
        {
            return (int)(fontsize * 100 / FONT100);
        }

        /// <summary>
        /// The mark must implement IMarkStyle, because a failed as-cast gives null and the first
        /// member access then throws. The result is null if Size1 is zero or Color1 is not
        /// rendered. Its draw order of 100 is one above the outline's 99.
        /// </summary>
        public static SingleStyle ToInnerLineStyle(this IMark mark, float factor=1)
        {
            IMarkStyle style = mark as IMarkStyle;
            if (style.Size1==0 || !style.RenderColor1())
                return null;
                
            SingleStyle st = new SingleStyle()
            {
                Color = style.Color1,
                Size = style.Size1.StyleSizeToLinePixel() * factor,
                Flagstyle = 0,
                Draworder = 100,
            };
            return st;
        }

        /// <summary>
        /// The outline uses Color2 at twice the inner width. For Size1 100 the inner line is 6
        /// pixels and the outline is 12 pixels, both multiplied by factor.
        /// </summary>
        public static SingleStyle ToOutlineLineStyle(this IMark mark, float factor = 1)
        {
            IMarkStyle style = mark as IMarkStyle;
            if (style.Size1 == 0 || !style.RenderColor2()) 
                return null;
                
            SingleStyle st = new SingleStyle()
            {
                Color = style.Color2,
                Size = style.Size1.StyleSizeToLinePixel() *2 * factor,
                Flagstyle = 0,
                Draworder = 99,
            };
            return st;
        }

        /// <summary>
        /// This line label returns null when Size2 is zero or flag 2 is set in Flagstyle. Otherwise
        /// it uses fixed black text with a white second color, takes its size from Size2 on the
        /// font scale, and sets Flagstyle 4.
        /// </summary>
        public static SingleStyle ToLineLabelStyle(this IMark mark, float factor = 1)
        {
            IMarkStyle style = mark as IMarkStyle;
            if (style.Size2 == 0) return null;
            if (HelperX.IsFlagSet(style.Flagstyle, 2)) return null;
            SingleStyle st = new SingleStyle()
            {
                Color = HelperX.Rgb2Color(0, 0, 0),
                Color2 = HelperX.Rgb2Color(255, 255, 255),
                Size = style.Size2.StyleSizeToFont()*factor,
                Size2 = 2 * factor,
                Flagstyle = 4,
            };
            return st;
        }

        /// <summary>
        /// Takes its colors and size from the font extra style returned by GetExtraStyle rather
        /// than from the mark itself. A color that is not rendered becomes 0, there is no null
        /// return for a zero size, and the zoom range is fixed at 0 to 32.
        /// </summary>
        public static SingleStyle ToLabelStyleExtra(this IMark mark, int draworder, float factor = 1)
        {
            IMarkStyle style = mark as IMarkStyle;
            IMarkStyle st = style.MarkStyleEx.GetExtraStyle(
                style, MarkStyleEx.WhichExtra.Font);

            SingleStyle qst = new SingleStyle()
            {
                Color = st.RenderColor1() ? st.Color1 : 0,
                Color2 = st.RenderColor2() ? st.Color2 : 0,
                Size = st.Size1.StyleSizeToFont()*factor,
                Size2 = 2 * factor,
                Flagstyle = 2,
                Draworder = draworder,
                MinZoom = 0,
                MaxZoom = 32
            };
            return qst;
        }
        /// <summary>
        /// Same as the line label except that Flagstyle is 2, there is no flag 2 check, and the
        /// caller supplies the draw order.
        /// </summary>
        public static SingleStyle ToLabelStyle(this IMark mark, int draworder, float factor = 1)
        {
            IMarkStyle style = mark as IMarkStyle;
            if (style.Size2 == 0) return null;
            SingleStyle st = new SingleStyle()
            {
                Color = HelperX.Rgb2Color(0, 0, 0),
                Color2 = HelperX.Rgb2Color(255, 255, 255),
                Size = style.Size2.StyleSizeToFont()*factor,
                Size2 = 2 * factor,
                Flagstyle = 2,
                Draworder = draworder
            };
            return st;
        }

        /// <summary>
        /// The icon size comes from Size1 on the symbol scale, so 100 gives 24 pixels times factor.
        /// ImageSrc is the key from GetStyleToString, so marks with equal style fields get the same
        /// key.
        /// </summary>
        public static SingleStyle ToIconStyle(this IMark mark, int draworder, byte[] png_image, float factor = 1)
        {
            IMarkStyle style = mark as IMarkStyle;
            if (style.Size1 == 0) return null;
            SingleStyle st = new SingleStyle()
            {
                Size = style.Size1.StyleSizeToSymbolPixel() * factor,
                Image = png_image,
                ImageSrc = GetStyleToString(style),
                Flagstyle = 3,
                Draworder = draworder
            };
            return st;
        }

        /// <summary>
        /// This overload stores an arbitrary image object in ImageData instead of PNG bytes.
        /// Otherwise it matches the byte-array overload.
        /// </summary>
        public static SingleStyle ToIconStyle(this IMark mark,int draworder, object imagedata, float factor = 1)
        {
            IMarkStyle style = mark as IMarkStyle;
            if (style.Size1 == 0) return null;
            SingleStyle st = new SingleStyle()
            {
                Size = style.Size1.StyleSizeToSymbolPixel() * factor,
                ImageData = imagedata,
                ImageSrc = GetStyleToString(style),
                Flagstyle = 3,
                Draworder = draworder
            };
            return st;
        }

        /// <summary>
        /// Builds a style key whose parts are joined with "_" through HelperX.AddToString. The
        /// symbol enters as its string hash code. A zero color or size is left out, while both Hide
        /// flags and Flagstyle are always included. The hex formats mean Size1 100 appears as "64"
        /// and a Flagstyle of 0 appears as "00".
        /// </summary>
        public static string GetStyleToString(this IMarkStyle mark)
        {
            string id = "";
            if (!string.IsNullOrEmpty(mark.Symbol))
            {
                string symbol = mark.Symbol.GetHashCode().ToString();
                HelperX.AddToString(ref id, "_", symbol);
            }
            if (mark.Color1 != 0)
                HelperX.AddToString(ref id, "_", $"{mark.Color1:X4}");
            HelperX.AddToString(ref id, "_", mark.MarkStyleEx.HideColor1.ToString());
            if (mark.Color2 != 0)
                HelperX.AddToString(ref id, "_", $"{mark.Color2:X4}");
            HelperX.AddToString(ref id, "_", mark.MarkStyleEx.HideColor2.ToString());
            if (mark.Size1 != 0)
                HelperX.AddToString(ref id, "_", $"{mark.Size1:X2}");
            if (mark.Size2 != 0)
                HelperX.AddToString(ref id, "_", $"{mark.Size2:X2}");
            HelperX.AddToString(ref id, "_", $"{mark.Flagstyle:X2}");

            return id;
        }


        /// <summary>
        /// True only when Color1 is nonzero and HideColor1 is off.
        /// </summary>
        public static bool RenderColor1(this IMarkStyle style)
        {
            return style.Color1 != 0 && style.GetColorAndUse(1).Item1;
        }


        public static bool RenderColor2(this IMarkStyle style)
        {
            return style.Color2 != 0 && style.GetColorAndUse(2).Item1;
        }


        /// <summary>
        /// Item1 is the use flag, which is the inverse of the Hide flag, and Item2 is the color.
        /// Any colidx other than 1 reads color 2.
        /// </summary>
        public static Tuple<bool, int> GetColorAndUse(this IMarkStyle style, int colidx)
        {
            if (colidx == 1)
                return new Tuple<bool, int>(!style.MarkStyleEx.HideColor1, style.Color1);
            else
                return new Tuple<bool, int>(!style.MarkStyleEx.HideColor2, style.Color2);
        }

        /// <summary>
        /// A colidx other than 1 or 2 changes nothing.
        /// </summary>
        public static void SetColorAndUSe(this IMarkStyle style, int colidx, Tuple<bool, int> usecolor)
        {
            bool use = usecolor.Item1;
            int col = usecolor.Item2;
            if (colidx == 1)
            {
                style.Color1 = col;
                style.MarkStyleEx.HideColor1 = !use;
            }
            if (colidx == 2)
            {
                style.Color2 = col;
                style.MarkStyleEx.HideColor2 = !use;
            }
        }

        /// <summary>
        /// If destmark does not implement IMarkStyle, the as-cast yields null and CopyStyleToStyle
        /// returns without doing anything.
        /// </summary>
        public static void CopyStyleToMark(this IMarkStyle source, IMark destmark)
        {
            CopyStyleToStyle(source, destmark as IMarkStyle);
        }
        public static void CopyStyleToStyle(this IMarkStyle source, IMarkStyle deststyle)
        {
            if (deststyle == null) return;
            deststyle.Color1 = source.Color1;
            deststyle.Color2 = source.Color2;
            deststyle.Size1 = source.Size1;
            deststyle.Size2 = source.Size2;
            deststyle.Symbol = source.Symbol;
            deststyle.Flagstyle = source.Flagstyle;
            // MarkStyleEx is taken through Clone and stays null when the source has none.
            deststyle.MarkStyleEx = source.MarkStyleEx?.Clone;
        }

        /// <summary>
        /// Resets every copied field to the values of a freshly constructed MarkStyle.
        /// </summary>
        public static void ClearStyle(this IMarkStyle source)
        {
            CopyStyleToStyle(new MarkStyle(), source);
        }

        /// <summary>
        /// A style counts as empty when it has no symbol or a zero Size1, whatever its colors are.
        /// </summary>
        public static bool IsEmpty(this IMarkStyle style)
        {
            return string.IsNullOrEmpty(style.Symbol) || style.Size1 == 0;
        }

        /// <summary>
        /// Size2 and MarkStyleEx are not compared, and a null other style gives false.
        /// </summary>
        public static bool IsSame(this IMarkStyle style,IMarkStyle otherstyle)
        {
            return otherstyle!=null &&
                style.Color1 == otherstyle.Color1 &&
                style.Color2 == otherstyle.Color2 &&
                style.Size1 == otherstyle.Size1 &&
                style.Symbol == otherstyle.Symbol &&
                style.Flagstyle == otherstyle.Flagstyle;
        }

        /// <summary>
        /// Zero sizes become 100 before the flag check, so even styles marked with flag 1 get
        /// sizes. New marks with Id 0 get black and yellow when black_if_new is set. The mark must
        /// also be an IMark, or the cast throws.
        /// </summary>
        public static void SetDefaultStyle(this IMarkStyle markstyle,bool black_if_new)
        {
            if (markstyle == null)
                return;
            if (markstyle.Size1 == 0)
                markstyle.Size1 = 100;
            if (markstyle.Size2 == 0)
                markstyle.Size2 = 100;
            if (HelperX.IsFlagSet(markstyle.Flagstyle, 1)) 
                return;
            int black = HelperX.Argb2Color(255, 10, 10, 10);
            int white = HelperX.Argb2Color(255, 250, 250, 250);
            int yellow = HelperX.Argb2Color(255, 250, 210, 0);

            if (black_if_new && ((IMark)markstyle).Id == 0)
            {
                markstyle.Color1 = black;
                markstyle.Color2 = yellow;
                return;
            }
            // The color counts as unset when it is 0, equals the near-black default or is fully
            // transparent.
            if (markstyle.Color1 == 0 || markstyle.Color1 == black ||
                HelperX.Color2Alpha(markstyle.Color1) == 0)
            {
                if (markstyle is Waypoint ||
                    markstyle is RouteWaypoint)
                {
                    if (!string.IsNullOrEmpty(markstyle.Symbol))
                    {
                        // Setting flag 1 keeps the waypoint's own symbol coloring, and later calls
                        // then return at the flag check.
                        markstyle.Flagstyle |= 1;
                        return;
                    }
                }
                DefaultStyles.ApplyDefaultStyle((IMark)markstyle);

            }
        }
        /// <summary>
        /// Here the flag check comes before the sizes are filled. The black_if_new branch does not
        /// return, so sizes and the default symbol are still applied.
        /// </summary>
        public static void SetDefaultStyle_old(this IMarkStyle mark, bool black_if_new)
        {
            if (mark == null)
                return;
            if (HelperX.IsFlagSet(mark.Flagstyle, 1)) return;

            var datatype = DbHelper.Datatype((IMark)mark);
            int black = HelperX.Argb2Color(255, 10, 10, 10);
            int white = HelperX.Argb2Color(255, 250, 250, 250);
            int yellow = HelperX.Argb2Color(255, 250, 210, 0);

            if (black_if_new && ((IMark)mark).Id == 0)
            {
                mark.Color1 = black;
                mark.Color2 = yellow;
            }
            else
            if (mark.Color1 == 0 || mark.Color1 == black ||
                HelperX.Color2Alpha(mark.Color1) == 0)
            {
                switch (datatype)
                {
                    case EnumsConsts.eDatatypes.Poi:
                        mark.Color1 = HelperX.Argb2Color(255, 100, 100, 255);
                        break;

                    case EnumsConsts.eDatatypes.Waypoint:
                    case EnumsConsts.eDatatypes.RouteWP:
                        mark.Color1 = HelperX.Argb2Color(255, 255, 0, 0);
                        break;

                    case EnumsConsts.eDatatypes.Route:
                        mark.Color1 = HelperX.Argb2Color(255, 0, 255, 0);
                        break;

                    case EnumsConsts.eDatatypes.Track:
                        mark.Color1 = HelperX.Argb2Color(255, 0, 0, 255);
                        break;

                }
                // Color2 is replaced only inside the Color1 branch. RouteWP and Poi get a fully
                // transparent color, and the others get opaque white.
                if (mark.Color2 == 0 || mark.Color2 == white || mark.Color2 == yellow || 
                        HelperX.Color2Alpha(mark.Color2) == 0)
                {
                    if (datatype == EnumsConsts.eDatatypes.RouteWP
                        || datatype == EnumsConsts.eDatatypes.Poi)
                        mark.Color2 = HelperX.Argb2Color(0, 0, 0, 0);
                    else
                        mark.Color2 = HelperX.Argb2Color(255, 255, 255, 255);
                }
            }
            if (mark.Size1 == 0)
                mark.Size1 = 100;
            if (mark.Size2 == 0)
                mark.Size2 = 100;
            // Only Waypoint, RouteWP and Poi receive a default symbol. Every other datatype keeps
            // an empty symbol.
            if (string.IsNullOrEmpty(mark.Symbol))
            {
                switch (datatype)
                {
                    case EnumsConsts.eDatatypes.Waypoint:
                        mark.Symbol = "g16a_square"; break;
                    case EnumsConsts.eDatatypes.RouteWP:
                        mark.Symbol = "g16a_circle"; break;
                    case EnumsConsts.eDatatypes.Poi:
                        mark.Symbol = "g16a_flag"; break;
                }
            }
        }

    }

}
