using System;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// How a property grid shows a text property: on one line or on several.
    /// </summary>
    public enum ViewType
    {
        Single,
        Multiple
    }

    /// <summary>
    /// What a property grid appends to the property's row.
    /// </summary>
    public enum PropertyGridAppendRule
    {
        None
    }

    /// <summary>
    /// The property grid's view of a property: one or several lines, what is appended, and the
    /// row height as a multiple of the normal height.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ViewAttribute : Attribute
    {
        public ViewAttribute(ViewType viewType, PropertyGridAppendRule appendRule, double heightMultiplier)
        {
            ViewType = viewType;
            AppendRule = appendRule;
            HeightMultiplier = heightMultiplier;
        }

        public ViewType ViewType { get; }

        public PropertyGridAppendRule AppendRule { get; }

        public double HeightMultiplier { get; }
    }
}
