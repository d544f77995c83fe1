/*
 * Loads, updates, creates and deletes station count summaries stored in TCOUNT_StationCount, and
 * fills each loaded summary's CountDetails through the injected detail-count DAL. Listing by
 * station reads the matching count IDs, then calls GetSummaryCount once per ID, so each summary
 * costs its own row query plus a detail query; LoadActivities builds on that listing. Save
 * rewrites an existing row, first rebuilding StartTime from Date plus MauiStartTime and computing
 * EndTime from the Duration lookup, and flags both the count and its station as updated. Create
 * picks the next ID from the table-wide maximum and inserts inside a transaction. Delete removes
 * rows outright for counts marked new and otherwise sets IsDeleted on the count and its ADT rows.
 */
using VELVATEC.Roadsoft.TrafficCount.OM;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;
using DALRINOR.Entity.Core;
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;

namespace DALRINOR.Roadsoft.TrafficCount.DAL.Sqlite
{
    /// <summary>
    /// Reads only rows with IsDeleted = 0, so a soft-deleted count disappears from both
    /// GetSummaryCount and the per-station listing.
    /// </summary>
    public class StationSummaryCountDAL : DALBase, IStationSummaryCountDAL, IAssetActivityDAL<StationSummaryCount>
    {
        /// <summary>
        /// Supplies CountDetails for every summary that GetSummaryCount returns.
        /// </summary>
        IStationDetailCountDAL _StationDetailCountDAL;

        public StationSummaryCountDAL(IDBConnectionProvider connectionProvider, IStationDetailCountDAL stationDetailCountDAL)
            : base(connectionProvider)
        {
            _StationDetailCountDAL = stationDetailCountDAL;
        }

        /// <summary>
        /// Returns null when no row with IsDeleted = 0 matches both the station and the count ID;
        /// otherwise returns a fully populated summary including its detail list.
        /// </summary>
        public StationSummaryCount GetSummaryCount(int stationID, int stationCountID)
        {

            StationSummaryCount stationSummaryCount = null;
            // Source is the only column wrapped in IFNULL, so a NULL source becomes an empty
            // string; any other NULL column reads back as DBNull, whose ToString is empty, and the
            // matching Parse call below throws.
            System.Data.DataRow row = DALUtils.Inline.GetDataRow(ConnectionProvider,@"SELECT [StationID], [ID], [CountType], [CounterType], [CountDate], 
                                                                               [NumberOfLanes], [CountLane], [TrafficCount], [StartTime],
                                                                               [EndTime], [Duration], [Interval], [LaneOfTravel], IFNULL([Source],'') as Source, 
                                                                               [PeakAMHour], [PeakAMCount], [PeakPMHour], [PeakPMCount]
                                                                           FROM [TCOUNT_StationCount]
                                                                           WHERE StationID = @StationID and ID = @ID AND [IsDeleted] = 0",
                "@ID", stationCountID,
                "@StationID", stationID);
            if (row != null)
            {
                // ID and StationID come from the arguments, which the WHERE clause has already
                // matched, rather than from the row.
                int ID = stationCountID;
                int MetadataID = stationID;
                // Each lookup column holds an integer ID that is parsed from text and then
                // resolved through the matching Lookups table.
                CountTypeLookupValue countType = Lookups.CountTypeLookup.GetByID(int.Parse(row["CountType"].ToString()));
                CounterTypeLookupValue counterType = Lookups.CounterTypeLookup.GetByID(int.Parse(row["CounterType"].ToString()));
                // The name differs in case from the selected NumberOfLanes column; DataTable
                // column lookup falls back to a case-insensitive match, so it still resolves.
                short numberOfLanes = short.Parse(row["NumberofLanes"].ToString());
                DateTime date = DateTime.Parse(row["CountDate"].ToString());
                int trafficCount = int.Parse(row["TrafficCount"].ToString());
                CountLaneLookupValue countLane = Lookups.CountLaneLookup.GetByID(int.Parse(row["CountLane"].ToString()));
                DateTime startTime = DateTime.Parse(row["StartTime"].ToString());
                DateTime endTime = DateTime.Parse(row["EndTime"].ToString());
                CountDurationLookupValue duration = Lookups.CountDurationLookup.GetByID(int.Parse(row["Duration"].ToString()));
                CountIntervalLookupValue interval = Lookups.CountIntervalLookup.GetByID(int.Parse(row["Interval"].ToString()));
                CountLaneOfTravelLookupValue laneOfTravel = Lookups.CountLaneOfTravelLookup.GetByID(int.Parse(row["LaneOfTravel"].ToString()));
                string source = row["Source"].ToString();
                int peakAMCount = int.Parse(row["PeakAMCount"].ToString());
                short peakAMHour = short.Parse(row["PeakAMHour"].ToString());
                int peakPMCount = int.Parse(row["PeakPMCount"].ToString());
                short peakPMHour = short.Parse(row["PeakPMHour"].ToString());

                stationSummaryCount = new StationSummaryCount()
                {
                    ID = ID,
                    StationID = MetadataID,
                    CountType = countType,
                    CounterType = counterType,
                    Lanes = numberOfLanes,
                    Date = date,
                    TrafficCount = trafficCount,
                    LaneCounted = countLane,
                    StartTime = startTime,
                    EndTime = endTime,
                    Duration = duration,
                    Interval = interval,
                    LaneOfTravel = laneOfTravel,
                    Source = source,
                    PeakAMCount = peakAMCount,
                    PeakAMHour = peakAMHour,
                    PeakPMCount = peakPMCount,
                    PeakPMHour = peakPMHour
                };
                // Runs a second query per summary through the detail DAL, using the same station
                // and count IDs.
                stationSummaryCount.CountDetails = _StationDetailCountDAL.GetStationCountDetailList(stationID, stationCountID);
            }
            return stationSummaryCount;
        }

        /// <summary>
        /// Rows come back newest StartTime first, with ties ordered by Duration and then Interval,
        /// and that order carries into the returned list; only the ID column is used, because
        /// GetSummaryCount re-reads the full row.
        /// </summary>
        public BindingList<StationSummaryCount> GetStationSummaryCountByStation(int stationID)
        {
            BindingList<StationSummaryCount> counts = new BindingList<StationSummaryCount>();

            using (DataTable table = DALUtils.Inline.GetDataTable(ConnectionProvider,@"SELECT [StationID], [ID], [CountType], [CounterType], 
                                                                                            [CountDate], [NumberOfLanes], [CountLane],[TrafficCount]
                                                                                          FROM [TCOUNT_StationCount]
                                                                                          WHERE StationID = @StationID AND [IsDeleted] = 0
                                                                                          ORDER BY StartTime DESC, Duration, Interval", "@StationID", stationID))
            {
                foreach (DataRow row in table.Rows)
                {
                    int ID = int.Parse(row["ID"].ToString());
                    // Adds whatever GetSummaryCount returns for this ID.
                    StationSummaryCount count = GetSummaryCount(stationID,ID);
                    counts.Add(count);
                }
            }
            return counts;
        }

        /// <summary>
        /// Changes the passed object as a side effect: StartTime is overwritten before the update
        /// runs, while its EndTime property is left as it was even though the stored EndTime is
        /// recomputed.
        /// </summary>
        public void Save(StationSummaryCount stationSummaryCount)
        {
            TimeSpan startTime = stationSummaryCount.MauiStartTime;
            // Takes the calendar day from Date and the hours, minutes and seconds from
            // MauiStartTime, dropping any time part of Date; for example, Date at 14:00 with
            // MauiStartTime 07:30:00 gives StartTime 07:30:00 on that same day.
            stationSummaryCount.StartTime = new DateTime(stationSummaryCount.Date.Year,
                                                  stationSummaryCount.Date.Month,
                                                  stationSummaryCount.Date.Day,
                                                  stationSummaryCount.MauiStartTime.Hours, stationSummaryCount.MauiStartTime.Minutes, stationSummaryCount.MauiStartTime.Seconds);

            // Two statements run in one command: the first rewrites the count row (matched on
            // StationID and ID whatever its IsDeleted value) and sets IsUpdated, and the second
            // sets IsUpdated on the owning station row.
            string cmdText = @"UPDATE [TCOUNT_StationCount]
	                              SET [CountType] = @CountType, [CounterType] = @CounterType, [CountDate] = @CountDate, [NumberOfLanes] = @NoOfLanes, 
                                     [CountLane] = @CountLane, [TrafficCount] = @TrafficCount, [StartTime] = @StartTime, [EndTime] = @EndTime, 
                                     [Duration] = @Duration, [Interval] = @Interval, [LaneOfTravel] = @LaneOfTravel, [Source] = @Source, 
                                     [PeakAMHour] = @PeakAMHour, [PeakAMCount] = @PeakAMCount, [PeakPMHour] = @PeakPMHour, [PeakPMCount] = @PeakPMCount,
                                     [IsUpdated] = 1
	                              WHERE [StationID] = @StationID AND [ID] = @ID;

                              UPDATE [TCOUNT_Station]
                                 SET [IsUpdated] = 1
                                 WHERE [ID] = @StationID";

            using (System.Data.Common.DbConnection cn = ConnectionProvider.CreateConnection(openConnection: true))
            {
                // Open Connection
                cn.Open();
                using (System.Data.Common.DbCommand command = cn.CreateCommand())
                {
                    // Every lookup-valued property (CountType, CounterType, LaneCounted, Duration,
                    // Interval, LaneOfTravel) must be non-null, because its ID is read while the
                    // parameters are built.
                    command.CommandType = CommandType.Text;
                    command.CommandText = cmdText;
                    command.AddParameterWithValue("@StationID", stationSummaryCount.StationID);
                    command.AddParameterWithValue("@ID", stationSummaryCount.ID);
                    command.AddParameterWithValue("@CountType", stationSummaryCount.CountType.ID);
                    command.AddParameterWithValue("@CounterType", stationSummaryCount.CounterType.ID);
                    command.AddParameterWithValue("@CountDate", stationSummaryCount.Date);
                    command.AddParameterWithValue("@NoOfLanes", stationSummaryCount.Lanes);
                    command.AddParameterWithValue("@TrafficCount", stationSummaryCount.TrafficCount);
                    command.AddParameterWithValue("@CountLane", stationSummaryCount.LaneCounted.ID);
                    // StartTime is bound as text in the fixed yyyy-MM-dd HH:mm:ss form, while
                    // CountDate and EndTime are bound as DateTime values.
                    command.AddParameterWithValue("@StartTime", $"{stationSummaryCount.StartTime:yyyy-MM-dd HH:mm:ss}");
                    // The stored end time is derived from the rebuilt StartTime and the Duration
                    // lookup rather than taken from the object's EndTime.
                    command.AddParameterWithValue("@EndTime", CalcEndDate(stationSummaryCount.StartTime,stationSummaryCount.Duration));
                    command.AddParameterWithValue("@Duration", stationSummaryCount.Duration.ID);
                    command.AddParameterWithValue("@Interval", stationSummaryCount.Interval.ID);
                    command.AddParameterWithValue("@LaneOfTravel", stationSummaryCount.LaneOfTravel.ID);
                    command.AddParameterWithValue("@Source", stationSummaryCount.Source);
                    command.AddParameterWithValue("@PeakAMHour", stationSummaryCount.PeakAMHour);
                    command.AddParameterWithValue("@PeakAMCount", stationSummaryCount.PeakAMCount);
                    command.AddParameterWithValue("@PeakPMHour", stationSummaryCount.PeakPMHour);
                    command.AddParameterWithValue("@PeakPMCount", stationSummaryCount.PeakPMCount);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Chooses the offset by Duration.Description: "24 Hour" adds one day and "48 Hour" adds
        /// two; any description not listed returns the start unchanged, so the end equals the
        /// start.
        /// </summary>
        private DateTime CalcEndDate(DateTime _StartDate, CountDurationLookupValue Duration)
        {
            DateTime toReturn = _StartDate;

            switch (Duration.Description)
            {
                case "24 Hour":
                    toReturn = _StartDate.AddDays(1);
                    break;
                case "48 Hour":
                    toReturn = _StartDate.AddDays(2);
                    break;
                case "3 Day":
                case "4 Day":
                case "5 Day":
                case "6 Day":
                case "7 Day":
                    // The day count is the first character of Duration.ToString(), not of
                    // Description, so that string must begin with a single digit for int.Parse to
                    // succeed; if it yields "5 Day", a start at 06:00 ends five days later at
                    // 06:00.
                    int iDays = int.Parse(Duration.ToString().Substring(0, 1));
                    toReturn = _StartDate.AddDays(iDays);
                    break;
            }

            return toReturn;
        }



        //Delete
        public void Delete(int stationID, int countID)
        {
            // The ADT date is read before either branch and passed to both delete commands as
            // @adtDate.
            object adtDateScalar = DALUtils.Inline.GetScalar(ConnectionProvider, @"SELECT ADTDate FROM [TCOUNT_StationADT] WHERE StationID = @StationID AND StationCountID = @CountID",
                    "@StationID", stationID, "@CountID", countID);

            // IsNew decides between a hard and a soft delete; the count row must exist, because a
            // missing row gives a null scalar and the ToString call on the next line fails.
            object isNewStationCountScalar = DALUtils.Inline.GetScalar(ConnectionProvider, @"SELECT IsNew FROM [TCOUNT_StationCount] WHERE StationID = @StationID AND ID = @CountID",
                    "@StationID", stationID, "@CountID", countID);

            if((int.Parse(isNewStationCountScalar.ToString())) == 1)
            {
                // Removes the count row and every ADT row linked to it through StationCountID; the
                // detail rows fetched by the detail DAL are not touched here.
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, @"DELETE FROM [TCOUNT_StationCount]
                                                                  WHERE StationID = @StationID AND ID = @CountID;

                                                               DELETE FROM [TCOUNT_StationADT]
                                                                  WHERE StationID = @StationID AND StationCountID = @CountID;",
                                                                         "@StationID", stationID, "@CountID", countID, "@adtDate", adtDateScalar);
            }
            else
            {
                    // Keeps both rows but sets IsDeleted, which the IsDeleted = 0 filters in
                    // GetSummaryCount and GetStationSummaryCountByStation then exclude.
                    DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, @"UPDATE [TCOUNT_StationCount]
                                                                     SET IsDeleted = 1
                                                                     WHERE StationID = @StationID AND ID = @CountID;

                                                                  UPDATE [TCOUNT_StationADT]
                                                                     SET IsDeleted = 1
                                                                     WHERE StationID = @StationID AND StationCountID = @CountID;",
                                                                     "@StationID", stationID, "@CountID", countID, "@adtDate", adtDateScalar);
            }
        }
        
        #region IAssetActivityDAL Members

        /// <summary>
        /// Goes through the full per-station listing, then returns new StationSummaryCount
        /// instances built only from the station and count IDs, in the same newest-first order; the
        /// fully loaded objects are discarded.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<StationSummaryCount> LoadActivities(int assetID)
        {
            System.Collections.ObjectModel.ObservableCollection<StationSummaryCount> toReturn = new System.Collections.ObjectModel.ObservableCollection<StationSummaryCount>();

            foreach (StationSummaryCount baseActivity in GetStationSummaryCountByStation(assetID))
            {
                toReturn.Add(new StationSummaryCount(assetID, baseActivity.ID));
            }

            return toReturn;
        }

        public void Create(StationSummaryCount stationSummaryCount)
        {
            int insertedIndex = -1;
            // The maximum ID is taken across all stations and is read on its own connection before
            // the transaction begins; for an empty table the scalar is DBNull, so scalarID stays 0
            // and the new count gets ID 1.
            object scalarObject = DALUtils.Inline.GetScalar(ConnectionProvider, @"Select max(ID) from TCount_StationCount");
            int scalarID = 0;
            if (scalarObject != null && scalarObject != System.DBNull.Value)
            {
                scalarID = Convert.ToInt32(scalarObject);
            }
            int newStationCount = scalarID + 1;

            using (System.Data.Common.DbConnection cn = ConnectionProvider.CreateConnection(openConnection: true))
            {
                // Open Connection
                cn.Open();
                using (System.Data.Common.DbTransaction txn = cn.BeginTransaction())
                {
                    try
                    {
                        // Source is always inserted as an empty string, and StartTime and EndTime
                        // are stored exactly as held on the object, unlike Save, which recomputes
                        // both. The trailing SELECT returns the highest ID for this station, or 1
                        // if there is none.
                        object outputScalar = DALUtils.Inline.GetScalar(txn,
                            @"INSERT INTO TCOUNT_StationCount (ID, StationID, CountType, CounterType, CountDate, NumberOfLanes, CountLane, TrafficCount, StartTime, EndTime, Duration, Interval, LaneOfTravel, [Source], PeakAMHour, PeakPMHour, PeakAMCount, PeakPMCount )
                                            VALUES(@ID, @StationID, @CountType, @CounterType, @CountDate, @NumberOfLanes, @CountLane, @TrafficCount, @StartTime, @EndTime, @Duration, @Interval, @LaneOfTravel, '', @PeakAMHour, @PeakPMHour, @PeakAMCount, @PeakPMCount);
                            SELECT coalesce(MAX(ID), 1) as [ID] FROM TCOUNT_StationCount WHERE StationID = @StationID; ",
                            "@ID", newStationCount, "@StationID", stationSummaryCount.StationID, "@CountType", stationSummaryCount.CountType.ID, "@CounterType", stationSummaryCount.CounterType.ID, "@CountDate", stationSummaryCount.Date, "@NumberOfLanes", stationSummaryCount.Lanes, "@CountLane", stationSummaryCount.LaneCounted.ID, "@TrafficCount", stationSummaryCount.TrafficCount, "@StartTime", stationSummaryCount.StartTime, "@EndTime", stationSummaryCount.EndTime, "@Duration", stationSummaryCount.Duration.ID, "@Interval", stationSummaryCount.Interval.ID, "@LaneOfTravel", stationSummaryCount.LaneOfTravel.ID, "@PeakAMHour", stationSummaryCount.PeakAMHour, "@PeakPMHour", stationSummaryCount.PeakPMHour, "@PeakAMCount", stationSummaryCount.PeakAMCount, "@PeakPMCount", stationSummaryCount.PeakPMCount);

                        // The new ID is written back to the object and CountDetails is reset to an
                        // empty list, because a new count has no stored details yet.
                        stationSummaryCount.ID = newStationCount;
                        stationSummaryCount.CountDetails = new BindingList<StationDetailCount>();

                        // Commit transaction
                        txn.Commit();

                        int.TryParse(outputScalar.ToString(), out insertedIndex);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the insert or the commit rolls back and is rethrown as
                        // TrafficCountOMException with the original error as its inner exception,
                        // so the caller never receives a half-written count.
                        txn.Rollback();
                        throw new TrafficCountOMException("Error saving summary count. Summary count not saved.", ex);
                    }
                    cn.Close();
                }
            }

        }

        #endregion

    }
}
