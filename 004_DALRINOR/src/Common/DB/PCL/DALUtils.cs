/*
 * Runs one parameterized statement at a time. Each public overload picks where the connection
 * comes from: a provider, an already open connection, or a transaction. It then hands a delegate
 * to one of the two Run helpers. The provider form of Run creates, opens and disposes its own
 * connection, and can wrap the statement in a new transaction. The connection form builds the
 * command, binds the name/value pairs and calls the delegate, which fills a table, reads a scalar
 * or counts rows. Overloads given a connection or transaction leave opening, committing and
 * closing to the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using DALRINOR.Common.Extensions.PCL;

namespace DALRINOR.Common.DB.PCL
{
    public static class DALUtils
    {
        /// <summary>
        /// One statement run at once. The parameters come in name/value pairs:
        /// "@ID", 5, "@Name", "x", ...
        /// </summary>
        public static class Inline
        {
            public static DataTable GetDataTable(IDBConnectionProvider connectionProvider, string commandText, params object[] parameters)
            {
                return Run(connectionProvider, false, commandText, parameters, Fill);
            }

            /// <summary>
            /// Runs inside the caller's transaction, so it sees that transaction's uncommitted
            /// writes; the connection must stay open until this returns.
            /// </summary>
            public static DataTable GetDataTable(DbTransaction transaction, string commandText, params object[] parameters)
            {
                return Run(transaction.Connection, transaction, commandText, parameters, Fill);
            }

            /// <summary>
            /// The first row, or null when there is none.
            /// </summary>
            public static DataRow GetDataRow(IDBConnectionProvider connectionProvider, string commandText, params object[] parameters)
            {
                DataTable table = GetDataTable(connectionProvider, commandText, parameters);
                return table.Rows.Count > 0 ? table.Rows[0] : null;
            }

            public static object GetScalar(IDBConnectionProvider connectionProvider, string commandText, params object[] parameters)
            {
                // ExecuteScalar returns the first column of the first row: null when there is no
                // row, DBNull when that cell is NULL.
                return Run(connectionProvider, false, commandText, parameters, c => c.ExecuteScalar());
            }

            public static object GetScalar(DbTransaction transaction, string commandText, params object[] parameters)
            {
                return Run(transaction.Connection, transaction, commandText, parameters, c => c.ExecuteScalar());
            }

            public static int ExecuteNonQuery(IDBConnectionProvider connectionProvider, string commandText, params object[] parameters)
            {
                return ExecuteNonQuery(connectionProvider, false, commandText, parameters);
            }

            /// <summary>
            /// useTransaction: the statement runs in a transaction of its own, so a text of several
            /// statements is written whole or not at all.
            /// </summary>
            public static int ExecuteNonQuery(IDBConnectionProvider connectionProvider, bool useTransaction, string commandText, params object[] parameters)
            {
                return Run(connectionProvider, useTransaction, commandText, parameters, c => c.ExecuteNonQuery());
            }

            public static int ExecuteNonQuery(DbConnection connection, string commandText, params object[] parameters)
            {
                // The connection must already be open; it is neither opened nor closed here.
                return Run(connection, null, commandText, parameters, c => c.ExecuteNonQuery());
            }

            public static int ExecuteNonQuery(DbTransaction transaction, string commandText, params object[] parameters)
            {
                return Run(transaction.Connection, transaction, commandText, parameters, c => c.ExecuteNonQuery());
            }

            private static DataTable Fill(DbCommand command)
            {
                // Filled by hand, not by DataTable.Load, so the key columns of a joined query
                // put no unique constraint on the rows.
                DataTable table = new DataTable();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // A repeated column name gets "1" appended until it is free: the first ID
                        // stays ID, the second becomes ID1, and a third tries ID1, finds it taken
                        // and becomes ID11.
                        string name = reader.GetName(i);
                        while (table.Columns.Contains(name)) name += "1";
                        table.Columns.Add(name, reader.GetFieldType(i));
                    }
                    // One buffer is reused for every row; Rows.Add copies its values into the new
                    // row, so refilling it on the next read leaves earlier rows intact.
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                }
                return table;
            }

            private static T Run<T>(IDBConnectionProvider connectionProvider, bool useTransaction, string commandText, object[] parameters, Func<DbCommand, T> action)
            {
                using (DbConnection connection = connectionProvider.CreateConnection(true))
                {
                    // The provider hands the connection back closed, so it is opened here; the
                    // using closes it once the result is returned.
                    connection.Open();
                    if (!useTransaction)
                    {
                        return Run(connection, null, commandText, parameters, action);
                    }
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        // Commit is reached only when the action returns; if it throws, the
                        // transaction is disposed without a commit and the exception passes on.
                        T result = Run(connection, transaction, commandText, parameters, action);
                        transaction.Commit();
                        return result;
                    }
                }
            }

            private static T Run<T>(DbConnection connection, DbTransaction transaction, string commandText, object[] parameters, Func<DbCommand, T> action)
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = commandText;
                    command.Transaction = transaction;
                    // Parameters are read two at a time, name then value: "@ID", 5, "@Name", "x"
                    // binds @ID to 5 and @Name to "x". A null array binds none.
                    for (int i = 0; parameters != null && i < parameters.Length; i += 2)
                    {
                        command.AddParameterWithValue((string)parameters[i], parameters[i + 1]);
                    }
                    // The command is disposed as soon as the action returns, so the action must
                    // finish all its reading within the call.
                    return action(command);
                }
            }
        }
    }
}
