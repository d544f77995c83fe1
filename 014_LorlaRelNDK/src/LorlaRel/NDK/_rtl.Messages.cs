// The kit's message table (missing, like the other string tables): placeholders made from the key.
namespace LorlaRel.NDK
{
  public static class _rtl
  {
    public static class Messages
    {
      public const int MSG_Z = 1;
      public static string Ellipsoid { get { return HiddenSwitches.Text(2); } }
      public static readonly MessageTable Values = new MessageTable();
      public class MessageTable { public string this[int _key] { get { return HiddenSwitches.Text(_key); } } }
    }
  }
}

namespace LorlaRel.RTL
{
  /// <summary>Names the kit uses by default.</summary>
  public static class ID
  {
    public const string DEFAULT_FONT_COORDS = "Arial";
  }
}
