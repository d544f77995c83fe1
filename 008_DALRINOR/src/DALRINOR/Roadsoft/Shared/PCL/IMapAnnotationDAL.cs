/*
 * Declares data access for map annotations and their tags. Reads return annotation lists,
 * optionally built from a DataTable, or raw tables for one annotation ID; writes insert, update
 * and delete annotations and add or remove their tags.
 */
using DALRINOR.Common.DB.PCL;
using System.Collections.Generic;
using System.Data;

namespace DALRINOR.Roadsoft.Shared.PCL {
    public interface IMapAnnotationDAL : IDAL {
        List<MapAnnotation> RetrieveList();
        List<MapAnnotation> RetrieveListFromDT(DataTable table);
        List<MapAnnotation> RetrieveFullMapListFromDT();
        /// <summary>
        /// Insert returns a MapAnnotation, while Update and Delete return nothing.
        /// </summary>
        MapAnnotation Insert(MapAnnotation MapAnnotation);
        TagLookupValue InsertTag(string description);
        DataTable GetMapAnnotation(int mapAnnotationID);
        DataTable GetTags(int mapAnnotationID);
        void Update(MapAnnotation MapAnnotation);
        /// <summary>
        /// Tag add and remove name both the annotation and the tag; DeleteTag takes only the tag.
        /// </summary>
        void UpdateTagAdd(MapAnnotation mapAnnotation, TagLookupValue tag);
        void UpdateTagRemove(MapAnnotation mapAnnotation, TagLookupValue tag);
        void Delete(MapAnnotation MapAnnotation);
        void DeleteTag(TagLookupValue tag);
    }
}
