using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined support field 1; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SuppGeneric1LookupValue : DefaultLookupValue
    {
        public SuppGeneric1LookupValue() : base(-1, "", "") { }
        public SuppGeneric1LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SuppGeneric1LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SuppGeneric1Lookup;

        public override String Table => Lookups.SuppGeneric1Lookup.LookupName;
    }
}
