/*
 * Type converter that shows enum members by their Description attribute and parses that text back.
 * Everything else is handed to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DALRINOR.Common.PCL
{
    /// <summary>
    /// Shows an enum value by its [Description] (its name where it has none) and reads it back
    /// from either.
    /// </summary>
    public class EnumDescriptionTypeConverter<T> : EnumConverter where T : struct
    {
        public EnumDescriptionTypeConverter() : base(typeof(T)) { }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is T)
            {
                // GetField finds only a single named member, so a flag combination or an undefined
                // number gets null here and falls back to plain ToString text.
                FieldInfo field = typeof(T).GetField(value.ToString());
                DescriptionAttribute description = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
                return description != null ? description.Description : value.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // The public static fields of an enum are its members. The text must match a
                // description exactly, case included. Any other text, such as a member name, goes
                // to EnumConverter.
                foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    DescriptionAttribute description = field.GetCustomAttribute<DescriptionAttribute>();
                    if (description != null && description.Description == text)
                    {
                        return field.GetValue(null);
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
