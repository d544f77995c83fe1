using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Shared.EnhancedLookup
{
    /// <summary>
    /// A look-up list read from the table named by LookupName, in the order the sort clause gives.
    /// The table is read on first use and again on Refresh.
    /// </summary>
    public abstract class EnhancedLookup<T> : IEnhancedLookup, IEnumerable<T> where T : DefaultLookupValue, new()
    {
        private string _LookupName;
        private List<T> _Values;

        protected EnhancedLookup(string lookupName, string sortClause)
        {
            _LookupName = lookupName;
            SortClause = sortClause;
        }

        /// <summary>
        /// The table name; setting another name makes the next use read that table.
        /// </summary>
        public string LookupName
        {
            get { return _LookupName; }
            set
            {
                if (_LookupName != value)
                {
                    _LookupName = value;
                    _Values = null;
                }
            }
        }

        public string SortClause { get; }

        /// <summary>
        /// The columns read besides ID and Description.
        /// </summary>
        protected abstract bool HasAbbreviation { get; }

        private List<T> Values => _Values ?? (_Values = Load());

        public int Count => Values.Count;

        /// <summary>
        /// The entry with this ID, or null when the list has none.
        /// </summary>
        public T GetByID(int id) => Values.FirstOrDefault(v => v.ID == id);

        public void Refresh()
        {
            _Values = Load();
        }

        private List<T> Load()
        {
            string columns = HasAbbreviation ? "[ID], [Abbreviation], [Description]" : "[ID], [Description]";
            using (DataTable dt = DALUtils.Inline.GetDataTable(EnhancedLookupDAL.ConnectionProvider, "SELECT " + columns + " FROM [" + _LookupName + "]" + SortClause))
            {
                return dt.Rows.Cast<DataRow>().Select(row => new T
                {
                    ID = Convert.ToInt32(row["ID"]),
                    Abbreviation = HasAbbreviation ? row["Abbreviation"].ToString() : "",
                    Description = row["Description"].ToString()
                }).ToList();
            }
        }

        public IEnumerator<T> GetEnumerator() => Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A look-up table of ID, abbreviation and description.
    /// </summary>
    public class DefaultLookup<T> : EnhancedLookup<T> where T : DefaultLookupValue, new()
    {
        public DefaultLookup(string lookupName, string sortClause) : base(lookupName, sortClause) { }

        protected override bool HasAbbreviation => true;
    }

    /// <summary>
    /// A look-up table keyed by its identity column, read as ID and description.
    /// </summary>
    public class TableIdentityLookup<T> : EnhancedLookup<T> where T : DefaultLookupValue, new()
    {
        public TableIdentityLookup(string lookupName, string sortClause) : base(lookupName, sortClause) { }

        protected override bool HasAbbreviation => false;
    }
}
