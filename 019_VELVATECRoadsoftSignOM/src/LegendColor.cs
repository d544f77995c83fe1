/*
 * Byte-backed legend colors, each with a Description text and bound to
 * EnumDescriptionTypeConverter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region LegendColor
    [TypeConverter(typeof(EnumDescriptionTypeConverter<LegendColor>))]
    public enum LegendColor : byte
    {
        [Description("Undefined")]
        Undefined = 0,
        [Description("Black")]
        Black = 1,
        [Description("White")]
        White = 2,
        [Description("Green")]
        Green = 3,
        [Description("Yellow")]
        Yellow = 4,
        [Description("Red")]
        Red = 5
    }
    #endregion LegendColor
}
