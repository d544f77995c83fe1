using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Data access for the crews and work authorizations valid on the latest date.
    /// </summary>
    public interface ICrewListDAL : IDAL
    {
        DataTable GetMaintenanceCrewByMaxDate();
        DataTable GetInspectionCrewByMaxDate();
        DataTable GetWorkAuthorizationListByMaxDate();
    }
}
