/*
 * Sign pay codes stored as large int values; the named codes carry Description texts.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region SignPayCode
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SignPayCode>))]
    public enum SignPayCode : int
    {
        Undefined = 0,
        [Description("Type IA")]
        TypeIA = 8100392,
        [Description("Type IIA")]
        TypeIIA = 8100398,
        [Description("Type IIIA")]
        TypeIIIA = 8100404,
        [Description("Type IVA")]
        TypeIVA = 8100410,

        [Description("Type IB")]
        TypeIB = 8100393,
        [Description("Type IIB")]
        TypeIIB = 8100399,
        [Description("Type IIIB")]
        TypeIIIB = 8100405,
        [Description("Type IVB")]
        TypeIVB = 8100411,

        [Description("Type IC")]
        TypeIC = 8100394,
        [Description("Type IIC")]
        TypeIIC = 8100400,
        [Description("Type IIIC")]
        TypeIIIC = 8100406,
        [Description("Type IVC")]
        TypeIVC = 8100412,

        [Description("Type ID")]
        TypeID = 8100395,
        [Description("Type IID")]
        TypeIID = 8100401,
        [Description("Type IIID")]
        TypeIIID = 8100407,
        [Description("Type IVD")]
        TypeIVD = 8100413,
    }
    #endregion SignPayCode
}
