using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined sign field 3; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SignGeneric3LookupValue : DefaultLookupValue
    {
        public SignGeneric3LookupValue() : base(-1, "", "") { }
        public SignGeneric3LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SignGeneric3LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SignGeneric3Lookup;

        public override String Table => Lookups.SignGeneric3Lookup.LookupName;
    }
}
