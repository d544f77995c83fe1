using System;
using System.Data.Common;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// Base of the data access objects: keeps the connection provider they were made with.
    /// </summary>
    public abstract partial class DALBase : IDAL
    {
        protected DALBase(IDBConnectionProvider connectionProvider)
        {
            ConnectionProvider = connectionProvider;
        }

        public IDBConnectionProvider ConnectionProvider { get; }

        [ThreadStatic]
        private static DbTransaction _CurrentTransaction;

        /// <summary>
        /// The transaction that ExecuteDbTransaction is running on this thread, or null: statements
        /// that get only the connection provider (ISchemaDAL) join it.
        /// </summary>
        public static DbTransaction CurrentTransaction => _CurrentTransaction;

        /// <summary>
        /// Runs the action in one transaction on a new connection: committed when the action
        /// returns, rolled back (and the exception passed on) when it throws.
        /// </summary>
        public static void ExecuteDbTransaction(Action<DbTransaction> transactionAction, IDBConnectionProvider connectionProvider)
        {
            using (DbConnection connection = connectionProvider.CreateConnection(true))
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    DbTransaction outer = _CurrentTransaction;
                    _CurrentTransaction = transaction;
                    try
                    {
                        transactionAction(transaction);
                        transaction.Commit();
                    }
                    catch
                    {
                        transaction.Rollback();
                        throw;
                    }
                    finally
                    {
                        _CurrentTransaction = outer;
                    }
                }
            }
        }
    }
}
