using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// One row of a look-up table; shown by its description.
    /// </summary>
    public class LookupValue
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description; }
    }

    /// <summary>
    /// The values of one look-up table, read through the module's connection provider on first use
    /// and kept after that.
    /// </summary>
    public class Lookup<T> : IEnumerable<T> where T : LookupValue, new()
    {
        private readonly string _Table;
        private readonly Func<IDBConnectionProvider> _ConnectionProvider;
        private List<T> _Values;

        public Lookup(string table, Func<IDBConnectionProvider> connectionProvider)
        {
            _Table = table;
            _ConnectionProvider = connectionProvider;
        }

        private List<T> Values
        {
            get
            {
                if (_Values == null)
                {
                    _Values = new List<T>();
                    using (DataTable dt = DALUtils.Inline.GetDataTable(_ConnectionProvider(), "SELECT ID, Description FROM " + _Table + " ORDER BY ID"))
                    {
                        foreach (DataRow row in dt.Rows)
                            _Values.Add(new T { ID = int.Parse(row["ID"].ToString()), Description = row["Description"].ToString() });
                    }
                }
                return _Values;
            }
        }

        public T GetByID(int id)
        {
            return Values.FirstOrDefault(v => v.ID == id);
        }

        /// <summary>
        /// The values in ID order, for lists to choose from.
        /// </summary>
        public IEnumerator<T> GetEnumerator() => Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
