/*
 * Declares station delete and save, and returns a station as a DataTable whose first row Station's
 * constructor reads.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public interface IStationDAL : IDAL
    {
        void Delete(int stationID);
        DataTable GetStation(int stationID);
        void Save(Station station);
    }
}
