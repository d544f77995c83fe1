/*
 * Maps a class T onto one SQLite table by reflection. The constructor reads the table name and the
 * ColumnAttribute-marked properties once, and every statement is built from that cached list, so
 * column names, order and key flags agree between table creation, reads, inserts and deletes.
 * Values are passed as named parameters, while table and column names are placed inline inside
 * square brackets. The Key and Identity attributes decide the primary key clause, which columns an
 * insert skips and which columns a delete matches on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage.Core;

namespace DALRINOR.Entity.Storage.TSQL
{
    /// <summary>
    /// Stores entities of type T in the table that its TableAttribute names, one column for each
    /// property with a ColumnAttribute; the [Key] properties find a row. Over SQLite the table's
    /// schema name is not used.
    /// </summary>
    public class GenericTSQLDAL<T> : DALBase where T : new()
    {
        private readonly string _Table;
        /// <summary>
        /// Built once in the constructor in GetProperties order, and every statement lists its
        /// columns in this order. Properties without ColumnAttribute are never read or written.
        /// </summary>
        private readonly List<KeyValuePair<PropertyInfo, ColumnAttribute>> _Columns;

        public GenericTSQLDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider)
        {
            // T must carry TableAttribute: without it GetCustomAttribute returns null and reading
            // Name throws.
            _Table = typeof(T).GetCustomAttribute<TableAttribute>().Name;
            _Columns = (from p in typeof(T).GetProperties()
                        let c = p.GetCustomAttribute<ColumnAttribute>()
                        where c != null
                        select new KeyValuePair<PropertyInfo, ColumnAttribute>(p, c)).ToList();
        }

        private static bool IsKey(PropertyInfo p) => p.IsDefined(typeof(KeyAttribute));

        /// <summary>
        /// A missing IdentityAttribute gives null, which fails the == true test, so only an
        /// explicit IsAutoIncrement of true counts.
        /// </summary>
        private static bool IsAutoIncrement(PropertyInfo p) => p.GetCustomAttribute<IdentityAttribute>()?.IsAutoIncrement == true;

        private static string ColumnType(PropertyInfo p, ColumnAttribute c)
        {
            // ColumnAttribute.Size takes precedence over StringLength. With Size 0 and
            // [StringLength(50)], a DbType named String gives STRING(50); with neither, it gives
            // just STRING.
            int size = c.Size > 0 ? c.Size : p.GetCustomAttribute<StringLengthAttribute>()?.MaximumLength ?? 0;
            return c.DbType.ToString().ToUpperInvariant() + (size > 0 ? $"({size})" : string.Empty);
        }

        public bool IsTableInitialized()
        {
            // The table name is passed as a parameter and matched against sqlite_master, so this
            // check only makes sense on SQLite.
            return Convert.ToInt64(DALUtils.Inline.GetScalar(ConnectionProvider,
                "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @Name", "@Name", _Table)) > 0;
        }

        public void InitializeTable()
        {
            // An auto-increment column becomes INTEGER PRIMARY KEY AUTOINCREMENT whatever its
            // DbType or [Key] say; other [Key] columns add PRIMARY KEY to their own definition.
            IEnumerable<string> columns = _Columns.Select(c => $"[{c.Value.Name}] " + (IsAutoIncrement(c.Key)
                ? "INTEGER PRIMARY KEY AUTOINCREMENT"
                : ColumnType(c.Key, c.Value) + (IsKey(c.Key) ? " PRIMARY KEY" : string.Empty)));
            // IF NOT EXISTS leaves an existing table as it is, so columns added to T later are not
            // added to that table.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, $"CREATE TABLE IF NOT EXISTS [{_Table}] ({string.Join(", ", columns)})");
        }

        public List<T> Retrieve()
        {
            var items = new List<T>();
            // Every mapped column of every row is read, with no filter or ORDER BY, so rows come
            // back in whatever order the database gives.
            DataTable table = DALUtils.Inline.GetDataTable(ConnectionProvider,
                $"SELECT {string.Join(", ", _Columns.Select(c => $"[{c.Value.Name}]"))} FROM [{_Table}]");
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (var c in _Columns)
                {
                    object value = row[c.Value.Name];
                    // A NULL column leaves the property at whatever value new T() gave it.
                    if (value is DBNull) continue;
                    // A Nullable<X> property is converted to X. A value already of that type is
                    // set as is; anything else goes through Convert.ChangeType, so an Int64 of 5
                    // read into an int property becomes 5, and an out-of-range value throws.
                    Type type = Nullable.GetUnderlyingType(c.Key.PropertyType) ?? c.Key.PropertyType;
                    c.Key.SetValue(item, type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Inserts the entity; an auto-increment key gets the number the database gave the row.
        /// </summary>
        public void Create(T item)
        {
            // Auto-increment columns are left out so the database assigns them. Values are bound
            // as @p0, @p1, and so on, in the same order as the column list.
            var columns = _Columns.Where(c => !IsAutoIncrement(c.Key)).ToList();
            var parameters = new List<object>();
            for (int i = 0; i < columns.Count; i++)
            {
                parameters.Add("@p" + i);
                parameters.Add(columns[i].Key.GetValue(item));
            }
            // The INSERT and last_insert_rowid() are sent as one command, and the scalar returned
            // is the rowid from the trailing SELECT.
            object id = DALUtils.Inline.GetScalar(ConnectionProvider,
                $"INSERT INTO [{_Table}] ({string.Join(", ", columns.Select(c => $"[{c.Value.Name}]"))}) " +
                $"VALUES ({string.Join(", ", columns.Select((c, i) => "@p" + i))}); SELECT last_insert_rowid();",
                parameters.ToArray());

            // Only the first auto-increment property receives the id, converted to its declared
            // type (a rowid of 12 becomes int 12). With no such property, the id is dropped.
            PropertyInfo identity = _Columns.Select(c => c.Key).FirstOrDefault(IsAutoIncrement);
            if (identity != null)
                identity.SetValue(item, Convert.ChangeType(id, identity.PropertyType));
        }

        /// <summary>
        /// Deletes the row with the entity's key.
        /// </summary>
        public void Delete(T item)
        {
            // Every [Key] column is joined into the WHERE clause with AND. For example, keys A and
            // B give WHERE [A] = @k0 AND [B] = @k1.
            var keys = _Columns.Where(c => IsKey(c.Key)).ToList();
            var parameters = new List<object>();
            for (int i = 0; i < keys.Count; i++)
            {
                parameters.Add("@k" + i);
                parameters.Add(keys[i].Key.GetValue(item));
            }
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                $"DELETE FROM [{_Table}] WHERE {string.Join(" AND ", keys.Select((c, i) => $"[{c.Value.Name}] = @k{i}"))}",
                parameters.ToArray());
        }
    }
}
