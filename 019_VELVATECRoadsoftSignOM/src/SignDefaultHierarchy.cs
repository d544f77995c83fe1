/*
 * Three levels, Global, Type and Code, numbered 0 to 2; an unset value reads as Global.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region SignDefaultHierarchy
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SignDefaultHierarchy>))]
    public enum SignDefaultHierarchy : int
    {
        Global = 0,
        Type = 1,
        Code = 2
    }
    #endregion SignDefaultHierarchy
}
