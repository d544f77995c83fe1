using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined support field 4; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SuppGeneric4LookupValue : DefaultLookupValue
    {
        public SuppGeneric4LookupValue() : base(-1, "", "") { }
        public SuppGeneric4LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SuppGeneric4LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SuppGeneric4Lookup;

        public override String Table => Lookups.SuppGeneric4Lookup.LookupName;
    }
}
