using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for the ASTM retroreflective sheeting type, stored in the table named by TABLE.
    /// </summary>
    public class RetroTypeLookupValue : DefaultLookupValue
    {
        public RetroTypeLookupValue() : base(-1, "", "") { }
        public RetroTypeLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public RetroTypeLookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.RetroTypeLookup;

        public const String TABLE = "SIGN_RetroType";
        public override String Table => TABLE;
    }
}
