/*
 * Small string and object helpers, written as extension methods so they also work on a null
 * receiver.
 */
using System;

namespace DALRINOR.Common.Extensions.PCL
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool EqualsIgnoreCase(this string value, string other)
        {
            // Compares ordinally, ignoring case; two nulls count as equal, a null and a string do
            // not.
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }

    public static class ObjectExtensions
    {
        /// <summary>
        /// The value's text; an empty string for null and DBNull.
        /// </summary>
        public static string ToSafeString(this object value)
        {
            // Fits DataRow cells, which hold DBNull for NULL columns.
            return value == null || value is DBNull ? string.Empty : value.ToString();
        }
    }
}
