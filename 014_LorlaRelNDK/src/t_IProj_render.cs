/*
 * Value-type record of font and background settings plus Typ and Pole, all kept as strings.
 */
namespace LorlaRel.NDK
{
	internal struct t_IProj_render
	{
		internal string Typ;
		internal string Pole;
		internal string FontTyp;
		internal string FontSize;
		internal string FontBold;
		internal string FontItalic;
		internal string FontColor;
		internal string BackColor;
		internal string BackOnOff;
	}
}
