/*
 * Data access contract for the maintenance records of point marks: reads return DataTables, and
 * writes take Maintenance objects.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    public interface IMaintenanceDAL : IDAL
    {
        void Create(Maintenance maintenance);
        void Delete(Maintenance maintenance);
        DataTable GetMaintenance(int maintID);
        DataTable GetMaintenanceList(int pmarkID);
        void Save(Maintenance maint);
    }
}
