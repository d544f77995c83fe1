/*
 * Lists spans by survey ID, fetches one by survey and span ID, and saves or deletes a span object.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IStreamCrossingSpanDAL : IDAL
    {
        void Delete(StreamCrossingSpan streamCrossingSpan);
        DataTable GetStreamCrossingSpanItems(int surveyID);
        DataTable GetStreamCrossingSpanItem(int surveyID, int SpanID);
        void Save(StreamCrossingSpan StreamCrossingSpan);
    }
}
