using System.Data.Common;
using DALRINOR.Entity.Storage;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// Hands out connections to one database.
    /// </summary>
    public interface IDBConnectionProvider
    {
        /// <summary>
        /// A new connection, handed back closed: the callers open it themselves (openConnection
        /// says that the caller opens it at once; the provider never opens it for them).
        /// </summary>
        DbConnection CreateConnection(bool openConnection = false);

        /// <summary>
        /// The SQL dialect of the database.
        /// </summary>
        ILanguageService LanguageService { get; }
    }
}
