using System.Drawing;
using System.Windows.Forms;

namespace DALRINOR.WinForms.Controls
{
    public static class ControlExtensions
    {
        /// <summary>Gives the control and all its child controls the system's dialog font.</summary>
        public static void SetFontForAllControls(this Control control)
        {
            control.Font = new Font(SystemFonts.MessageBoxFont, control.Font.Style);
            foreach (Control child in control.Controls)
                child.SetFontForAllControls();
        }
    }
}
