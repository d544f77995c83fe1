using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;
using DALRINOR.Common.PCL;
using DALRINOR.Entity.Storage.Core;

namespace DALRINOR.UpdatePackage
{
	public static class DBUpdateHelper
	{
		/// <summary>
		/// Set the DB version in the database itself...
		/// Should be safe, as this will never get called anytime any other changes apply... But if it does, it will update the version to the latest built version.
		/// </summary>
		public static void UpdateDBVersion(System.Version currAppVersion, IDBAzureVersionDAL dbVersionDAL)
		{
			//Set the data portal's dbVersion to match that of the app.
			List<DBVersion> dbVersions = dbVersionDAL.Retrieve();
			if (dbVersions.Any())
			{
				dbVersionDAL.Delete(dbVersions.First());
				DBVersion first = dbVersions.First();
				first.DBVersionString = currAppVersion.ToString();
				dbVersionDAL.Create(first);
			}
			else
			{
				dbVersionDAL.Create(new DBVersion { DBVersionString = currAppVersion.ToString() });
			}
		}

		[Obsolete]
		/// <summary>
		/// Updated for <see cref="DBUpdate"/>
		/// </summary>
		public static void ApplyUpdates(Dictionary<Version, DBVersionUpdates> updates, IDBConnectionProvider connectionProvider, ISchemaDAL schemaUtils, AppScriptProvider scriptsLocator)
		{
			// Runs inside one transaction, so a failure in any version rolls back every version
			// applied in this call.
			void transactionAction(DbTransaction transaction)
			{
				try
				{
					//Must apply in version order starting at the beginning...
					foreach (KeyValuePair<Version, DBVersionUpdates> version in updates.OrderBy(kvp => kvp.Key))
					{
						Version currentVersion = version.Key;
						DBVersionUpdates versionToApply = version.Value;
						// Type keys run in ascending order, which follows the UpdateType values.
						foreach (KeyValuePair<int, List<DBUpdate>> typeUpdates in versionToApply.VersionUpdates.OrderBy(kvp => kvp.Key))
						{
							DBOMUpdaterBase.UpdateType type = (DBOMUpdaterBase.UpdateType)typeUpdates.Key;
							List<DBUpdate> typeUpdatesValue = typeUpdates.Value;
							ApplyUpdates(typeUpdatesValue, connectionProvider, schemaUtils, scriptsLocator, currentVersion, transaction);
						}
					}
				}
				catch (Exception ex)
				{
					throw new DALRINORCommonPortableException("Failed to properly apply database updates.", ex);
				}
			}

			DALBase.ExecuteDbTransaction(transactionAction, connectionProvider);
		}

		private static void ApplyUpdates(List<DBUpdate> typeUpdates, IDBConnectionProvider connectionProvider, ISchemaDAL schemaUtils, AppScriptProvider scriptsLocator, Version currentUpdateBeingApplied, DbTransaction transaction)
		{
			//Must run tables in given order
			foreach (DBUpdate update in typeUpdates.OrderBy(up => up.Order))
			{
				// The command made here is only disposed; the statements themselves run through
				// schemaUtils.
				using (transaction.CreateCommand())
				{
					switch (update.UpdateType)
					{
						case DBUpdate.TextLocation.Text:
							schemaUtils.ExecuteSchemaChange(connectionProvider, update.UpdateText);
							break;
						case DBUpdate.TextLocation.File:
							// Reads the script's commands from the container kept for the version
							// being applied.
							IEnumerable<string> commands = scriptsLocator.ScriptContainerDestination.ReadCommands(connectionProvider, update.UpdateText, currentUpdateBeingApplied);
							schemaUtils.ExecuteSqlScriptFile(connectionProvider, commands);
							break;
						default:
							// Thrown for any TextLocation value other than Text or File.
							throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		/// <summary>
		/// Updated for <see cref="UpdatePackage"/>
		/// </summary>
		public static void GatherUpdates(Version currentDBVersion, Dictionary<Version, DBVersionUpdates> versionsUpdates, List<DBOMUpdaterBase> list)
		{
#pragma warning disable 612

			foreach (DBOMUpdaterBase updater in list)
			{
				//Verify the version is greater than the current db version...
				if (currentDBVersion < updater.ApplyVersion)
				{
					if (!versionsUpdates.TryGetValue(updater.ApplyVersion, out DBVersionUpdates versionUpdates))
					{
						versionUpdates = new DBVersionUpdates(updater.ApplyVersion);
						updater.GatherUpdates(versionUpdates.VersionUpdates);
						versionsUpdates.Add(updater.ApplyVersion, versionUpdates);
					}
					else
					{
						updater.GatherUpdates(versionUpdates.VersionUpdates);
					}
				}
			}
#pragma warning restore 612
		}
	}
}
