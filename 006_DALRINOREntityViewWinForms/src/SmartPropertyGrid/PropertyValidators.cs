using System;
using System.Globalization;
using VisualHint.SmartPropertyGrid;

namespace DALRINOR.SmartPropertyGrid
{
    /// <summary>Accepts texts up to a maximum length.</summary>
    public class PropertyValidatorStringLength : PropertyValidatorBase
    {
        private readonly int _MaxLength;

        public PropertyValidatorStringLength(int maxLength)
        {
            _MaxLength = maxLength;
        }

        public override bool Check(object value)
        {
            return value == null || value.ToString().Length <= _MaxLength;
        }
    }

    /// <summary>
    /// Accepts values between a minimum and a maximum, compared in the bounds' type (a text is
    /// read as a number of that type). No value (null or empty text) passes.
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
            if (value == null || value as string == "")
                return true;
            object typed;
            try
            {
                typed = Convert.ChangeType(value, _Min.GetType(), CultureInfo.CurrentCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                return false;
            }
            return _Min.CompareTo(typed) <= 0 && _Max.CompareTo(typed) >= 0;
        }
    }
}
