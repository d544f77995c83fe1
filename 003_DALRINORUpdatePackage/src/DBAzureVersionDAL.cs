/*
 * Provides the generic T-SQL data access for DBVersion rows through IDBAzureVersionDAL, using the
 * supplied connection provider.
 */
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage.Core;
using DALRINOR.Entity.Storage.TSQL;

namespace DALRINOR.UpdatePackage
{
	public class DBAzureVersionDAL : GenericTSQLDAL<DBVersion>, IDBAzureVersionDAL
	{
		public DBAzureVersionDAL(IDBConnectionProvider connectionProvider) :
			base(connectionProvider)
		{
		}
	}
}
