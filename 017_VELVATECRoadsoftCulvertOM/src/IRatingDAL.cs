/*
 * Lists a culvert's ratings, fetches one by culvert and rating ID, and saves or deletes one.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Culvert.OM
{
    public interface IRatingDAL : IDAL
    {
        void Delete(Rating rating);
        DataTable GetRatings(int culvertID);
        DataTable GetRating(int culvertID, int ratingID);
        void Save(Rating rating);
    }
}
