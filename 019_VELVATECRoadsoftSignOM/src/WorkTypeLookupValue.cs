using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for sign work type, stored in the table named by TABLE.
    /// </summary>
    public class WorkTypeLookupValue : DefaultLookupValue
    {
        public WorkTypeLookupValue() : base(-1, "", "") { }
        public WorkTypeLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public WorkTypeLookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.WorkTypeLookup;

        public const String TABLE = "zlkSIGN_WorkType";
        public override String Table => TABLE;
    }
}
