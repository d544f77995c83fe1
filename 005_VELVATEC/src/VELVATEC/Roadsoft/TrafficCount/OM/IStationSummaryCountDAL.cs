/*
 * Declares create, save, delete and reads of station counts, each keyed by station ID plus count
 * ID. StationSummaryCount's constructor treats a null from GetSummaryCount as a count that is not
 * there.
 */
using System.ComponentModel;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public interface IStationSummaryCountDAL : IDAL
    {
        void Create(StationSummaryCount stationSummaryCount);
        void Delete(int stationID, int countID);
        StationSummaryCount GetSummaryCount(int stationID, int stationCountID);
        BindingList<StationSummaryCount> GetStationSummaryCountByStation(int stationID);
        void Save(StationSummaryCount stationSummaryCount);
    }
}
