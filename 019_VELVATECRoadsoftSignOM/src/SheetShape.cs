/*
 * Byte-backed sheet shapes, each with a Description text and bound to
 * EnumDescriptionTypeConverter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region SheetShape
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SheetShape>))]
    public enum SheetShape : byte
    {
        [Description("Undefined")]
        Undefined = 0,
        [Description("Rectangle")]
        Rectangle = 1,
        [Description("Circle")]
        Circle = 2,
        [Description("Diamond")]
        Diamond = 3,
        [Description("Octagon")]
        Octagon = 4,
        [Description("Pentagon")]
        Pentagon = 5,
        /// <summary>
        /// E_Triangle and Pennant have display texts that differ from their member names, so code
        /// must match on the names and not on the texts.
        /// </summary>
        [Description("Equilateral Triangle")]
        E_Triangle = 6,
        [Description("Pennant Shape/Isosceles Triangle")]
        Pennant = 7,
        [Description("Trapazoid")]
        Trapazoid = 8,
        [Description("CrossBuck")]
        CrossBuck = 9
    }
    #endregion SheetShape
}
