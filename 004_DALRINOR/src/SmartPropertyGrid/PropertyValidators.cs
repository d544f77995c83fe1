using System;
using VisualHint.SmartPropertyGrid;

namespace DALRINOR.SmartPropertyGrid
{
    /// <summary>
    /// Accepts text of at most the given length.
    /// </summary>
    public class PropertyValidatorStringLength : PropertyValidatorBase
    {
        private readonly int _MaxLength;

        public PropertyValidatorStringLength(int maxLength)
        {
            _MaxLength = maxLength;
        }

        public override bool Check(object value)
        {
            return (value?.ToString() ?? string.Empty).Length <= _MaxLength;
        }
    }

    /// <summary>
    /// Accepts a value (or its text) that, in the type of the bounds, lies from min to max.
    /// </summary>
    public class PropertyValidatorMinMaxEx : PropertyValidatorBase
    {
        private readonly IComparable _Min;
        private readonly IComparable _Max;

        public PropertyValidatorMinMaxEx(IComparable min, IComparable max)
        {
            _Min = min;
            _Max = max;
        }

        public override bool Check(object value)
        {
            object typed;
            try { typed = Convert.ChangeType(value, _Min.GetType(), System.Globalization.CultureInfo.CurrentCulture); }
            catch (Exception) { return false; }
            return _Min.CompareTo(typed) <= 0 && _Max.CompareTo(typed) >= 0;
        }
    }
}
