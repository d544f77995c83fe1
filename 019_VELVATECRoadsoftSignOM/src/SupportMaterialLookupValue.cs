using System;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Lookup value for sign support material, stored in the table named by TABLE.
    /// </summary>
    public class SupportMaterialLookupValue : DefaultLookupValue
    {
        public SupportMaterialLookupValue() : base(-1, "", "") { }
        public SupportMaterialLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public SupportMaterialLookupValue(int id, String desc) : base(id, desc) { }

        public override IEnhancedLookup Lookup => Lookups.SupportMaterialLookup;

        public const String TABLE = "zlkSIGN_SupportMaterial";
        public override String Table => TABLE;
    }
}
