/*
 * Declares the AADT lookup by station ID, on top of IDAL's members.
 */
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public interface IStationAADTDAL : IDAL
    {
        StationAADT GetLatestAADT(int stationID);
    }
}
