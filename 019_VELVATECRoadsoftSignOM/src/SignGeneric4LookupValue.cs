using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined sign field 4; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SignGeneric4LookupValue : DefaultLookupValue
    {
        public SignGeneric4LookupValue() : base(-1, "", "") { }
        public SignGeneric4LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SignGeneric4LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SignGeneric4Lookup;

        public override String Table => Lookups.SignGeneric4Lookup.LookupName;
    }
}
