/*
 * Defines one entry of the locale-type lookup stored in table zlkSIGN_LocaleType, built on
 * DefaultLookupValue. Its overrides pin a 50-character abbreviation and description, the shared
 * Lookups.LocaleTypeLookup, and one dependency pair.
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
    public class LocaleTypeLookupValue : DefaultLookupValue
    {
        public LocaleTypeLookupValue() : base(-1, "", "") { }
        public LocaleTypeLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public LocaleTypeLookupValue(int id, String desc) : base(id, desc) { }

        [StringLength(50, MinimumLength = 1)]
        public override String Abbreviation
        {
            get => base.Abbreviation;
            set => base.Abbreviation = value;
        }

        /// <summary>
        /// Browsable(false) keeps these limit properties out of property grids, while they still
        /// report 50.
        /// </summary>
        [Browsable(false)]
        public override int AbbreviationMaxLength => 50;

        /// <summary>
        /// A new one-entry list is built on each read, pairing SIGN_Support with LocaleType.
        /// </summary>
        public override List<KeyValuePair<String, String>> Dependencies
        {
            get
            {
                return new List<KeyValuePair<String, String>>
                {
                    new KeyValuePair<String, String>("SIGN_Support", "LocaleType")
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

        public override IEnhancedLookup Lookup => Lookups.LocaleTypeLookup;

        /// <summary>
        /// TABLE and the Table override always name the same table, because Table returns the
        /// constant.
        /// </summary>
        public const String TABLE = "zlkSIGN_LocaleType";
        public override String Table => TABLE;
    }
}
