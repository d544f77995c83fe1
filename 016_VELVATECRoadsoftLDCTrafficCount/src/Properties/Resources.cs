using System.Drawing;

namespace VELVATEC.Roadsoft.LDC.TrafficCount.Properties
{
    /// <summary>
    /// The module's images; their pictures are not in the tree: blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap resultset_next => new Bitmap(16, 16);

        internal static Bitmap resultset_previous => new Bitmap(16, 16);

        internal static Bitmap adjust => new Bitmap(16, 16);

        internal static Icon car_add_icon => Icon.FromHandle(new Bitmap(16, 16).GetHicon());
    }
}
