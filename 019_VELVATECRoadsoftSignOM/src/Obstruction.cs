/*
 * Obstruction kinds for a sign, bound to EnumDescriptionTypeConverter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region Obstruction
    [TypeConverter(typeof(EnumDescriptionTypeConverter<Obstruction>))]
    public enum Obstruction : int
    {
        /// <summary>
        /// Undefined, Branch, Tree, Vegetation, Other and Flag carry no Description attribute; only
        /// the multi-word members have one.
        /// </summary>
        Undefined = 0,

        [Description("No Obstruction")]
        NoObstruction = 1,

        Branch = 2,
        Tree = 3,
        Vegetation = 4,
        Other = 5,

        [Description("Needs Relocation")]
        NeedsRelocation = 6,

        [Description("Maintain Tree/Brush")]
        Maintain = 7,

        Flag = 8
    }
    #endregion Obstruction
}
