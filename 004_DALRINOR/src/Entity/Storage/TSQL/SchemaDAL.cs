/*
 * Executes schema statements one at a time, either inside the transaction DALBase currently holds
 * or on a new connection that is disposed afterwards. ExecuteSchemaChange wraps a single statement
 * as a one-item script. The transaction is used only when its connection string equals that of a
 * connection made by the given provider.
 */
using System.Collections.Generic;
using System.Data.Common;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage.Core;

namespace DALRINOR.Entity.Storage.TSQL
{
    /// <summary>
    /// Runs schema changes in the transaction that DALBase.ExecuteDbTransaction holds open on the
    /// same database, or else on a connection of their own.
    /// </summary>
    public class SchemaDAL : ISchemaDAL
    {
        public void ExecuteSchemaChange(IDBConnectionProvider connectionProvider, string commandText)
        {
            ExecuteSqlScriptFile(connectionProvider, new[] { commandText });
        }

        /// <summary>
        /// Only the connection strings are compared. The provider's string is read from a throwaway
        /// connection that is disposed without Open being called on it.
        /// </summary>
        private static bool SameDatabase(DbConnection connection, IDBConnectionProvider connectionProvider)
        {
            using (DbConnection other = connectionProvider.CreateConnection())
                return other.ConnectionString == connection.ConnectionString;
        }

        public void ExecuteSqlScriptFile(IDBConnectionProvider connectionProvider, IEnumerable<string> commands)
        {
            DbTransaction transaction = DALBase.CurrentTransaction;
            if (transaction != null && SameDatabase(transaction.Connection, connectionProvider))
            {
                foreach (string command in commands)
                    DALUtils.Inline.ExecuteNonQuery(transaction, command);
                return;
            }

            // Statements run in order on this one connection. A failing statement throws and ends
            // the loop, so the later ones are not run; the using block still disposes the
            // connection.
            using (DbConnection connection = connectionProvider.CreateConnection(true))
            {
                connection.Open();
                foreach (string command in commands)
                    DALUtils.Inline.ExecuteNonQuery(connection, command);
            }
        }
    }
}
