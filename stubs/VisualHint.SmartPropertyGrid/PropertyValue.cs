// Stand-in for VisualHint SmartPropertyGrid (commercial, not available): the value of a row,
// bound to a property of an object (or held by the row itself), with its validator and
// displayed strings. Only the members that 006, 016 and 019 call.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyValue
    {
        private readonly object _Target;
        private readonly PropertyDescriptor _Descriptor;
        private object _Value;
        private List<KeyValuePair<object, string>> _DisplayedValues;

        internal PropertyValue(object target, PropertyDescriptor descriptor)
        {
            _Target = target;
            _Descriptor = descriptor;
            ValueType = descriptor.PropertyType;
            ReadOnly = descriptor.IsReadOnly;
        }

        internal PropertyValue(Type type, object value)
        {
            ValueType = type;
            _Value = value;
        }

        internal Type ValueType { get; private set; }

        internal object Target { get { return _Target; } }

        internal PropertyDescriptor Descriptor { get { return _Descriptor; } }

        public bool ReadOnly { get; set; }

        public PropertyValidatorBase Validator { get; set; }

        public void SetValue(object value)
        {
            if (_Descriptor != null)
                _Descriptor.SetValue(_Target, value);
            else
                _Value = value;
        }

        internal object GetValue()
        {
            return _Descriptor != null ? _Descriptor.GetValue(_Target) : _Value;
        }

        /// <summary>
        /// Sets the strings shown for values: pairs of value and string, or (valuesAndStrings
        /// false) strings that are also the values.
        /// </summary>
        public void ResetDisplayedValues(bool valuesAndStrings, params object[] displayedValues)
        {
            _DisplayedValues = new List<KeyValuePair<object, string>>();
            for (int i = 0; i < displayedValues.Length; i += valuesAndStrings ? 2 : 1)
            {
                object value = displayedValues[i];
                _DisplayedValues.Add(new KeyValuePair<object, string>(value, valuesAndStrings ? (string)displayedValues[i + 1] : (string)value));
            }
        }

        /// <summary>The strings a list editor offers, or null for free text.</summary>
        internal List<string> Choices()
        {
            List<string> choices = new List<string>();
            if (_DisplayedValues != null)
                _DisplayedValues.ForEach(pair => choices.Add(pair.Value));
            else if (ValueType.IsEnum || ValueType == typeof(bool))
            {
                foreach (object value in Converter.GetStandardValues())
                    choices.Add(Converter.ConvertToString(value));
            }
            return choices.Count > 0 ? choices : null;
        }

        internal string DisplayString
        {
            get
            {
                object value = GetValue();
                if (_DisplayedValues != null)
                {
                    KeyValuePair<object, string> pair = _DisplayedValues.Find(p => Equals(p.Key, value));
                    if (pair.Value != null) return pair.Value;
                }
                return value == null ? "" : Converter.ConvertToString(value);
            }
        }

        /// <summary>Converts the text typed or chosen, checks it and sets it; false when refused.</summary>
        internal bool SetText(string text)
        {
            object value;
            KeyValuePair<object, string> pair = _DisplayedValues == null ? default(KeyValuePair<object, string>) : _DisplayedValues.Find(p => p.Value == text);
            if (pair.Value != null)
                value = pair.Key;
            else if (ValueType == typeof(string))
                value = text;
            else
            {
                try
                {
                    value = text.Length == 0 && !ValueType.IsValueType ? null : Converter.ConvertFromString(text);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            if (Validator != null && !Validator.Check(value))
                return false;
            SetValue(value);
            return true;
        }

        private TypeConverter Converter
        {
            get { return _Descriptor != null ? _Descriptor.Converter : TypeDescriptor.GetConverter(ValueType); }
        }
    }

    /// <summary>Checks a value before the grid sets it.</summary>
    public abstract class PropertyValidatorBase
    {
        public abstract bool Check(object value);
    }
}
