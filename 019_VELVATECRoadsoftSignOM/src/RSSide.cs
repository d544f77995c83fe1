/*
 * Road side encoded as -1, 0 or 1.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region RSSide
    [TypeConverter(typeof(EnumDescriptionTypeConverter<RSSide>))]
    public enum RSSide : int
    {
        /// <summary>
        /// The value's sign gives the side, and default(RSSide) is Center.
        /// </summary>
        Left = -1,
        Center = 0,
        Right = 1
    }
    #endregion RSSide
}
