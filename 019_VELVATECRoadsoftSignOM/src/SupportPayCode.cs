/*
 * Support pay codes stored as large int values; the named codes carry Description texts.
 */
using DALRINOR.Common.PCL;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{

    #region SupportPayCode
    [TypeConverter(typeof(EnumDescriptionTypeConverter<SupportPayCode>))]
    public enum SupportPayCode : int
    {
        Undefined = 0,
        /// <summary>
        /// The two steel codes are 8100370 and 8100371. The four wood codes run consecutively from
        /// 8100380, with the direct-embedment pair last.
        /// </summary>
        [Description("Steel, 2 lb")]
        Steel2lb = 8100370,
        [Description("Steel, 3 lb")]
        Steel3lb = 8100371,
        [Description("Wood, 4x6 in")]
        Wood4x6 = 8100380,
        [Description("Wood, 6x8 in")]
        Wood6x8 = 8100381,
        [Description("Wood, 4x6 in, Direct Embedment")]
        Wood4x6DE = 8100382,
        [Description("Wood, 6x8 in, Direct Embedment")]
        Wood6x8DE = 8100383
    }
    #endregion SupportPayCode
}
