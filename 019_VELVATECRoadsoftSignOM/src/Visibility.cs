/*
 * Visibility ratings on one line: Undefined is 0, then Good, Fair and Poor are 1 to 3.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region Visibility
    [TypeConverter(typeof(EnumDescriptionTypeConverter<Visibility>))]
    public enum Visibility : int
    {
        Undefined = 0, Good = 1, Fair = 2, Poor = 3
    }
    #endregion Visibility
}
