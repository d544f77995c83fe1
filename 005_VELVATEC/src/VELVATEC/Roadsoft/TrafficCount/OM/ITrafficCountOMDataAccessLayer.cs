using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// The single entry point that exposes one data access object for each traffic count record type.
    /// </summary>
    public interface ITrafficCountOMDataAccessLayer : IDAL
    {
        IStationDAL Station { get; }

        IStationAADTDAL StationAADTDAL { get; }

        IStationADTDAL StationADTDAL { get; }

        IStationAWDTDAL StationAWDTDAL { get; }

        IStationDetailCountDAL StationDetailCountDAL { get; }

        IStationSummaryCountDAL StationSummaryCountDAL { get; }
    }
}
