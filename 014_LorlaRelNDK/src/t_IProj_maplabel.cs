/*
 * Value-type record of label font, placement and behaviour settings, with every field kept as a
 * string.
 */
namespace LorlaRel.NDK
{
	internal struct t_IProj_maplabel
	{
		internal string Line;
		/// <summary>
		/// The position is split across two separate string fields.
		/// </summary>
		internal string Position_1;
		internal string Position_2;
		internal string FontName;
		internal string FontType;
		internal string FontSize;
		internal string FontColor;
		internal string FontBackColor;
		internal string Name;
		internal string Parallel;
		internal string Auto;
		internal string Overlap;
		internal string Duplicates;
		internal string Offset;
		internal string Visibility;
	}
}
