// PLACEHOLDER until DRAROVEL_ParamsSectionVector.cs (which needs the params, INI and SQL-query classes)
// comes into the build: only what the shapes and layers call.
namespace LorlaRel.NDK
{
  public class DRAROVEL_ParamsSectionVector
  {
    public virtual void Assign(object _source) { }
  }
}
