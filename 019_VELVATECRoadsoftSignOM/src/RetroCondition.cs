/*
 * RetroCondition values, with Description texts on the two-word members.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region RetroCondition
    [TypeConverter(typeof(EnumDescriptionTypeConverter<RetroCondition>))]
    public enum RetroCondition : int
    {
        /// <summary>
        /// NotRated is -1, so default(RetroCondition) is Undefined rather than NotRated.
        /// </summary>
        [Description("Not Rated")]
        NotRated = -1,
        Undefined = 0,
        OK = 1,
        [Description("OK Note")]
        OKNote = 2,
        Replace = 3
    }
    #endregion RetroCondition
}
