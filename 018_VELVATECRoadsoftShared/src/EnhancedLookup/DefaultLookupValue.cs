using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Shared.EnhancedLookup
{
    /// <summary>
    /// A look-up entry with an abbreviation beside its description.
    /// </summary>
    public abstract class DefaultLookupValue : EnhancedLookupValue
    {
        protected DefaultLookupValue(int id, string abbreviation, string description) : base(id, description)
        {
            Abbreviation = abbreviation;
        }

        protected DefaultLookupValue(int id, string description) : this(id, "", description) { }

        public virtual string Abbreviation { get; set; }

        public virtual int AbbreviationMaxLength => 50;

        /// <summary>
        /// The look-up list this value belongs to.
        /// </summary>
        public abstract IEnhancedLookup Lookup { get; }
    }
}
