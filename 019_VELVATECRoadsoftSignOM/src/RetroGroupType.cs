/*
 * Two group types; Blanket is 0, so any unset field reads as Blanket.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region RetroGroupType
    [TypeConverter(typeof(EnumDescriptionTypeConverter<RetroGroupType>))]
    public enum RetroGroupType : int
    {
        Blanket = 0,
        Control = 1
    }
    #endregion RetroGroupType
}
