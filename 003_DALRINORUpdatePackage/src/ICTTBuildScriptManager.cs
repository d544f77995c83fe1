/*
 * Stores SQL script files per container key and version. Implementations deploy a file, read its
 * commands back for execution, and clear a version's scripts.
 */
using System;
using System.Collections.Generic;
using DALRINOR.Common.DB.PCL;

namespace DALRINOR.UpdatePackage
{
	public interface ICTTBuildScriptManager
	{
		IEnumerable<string> ReadCommands(IDBConnectionProvider connInfo, string fileName, Version version);

		void DeployScriptFile(string containerKey, string filePath, string fileName, Version version);

		void ClearScripts(string containerKey, Version version);
	}
}
