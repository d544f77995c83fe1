using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for sign work reason, stored in the table named by TABLE.
    /// </summary>
    public class WorkReasonLookupValue : DefaultLookupValue
    {
        public WorkReasonLookupValue() : base(-1, "", "") { }
        public WorkReasonLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public WorkReasonLookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.WorkReasonLookup;

        public const String TABLE = "zlkSIGN_WorkReason";
        public override String Table => TABLE;
    }
}
