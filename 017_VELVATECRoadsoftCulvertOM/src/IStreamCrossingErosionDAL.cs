/*
 * Erosion items are keyed by survey ID, not culvert ID, for listing and single fetches; save and
 * delete take the object.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IStreamCrossingErosionDAL : IDAL
    {
        void Delete(StreamCrossingErosion streamCrossingErosion);
        DataTable GetStreamCrossingErosionItems(int surveyID);
        DataTable GetStreamCrossingErosionItem(int surveyID, int erosionID);
        void Save(StreamCrossingErosion StreamCrossingErosion);
    }
}
