using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined support field 2; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SuppGeneric2LookupValue : DefaultLookupValue
    {
        public SuppGeneric2LookupValue() : base(-1, "", "") { }
        public SuppGeneric2LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SuppGeneric2LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SuppGeneric2Lookup;

        public override String Table => Lookups.SuppGeneric2Lookup.LookupName;
    }
}
