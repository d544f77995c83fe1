using System;
using System.Linq;
using System.Reflection;
using DALRINOR.Common.DB.PCL;

namespace DALRINOR.Entity.Storage
{
    /// <summary>
    /// A database with its entity sets: each DBSet&lt;T&gt; property of a derived context is
    /// given its set when the context is made.
    /// </summary>
    public class DBContext
    {
        public DBContext(IDBConnectionProvider connectionProvider, ILanguageService languageService)
        {
            ConnectionProvider = connectionProvider;
            LanguageService = languageService;
            foreach (PropertyInfo property in GetType().GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DBSet<>)))
            {
                Type setType = typeof(DBSetInternal<>).MakeGenericType(property.PropertyType.GetGenericArguments());
                property.SetValue(this, Activator.CreateInstance(setType, this));
            }
        }

        public IDBConnectionProvider ConnectionProvider { get; }

        public ILanguageService LanguageService { get; }
    }
}
