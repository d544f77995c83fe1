/*
 * Reads point mark locations as DataTables, by mark ID or by prno, and deletes those of a mark ID.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    public interface IPointMarkLocationDAL : IDAL
    {
        void Delete(int pointMarkID);
        DataTable GetPointMarkLocation(int pointMarkID);
        DataTable GetPointMarkLocations(int prno);
    }
}
