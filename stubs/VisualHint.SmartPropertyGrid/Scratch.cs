// Stands in for the VisualHint SmartPropertyGrid attributes that 019's SignDefault carries
// (commercial, can't be had). Temporary: the dialogs branch writes the SmartPropertyGrid
// stand-in control; this file goes when that is merged.
using System;

namespace VisualHint.SmartPropertyGrid
{
    public class ValueAddedToPropertyAttribute : Attribute { public ValueAddedToPropertyAttribute(string id, string propertyName) { } }
    public class PropertyLookAttribute : Attribute { public PropertyLookAttribute(Type look) { } }
    public class PropertyFeelAttribute : Attribute { public PropertyFeelAttribute(string feel) { } }
    public class SortedPropertyAttribute : Attribute { public SortedPropertyAttribute(int order) { } }
    public class PropertyHeightMultiplierAttribute : Attribute { public PropertyHeightMultiplierAttribute(int multiplier) { } }
    public class PropertyUnitLook : PropertyLook { }
}

// Temporary as well: DALRINOR.SmartPropertyGrid is the program's own, written by the dialogs branch.
namespace DALRINOR.SmartPropertyGrid
{
    public class TextBoxEditor : System.Drawing.Design.UITypeEditor { }
}
