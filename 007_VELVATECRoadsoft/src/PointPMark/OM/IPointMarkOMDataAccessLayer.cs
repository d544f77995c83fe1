using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    /// <summary>
    /// The single entry point that exposes one data access object for each point mark record type.
    /// </summary>
    public interface IPointMarkOMDataAccessLayer : IDAL
    {
        IPointMarkDAL PointMark { get; }

        IPointMarkLocationDAL PointMarkLocation { get; }

        IMaintenanceDAL Maintenance { get; }

        IWorkOrderDAL WorkOrder { get; }
    }
}
