/*
 * Two small shared helpers: appending text parts with a separator, and an inclusive range test.
 */
namespace LanraVia
{
    public static partial class HelperX
    {
        /// <summary>Appends text, with the separator only between parts.</summary>
        public static void AddToString(ref string text, string separator, string add)
        {
            text = string.IsNullOrEmpty(text) ? add : text + separator + add;
        }

        public static bool IsBetween(double value, double min, double max)
        {
            // Both ends count, so IsBetween(5, 5, 10) and IsBetween(10, 5, 10) are both true.
            return value >= min && value <= max;
        }
    }
}
