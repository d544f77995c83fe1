/*
 * Declares the AWDT lookup by station ID, on top of IDAL's members.
 */
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public interface IStationAWDTDAL : IDAL
    {
        StationAWDT GetLatestAWDT(int stationID);
    }
}
