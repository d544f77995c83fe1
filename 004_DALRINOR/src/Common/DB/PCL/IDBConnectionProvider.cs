using System.Data.Common;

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
    }
}
