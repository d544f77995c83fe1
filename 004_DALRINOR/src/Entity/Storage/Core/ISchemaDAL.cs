using System.Collections.Generic;
using DALRINOR.Common.DB.PCL;

namespace DALRINOR.Entity.Storage.Core
{
    /// <summary>
    /// Runs schema changes (statements or the commands of a script file) on a database.
    /// </summary>
    public interface ISchemaDAL
    {
        void ExecuteSchemaChange(IDBConnectionProvider connectionProvider, string commandText);

        void ExecuteSqlScriptFile(IDBConnectionProvider connectionProvider, IEnumerable<string> commands);
    }
}
