/*
 * Loads the hourly detail counts recorded for a station's count from TCOUNT_StationCountDetail
 * into StationDetailCount objects. The raw CountHour value is resolved to a lookup value while
 * loading. A second method reuses the same query to build an observable collection for a given
 * asset.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using DALRINOR.Common.DB.PCL;
using static DALRINOR.Common.DB.PCL.DALUtils;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.TrafficCount.DAL.SQLite
{
    public class StationDetailCountDAL : DALBase, IStationDetailCountDAL
    {
        #region Private Variables

        IStationDetailCountDAL _StationDetailCountDAL;

        #endregion

        #region Constructor

        public StationDetailCountDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both IDs must match, so a station with several counts returns only the rows of the
        /// requested count. If nothing matches, the result is an empty list.
        /// </summary>
        public BindingList<StationDetailCount> GetStationCountDetailList(Int32 stationId, Int32 stationCountId)
        {
            BindingList<StationDetailCount> stationDetailCounts = new BindingList<StationDetailCount>();
            using (DataTable dt = Inline.GetDataTable(this.ConnectionProvider, @"SELECT [ID], [StationID], [StationCountID], [CountDate], [CountHour], [TrafficCount] 
                                                                                          FROM [TCOUNT_StationCountDetail]
                                                                                          WHERE StationID = @StationID AND StationCountID = @StationCountID",
                                                                                            parameters: new object[] { "@StationID", stationId, "@StationCountID", stationCountId}))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each value is converted with ToString and then Parse. A NULL or non-numeric
                    // value in any of these columns therefore throws instead of being skipped.
                    Int32 id = Int32.Parse(dr["ID"].ToString());
                    Int32 sId = Int32.Parse(dr["StationID"].ToString());
                    Int32 scId = Int32.Parse(dr["StationCountID"].ToString());
                    // DateTime.Parse reads the stored text using the current culture's date rules.
                    DateTime countDate = DateTime.Parse(dr["CountDate"].ToString());
                    Int32 countHour = Int32.Parse(dr["CountHour"].ToString());
                    // The hour from the row is resolved through the count hour lookup.
                    CountHourLookupValue countHourLookupValue = Lookups.CountHourAllLookup.GetByID(countHour);
                    Int32 trafficCount = Int32.Parse(dr["TrafficCount"].ToString());
                    stationDetailCounts.Add(new StationDetailCount(id, sId, scId, countDate, countHourLookupValue, trafficCount));
                }
            }

            return stationDetailCounts;
        }

        /// <summary>
        /// Always asks for count ID 1. It then adds one StationDetailCount built from assetID alone
        /// for each detail row returned, so the collection size equals the detail row count for
        /// that asset's count 1.
        /// </summary>
        public ObservableCollection<StationDetailCount> LoadActivities(Int32 assetID)
        {
            ObservableCollection<StationDetailCount> activities = new ObservableCollection<StationDetailCount>();
            BindingList<StationDetailCount> stationDetailCounts = GetStationCountDetailList(assetID, 1);
            foreach (StationDetailCount stationDetailCount in stationDetailCounts)
            {
                activities.Add(new StationDetailCount(assetID));
            }

            return activities;
        }

        #endregion
    }
}
