using System;
using System.Linq;
using DALRINOR.Roadsoft.TrafficCount.DAL;
using VELVATEC.Roadsoft.TrafficCount.OM;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.DAL.SQLite
{
    public class StationADTDAL : DALBase, IStationADTDAL
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public StationADTDAL(IDBConnectionProvider connectionProvider)
            : base(connectionProvider)
        {
        }

        /// <summary>
        /// Retrieves the latest ADT date for a given station
        /// </summary>
        /// <param name="stationID">ID of the station we're looking up</param>
        public StationADT.ADTData GetLatestDate(int stationID)
        {
            StationADT.ADTData latestDate = default(StationADT.ADTData);
            latestDate.ADT = 0;
            // DateTime.MinValue marks a station that has no ADT rows.
            latestDate.ADTDate = DateTime.MinValue;

            System.Data.DataRow row = DALRINOR.Common.DB.PCL.DALUtils.Inline.GetDataRow(ConnectionProvider,
                                                                          @"SELECT StationID, ADT, ADTDate 
                                                               FROM [TCOUNT_StationADT] A
                                                               WHERE A.StationID = @ID AND A.ADTDate = (Select Max(B.ADTDate) from TCOUNT_StationADT B where B.StationID = A.StationID)", "@ID", stationID);
            if (row != null)
            {
                latestDate.ADT = int.Parse(row["ADT"].ToString());
                latestDate.ADTDate = DateTime.Parse(row["ADTDate"].ToString());
            }

            return latestDate;
        }

        /// <summary>
        /// Retrieves the latest ADT for a given station sorted by newest ADT date
        /// </summary>
        /// <param name="stationID">ID of the station we're looking up</param>
        public StationADT GetLatestADT(int stationID)
        {
            // The constructor's date of today is always overwritten, with DateTime.MinValue when
            // the station has no rows.
            StationADT stationADT = new StationADT(stationID, DateTime.Now.Date, 0, true, 0);
            StationADT.ADTData latestDate = GetLatestDate(stationID);

            stationADT.ADT = latestDate.ADT;
            stationADT.ADTDate = latestDate.ADTDate;

            return stationADT;
        }

        /// <summary>
        /// Creates an ADT record
        /// </summary>
        /// <param name="stationADT">Station ADT to create</param>
        public void Create(StationADT stationADT)
        {

            // One ADT row is linked to its count through StationCountID. Delete in the summary
            // count data access removes or flags rows through this link.
            DALRINOR.Common.DB.PCL.DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, @"INSERT INTO TCOUNT_StationADT (StationID, ADTDate, ADT, Actual, StationCountID)
		                                                            VALUES (@ID, @adtDate, @ADT, @Actual, @CountID)",
                                                        "@ID", stationADT.StationID, "@adtDate", stationADT.ADTDate, "@ADT", stationADT.ADT, "@Actual", stationADT.Actual, "@CountID", stationADT.CountID);
        }

    }
}
