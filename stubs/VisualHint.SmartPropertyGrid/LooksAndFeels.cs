// Stand-in for VisualHint SmartPropertyGrid (commercial, not available): looks (how a value is
// shown), feels (how it is edited), the attributes that name them on model properties, the
// in-place button and the event arguments. Only the members that 006, 016 and 019 call.
using System;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyLook
    {
    }

    public class PropertyMultilineEditLook : PropertyLook
    {
    }

    public class PropertyUnitLook : PropertyLook
    {
    }

    public class PropertyMaskedEditLook : PropertyLook
    {
        public PropertyMaskedEditLook(string mask)
        {
            Mask = mask;
        }

        internal string Mask { get; private set; }
    }

    /// <summary>A registered way of editing a value ("button", "editunit", "multilineedit").</summary>
    public class PropertyFeel
    {
        internal PropertyFeel(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyLookAttribute : Attribute
    {
        public PropertyLookAttribute(Type lookType) { LookType = lookType; }
        public Type LookType { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyFeelAttribute : Attribute
    {
        public PropertyFeelAttribute(string feelName) { FeelName = feelName; }
        public string FeelName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyHeightMultiplierAttribute : Attribute
    {
        public PropertyHeightMultiplierAttribute(int multiplier) { Multiplier = multiplier; }
        public int Multiplier { get; private set; }
    }

    /// <summary>Sort key of a property among its siblings.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SortedPropertyAttribute : Attribute
    {
        public SortedPropertyAttribute(int order) { Order = order; }
        public int Order { get; private set; }
    }

    /// <summary>Joins this value to another property's row under a key (such as its unit).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ValueAddedToPropertyAttribute : Attribute
    {
        public ValueAddedToPropertyAttribute(string key, string propertyName) { Key = key; PropertyName = propertyName; }
        public string Key { get; private set; }
        public string PropertyName { get; private set; }
    }

    /// <summary>The button shown beside a value whose feel is "button".</summary>
    public class PropInPlaceButton : Button
    {
        public string ButtonText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class PropertyEventArgs : EventArgs
    {
        public PropertyEventArgs(PropertyEnumerator propertyEnum) { PropertyEnum = propertyEnum; }
        public PropertyEnumerator PropertyEnum { get; private set; }
    }

    public class PropertyChangedEventArgs : PropertyEventArgs
    {
        public PropertyChangedEventArgs(PropertyEnumerator propertyEnum) : base(propertyEnum) { }
    }

    public class PropertyButtonClickedEventArgs : PropertyEventArgs
    {
        public PropertyButtonClickedEventArgs(PropertyEnumerator propertyEnum) : base(propertyEnum) { }
    }

    public class PropertyHyperLinkClickedEventArgs : PropertyEventArgs
    {
        public PropertyHyperLinkClickedEventArgs(PropertyEnumerator propertyEnum) : base(propertyEnum) { }
    }

    public class PropertyExpandedEventArgs : PropertyEventArgs
    {
        public PropertyExpandedEventArgs(PropertyEnumerator propertyEnum, bool expanded) : base(propertyEnum) { Expanded = expanded; }
        public bool Expanded { get; private set; }
    }

    public class PropertySelectedEventArgs : PropertyEventArgs
    {
        public PropertySelectedEventArgs(PropertyEnumerator propertyEnum, PropertyEnumerator previous) : base(propertyEnum) { PreviousSelectedPropertyEnum = previous; }
        public PropertyEnumerator PreviousSelectedPropertyEnum { get; private set; }
    }

    public class InPlaceCtrlVisibleEventArgs : PropertyEventArgs
    {
        public InPlaceCtrlVisibleEventArgs(PropertyEnumerator propertyEnum, Control inPlaceCtrl) : base(propertyEnum) { InPlaceCtrl = inPlaceCtrl; }
        public Control InPlaceCtrl { get; private set; }
    }
}
