using System.Drawing;

namespace DALRINOR.Entity.View.WinForms.Properties
{
    /// <summary>
    /// The images of the window's buttons: blank placeholders made in code (the image files are
    /// not in the tree).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap arrow_down { get { return Blank(); } }
        internal static Bitmap arrow_up { get { return Blank(); } }
        internal static Bitmap cancel { get { return Blank(); } }
        internal static Bitmap disk { get { return Blank(); } }
        internal static Bitmap Edit_UndoHS { get { return Blank(); } }

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
