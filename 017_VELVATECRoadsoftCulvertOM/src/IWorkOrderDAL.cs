/*
 * Lists and saves work orders; GetWorkOrder takes the work order ID first, then the culvert ID.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IWorkOrderDAL : IDAL
    {
        DataTable GetWorkOrder(int workOrderID, int culvertID);
        DataTable GetWorkOrders(int culvertID);
        void Save(WorkOrder workOrder);
    }
}
