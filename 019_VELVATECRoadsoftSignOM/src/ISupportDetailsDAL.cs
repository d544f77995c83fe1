/*
 * Data-access contract that reads one support's details as a DataTable and saves a SupportDetails
 * object.
 */
using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public interface ISupportDetailsDAL : IDAL
    {
        DataTable GetSupportDetails(int supportID);
        void Save(SupportDetails supportDetails);
    }
}
