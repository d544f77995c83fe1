using System;
using System.Windows.Forms;

namespace DALRINOR.Common.Utils
{
    public static class CommonUtils
    {
        /// <summary>
        /// Shows the exception's message (and those of its inner exceptions) in a message box.
        /// </summary>
        public static void DisplayException(this Exception exception, IWin32Window owner = null)
        {
            string message = exception.Message;
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
            {
                message += Environment.NewLine + inner.Message;
            }
            MessageBox.Show(owner, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
