/*
 * Visual procedure types, with Description texts on the named procedures.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region RetroVisualProcedureType
    [TypeConverter(typeof(EnumDescriptionTypeConverter<RetroVisualProcedureType>))]
    public enum RetroVisualProcedureType : int
    {
        /// <summary>
        /// Undefined is 0, so an unset value stays distinct from the three named procedures.
        /// </summary>
        Undefined = 0,

        [Description("Calibration Signs")]
        CalibrationSigns = 1,

        [Description("Comparison Panels")]
        ComparisonPanels = 2,

        [Description("Consistent Parameters")]
        ConsistentParameters = 3
    }
    #endregion RetroVisualProcedureType
}
