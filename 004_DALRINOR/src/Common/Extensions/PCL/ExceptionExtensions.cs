using System;
using System.Text;

namespace DALRINOR.Common.Extensions.PCL
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The exception and each inner exception as "Type: message", one a line, then the stack
        /// trace of the outermost.
        /// </summary>
        public static string ToHumanReadableString(this Exception exception)
        {
            var text = new StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                text.AppendLine(e.GetType().Name + ": " + e.Message);
            }
            text.Append(exception.StackTrace);
            return text.ToString();
        }
    }
}
