/*
 * Length units on one line: Undefined is 0, then Inches, Feet and Millimeters are 1 to 3.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region Unit
    [TypeConverter(typeof(EnumDescriptionTypeConverter<Unit>))]
    public enum Unit : int
    {
        Undefined = 0, Inches = 1, Feet = 2, Millimeters = 3
    }
    #endregion Unit
}
