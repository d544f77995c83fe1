/*
 * Defines one entry of the base-type lookup stored in table zlkSIGN_BaseType, built on
 * DefaultLookupValue. Its overrides pin limits and fixed values: a 50-character abbreviation and
 * description, the shared Lookups.BaseTypeLookup, and a single dependency pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;
using System.ComponentModel.DataAnnotations;
using DALRINOR.Common.DB.PCL;
using System.Windows.Forms;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public class BaseTypeLookupValue : DefaultLookupValue
    {
        public BaseTypeLookupValue() : base(-1, "", "") { }
        public BaseTypeLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public BaseTypeLookupValue(int id, String desc) : base(id, desc) { }

        /// <summary>
        /// Validation rejects an empty abbreviation or one longer than 50 characters.
        /// AbbreviationMaxLength states the same 50, so change both together.
        /// </summary>
        [StringLength(50, MinimumLength = 1)]
        public override String Abbreviation
        {
            get => base.Abbreviation;
            set => base.Abbreviation = value;
        }

        [Browsable(false)]
        public override int AbbreviationMaxLength => 50;

        public override List<KeyValuePair<String, String>> Dependencies
        {
            get
            {
                // Returns a fresh list on every get, holding only the SIGN_Support/BaseType pair.
                return new List<KeyValuePair<String, String>>
                {
                    new KeyValuePair<String, String>("SIGN_Support", "BaseType")
                };
            }
        }

        [StringLength(50, MinimumLength = 1)]
        public override String Description
        {
            get => base.Description;
            set => base.Description = value;
        }

        [Browsable(false)]
        public override int DescriptionMaxLength => 50;

        public override IEnhancedLookup Lookup => Lookups.BaseTypeLookup;
        /// <summary>
        /// As a public constant, the table name can be read without an instance. Table returns the
        /// same value.
        /// </summary>
        public const String TABLE = "zlkSIGN_BaseType";
        public override String Table => TABLE;
    }
}
