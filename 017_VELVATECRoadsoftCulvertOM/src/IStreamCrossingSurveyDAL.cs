/*
 * Lists a culvert's stream crossing surveys, fetches one by culvert and survey ID, and saves one.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IStreamCrossingSurveyDAL : IDAL
    {
        DataTable GetStreamCrossingSurvey(int culvertID, int surveyID);
        DataTable GetStreamCrossingSurveys(int culvertID);
        void Save(StreamCrossingSurvey streamCrossingSurvey);
    }
}
