using System.Data.Common;
using DALRINOR.Entity.Storage;
using Mono.Data.Sqlite;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// Connections to a SQLite database file through Mono.Data.Sqlite. Column values come back
    /// in the .NET type of each column's declared type (INT: Int32, INTEGER: Int64, DECIMAL:
    /// Decimal, BIT: Boolean, DATETIME: DateTime, TEXT/VARCHAR: String).
    /// </summary>
    public class SQLiteConnectionProvider : IDBConnectionProvider
    {
        public SQLiteConnectionProvider(string databaseFile)
        {
            ConnectionString = new SqliteConnectionStringBuilder { DataSource = databaseFile }.ConnectionString;
        }

        public string ConnectionString { get; }

        public DbConnection CreateConnection(bool openConnection = false)
        {
            return new SqliteConnection(ConnectionString);
        }

        public ILanguageService LanguageService { get; } = new SQLiteLanguageService();
    }
}
