/*
 * Holds one version's updates, grouped by the integer value of DBOMUpdaterBase.UpdateType and
 * filled by DBOMUpdaterBase.GatherUpdates.
 */
using System;
using System.Collections.Generic;

namespace DALRINOR.UpdatePackage
{
	[Obsolete("")]
	public class DBVersionUpdates
	{
		public Version Version { get; }

		public DBVersionUpdates(Version version)
		{
			Version = version;
			VersionUpdates = new Dictionary<int, List<DBUpdate>>();
		}

		public Dictionary<int, List<DBUpdate>> VersionUpdates { get; }
	}
}
