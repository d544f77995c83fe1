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
}
