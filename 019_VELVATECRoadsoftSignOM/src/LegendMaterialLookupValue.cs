/*
 * Defines one entry of the legend-material lookup stored in table zlkSIGN_LegendMaterial, built on
 * DefaultLookupValue. Its overrides pin a 50-character abbreviation and description, the shared
 * Lookups.LegendMaterialLookup, and one dependency pair.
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
    public class LegendMaterialLookupValue : DefaultLookupValue
    {
        /// <summary>
        /// The default constructor gives id -1 and empty strings, so a new entry fails the
        /// one-character minimum until abbreviation and description are filled in.
        /// </summary>
        public LegendMaterialLookupValue() : base(-1, "", "") { }
        public LegendMaterialLookupValue(int id, String abbr, String desc) : base(id, abbr, desc) { }
        public LegendMaterialLookupValue(int id, String desc) : base(id, desc) { }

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
                return new List<KeyValuePair<String, String>>
                {
                    new KeyValuePair<String, String>("SIGN", "LegendMat")
                };
            }
        }

        /// <summary>
        /// Same 1-to-50 rule as Abbreviation. DescriptionMaxLength must stay at 50 to agree.
        /// </summary>
        [StringLength(50, MinimumLength = 1)]
        public override String Description
        {
            get => base.Description;
            set => base.Description = value;
        }

        /// <summary>
        /// Browsable(false) hides this from property grids; the property only reports the limit.
        /// </summary>
        [Browsable(false)]
        public override int DescriptionMaxLength => 50;

        public override IEnhancedLookup Lookup => Lookups.LegendMaterialLookup;

        public const String TABLE = "zlkSIGN_LegendMaterial";
        public override String Table => TABLE;
    }
}
