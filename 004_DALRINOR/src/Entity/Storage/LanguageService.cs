using DALRINOR.Common.DB.PCL;

namespace DALRINOR.Entity.Storage
{
    /// <summary>
    /// The SQL dialect of a database.
    /// </summary>
    public interface ILanguageService
    {
        string QuoteName(string name);
    }

    public class SQLiteLanguageService : ILanguageService
    {
        public string QuoteName(string name) => "[" + name.Replace("]", "]]") + "]";
    }

    public static class DBConnectionProviderLanguage
    {
        extension(IDBConnectionProvider connectionProvider)
        {
            /// <summary>
            /// The dialect of the provider's database (the providers here are SQLite).
            /// </summary>
            public ILanguageService LanguageService => new SQLiteLanguageService();
        }
    }
}
