/*
 * Byte-backed sign categories with Description texts, bound to EnumDescriptionTypeConverter.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    #region SignType
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SignType>))]
    public enum SignType : byte
    {
        /// <summary>
        /// Unspecified (98) and Undefined (99) sit apart from the categories 0 to 8.
        /// default(SignType) is UserDefined, not either of those two, so an unset field reads as
        /// User Defined.
        /// </summary>
        [Description("Unspecified")]
        Unspecified = 98,
        [Description("User Defined")]
        UserDefined = 0,

        [Description("Regulatory")]
        Regulatory = 1,
        [Description("Warning")]
        Warning = 2,
        [Description("Guide")]
        Guide = 3,

        [Description("Recreation and Cultural")]
        RecreationAndCultural = 4,

        [Description("Construction")]
        Construction = 5,
        [Description("Civil Defense")]
        CivilDefense = 6,
        [Description("School")]
        School = 7,
        [Description("Miscellaneous")]
        Miscellaneous = 8,

        [Description("Undefined")]
        Undefined = 99
    }
    #endregion SignType
}
