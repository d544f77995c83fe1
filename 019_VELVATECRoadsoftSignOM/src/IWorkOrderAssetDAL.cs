/*
 * Data-access contract that returns work order assets as a DataTable, keyed by both a work order
 * ID and a support ID.
 */
using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public interface IWorkOrderAssetDAL : IDAL
    {
        DataTable GetWorkOrderAssets(int workOrderID, int supportID);
    }
}
