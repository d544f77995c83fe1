// PLACEHOLDER until step 2 (branch t014b) brings the kit's coordinate systems: only the members the
// shapes and layers call. This system is the unknown one: it converts nothing and converts to no other.
namespace LorlaRel.NDK
{
  public class DRAROVEL_CSCoordinateSystem
  {
    public int EPSG;
    public virtual DRAROVEL_Point ToWGS(DRAROVEL_Point _ptg) { return _ptg; }
    public virtual DRAROVEL_Point FromWGS(DRAROVEL_Point _ptg) { return _ptg; }
    public virtual bool CanConvert(DRAROVEL_CSCoordinateSystem _cs) { return false; }
  }

  public class DRAROVEL_CSEllipsoid
  {
    /// <summary>No ellipsoid distance here: a negative answer sends the caller to its haversine formula.</summary>
    public double Distance(DRAROVEL_Point _p1, DRAROVEL_Point _p2) { return -1; }
  }

  public class DRAROVEL_CSEllipsoidList
  {
    public DRAROVEL_CSEllipsoid ByEPSG(int _epsg) { return new DRAROVEL_CSEllipsoid(); }
  }

  public static partial class __Global
  {
    public static DRAROVEL_CSEllipsoidList CSEllipsoidList() { return new DRAROVEL_CSEllipsoidList(); }
  }
}
