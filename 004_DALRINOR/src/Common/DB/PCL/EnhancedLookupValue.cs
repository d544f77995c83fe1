using System.Collections.Generic;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// One entry of a look-up table: its ID and description, and the table it comes from.
    /// </summary>
    public abstract class EnhancedLookupValue
    {
        protected EnhancedLookupValue(int id, string description)
        {
            ID = id;
            Description = description;
        }

        public int ID { get; set; }

        public virtual string Description { get; set; }

        public virtual int DescriptionMaxLength => 50;

        public virtual int NameMaxLength => 50;

        /// <summary>
        /// The tables and columns that refer to this value.
        /// </summary>
        public virtual List<KeyValuePair<string, string>> Dependencies => new List<KeyValuePair<string, string>>();

        public abstract string Table { get; }

        public override string ToString() => Description;
    }
}
