// PLACEHOLDER until DRAROVEL_ParamsSectionVector.cs (which needs the params, INI and SQL-query classes)
// comes into the build: only what the shapes and layers call.
namespace LorlaRel.NDK
{
  public class DRAROVEL_ParamsSectionVector
  {
    public class TParamsField { public string Field = ""; }
    public class TParamsMarker { public int Size, OutlineWidth, SmartSize; public System.Drawing.Color Color = System.Drawing.Color.Black; public readonly TParamsField ColorEx = new TParamsField(); }
    public readonly TParamsMarker Marker = new TParamsMarker();
    public class TParamsArea { public DRAROVEL_BrushStyle Pattern = DRAROVEL_BrushStyle.gisBsSolid; public System.Drawing.Color Color = System.Drawing.Color.White; public int OutlineWidth = 1; public DRAROVEL_PenStyle OutlineStyle; public System.Drawing.Color OutlineColor = System.Drawing.Color.Black; }
    public class TParamsLine { public System.Drawing.Color Color = System.Drawing.Color.Black; public int Width = 1; public DRAROVEL_PenStyle Style; }
    public readonly TParamsLine Line = new TParamsLine();
    public readonly TParamsArea Area = new TParamsArea();
    public class TParamsLabel { public string Field = ""; public int SmartSize; public double Rotate; public DRAROVEL_LabelPositions Position = DRAROVEL_LabelPositions.gisLabelPositionUpRight; public DRAROVEL_LabelAlignment Alignment; public System.Drawing.Color Color = System.Drawing.Color.White, FontColor = System.Drawing.Color.Black; }
    /// <summary>Height of the layer's shapes above the ground (3D).</summary>
    public double Ground;
    public readonly TParamsLabel Labels = new TParamsLabel();

    public virtual void Assign(object _source)
    {
      DRAROVEL_ParamsSectionVector src = _source as DRAROVEL_ParamsSectionVector;
      if (src == null) return;
      Marker.Size = src.Marker.Size; Marker.OutlineWidth = src.Marker.OutlineWidth; Marker.ColorEx.Field = src.Marker.ColorEx.Field;
      Area.Pattern = src.Area.Pattern; Area.OutlineColor = src.Area.OutlineColor; Line.Color = src.Line.Color; Labels.Field = src.Labels.Field;
    }
  }

  public enum DRAROVEL_PenStyle { gisPsSolid, gisPsDash, gisPsDot, gisPsDashDot, gisPsDashDotDot, gisPsClear }
  public enum DRAROVEL_LabelAlignment { gisLabelAlignmentSingle, gisLabelAlignmentLeftJustify, gisLabelAlignmentCenter, gisLabelAlignmentRightJustify, gisLabelAlignmentFollow }

  public enum DRAROVEL_BrushStyle { gisBsSolid, gisBsClear, gisBsHorizontal, gisBsVertical, gisBsFDiagonal, gisBsBDiagonal, gisBsCross, gisBsDiagCross }
}
