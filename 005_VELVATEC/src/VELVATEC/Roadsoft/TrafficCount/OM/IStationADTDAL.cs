/*
 * Declares reading a station's ADT by station ID and inserting one.
 */
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public interface IStationADTDAL : IDAL
    {
        StationADT GetLatestADT(int stationID);
        void Create(StationADT stationADT);
    }
}
