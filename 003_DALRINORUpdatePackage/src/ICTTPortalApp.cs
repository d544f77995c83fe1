/*
 * Declares the update data access an application provides: the DBVersion table and initial updates
 * keyed by type. It also declares an interface that gathers updates keyed by version.
 */
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage.Core;
using System;
using System.Collections.Generic;

namespace DALRINOR.UpdatePackage
{
	public interface IDALApplicationUpdateProvider : IDAL
	{
		IDBAzureVersionDAL DBVersion { get; }
		Dictionary<int, List<DBUpdate>> DBInitializer { get; }
	}

#pragma warning disable 612
	[Obsolete("")]
	public interface IDALOMUpdater
	{
		[Obsolete("")]
		void GatherUpdates(Version currentDBVersion, Dictionary<Version, DBVersionUpdates> versionsUpdates);
	}
#pragma warning restore 612
}
