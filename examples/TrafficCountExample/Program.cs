/*
 * The database is prepared before the data access layer exists. The file is deleted, the schema
 * script embedded with Station is run, and road 100 and station 1 are inserted with plain SQL. The
 * static DAL.OMDAL is then set, and every later create and read goes through it. The count is
 * created first and the ADT after it, because the ADT takes the count's ID. Station 1 is then
 * loaded fresh, with its summary counts and latest ADT.
 */
using System;
using System.IO;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.TrafficCount.DAL.SQLite;
using VELVATEC.Roadsoft.TrafficCount.OM;

// Makes a traffic count database with one station, adds a 24 hour count and an ADT from it,
// then reads the station back with its counts and latest ADT.
class Program
{
    static void Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "trafficcount-example.db");
        File.Delete(file);
        var db = new SQLiteConnectionProvider(file);
        using (var reader = new StreamReader(typeof(Station).Assembly.GetManifestResourceStream("TrafficCountSchema.sql")))
            DALUtils.Inline.ExecuteNonQuery(db, reader.ReadToEnd());
        DALUtils.Inline.ExecuteNonQuery(db, "INSERT INTO FWPRNames (PRNo, Name) VALUES (@PRNo, @Name)", "@PRNo", 100, "@Name", "Main St");
        // Station 1 sits on road 100 at MP 1.25 with user ID TC-1; the count, the ADT and the
        // later reads all use ID 1.
        DALUtils.Inline.ExecuteNonQuery(db, "INSERT INTO TCOUNT_Station (ID, PRNo, MP, UserStationID, Commercial) VALUES (@ID, @PRNo, @MP, @User, @Pct)",
            "@ID", 1, "@PRNo", 100, "@MP", 1.25m, "@User", "TC-1", "@Pct", 8.5m);
        DAL.OMDAL = new TrafficCountSQLiteDataAccessLayer(db, false);

        var count = new StationSummaryCount
        {
            StationID = 1, CountType = Lookups.CountTypeLookup.GetByID(1), CounterType = Lookups.CounterTypeLookup.GetByID(1),
            Lanes = 2, Date = new DateTime(2024, 5, 6), TrafficCount = 5230, LaneCounted = Lookups.CountLaneLookup.GetByID(1),
            StartTime = new DateTime(2024, 5, 6, 7, 0, 0), EndTime = new DateTime(2024, 5, 7, 7, 0, 0),
            Duration = Lookups.CountDurationLookup.GetByID(1), Interval = Lookups.CountIntervalLookup.GetByID(1),
            LaneOfTravel = Lookups.CountLaneOfTravelLookup.GetByID(1)
        };
        DAL.OMDAL.StationSummaryCountDAL.Create(count);
        // The ADT takes the count's start time with the time of day dropped, and the raw 24-hour
        // total, 5230, as its value.
        DAL.OMDAL.StationADTDAL.Create(new StationADT(1, count.StartTime.Date, count.TrafficCount, true, count.ID));

        Station station = new Station(1);
        Console.WriteLine(station.ToPrettyString());
        foreach (StationSummaryCount c in station.SummaryCounts)
            Console.WriteLine("Count {0}: {1:d} {2}, {3} vehicles", c.ID, c.StartTime, c.Duration, c.TrafficCount);
        StationADT adt = DAL.OMDAL.StationADTDAL.GetLatestADT(1);
        Console.WriteLine("Latest ADT: {0} on {1:d}", adt.ADT, adt.ADTDate);
    }
}
