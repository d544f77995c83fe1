// Where a label stands against its shape's point: a set of positions, as the label params keep it.
namespace LorlaRel.NDK
{
  [System.Flags]
  public enum DRAROVEL_LabelPositions
  {
    gisLabelPositionUpLeft = 1, gisLabelPositionUpCenter = 2, gisLabelPositionUpRight = 4,
    gisLabelPositionMiddleLeft = 8, gisLabelPositionMiddleCenter = 16, gisLabelPositionMiddleRight = 32,
    gisLabelPositionDownLeft = 64, gisLabelPositionDownCenter = 128, gisLabelPositionDownRight = 256
  }
}
