/*
 * Sets the static DAL.OMDAL to a SQLite layer on a freshly deleted file and creates its schema.
 * Substrate materials and a crew are then filled in with plain SQL before Lookups.Instance is
 * called, ahead of GetByID(1) reading the aluminum row. One SignTypeDefault is loaded for Warning,
 * changed and saved, and a second instance loaded for the same type prints what was stored.
 */
using System;
using System.IO;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.Sign.OM;
using VELVATEC.Roadsoft.Sign.OM.SQLite;

namespace SignOMExample
{
    /// <summary>
    /// Makes a sign database, saves the warning-sign defaults and reads them back.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "sign-example.db");
            // Deleting first makes CreateSchema start from an empty file each run; File.Delete
            // does nothing when the file is missing.
            File.Delete(file);
            var provider = new SQLiteConnectionProvider(file);
            var dal = new SignOMSQLiteDataAccessLayer(provider);
            dal.CreateSchema();
            DAL.OMDAL = dal;
            DALUtils.Inline.ExecuteNonQuery(provider, "INSERT INTO zlkSIGN_SubstrateMaterial (ID, Abbreviation, Description) VALUES (0, 'U', 'Undefined'), (1, 'AL', 'Aluminum')");
            DALUtils.Inline.ExecuteNonQuery(provider, "INSERT INTO SIGN_MaintCrew (sCrew, dDate) VALUES ('North crew', '2024-05-01')");
            Lookups.Instance();

            var defaults = new SignTypeDefault();
            defaults.Load(SignType.Warning);
            defaults.Description = "Diamond warning sign";
            defaults.SubstrateMaterial = Lookups.SubstrateMaterialLookup.GetByID(1);
            defaults.Width = 30;
            defaults.HeightUnit = Unit.Inches;
            defaults.Save();

            var loaded = new SignTypeDefault();
            loaded.Load(SignType.Warning);
            Console.WriteLine($"{loaded.SignType}: {loaded.Description}, {loaded.SubstrateMaterial.Description}, {loaded.Width} {loaded.WidthUnit}");
            Console.WriteLine("Maintenance crews: " + string.Join(", ", new CrewList().MaintenanceCrewList));
        }
    }
}
