using System.Linq;
using DALRINOR.Roadsoft.TrafficCount.DAL;
using VELVATEC.Roadsoft.TrafficCount.OM;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.DAL.SQLite
{
    public class StationAWDTDAL : DALBase, IStationAWDTDAL
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public StationAWDTDAL(IDBConnectionProvider connectionProvider)
            : base(connectionProvider)
        {
        }

        /// <summary>
        /// Retrieves the latest Station AWDT year for a given station
        /// </summary>
        /// <param name="stationID">Station ID of the station we're looking up</param>
        public StationAWDT.AWDTData GetLatestYear(int stationID)
        {
            StationAWDT.AWDTData latestYear;
            latestYear.AWDT = 0;
            latestYear.AWDTYear = 0;

            System.Data.DataRow row = DALRINOR.Common.DB.PCL.DALUtils.Inline.GetDataRow(ConnectionProvider, @"SELECT StationID, AWDT, AWDTYear
	  FROM [TCOUNT_StationAWDT] A
	  WHERE A.StationID = @ID
	  and A.AWDTYear = (Select Max(B.AWDTYear) from TCOUNT_StationAWDT B where B.StationID = A.StationID)", "@ID", stationID);
            if (row != null)
            {
                // These direct casts need the provider to return AWDT as Int32 and AWDTYear as
                // Int16. Any other stored type throws InvalidCastException.
                latestYear.AWDT = (int)row["AWDT"];
                latestYear.AWDTYear = (short)row["AWDTYear"];
            }

            return latestYear;
        }

        /// <summary>
        /// Retrieves the latest AWDT for a given station sorted by newest AWDT year
        /// </summary>
        /// <param name="stationID">Station ID of the station we're looking up</param>
        public StationAWDT GetLatestAWDT(int stationID)
        {
            // The zeros given to the constructor are always replaced by the values from the latest
            // year.
            StationAWDT stationAWDT = new StationAWDT(stationID, 0, 0);
            StationAWDT.AWDTData latestYear = GetLatestYear(stationID);

            stationAWDT.AWDT = latestYear.AWDT;
            stationAWDT.AWDTYear = latestYear.AWDTYear;

            return stationAWDT;
        }


    }
}
