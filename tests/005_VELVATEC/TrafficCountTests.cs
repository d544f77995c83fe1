/*
 * Exercises the traffic count object model and its SQLite data access layer against a fresh
 * database for each test. The constructor loads the embedded schema and installs the DAL as the
 * process-wide DAL.OMDAL. It then seeds a road, an intersection, a segment, an ownership code and
 * station 1, which the tests reach through Station, StationSummaryCount and the DAL interfaces.
 * Assertions check rows directly with SQL, so they pin both object values and the sync flags:
 * IsUpdated on edits, IsDeleted on rows already synced, and removal of rows still marked new.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Core;
using VELVATEC.Roadsoft.TrafficCount.DAL.SQLite;
using VELVATEC.Roadsoft.TrafficCount.OM;
using Xunit;

namespace Tests.TrafficCount
{
    /// <summary>
    /// Each test makes its own SQLite file with the schema shipped in the traffic count assembly.
    /// DAL.OMDAL is process-wide: tests that set it share this collection, so they run one at a time.
    /// </summary>
    [Collection("TrafficCount.OM.DAL")]
    public class TrafficCountTests
    {
        private readonly IDBConnectionProvider _Db;

        public TrafficCountTests()
        {
            string file = Path.Combine(Path.GetTempPath(), "tcount-" + Guid.NewGuid().ToString("N") + ".db");
            _Db = new SQLiteConnectionProvider(file);
            // The schema script comes from the assembly that holds Station; if the resource name
            // is not found, GetManifestResourceStream returns null and the StreamReader
            // constructor throws.
            using (var reader = new StreamReader(typeof(Station).Assembly.GetManifestResourceStream("TrafficCountSchema.sql")))
                Exec(reader.ReadToEnd());
            // Each new test instance replaces this static. The seed inserts below go through _Db
            // directly, not through this DAL.
            DAL.OMDAL = new TrafficCountSQLiteDataAccessLayer(_Db, false);

            // The seed rows link by key: the station uses PRNo 100, PtID P1 and FWSegID 7, whose
            // CityTwpL 3 points to the ownership row; Station(1) resolves its road, intersection
            // and city names from these.
            Exec("INSERT INTO FWPRNames (PRNo, Name) VALUES (@PRNo, @Name)", "@PRNo", 100, "@Name", "Main St");
            Exec("INSERT INTO FWIntersection (PtID, PRNo, Name) VALUES (@PtID, @PRNo, @Name)", "@PtID", "P1", "@PRNo", 100, "@Name", "Oak Rd");
            Exec("INSERT INTO FWSegMst (FWSegID, PRNo, Bmp, Emp, CityTwpL) VALUES (@ID, @PRNo, 0, 2, @Code)", "@ID", 7, "@PRNo", 100, "@Code", 3);
            Exec("INSERT INTO zlkROAD_Ownership (Code, Description) VALUES (@Code, @D)", "@Code", 3, "@D", "Lansing");
            AddStation(1, isNew: 0);
        }

        private void Exec(string sql, params object[] parameters)
        {
            DALUtils.Inline.ExecuteNonQuery(_Db, sql, parameters);
        }

        private object Scalar(string sql, params object[] parameters)
        {
            return DALUtils.Inline.GetScalar(_Db, sql, parameters);
        }

        /// <summary>
        /// Inserts a station with a feature row of UID 50+id (51 for station 1) and a custom-field
        /// row. It also adds an FS_Features row whose Status is 1 when isNew is 1, otherwise 0.
        /// </summary>
        private void AddStation(int id, int isNew)
        {
            Exec(@"INSERT INTO TCOUNT_Station (ID, PRNo, MP, RefMiles, PtID, FWSegID, HPMS, Memo, GPSLocation, Latitude, Longitude, UserStationID, Commercial, IsNew)
                   VALUES (@ID, 100, 1.25, 0.25, 'P1', 7, 0, 'north of bridge', 1, 42.7, -84.5, @User, 12.5, @IsNew)",
                 "@ID", id, "@User", "TC-" + id, "@IsNew", isNew);
            Exec("INSERT INTO TTK_TrafficCount_FEA (UID, ID) VALUES (@UID, @ID)", "@UID", 50 + id, "@ID", id);
            Exec("INSERT INTO [dbo.TCOUNT_StationCustomFields] (ID, Name) VALUES (@ID, 'Contractor')", "@ID", id);
            Exec("INSERT INTO FS_Features (FeatureID, ModuleID, Status) VALUES (@ID, 3, @Status)", "@ID", id, "@Status", isNew == 1 ? 1 : 0);
        }

        /// <summary>
        /// Builds an unsaved count for one station, using look-up ID 1 everywhere except duration.
        /// It starts at 07:30 on 3 May 2021 and ends one day later. Peak hours are hhmm integers,
        /// so 730 reads back as "07:30".
        /// </summary>
        private StationSummaryCount NewCount(int stationID, int durationID, int trafficCount)
        {
            return new StationSummaryCount
            {
                StationID = stationID,
                CountType = Lookups.CountTypeLookup.GetByID(1),
                CounterType = Lookups.CounterTypeLookup.GetByID(1),
                Lanes = 2,
                Date = new DateTime(2021, 5, 3),
                TrafficCount = trafficCount,
                LaneCounted = Lookups.CountLaneLookup.GetByID(1),
                StartTime = new DateTime(2021, 5, 3, 7, 30, 0),
                EndTime = new DateTime(2021, 5, 4, 7, 30, 0),
                Duration = Lookups.CountDurationLookup.GetByID(durationID),
                Interval = Lookups.CountIntervalLookup.GetByID(1),
                LaneOfTravel = Lookups.CountLaneOfTravelLookup.GetByID(1),
                PeakAMHour = 730,
                PeakAMCount = 310,
                PeakPMHour = 1645,
                PeakPMCount = 420
            };
        }

        [Fact]
        public void StationIsReadAndSaved()
        {
            Station station = new Station(1);
            Assert.Equal(100, station.PR.PRNo);
            Assert.Equal(1.25m, station.MilePoint);
            Assert.Equal(51, station.UID);
            Assert.Equal("Oak Rd", station.IntersectionName);
            Assert.Equal("Lansing", station.CityTwp);
            Assert.Equal("12.5", station.CommercialString);
            // The mile point is printed to three decimals on the first line and the road name on
            // the second.
            Assert.Equal("MP: 1.250" + Environment.NewLine + "Main St", station.ToPrettyString());

            station.Memo = "moved counter";
            station.CommercialString = "7.25";
            station.Save();

            Station reread = new Station(1);
            Assert.Equal("moved counter", reread.Memo);
            // The saved "7.25" reads back as 7.2, so this path keeps one decimal.
            Assert.Equal(7.2m, reread.Commercial);
            // Saving a station flags its row as updated.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT IsUpdated FROM TCOUNT_Station WHERE ID = 1")));
        }

        [Fact]
        public void DeleteRemovesLocalStationsAndFlagsSyncedOnes()
        {
            AddStation(2, isNew: 1);

            // Station 1 was seeded with isNew 0 and station 2 with isNew 1; the asserts below show
            // the two delete paths.
            new Station(1).Delete();
            new Station(2).Delete();

            // Synced station 1 stays with IsDeleted set and its feature Status becomes 2. New
            // station 2 and its feature row are gone, and custom fields for both are removed.
            Assert.True((bool)Scalar("SELECT IsDeleted FROM TCOUNT_Station WHERE ID = 1"));
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT Status FROM FS_Features WHERE FeatureID = 1")));
            Assert.Null(Scalar("SELECT ID FROM TCOUNT_Station WHERE ID = 2"));
            Assert.Null(Scalar("SELECT FeatureID FROM FS_Features WHERE FeatureID = 2"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM [dbo.TCOUNT_StationCustomFields]"));
        }

        [Fact]
        public void LatestAADTADTAndAWDTAreTheNewest()
        {
            Exec("INSERT INTO TCOUNT_StationAADT (StationID, AADTYear, AADT, Source) VALUES (1, @Y, @V, 'MDOT')", "@Y", 2019, "@V", 5100);
            Exec("INSERT INTO TCOUNT_StationAADT (StationID, AADTYear, AADT, Source) VALUES (1, @Y, @V, 'MDOT')", "@Y", 2021, "@V", 5400);
            Exec("INSERT INTO TCOUNT_StationAWDT (StationID, AWDTYear, AWDT) VALUES (1, @Y, @V)", "@Y", 2020, "@V", 6100);
            Exec("INSERT INTO TCOUNT_StationAWDT (StationID, AWDTYear, AWDT) VALUES (1, @Y, @V)", "@Y", 2018, "@V", 5900);

            // Latest means highest year, not last inserted: 2021 beats 2019 for AADT, and 2020
            // beats the later-inserted 2018 for AWDT.
            StationAADT aadt = DAL.OMDAL.StationAADTDAL.GetLatestAADT(1);
            Assert.Equal(5400, aadt.AADT);
            Assert.Equal(2021, aadt.AADTYear);
            Assert.Equal("MDOT", aadt.Source);
            StationAWDT awdt = DAL.OMDAL.StationAWDTDAL.GetLatestAWDT(1);
            Assert.Equal(6100, awdt.AWDT);
            Assert.Equal(2020, awdt.AWDTYear);

            // A station without rows gets zeros and no ADT date.
            Assert.Equal(0, DAL.OMDAL.StationAADTDAL.GetLatestAADT(9).AADTYear);
            // With no rows, the result carries an empty Source string, not null.
            Assert.Equal("", DAL.OMDAL.StationAADTDAL.GetLatestAADT(9).Source);
            Assert.Equal(0, DAL.OMDAL.StationAWDTDAL.GetLatestAWDT(9).AWDT);
            Assert.Equal(DateTime.MinValue, DAL.OMDAL.StationADTDAL.GetLatestADT(9).ADTDate);
        }

        [Fact]
        public void AddedADTIsTheLatestWhenNewest()
        {
            // The rows are inserted as 2020, 2022, 2021, so GetLatestADT must sort by date to
            // return the 12 April 2022 row with 5230.
            DAL.OMDAL.StationADTDAL.Create(new StationADT(1, new DateTime(2020, 6, 1), 4800, true, 0));
            DAL.OMDAL.StationADTDAL.Create(new StationADT(1, new DateTime(2022, 4, 12), 5230, true, 0));
            DAL.OMDAL.StationADTDAL.Create(new StationADT(1, new DateTime(2021, 9, 9), 5000, false, 0));

            StationADT adt = DAL.OMDAL.StationADTDAL.GetLatestADT(1);
            Assert.Equal(5230, adt.ADT);
            Assert.Equal(new DateTime(2022, 4, 12), adt.ADTDate);
        }

        [Fact]
        public void SummaryCountsAreCreatedSavedListedAndLoaded()
        {
            IStationSummaryCountDAL counts = DAL.OMDAL.StationSummaryCountDAL;
            StationSummaryCount first = NewCount(1, 1, 5230);
            counts.Create(first);
            StationSummaryCount second = NewCount(1, 2, 9800);
            second.StartTime = new DateTime(2022, 8, 1, 6, 0, 0);
            counts.Create(second);
            // Create writes IDs 1 and 2 back onto the objects in creation order.
            Assert.Equal(1, first.ID);
            Assert.Equal(2, second.ID);
            // A newly created count has an empty detail list, not null.
            Assert.Empty(first.CountDetails);

            // Newest start first; the loaded counts carry their look-ups.
            StationSummaryCount[] listed = new Station(1).SummaryCounts.ToArray();
            // The second count starts in 2022, so it is listed before the 2021 one.
            Assert.Equal(new[] { 2, 1 }, listed.Select(c => c.ID));
            Assert.Equal("48 Hour", listed[0].Duration.Description);
            Assert.Equal("Actual", listed[1].CountType.Description);
            Assert.Equal("07:30", listed[1].PeakAMHourString);

            // Save rebuilds the start from the date and time of day, and the end from the duration.
            first.Duration = Lookups.CountDurationLookup.GetByID(3);
            first.Date = new DateTime(2021, 5, 10);
            first.TrafficCount = 5300;
            counts.Save(first);
            StationSummaryCount saved = new StationSummaryCount(1, 1);
            Assert.Equal(new DateTime(2021, 5, 10, 7, 30, 0), saved.StartTime);
            Assert.Equal(new DateTime(2021, 5, 13, 7, 30, 0), saved.EndTime);
            Assert.Equal("5300", saved.TrafficCountString);
            // Saving a count also flags its parent station as updated.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT IsUpdated FROM TCOUNT_Station WHERE ID = 1")));
        }

        [Fact]
        public void SummaryCountDeleteRemovesNewCountsAndFlagsSyncedOnes()
        {
            IStationSummaryCountDAL counts = DAL.OMDAL.StationSummaryCountDAL;
            StationSummaryCount local = NewCount(1, 1, 5230);
            counts.Create(local);
            StationSummaryCount synced = NewCount(1, 1, 4100);
            counts.Create(synced);
            // Marks the second count as already synced, so Delete takes the soft path for it.
            Exec("UPDATE TCOUNT_StationCount SET IsNew = 0 WHERE ID = @ID", "@ID", synced.ID);
            // Each ADT row is tied to a count by its ID, so the asserts can check that Delete also
            // handles the linked ADT.
            DAL.OMDAL.StationADTDAL.Create(new StationADT(1, local.StartTime.Date, 5230, true, local.ID));
            DAL.OMDAL.StationADTDAL.Create(new StationADT(1, synced.StartTime.Date, 4100, true, synced.ID));

            StationSummaryCount.Delete(1, local.ID);
            StationSummaryCount.Delete(1, synced.ID);

            // The new count and its ADT row are removed; the synced count and its ADT only get
            // IsDeleted.
            Assert.Null(Scalar("SELECT ID FROM TCOUNT_StationCount WHERE ID = @ID", "@ID", local.ID));
            Assert.Null(Scalar("SELECT ADT FROM TCOUNT_StationADT WHERE StationCountID = @ID", "@ID", local.ID));
            Assert.True((bool)Scalar("SELECT IsDeleted FROM TCOUNT_StationCount WHERE ID = @ID", "@ID", synced.ID));
            Assert.True((bool)Scalar("SELECT IsDeleted FROM TCOUNT_StationADT WHERE StationCountID = @ID", "@ID", synced.ID));
            // The soft-deleted count no longer shows in single or per-station reads.
            Assert.Null(counts.GetSummaryCount(1, synced.ID));
            Assert.Empty(counts.GetStationSummaryCountByStation(1));
        }

        [Fact]
        public void ActivitiesAreTheStationsCounts()
        {
            DAL.OMDAL.StationSummaryCountDAL.Create(NewCount(1, 1, 5230));
            DAL.OMDAL.StationSummaryCountDAL.Create(NewCount(1, 2, 9800));

            // The same DAL seen through its asset-activity interface returns both counts of
            // station 1.
            var activities = ((IAssetActivityDAL<StationSummaryCount>)DAL.OMDAL.StationSummaryCountDAL).LoadActivities(1);
            Assert.Equal(new[] { 1, 2 }, activities.Select(a => a.ID).OrderBy(id => id));
            Assert.All(activities, a => Assert.Equal(1, a.StationID));
        }

        [Fact]
        public void HourlyDetailsAreListedWithTheirHourAndDeleted()
        {
            // The summary total is 0; the hourly rows carry the numbers.
            StationSummaryCount count = NewCount(1, 1, 0);
            DAL.OMDAL.StationSummaryCountDAL.Create(count);
            for (int hour = 7; hour <= 9; hour++)
            {
                // Hours 7 to 9 with counts 700, 800 and 900, which sum to 2400.
                Exec(@"INSERT INTO TCOUNT_StationCountDetail (StationID, StationCountID, CountDate, CountHour, TrafficCount)
                       VALUES (1, @CountID, @Date, @Hour, @Count)", "@CountID", count.ID, "@Date", new DateTime(2021, 5, 3), "@Hour", hour, "@Count", 100 * hour);
            }

            // Rereads the details after the raw SQL inserts.
            count.RefreshDetails();
            Assert.True(count.HasDetails);
            // The CountHour look-up shows hour 7 as "07:00".
            Assert.Equal(new[] { "07:00", "08:00", "09:00" }, count.CountDetails.Select(d => d.CountHour.Description));
            Assert.Equal(2400, count.CountDetails.Sum(d => d.TrafficCount));
            Assert.Equal(3, new StationSummaryCount(1, count.ID).CountDetails.Count);
            // An unknown count ID gives an empty list, not null.
            Assert.Empty(DAL.OMDAL.StationDetailCountDAL.GetStationCountDetailList(1, count.ID + 1));

            // Deleting one detail by its ID leaves two after a refresh.
            StationDetailCount.Delete(count.CountDetails[0].ID);
            count.RefreshDetails();
            Assert.Equal(2, count.CountDetails.Count);
        }
    }
}
