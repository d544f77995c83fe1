/*
 * Reads one point mark as a DataTable and saves a PointMark.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    public interface IPointMarkDAL : IDAL
    {
        DataTable GetPointMark(int pmarkID);
        void Save(PointMark pointMark);
    }
}
