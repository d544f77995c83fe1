using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.PCL;
using DALRINOR.Entity.Storage.TSQL;
using DALRINOR.UpdatePackage;
using Xunit;

namespace Tests.UpdatePackage
{
    public class UpdatePackageTests
    {
        class App : AppVersion
        {
            public override Version CurrentAppVersion => new Version(1, 2, 0, 0);
        }

        class AppDAL : IDALApplicationUpdateProvider
        {
            public AppDAL(IDBConnectionProvider provider)
            {
                ConnectionProvider = provider;
                DBVersion = new DBAzureVersionDAL(provider);
            }
            public IDBConnectionProvider ConnectionProvider { get; }
            public IDBAzureVersionDAL DBVersion { get; }
            public Dictionary<int, List<DBUpdate>> DBInitializer { get; } = new Dictionary<int, List<DBUpdate>>();
        }

        class Updater : DBOMUpdaterBase
        {
            readonly Version _Version;
            readonly List<DBUpdate> _Tables, _Data;
            public Updater(Version version, List<DBUpdate> tables, List<DBUpdate> data) { _Version = version; _Tables = tables; _Data = data; }
            public override Version ApplyVersion => _Version;
            protected override List<DBUpdate> TableUpdates() => _Tables;
            protected override List<DBUpdate> DataUpdates() => _Data;
        }

        class Scripts : ICTTBuildScriptManager
        {
            public readonly Dictionary<string, string[]> Files = new Dictionary<string, string[]>();
            public IEnumerable<string> ReadCommands(IDBConnectionProvider connInfo, string fileName, Version version) => Files[version + "/" + fileName];
            /// <summary>
            /// Deploy and clear do nothing, so only ReadCommands affects these tests.
            /// </summary>
            public void DeployScriptFile(string containerKey, string filePath, string fileName, Version version) { }
            public void ClearScripts(string containerKey, Version version) { }
        }

        /// <summary>
        /// Gives Pack&lt;T&gt; a type argument.
        /// </summary>
        class Package : global::DALRINOR.UpdatePackage.UpdatePackage { }

        /// <summary>
        /// Each call names a new GUID file in the temp folder.
        /// </summary>
        static SQLiteConnectionProvider NewDatabase() =>
            new SQLiteConnectionProvider(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db"));

        /// <summary>
        /// Wraps inline SQL as an update; order defaults to 0 and decides the run order of data
        /// updates within one version.
        /// </summary>
        static DBUpdate Text(string sql, int order = 0) => new DBUpdate(DBUpdate.TextLocation.Text, sql) { Order = order };

        /// <summary>
        /// Reads Item names in rowid order, which follows insertion, so the result shows the order
        /// in which the updates ran.
        /// </summary>
        static List<string> Names(IDBConnectionProvider db) =>
            DALUtils.Inline.GetDataTable(db, "SELECT Name FROM Item ORDER BY rowid").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToList();

        [Fact]
        public void DatabaseUpToDateCheckCreatesTheVersionTable()
        {
            var db = NewDatabase();
            var dal = new AppDAL(db);
            // A fresh database has no version table yet.
            Assert.False(dal.DBVersion.IsTableInitialized());

            // The instance check creates the version table, reports the initialized version as the
            // database version and returns false because it is below 1.2.0.0.
            Assert.False(new App().IsDatabaseUpToDate(out Version dbVersion, out Version appVersion, dal));
            Assert.True(dal.DBVersion.IsTableInitialized());
            Assert.Equal(AppVersion.InitializedDatabaseVersion, dbVersion);
            Assert.Equal(new Version(1, 2, 0, 0), appVersion);

            dal.DBVersion.Create(new DBVersion { DBVersionString = "1.1.0.0" });
            Assert.False(AppVersion.IsDatabaseUpToDate(out dbVersion, appVersion, dal));
            Assert.Equal(new Version(1, 1, 0, 0), dbVersion);

            // Writing the app version into the table makes the next check pass with equal
            // versions.
            DBUpdateHelper.UpdateDBVersion(appVersion, dal.DBVersion);
            Assert.True(new App().IsDatabaseUpToDate(out dbVersion, out appVersion, dal));
            Assert.Equal(appVersion, dbVersion);
        }

        [Fact]
        public void DatabaseVersionIsRecordedInOneRow()
        {
            var db = NewDatabase();
            var versions = new DBAzureVersionDAL(db);
            versions.InitializeTable();

            // On an empty table this inserts the single row, with MinAppVersion 0.0.0.0.
            DBUpdateHelper.UpdateDBVersion(new Version(2, 0, 1, 0), versions);
            var row = versions.Retrieve().Single();
            Assert.Equal(new Version(2, 0, 1, 0), row.DB);
            Assert.Equal(new Version(0, 0, 0, 0), row.MinAppVersion);

            // Sets the other columns by hand so the next update can show that it rewrites only the
            // version string and keeps MinAppVersion and Status in the same single row.
            DALUtils.Inline.ExecuteNonQuery(db, "UPDATE DBVersion SET MinAppVersion = @Min, Status = 3", "@Min", "1.5.0.0");
            DBUpdateHelper.UpdateDBVersion(new Version(2, 1, 0, 0), versions);
            row = versions.Retrieve().Single();
            Assert.Equal("2.1.0.0", row.DBVersionString);
            Assert.Equal(new Version(1, 5, 0, 0), row.MinAppVersion);
            Assert.Equal(3, row.Status);
        }

        [Fact]
        public void GatheredUpdatesApplyInVersionTypeAndOrderInOneTransaction()
        {
            var db = NewDatabase();
            var scripts = new Scripts();
            scripts.Files["1.2.0.0/fill.sql"] = new[] { "INSERT INTO Item (Name) VALUES ('from script')" };
            var updaters = new List<DBOMUpdaterBase>
            {
                new Updater(new Version(1, 2, 0, 0), new List<DBUpdate>(),
                    new List<DBUpdate> { new DBUpdate(DBUpdate.TextLocation.File, "fill.sql") }),
                new Updater(new Version(1, 1, 0, 0), new List<DBUpdate> { Text("CREATE TABLE Item (Name TEXT)") },
                    new List<DBUpdate> { Text("INSERT INTO Item (Name) VALUES ('second')", 2), Text("INSERT INTO Item (Name) VALUES ('first')", 1) }),
                new Updater(new Version(1, 0, 0, 0), new List<DBUpdate> { Text("CREATE TABLE Old (X INT)") }, new List<DBUpdate>()),
            };

            var updates = new Dictionary<Version, DBVersionUpdates>();
            DBUpdateHelper.GatherUpdates(new Version(1, 0, 0, 0), updates, updaters);
            Assert.Equal(new[] { new Version(1, 1, 0, 0), new Version(1, 2, 0, 0) }, updates.Keys.OrderBy(v => v));

            DBUpdateHelper.ApplyUpdates(updates, db, new SchemaDAL(), new AppScriptProvider(new string[0], scripts));
            Assert.Equal(new[] { "first", "second", "from script" }, Names(db));

            // A failing statement in a later version takes back every version of the call.
            var failing = new Dictionary<Version, DBVersionUpdates>();
            DBUpdateHelper.GatherUpdates(new Version(1, 2, 0, 0), failing, new List<DBOMUpdaterBase>
            {
                new Updater(new Version(1, 3, 0, 0), new List<DBUpdate> { Text("CREATE TABLE Added (X INT)") },
                    new List<DBUpdate> { Text("INSERT INTO Item (Name) VALUES ('third')") }),
                new Updater(new Version(1, 4, 0, 0), new List<DBUpdate> { Text("CREATE TABLE Broken (") }, new List<DBUpdate>()),
            });
            var ex = Assert.Throws<DALRINORCommonPortableException>(() =>
                DBUpdateHelper.ApplyUpdates(failing, db, new SchemaDAL(), new AppScriptProvider(new string[0], scripts)));
            // The failure arrives wrapped, and the underlying error is kept as InnerException.
            Assert.NotNull(ex.InnerException);
            Assert.Equal(new[] { "first", "second", "from script" }, Names(db));
            Assert.Equal(0L, DALUtils.Inline.GetScalar(db, "SELECT COUNT(*) FROM sqlite_master WHERE name = @Name", "@Name", "Added"));
        }

        [Fact]
        public void FolderIsPackedIntoAZip()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Scripts"));
            File.WriteAllText(Path.Combine(folder, "Scripts", "1.sql"), "CREATE TABLE A (X INT)");
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "update");
            var name = "pkg" + Guid.NewGuid().ToString("N");
            // Places a file holding "stale" at <name>_package.zip in the temp folder; the
            // assertions then require a valid zip of the folder, not that text.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), name + "_package.zip"), "stale");

            Package package = global::DALRINOR.UpdatePackage.UpdatePackage.Pack<Package>(folder, name);

            Assert.Equal(name, package.PackageName);
            using (var zip = new ZipArchive(new MemoryStream(package.Package)))
            {
                // Names are normalized to forward slashes and sorted ordinally, so the check holds
                // for either separator; paths stay relative to the packed folder.
                Assert.Equal(new[] { "Scripts/1.sql", "readme.txt" }, zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal));
                using (var reader = new StreamReader(zip.GetEntry("readme.txt").Open()))
                    Assert.Equal("update", reader.ReadToEnd());
            }
        }
    }
}
