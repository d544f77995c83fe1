/*
 * Reads culvert defaults as a DataTable, with no key, and saves a CulvertDefault.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface ICulvertDefaultDAL : IDAL
    {
        DataTable GetCulvertDefault();
        void Save(CulvertDefault culvertDefault);
    }
}
