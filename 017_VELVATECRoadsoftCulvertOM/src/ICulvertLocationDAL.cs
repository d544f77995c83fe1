/*
 * Deletes and reads a culvert's location by culvert ID, and lists locations by prno.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface ICulvertLocationDAL : IDAL
    {
        void Delete(int CulvertID);
        DataTable GetCulvertLocation(int CulvertID);
        DataTable GetCulvertLocations(int prno);
    }
}
