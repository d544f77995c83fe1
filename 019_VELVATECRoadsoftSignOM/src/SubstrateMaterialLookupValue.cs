using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for sign substrate material, stored in the table named by TABLE.
    /// </summary>
    public class SubstrateMaterialLookupValue : DefaultLookupValue
    {
        public SubstrateMaterialLookupValue() : base(-1, "", "") { }
        public SubstrateMaterialLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SubstrateMaterialLookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SubstrateMaterialLookup;

        public const String TABLE = "zlkSIGN_SubstrateMaterial";
        public override String Table => TABLE;
    }
}
