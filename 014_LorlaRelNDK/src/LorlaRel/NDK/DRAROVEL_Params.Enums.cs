// The styles the params classes and the INI read and write: pen, brush, marker, chart, label
// alignment, 3D ground and basement, and the layer's dormant mode.
namespace LorlaRel.NDK
{
  public enum DRAROVEL_PenStyle { gisPsSolid, gisPsDash, gisPsDot, gisPsDashDot, gisPsDashDotDot, gisPsClear }

  public enum DRAROVEL_BrushStyle { gisBsSolid, gisBsClear, gisBsHorizontal, gisBsVertical, gisBsFDiagonal, gisBsBDiagonal, gisBsCross, gisBsDiagCross }

  public enum DRAROVEL_LabelAlignment { gisLabelAlignmentSingle, gisLabelAlignmentLeftJustify, gisLabelAlignmentCenter, gisLabelAlignmentRightJustify, gisLabelAlignmentFollow }

  public enum DRAROVEL_MarkerStyle { gisMarkerStyleBox, gisMarkerStyleCircle, gisMarkerStyleCross, gisMarkerStyleDiagCross, gisMarkerStyleTriangleUp, gisMarkerStyleTriangleDown, gisMarkerStyleTriangleLeft, gisMarkerStyleTriangleRight }

  public enum DRAROVEL_ChartStyle { gisChartStylePie, gisChartStyleBar }

  /// <summary>Where the shapes of a layer stand in the 3D view.</summary>
  public enum DRAROVEL_3DGroundType { gis3DGroundTypeOnDem, gis3DGroundTypeAboveZero }

  /// <summary>Whether the shapes of a layer get a basement in the 3D view.</summary>
  public enum DRAROVEL_3DBasementType { gis3DBasementTypeOff }

  /// <summary>How much of its memory a layer that is not drawn gives back.</summary>
  public enum DRAROVEL_LayerDormantMode { gisLayerDormantOff, gisLayerDormantStandard }
}
