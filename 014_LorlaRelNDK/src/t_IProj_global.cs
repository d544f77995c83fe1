/*
 * Value-type record of symbol, pen, brush and line settings, with style, colour and size values
 * kept as strings.
 */
namespace LorlaRel.NDK
{
	internal struct t_IProj_global
	{
		internal string SymbolStyle;
		internal string SymbolColor;
		internal string SymbolSize;
		internal string PenStyle;
		internal string PenWidth;
		internal string PenColor;
		internal string BrushStyle;
		internal string BrushColor;
		internal string BrushBackColor;
		internal string Display;
		internal string LineWidth;
		internal string LineStyle;
		internal string LineColor;
		/// <summary>
		/// These last two fields are the only real booleans in this record.
		/// </summary>
		internal bool DisplayGraphic;
		internal bool LayerPixel;
	}
}
