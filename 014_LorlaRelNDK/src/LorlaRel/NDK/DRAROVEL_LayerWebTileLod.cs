// One level of detail of a web-tile layer: its id in the server's addresses, its resolution (map units per
// pixel), the map point of the top-left corner of tile (0, 0), the tile size in pixels and the tiles it holds.
namespace LorlaRel.NDK
{
  public class DRAROVEL_LayerWebTileLod
  {
    public string Id = "";
    public double Resolution;
    public DRAROVEL_Point TopLeft;
    public System.Drawing.Point TileSize;
    /// <summary>The columns (Left..Right) and rows (Top..Bottom) of the level, both ends included.</summary>
    public System.Drawing.Rectangle TilesRange;
  }
}
