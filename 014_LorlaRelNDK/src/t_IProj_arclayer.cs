/*
 * Value-type record for one layer, holding its names, file path, shape type and drawing settings.
 */
namespace LorlaRel.NDK
{
	internal struct t_IProj_arclayer
	{
		internal string Name;
		internal string NShpSrc;
		internal string NLegend;
		internal string FilePath;
		internal DRAROVEL_ShapeType LayerType;
		/// <summary>
		/// Apart from LayerType, every field is a string, so colours, widths and sizes must be
		/// parsed by whoever reads them.
		/// </summary>
		internal string ColorR;
		internal string ColorG;
		internal string ColorB;
		internal string OutlineColorR;
		internal string OutlineColorG;
		internal string OutlineColorB;
		internal string OutlineStyle;
		internal string OutlineWidth;
		internal string LineWidth;
		internal string MarkerSize;
		internal string Style;
	}
}
