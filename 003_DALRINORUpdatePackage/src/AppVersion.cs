/*
 * Compares the version stored in the database's DBVersion table with the application's build
 * version. The instance overload takes CurrentAppVersion from the subclass, returns it, and passes
 * it to the static overload. The static overload creates the version table if it does not exist
 * before reading it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DALRINOR.UpdatePackage
{
	public abstract class AppVersion
	{
		public abstract Version CurrentAppVersion { get; }

		public static Version UninitializedDatabaseVersion => new Version(0, 0, 0, 0);

		public static Version InitializedDatabaseVersion => new Version(0, 0, 0, 1);

		public bool IsDatabaseUpToDate(out Version dbVersion, out Version currAppVersion, IDALApplicationUpdateProvider dal)
		{
			currAppVersion = CurrentAppVersion;
			return IsDatabaseUpToDate(out dbVersion, currAppVersion, dal);
		}

		public IReadOnlyDictionary<int, Version> Versions => new ReadOnlyDictionary<int, Version>(_Versions);

		protected readonly Dictionary<int, Version> _Versions = new Dictionary<int, Version>();

		public static bool IsDatabaseUpToDate(out Version dbVersion, Version buildVersion, IDALApplicationUpdateProvider dal)
		{
			if (!dal.DBVersion.IsTableInitialized())
			{
				dal.DBVersion.InitializeTable();
			}

			List<DBVersion> dbVersions = dal.DBVersion.Retrieve();
			if (!dbVersions.Any())
			{
				dbVersion = InitializedDatabaseVersion;
				return false;
			}

			// Only the last retrieved row counts; an unparsable version string gives a null DB,
			// which never equals the build version.
			dbVersion = dbVersions.Last().DB;
			return dbVersion == buildVersion;
		}
	}
}
