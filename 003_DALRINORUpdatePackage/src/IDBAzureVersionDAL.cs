using System.Collections.Generic;
using DALRINOR.Common.DB.PCL;

namespace DALRINOR.UpdatePackage
{
	/// <summary>
	/// The table of database versions (DBAzureVersionDAL over GenericTSQLDAL).
	/// </summary>
	public interface IDBAzureVersionDAL : IDAL
	{
		bool IsTableInitialized();

		void InitializeTable();

		List<DBVersion> Retrieve();

		void Create(DBVersion item);

		void Delete(DBVersion item);
	}
}
