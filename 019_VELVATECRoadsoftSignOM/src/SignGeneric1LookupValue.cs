using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined sign field 1; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SignGeneric1LookupValue : DefaultLookupValue
    {
        public SignGeneric1LookupValue() : base(-1, "", "") { }
        public SignGeneric1LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SignGeneric1LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SignGeneric1Lookup;

        public override String Table => Lookups.SignGeneric1Lookup.LookupName;
    }
}
