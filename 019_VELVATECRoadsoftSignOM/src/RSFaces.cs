/*
 * Facing states with a type converter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region RSFaces
    [TypeConverter(typeof(EnumDescriptionTypeConverter<RSFaces>))]
    public enum RSFaces : int
    {
        /// <summary>
        /// default(RSFaces) is Undefined; NotDriven uses -99, well apart from the -1 to 1 range.
        /// </summary>
        NotDriven = -99,
        NotFacing = -1,
        Undefined = 0,
        Facing = 1
    }
    #endregion RSFaces
}
