/*
 * Groups eleven per-entity data access interfaces behind one object, each as a get-only property,
 * so callers reach culvert, inspection, survey, work order and waterway data through a single
 * IDAL.
 */
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface ICulvertOMDataAccessLayer : IDAL
    {
        ICulvertDAL Culvert { get; }

        ICulvertDefaultDAL CulvertDefault { get; }

        ICulvertLocationDAL CulvertLocation { get; }

        IMaintenanceDAL Maintenance { get; }

        IRatingDAL Rating { get; }

        IStreamCrossingSurveyDAL StreamCrossingSurvey { get; }

        IStreamCrossingErosionDAL StreamCrossingErosion { get; }

        IStreamCrossingSpanDAL StreamCrossingSpan { get; }

        IWorkOrderDAL WorkOrder { get; }

        IWaterwayDAL Waterway { get; }

        IInspectionDAL Inspection { get; }
    }
}
