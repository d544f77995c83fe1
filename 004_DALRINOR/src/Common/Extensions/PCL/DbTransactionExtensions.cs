using System.Data.Common;

namespace DALRINOR.Common.Extensions.PCL
{
    public static class DbTransactionExtensions
    {
        /// <summary>
        /// A command on the transaction's connection that runs in the transaction.
        /// </summary>
        public static DbCommand CreateCommand(this DbTransaction transaction)
        {
            DbCommand command = transaction.Connection.CreateCommand();
            command.Transaction = transaction;
            return command;
        }
    }
}
