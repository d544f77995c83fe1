using System.Reflection;
using DALRINOR.Entity.Storage.Core;

namespace DALRINOR.Entity.Storage
{
    /// <summary>
    /// The rows of one entity table, with the custom fields defined on it.
    /// </summary>
    public abstract class DBSet
    {
        internal DBSet(DBContext context, TableAttribute table)
        {
            CustomFieldHelper = new CustomFieldHelper(context, table);
        }

        public CustomFieldHelper CustomFieldHelper { get; }
    }

    public abstract class DBSet<T> : DBSet where T : CustomDataEntity
    {
        internal DBSet(DBContext context) : base(context, typeof(T).GetCustomAttribute<TableAttribute>()) { }
    }

    public class DBSetInternal<T> : DBSet<T> where T : CustomDataEntity
    {
        public DBSetInternal(DBContext context) : base(context) { }
    }
}
