/*
 * Work order data access: reads return DataTables (one order, a mark's orders, or the active
 * ones), and Create returns an int.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    public interface IWorkOrderDAL : IDAL
    {
        int Create(WorkOrder w);
        void Delete(WorkOrder workOrder);
        DataTable GetActiveWorkOrders();
        DataTable GetWorkOrder(int id, int pointMarkID);
        DataTable GetWorkOrders(int pointMarkID);
        void Save(WorkOrder workOrder);
    }
}
