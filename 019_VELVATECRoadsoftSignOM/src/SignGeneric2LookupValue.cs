using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined sign field 2; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SignGeneric2LookupValue : DefaultLookupValue
    {
        public SignGeneric2LookupValue() : base(-1, "", "") { }
        public SignGeneric2LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SignGeneric2LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SignGeneric2Lookup;

        public override String Table => Lookups.SignGeneric2Lookup.LookupName;
    }
}
