/*
 * Work order statuses; Open is 0, so a new or unset work order reads as Open.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region StatusWorkOrder
    [TypeConverter(typeof(EnumDescriptionTypeConverter<StatusWorkOrder>))]
    public enum StatusWorkOrder : int
    {
        Open = 0,
        OnHold = 1,
        Completed = 2
    }
    #endregion StatusWorkOrder
}
