/*
 * Data-access contract for work orders: read one by ID, list those for a support as a DataTable,
 * and save one.
 */
using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public interface IWorkOrderDAL : IDAL
    {
        DataTable GetWorkOrder(int workOrderID);
        DataTable GetWorkOrders(int supportID);
        void Save(WorkOrder workOrder);
    }
}
