/*
 * Work order priorities, bound to a type converter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region PriorityWorkOrder
    [TypeConverter(typeof(EnumDescriptionTypeConverter<PriorityWorkOrder>))]
    public enum PriorityWorkOrder : int
    {
        /// <summary>
        /// Numeric order is not priority order (Urgent 1, High 2, Low 3), and an unset value reads
        /// as Normal.
        /// </summary>
        Normal = 0,
        Urgent = 1,
        High = 2,
        Low = 3
    }
    #endregion PriorityWorkOrder
}
