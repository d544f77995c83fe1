using System;
using System.Data;

namespace DALRINOR.Entity.Storage.Core
{
    /// <summary>
    /// The table an entity class is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name, string schema)
        {
            Name = name;
            Schema = schema;
        }

        public string Name { get; }

        public string Schema { get; }

        public bool IncludeSettingsTable { get; set; }

        public bool IncludeCustomFieldsTable { get; set; }

        public bool IsDataCollectEditable { get; set; }
    }

    /// <summary>
    /// The column a property is stored in, with its database type (and size, 0 when it has none).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAttribute : Attribute
    {
        public ColumnAttribute(string name, SqlDbType dbType, int size = 0)
        {
            Name = name;
            DbType = dbType;
            Size = size;
        }

        public string Name { get; }

        public SqlDbType DbType { get; }

        public int Size { get; }
    }

    /// <summary>
    /// Marks the key column: isAutoIncrement when the database numbers the rows itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IdentityAttribute : Attribute
    {
        public IdentityAttribute(bool isAutoIncrement)
        {
            IsAutoIncrement = isAutoIncrement;
        }

        public bool IsAutoIncrement { get; }
    }
}
