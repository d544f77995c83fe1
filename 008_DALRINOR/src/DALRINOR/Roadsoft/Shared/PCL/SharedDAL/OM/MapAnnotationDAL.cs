/*
 * Static facade that forwards each map-note call to whatever IMapAnnotationDAL is held in OMDAL,
 * such as MapAnnotationSQLiteDAL, and keeps no other state.
 */
using System.Collections.Generic;
using System.Data;

namespace DALRINOR.Roadsoft.Shared.PCL.SharedDAL.OM
{
    /// <summary>
    /// The map-note data access that MapAnnotation calls: the program sets OMDAL to the DAL of
    /// its open database.
    /// </summary>
    public static class MapAnnotationDAL
    {
        /// <summary>
        /// Must be set before any forwarding method runs; while it is null, every call throws
        /// NullReferenceException. Setting it again redirects all later calls.
        /// </summary>
        public static IMapAnnotationDAL OMDAL { get; set; }

        public static List<MapAnnotation> RetrieveList() => OMDAL.RetrieveList();

        public static List<MapAnnotation> RetrieveListFromDT(DataTable table) => OMDAL.RetrieveListFromDT(table);

        public static List<MapAnnotation> RetrieveFullMapListFromDT() => OMDAL.RetrieveFullMapListFromDT();

        public static DataTable GetMapAnnotation(int mapAnnotationID) => OMDAL.GetMapAnnotation(mapAnnotationID);

        public static DataTable GetTags(int mapAnnotationID) => OMDAL.GetTags(mapAnnotationID);

        public static MapAnnotation Insert(MapAnnotation mapAnnotation) => OMDAL.Insert(mapAnnotation);

        public static void Update(MapAnnotation mapAnnotation) => OMDAL.Update(mapAnnotation);

        public static void Delete(MapAnnotation mapAnnotation) => OMDAL.Delete(mapAnnotation);
    }
}
