/*
 * Lists maintenance items by culvert ID, fetches one by culvert and maintenance ID, and saves or
 * deletes one.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IMaintenanceDAL : IDAL
    {
        void Delete(Maintenance maintenance);
        DataTable GetMaintenanceItems(int culvertID);
        DataTable GetMaintenanceItem(int culvertID, int maintID);
        void Save(Maintenance maintenance);
    }
}
