/*
 * Support statuses; Existing is 0, so an unset status reads as Existing.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region StatusSupport
    [TypeConverter(typeof(EnumDescriptionTypeConverter<StatusSupport>))]
    public enum StatusSupport : int
    {
        Existing = 0,
        Proposed = 1,
        Removal = 2
    }
    #endregion StatusSupport

}
