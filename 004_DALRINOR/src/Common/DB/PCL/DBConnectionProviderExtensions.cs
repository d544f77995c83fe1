/*
 * Lets a provider run a query directly; the call passes unchanged to DALUtils.Inline.GetDataTable.
 */
using System.Data;

namespace DALRINOR.Common.DB.PCL
{
    public static class DBConnectionProviderExtensions
    {
        public static DataTable GetDataTable(this IDBConnectionProvider connectionProvider, string commandText, params object[] parameters)
        {
            return DALUtils.Inline.GetDataTable(connectionProvider, commandText, parameters);
        }
    }
}
