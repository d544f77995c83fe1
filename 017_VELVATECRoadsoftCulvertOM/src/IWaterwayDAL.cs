/*
 * Waterways use short IDs: InUse and IsDuplicate return checks by ID and name, and Save returns a
 * short.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IWaterwayDAL : IDAL
    {
        void Delete(short id);
        DataTable GetWaterways();
        bool InUse(short id);
        bool IsDuplicate(string name, short id);
        short Save(Waterway waterway);
    }
}
