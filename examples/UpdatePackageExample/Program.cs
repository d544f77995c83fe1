using System;
using System.Collections.Generic;
using System.IO;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage.TSQL;
using DALRINOR.UpdatePackage;

// Brings a SQLite database (the file named on the command line, or a new one) up to the app's
// version with the app's updates, records the version, and packs the scripts folder.
static class Program
{
    class ExampleApp : AppVersion
    {
        public override Version CurrentAppVersion => new Version(1, 1, 0, 0);
    }

    class ExampleDAL : IDALApplicationUpdateProvider
    {
        public ExampleDAL(IDBConnectionProvider provider)
        {
            ConnectionProvider = provider;
            DBVersion = new DBAzureVersionDAL(provider);
        }
        public IDBConnectionProvider ConnectionProvider { get; }
        public IDBAzureVersionDAL DBVersion { get; }
        /// <summary>
        /// No entries are ever added, so this dictionary stays empty.
        /// </summary>
        public Dictionary<int, List<DBUpdate>> DBInitializer { get; } = new Dictionary<int, List<DBUpdate>>();
    }

    class Version_1_1 : DBOMUpdaterBase
    {
        public override Version ApplyVersion => new Version(1, 1, 0, 0);
        protected override List<DBUpdate> TableUpdates() => new List<DBUpdate>
        {
            new DBUpdate(DBUpdate.TextLocation.Text, "CREATE TABLE Culvert (ID INTEGER PRIMARY KEY, Material VARCHAR(20))"),
        };
        protected override List<DBUpdate> DataUpdates() => new List<DBUpdate>
        {
            new DBUpdate(DBUpdate.TextLocation.Text, "INSERT INTO Culvert (Material) VALUES ('Concrete')"),
        };
    }

    class Package : UpdatePackage { }

    static void Main(string[] args)
    {
        // Without an argument a new GUID-named file is used, so every run starts with a file no
        // earlier run touched.
        string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
        var provider = new SQLiteConnectionProvider(file);
        var dal = new ExampleDAL(provider);
        var app = new ExampleApp();

        if (app.IsDatabaseUpToDate(out Version dbVersion, out Version appVersion, dal))
        {
            Console.WriteLine($"{file} is at {dbVersion}: up to date");
            return;
        }
        Console.WriteLine($"{file} is at {dbVersion}, the app at {appVersion}: updating");

        var updates = new Dictionary<Version, DBVersionUpdates>();
        // GatherUpdates is given the database's current version and the single updater, and it
        // fills the version-keyed dictionary that ApplyUpdates then runs against the provider.
        DBUpdateHelper.GatherUpdates(dbVersion, updates, new List<DBOMUpdaterBase> { new Version_1_1() });
        DBUpdateHelper.ApplyUpdates(updates, provider, new SchemaDAL(), new AppScriptProvider(new string[0], null));
        // The app version is written through the same version DAL that IsDatabaseUpToDate reads,
        // so the check below sees it.
        DBUpdateHelper.UpdateDBVersion(appVersion, dal.DBVersion);
        // The out variables are reused, so the printed version is the one read after the update.
        Console.WriteLine($"up to date now: {app.IsDatabaseUpToDate(out dbVersion, out appVersion, dal)} ({dbVersion})");

        // The folder and package names carry the app version, for example update-1.1.0.0.
        string folder = Path.Combine(Path.GetTempPath(), "update-" + appVersion);
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "Culvert table");
        Package package = UpdatePackage.Pack<Package>(folder, "update-" + appVersion);
        Console.WriteLine($"packed {folder} into {package.PackageName}: {package.Package.Length} bytes");
    }
}
