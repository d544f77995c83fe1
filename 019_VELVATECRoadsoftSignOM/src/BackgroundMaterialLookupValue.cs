/*
 * Defines one entry of the background-material lookup stored in table zlkSIGN_BackgroundMaterial,
 * built on DefaultLookupValue. The overrides only pin fixed values. Abbreviation and description
 * are capped at 50 characters, both by a validation attribute and by the matching max-length
 * property. Table, Lookup and Dependencies also return constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;
using System.ComponentModel.DataAnnotations;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public class BackgroundMaterialLookupValue : DefaultLookupValue
    {
        /// <summary>
        /// A blank entry starts with id -1 and empty text. That fails the one-character minimum
        /// below until both strings are set.
        /// </summary>
        public BackgroundMaterialLookupValue() : base(-1, "", "") { }
        public BackgroundMaterialLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public BackgroundMaterialLookupValue(int id, String desc) : base(id, desc) { }

        /// <summary>
        /// Keep this 50 equal to AbbreviationMaxLength. The getter and setter just pass through to
        /// the base.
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
                // A new one-pair list is built on every read, so a caller that edits it changes
                // nothing for later reads.
                return new List<KeyValuePair<String, String>>
                {
                    new KeyValuePair<String, String>("SIGN", "BackgrdMat")
                };
            }
        }

        [StringLength(50, MinimumLength = 1)]
        public override string Description
        {
            get => base.Description;
            set => base.Description = value;
        }

        [Browsable(false)]
        public override int DescriptionMaxLength => 50;

        public override IEnhancedLookup Lookup => Lookups.BackgroundMaterialLookup;

        /// <summary>
        /// Name length keeps the base value, as in the other sign lookups.
        /// </summary>
        [Browsable(false)]
        public override int NameMaxLength => base.NameMaxLength;

        public const String TABLE = "zlkSIGN_BackgroundMaterial";
        public override String Table => TABLE;
    }
}
