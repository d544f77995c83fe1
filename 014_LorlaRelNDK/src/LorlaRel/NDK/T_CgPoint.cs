// A named LandXML point, as T_LandXML keeps it by name.
// The tests reach the kit's internal translators (T_LandXML, T_OsmProvider).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace LorlaRel.NDK
{
  internal class T_CgPoint { public DRAROVEL_Point3D ptg; }
}
