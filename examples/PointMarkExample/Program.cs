/*
 * The database is built by hand before any object-model call. The file is deleted, the schema
 * script embedded in the PointMark assembly is run, and mark 1 on road 200 is inserted with plain
 * SQL. Only then is the SQLite layer set as the static DAL.OMDAL, which every later create and
 * query goes through. The maintenance and work order rows refer to mark 1, and the location query
 * asks for road 200.
 */
using System;
using System.Data;
using System.IO;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.LDC.PointPMark;
using VELVATEC.Roadsoft.PointPMark.OM;

// Makes a point pavement mark database with one mark, records maintenance and a work order on
// it, then lists the road's marks, the mark's maintenance and the active work orders.
class Program
{
    static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "pointmark-example.db");
        // File.Delete does nothing when the file is missing, so a first run works, and a rerun
        // gives the schema script an empty file.
        File.Delete(file);
        var db = new SQLiteConnectionProvider(file);
        using (var reader = new StreamReader(typeof(PointMark).Assembly.GetManifestResourceStream("PointMarkSchema.sql")))
            DALUtils.Inline.ExecuteNonQuery(db, reader.ReadToEnd());
        DALUtils.Inline.ExecuteNonQuery(db, "INSERT INTO PMARK_Point (ID, PRNo, MP, Description) VALUES (@ID, @PRNo, @MP, @Desc)",
            "@ID", 1, "@PRNo", 200, "@MP", 0.9m, "@Desc", "Left arrow");
        // This has to come after the schema and the mark row and before the Create calls below,
        // which take no connection of their own.
        DAL.OMDAL = new PointMarkSQLiteDataAccessLayer(db, false);

        DAL.OMDAL.Maintenance.Create(new Maintenance(0, 1, new DateTime(2024, 4, 2), "Crew 2", Lookups.WorkTypeLookup.GetByID(2), "repainted", true));
        DAL.OMDAL.WorkOrder.Create(new WorkOrder(0, 1, "WO-17", Lookups.ActivityLookup.GetByID(3), DateTime.Today, DateTime.Today.AddDays(14),
            1, 1, "Replace arrow", "Replace the worn left-turn arrow", "J. Smith", "Crew 4", "", false));

        foreach (DataRow row in DAL.OMDAL.PointMarkLocation.GetPointMarkLocations(200).Rows)
            Console.WriteLine("Mark {0} at MP {1}", row["ID"], row["MP"]);
        foreach (DataRow row in DAL.OMDAL.Maintenance.GetMaintenanceList(1).Rows)
            Console.WriteLine("Maintenance {0:d}: {1}, {2}", row["WorkDate"], Lookups.WorkTypeLookup.GetByID((byte)row["WorkType"]), row["Crew"]);
        foreach (DataRow row in DAL.OMDAL.WorkOrder.GetActiveWorkOrders().Rows)
            Console.WriteLine("Active work order {0}: {1}, assigned to {2}", row["UserWorkOrderID"], row["ShortDesc"], row["AssignedTo"]);
    }
}
