// PLACEHOLDER for the shapes' topology, which no file holds: Intersection, as the projected system's extent
// conversion (its only caller) calls it, gives this shape clipped to the other shape's extent (GetIntersect).
namespace LorlaRel.NDK
{
  public abstract partial class DRAROVEL_Shape
  {
    public DRAROVEL_Shape Intersection(DRAROVEL_Shape _shape, bool _fixShape)
    {
      if (_shape == null) return null;
      return GetIntersect(_shape.Extent);
    }
  }
}
