/*
 * Collects one version's schema and data changes into a shared dictionary keyed by the integer
 * value of UpdateType. Subclasses set ApplyVersion and override any of the five protected hooks,
 * each of which returns an empty list by default. GatherUpdates calls the hooks in a fixed order.
 * It stores each hook's list under that hook's key, or appends the list to one already there.
 * Several updaters for the same version can therefore fill one dictionary.
 */
using System;
using System.Collections.Generic;

namespace DALRINOR.UpdatePackage
{
	[Obsolete("")]
	public abstract class DBOMUpdaterBase
	{
		public enum UpdateType
		{
			Table = 0,
			ForeignKey = 1,
			Data = 2,
			View = 3,
			StoredProc = 4,
		}
		public abstract Version ApplyVersion { get; }

		public void GatherUpdates(Dictionary<int, List<DBUpdate>> updates)
		{
			List<DBUpdate> values = TableUpdates();
			// When the key is new, the returned list object itself is stored, so later updaters
			// for the same key append into that same list.
			if (!updates.TryGetValue((int)UpdateType.Table, out List<DBUpdate> tableOnlyUpdates))
			{
				updates.Add((int)UpdateType.Table, values);
			}
			else
			{
				tableOnlyUpdates.AddRange(values);
			}

			values = ForeignKeyUpdates();
			if (!updates.TryGetValue((int)UpdateType.ForeignKey, out tableOnlyUpdates))
			{
				updates.Add((int)UpdateType.ForeignKey, values);
			}
			else
			{
				tableOnlyUpdates.AddRange(values);
			}

			values = DataUpdates();
			if (!updates.TryGetValue((int)UpdateType.Data, out tableOnlyUpdates))
			{
				updates.Add((int)UpdateType.Data, values);
			}
			else
			{
				tableOnlyUpdates.AddRange(values);
			}

			values = ViewUpdates();
			if (!updates.TryGetValue((int)UpdateType.View, out tableOnlyUpdates))
			{
				updates.Add((int)UpdateType.View, values);
			}
			else
			{
				tableOnlyUpdates.AddRange(values);
			}

			values = StoredProcUpdates();
			if (!updates.TryGetValue((int)UpdateType.StoredProc, out tableOnlyUpdates))
			{
				updates.Add((int)UpdateType.StoredProc, values);
			}
			else
			{
				tableOnlyUpdates.AddRange(values);
			}
		}

		protected virtual List<DBUpdate> TableUpdates()
		{
			return new List<DBUpdate>();
		}

		protected virtual List<DBUpdate> ForeignKeyUpdates()
		{
			return new List<DBUpdate>();
		}
		protected virtual List<DBUpdate> StoredProcUpdates()
		{
			return new List<DBUpdate>();
		}

		protected virtual List<DBUpdate> DataUpdates()
		{
			return new List<DBUpdate>();
		}

		protected virtual List<DBUpdate> ViewUpdates()
		{
			return new List<DBUpdate>();
		}
	}
}
