using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for sign support type, stored in the table named by TABLE.
    /// </summary>
    public class SupportTypeLookupValue : DefaultLookupValue
    {
        public SupportTypeLookupValue() : base(-1, "", "") { }
        public SupportTypeLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SupportTypeLookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SupportTypeLookup;

        public const String TABLE = "zlkSIGN_SupportType";
        public override String Table => TABLE;
    }
}
