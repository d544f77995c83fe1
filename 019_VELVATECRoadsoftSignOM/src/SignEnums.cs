using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region BackgroundColor
    [TypeConverter(typeof(EnumDescriptionTypeConverter<BackgroundColor>))]
    public enum BackgroundColor : byte
    {
        Undefined = 0,
        White = 1,
        Yellow = 2,
        Orange = 3,
        Red = 4,
        Black = 5,
        Green = 6,
        Blue = 7,
        Brown = 8
    }
    #endregion BackgroundColor

    #region DirectionFaces
    /// <summary>
    /// The compass direction a sign face looks to.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<DirectionFaces>))]
    public enum DirectionFaces : short
    {
        Undefined = 0,
        North = 1,
        NorthEast = 2,
        East = 3,
        SouthEast = 4,
        South = 5,
        SouthWest = 6,
        West = 7,
        NorthWest = 8
    }
    #endregion DirectionFaces

    #region FunctionalClass
    /// <summary>
    /// Functional category of a sign; a support takes the highest category of its signs.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionTypeConverter<FunctionalClass>))]
    public enum FunctionalClass : short
    {
        Undefined = 0,
        [Description("Category 1")]
        Category1 = 1,
        [Description("Category 2")]
        Category2 = 2,
        [Description("Category 3")]
        Category3 = 3
    }
    #endregion FunctionalClass
}
