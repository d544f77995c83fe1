using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for user-defined support field 3; its table is the one SIGN_GenericRef names.
    /// </summary>
    public class SuppGeneric3LookupValue : DefaultLookupValue
    {
        public SuppGeneric3LookupValue() : base(-1, "", "") { }
        public SuppGeneric3LookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SuppGeneric3LookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SuppGeneric3Lookup;

        public override String Table => Lookups.SuppGeneric3Lookup.LookupName;
    }
}
