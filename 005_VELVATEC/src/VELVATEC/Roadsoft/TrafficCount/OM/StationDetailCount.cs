using System;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// The traffic counted at a station during one hour of a count.
    /// </summary>
    public class StationDetailCount
    {
        public StationDetailCount(int stationID)
        {
            StationID = stationID;
        }

        public StationDetailCount(int id, int stationID, int stationCountID, DateTime countDate, CountHourLookupValue countHour, int trafficCount)
        {
            ID = id;
            StationID = stationID;
            StationCountID = stationCountID;
            CountDate = countDate;
            CountHour = countHour;
            TrafficCount = trafficCount;
        }

        public int ID { get; set; }
        public int StationID { get; set; }
        public int StationCountID { get; set; }
        public DateTime CountDate { get; set; }
        public CountHourLookupValue CountHour { get; set; }
        public int TrafficCount { get; set; }

        /// <summary>
        /// Removes the detail row with the given ID.
        /// </summary>
        public static void Delete(int id)
        {
            DALUtils.Inline.ExecuteNonQuery(DAL.OMDAL.ConnectionProvider, "DELETE FROM TCOUNT_StationCountDetail WHERE ID = @ID", "@ID", id);
        }
    }
}
