/*
 * Implements map-note data access on SQLite through DALUtils.Inline calls, which take SQL followed
 * by alternating parameter names and values. Notes live in MapAnnotation and tag texts in
 * MapAnnotationTagLut, while MapAnnotationTag links a note ID to a tag code. CreateSchema runs an
 * embedded script. Inserts read back the new row ID with last_insert_rowid(), and list methods
 * return MapAnnotation objects built from IDs alone. Values supplies the column parameters shared
 * by Insert and Update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DALRINOR.Common.DB.PCL;

namespace DALRINOR.Roadsoft.Shared.PCL
{
    /// <summary>
    /// Map notes and their tags in a SQLite database (schema: the embedded MapAnnotation.sql).
    /// </summary>
    public class MapAnnotationSQLiteDAL : DALBase, IMapAnnotationDAL
    {
        public MapAnnotationSQLiteDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider) { }

        /// <summary>
        /// Creates the map-note tables where they are missing.
        /// </summary>
        public void CreateSchema()
        {
            // The resource name must match the embedded file's manifest name exactly.
            // GetManifestResourceStream returns null when it doesn't, and the StreamReader
            // constructor then throws.
            using (Stream stream = typeof(MapAnnotationSQLiteDAL).Assembly.GetManifestResourceStream("MapAnnotation.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true, reader.ReadToEnd());
            }
        }

        public List<MapAnnotation> RetrieveList()
        {
            // Only the IDs are selected, in ascending order, and RetrieveListFromDT builds each
            // note from its ID.
            using (DataTable table = DALUtils.Inline.GetDataTable(ConnectionProvider, "SELECT ID FROM MapAnnotation ORDER BY ID"))
            {
                return RetrieveListFromDT(table);
            }
        }

        public List<MapAnnotation> RetrieveListFromDT(DataTable table)
        {
            List<MapAnnotation> list = new List<MapAnnotation>();
            foreach (DataRow row in table.Rows)
            {
                // Convert.ToInt32 accepts whatever integer type the provider returns for ID. A
                // table without an ID column throws.
                list.Add(new MapAnnotation(Convert.ToInt32(row["ID"])));
            }
            return list;
        }

        public List<MapAnnotation> RetrieveFullMapListFromDT()
        {
            // Returns the same ID-only list as RetrieveList; no extra columns are read.
            return RetrieveList();
        }

        public MapAnnotation Insert(MapAnnotation mapAnnotation)
        {
            // The INSERT and the SELECT run as one SQL text, so last_insert_rowid() reports the
            // row this INSERT made on that connection, and the scalar is the new ID.
            object id = DALUtils.Inline.GetScalar(ConnectionProvider,
                @"INSERT INTO MapAnnotation (CreatedBy, CreatedDate, Title, PRNo, RoadName, MP, FWSegID, Notes, Latitude, Longitude)
                  VALUES (@CreatedBy, @CreatedDate, @Title, @PRNo, @RoadName, @MP, @FWSegID, @Notes, @Latitude, @Longitude);
                  SELECT last_insert_rowid();",
                Values(mapAnnotation));
            int newID = Convert.ToInt32(id);
            // Tags can only be linked once the note row exists, since each link needs the new ID.
            foreach (TagLookupValue tag in mapAnnotation.Tags)
            {
                AddTag(newID, tag);
            }
            // The returned object carries only the new ID, not the fields that were passed in.
            return new MapAnnotation(newID);
        }

        public TagLookupValue InsertTag(string description)
        {
            // The new tag's code is the row ID that SQLite assigned to the lookup row.
            object code = DALUtils.Inline.GetScalar(ConnectionProvider,
                "INSERT INTO MapAnnotationTagLut (Description) VALUES (@Description); SELECT last_insert_rowid();",
                "@Description", description);
            // The tag is built from the new code and the given description without reading the row
            // back.
            return new TagLookupValue(Convert.ToInt32(code), description);
        }

        public DataTable GetMapAnnotation(int mapAnnotationID)
        {
            return DALUtils.Inline.GetDataTable(ConnectionProvider, "SELECT * FROM MapAnnotation WHERE ID = @ID", "@ID", mapAnnotationID);
        }

        public DataTable GetTags(int mapAnnotationID)
        {
            // The inner join turns each link into the tag's code and text. A link whose code has
            // no lookup row is dropped.
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                @"SELECT L.Code, L.Description FROM MapAnnotationTag T
                  INNER JOIN MapAnnotationTagLut L ON L.Code = T.TagCode
                  WHERE T.MapAnnotationID = @ID ORDER BY L.Code", "@ID", mapAnnotationID);
        }

        public void Update(MapAnnotation mapAnnotation)
        {
            // The collection initializer appends "@ID" and the note's ID after the shared pairs,
            // keeping the name-value alternation. Tags are not touched here; they change through
            // UpdateTagAdd and UpdateTagRemove.
            List<object> values = new List<object>(Values(mapAnnotation)) { "@ID", mapAnnotation.ID };
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                @"UPDATE MapAnnotation SET CreatedBy = @CreatedBy, CreatedDate = @CreatedDate, Title = @Title, PRNo = @PRNo,
                  RoadName = @RoadName, MP = @MP, FWSegID = @FWSegID, Notes = @Notes, Latitude = @Latitude, Longitude = @Longitude
                  WHERE ID = @ID", values.ToArray());
        }

        public void UpdateTagAdd(MapAnnotation mapAnnotation, TagLookupValue tag)
        {
            // Shares AddTag with Insert, so both paths link tags the same way.
            AddTag(mapAnnotation.ID, tag);
        }

        public void UpdateTagRemove(MapAnnotation mapAnnotation, TagLookupValue tag)
        {
            // Removing a tag that isn't linked deletes no rows and raises no error.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                "DELETE FROM MapAnnotationTag WHERE MapAnnotationID = @ID AND TagCode = @Code",
                "@ID", mapAnnotation.ID, "@Code", tag.Code);
        }

        public void Delete(MapAnnotation mapAnnotation)
        {
            // Links are deleted before the note, so no MapAnnotationTag row is left pointing at a
            // missing note.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true,
                "DELETE FROM MapAnnotationTag WHERE MapAnnotationID = @ID; DELETE FROM MapAnnotation WHERE ID = @ID",
                "@ID", mapAnnotation.ID);
        }

        public void DeleteTag(TagLookupValue tag)
        {
            // Removes the tag from every note first, then deletes its lookup row.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true,
                "DELETE FROM MapAnnotationTag WHERE TagCode = @Code; DELETE FROM MapAnnotationTagLut WHERE Code = @Code",
                "@Code", tag.Code);
        }

        private void AddTag(int mapAnnotationID, TagLookupValue tag)
        {
            // OR IGNORE turns a constraint violation into a no-op instead of an error, for example
            // a repeated link where the schema forbids one.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                "INSERT OR IGNORE INTO MapAnnotationTag (MapAnnotationID, TagCode) VALUES (@ID, @Code)",
                "@ID", mapAnnotationID, "@Code", tag.Code);
        }

        private static object[] Values(MapAnnotation m)
        {
            // Names alternate with values, and each name must match a placeholder in the Insert
            // and Update SQL, such as "@Title" with m.Title.
            return new object[]
            {
                "@CreatedBy", m.CreatedBy, "@CreatedDate", m.CreatedDate, "@Title", m.Title, "@PRNo", m.PRNo,
                "@RoadName", m.RoadName, "@MP", m.MP, "@FWSegID", m.FWSegID, "@Notes", m.Notes,
                "@Latitude", m.Latitude, "@Longitude", m.Longitude
            };
        }
    }
}
