// The int-to-element conversions of SetTypes.Set (the element-to-int ones stand in SetTypes.cs).
using System;

public static partial class SetTypes
{
  public sealed partial class Set<T>
  {
    /// <summary>
    /// Enum.ToObject accepts values T does not declare.
    /// </summary>
    private static T ConvertEnum(int val) { return (T)Enum.ToObject(typeof(T), val); }
    /// <summary>
    /// Goes through IConvertible: an unsupported T throws InvalidCastException, and a value out of
    /// T's range, e.g. 300 to byte, throws OverflowException.
    /// </summary>
    private static T ConvertOther(int val) { return (T)Convert.ChangeType(val, typeof(T)); }
    /// <summary>
    /// The four kinds all take the ChangeType path.
    /// </summary>
    private static T ConvertKindA(int val) { return ConvertOther(val); }
    private static T ConvertKindB(int val) { return ConvertOther(val); }
    private static T ConvertKindC(int val) { return ConvertOther(val); }
    private static T ConvertKindD(int val) { return ConvertOther(val); }
  }
}
