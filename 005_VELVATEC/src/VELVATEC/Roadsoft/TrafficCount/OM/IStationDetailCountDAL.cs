/*
 * Declares the hourly detail rows of one count, keyed by station ID and count ID.
 */
using System.ComponentModel;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    public interface IStationDetailCountDAL : IDAL
    {
        BindingList<StationDetailCount> GetStationCountDetailList(int stationId, int stationCountId);
    }
}
