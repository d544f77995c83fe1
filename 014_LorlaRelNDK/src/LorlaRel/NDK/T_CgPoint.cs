// A named LandXML point, as T_LandXML keeps it by name.
// The tests reach the kit's internal members (pixel, TIFF and web-tile layers).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace LorlaRel.NDK
{
  internal class T_CgPoint { public DRAROVEL_Point3D ptg; }

  /// <summary>T_LandXML keys its points by an attribute value or a face's point number: the key's text.</summary>
  internal static class T_LandXMLKeys
  {
    public static void Add(this DRAROVEL_HashList _list, object _key, object _obj) { _list.Add(__Global.VarToString(_key), _obj); }
    public static bool Find(this DRAROVEL_HashList _list, int _key, out object _obj) { return _list.Find(LorlaRel.RTL.__Global.IntToStr(_key), out _obj); }
  }
}
