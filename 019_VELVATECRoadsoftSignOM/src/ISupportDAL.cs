/*
 * Data-access contract for sign supports. Lookups return DataTable rows, and reorder, delete,
 * archive and unarchive each act on one support ID.
 */
using DALRINOR.Common.DB.PCL;
using System.Data;
using System.Data.Common;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public interface ISupportDAL : IDAL
    {
        void ReorderSigns(int supportID);
        void Delete(int supportID);
        void Archive(int supportID);
        /// <summary>
        /// Takes the caller's DbTransaction, as UpdateLastInspectionID does, so the read and the
        /// update can run in one unit of work.
        /// </summary>
        DataTable GetLastInspectionID(int supportID, DbTransaction transaction);
        short GetMaxFunctionCategory(int supportID);
        DataTable GetSupport(int supportID);
        DataTable GetSupports(int prno);
        void UnArchive(int supportID);
        void UpdateLastInspectionID(int inspectionID, int supportID, DbTransaction transaction);
    }
}
