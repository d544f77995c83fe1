// PLACEHOLDER until DRAROVEL_ParamsSectionVector.cs (which needs the params, INI and SQL-query classes)
// comes into the build: only what the shapes and layers call.
namespace LorlaRel.NDK
{
  public class DRAROVEL_ParamsSectionVector
  {
    public class TParamsField { public string Field = ""; }
    public class TParamsMarker { public int Size, OutlineWidth; public readonly TParamsField ColorEx = new TParamsField(); }
    public readonly TParamsMarker Marker = new TParamsMarker();

    public virtual void Assign(object _source)
    {
      DRAROVEL_ParamsSectionVector src = _source as DRAROVEL_ParamsSectionVector;
      if (src == null) return;
      Marker.Size = src.Marker.Size; Marker.OutlineWidth = src.Marker.OutlineWidth; Marker.ColorEx.Field = src.Marker.ColorEx.Field;
    }
  }
}
