/*
 * Loads one culvert's data as a DataTable by ID and saves a Culvert object.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface ICulvertDAL : IDAL
    {
        DataTable GetCulvert(int culvertID);
        void Save(Culvert culvert);
    }
}
