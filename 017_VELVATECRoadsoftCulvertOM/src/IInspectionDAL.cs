/*
 * Lists inspections by culvert ID, fetches one by culvert and inspection ID, saves and deletes
 * them, and checks an inspection's date for duplicates.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IInspectionDAL : IDAL
    {
        bool CheckDuplicateInspectionDate(Inspection inspection);
        void Delete(Inspection inspection);
        DataTable GetInspections(int culvertID);
        DataTable GetInspection(int culvertID, int inspectionID);
        void Save(Inspection inspection);
    }
}
