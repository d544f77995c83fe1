using System.Drawing;

namespace VELVATEC.Roadsoft.Shared.Properties
{
    /// <summary>
    /// The shared button images; their pictures are not in the tree: blank placeholders.
    /// </summary>
    public static class Resources
    {
        public static Bitmap disk => new Bitmap(16, 16);

        public static Bitmap add => new Bitmap(16, 16);
    }
}
