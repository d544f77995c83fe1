/*
 * Side-of-street positions, including compass directions and Overhead, bound to a type converter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region SideOfStreet
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SideOfStreet>))]
    public enum SideOfStreet : int
    {
        Undefined = 0,
        /// <summary>
        /// Right is 1 and Left is 3 here, unlike RSSide, where Left is -1 and Right is 1.
        /// Converting between the two enums needs a mapping, not a cast.
        /// </summary>
        Right = 1,
        Center = 2,
        Left = 3,
        [Description("Left & Right")]
        LeftAndRight = 4,
        North = 5,
        NorthEast = 6,
        East = 7,
        SouthEast = 8,
        South = 9,
        SouthWest = 10,
        West = 11,
        NorthWest = 12,
        Overhead = 13
    }
    #endregion SideOfStreet
}
