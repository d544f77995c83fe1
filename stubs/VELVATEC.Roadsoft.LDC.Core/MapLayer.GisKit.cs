// The GIS kit (014) side of the LDC host's map layers (see MapLayer.cs): the vector layer each one
// wraps, and the shapes of a layer that lie near a shape.
using System.Collections.Generic;
using System.Data;
using DALRINOR.Common.DB.PCL;
using LorlaRel.NDK;

namespace VELVATEC.Tatuk
{
    public partial class MapLayer
    {
        public DRAROVEL_LayerVector DRAROVELLayer { get; set; }
    }

    public partial class LDCSqlMapLayer
    {
        /// <summary>
        /// The host's SQL layer: the kit's SQLite vector layer over the features table
        /// name_FEA (UID, the asset's ID, its point) of the database.
        /// </summary>
        public LDCSqlMapLayer(string name, IDBConnectionProvider database) : base(name)
        {
            DRAROVELLayer = new LDCSqlLayer(name, database);
        }

        /// <summary>
        /// The layer's shapes within the distance of the shape, each with its value of the field
        /// named (an integer, such as the segment ID of a road shape).
        /// </summary>
        public Dictionary<DRAROVEL_Shape, int> GetIntersectingShapes(DRAROVEL_Shape shape, double distance, string fieldName)
        {
            var shapes = new Dictionary<DRAROVEL_Shape, int>();
            DRAROVEL_Extent extent = shape.Extent;
            foreach (DRAROVEL_Shape near in DRAROVELLayer.Loop(LorlaRel.NDK.__Global.GisExtent(extent.XMin - distance, extent.YMin - distance, extent.XMax + distance, extent.YMax + distance), ""))
            {
                shapes[near] = System.Convert.ToInt32(near.GetField(fieldName));
            }
            return shapes;
        }
    }

    /// <summary>
    /// The host's SQL layer: point shapes whose uids and ID field are the rows of the features
    /// table name_FEA, and whose points the host keeps in name_GEO. SaveAll writes the shapes
    /// added, moved and deleted.
    /// </summary>
    public class LDCSqlLayer : DRAROVEL_LayerVector
    {
        private readonly IDBConnectionProvider _Database;

        public LDCSqlLayer(string name, IDBConnectionProvider database)
        {
            Name = name;
            _Database = database;
            AddField("ID", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
            DALUtils.Inline.ExecuteNonQuery(database, "CREATE TABLE IF NOT EXISTS [" + name + "_GEO] (UID INTEGER PRIMARY KEY, X REAL, Y REAL)");
            using (DataTable dt = DALUtils.Inline.GetDataTable(database, "SELECT f.UID, f.ID, g.X, g.Y FROM [" + name + "_FEA] f INNER JOIN [" + name + "_GEO] g ON g.UID = f.UID"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    var shape = new DRAROVEL_ShapePoint(null, null, false, System.Convert.ToInt32(row["UID"]), this, DRAROVEL_DimensionType.gisDimensionType2D);
                    Items.Add(shape);
                    shape.AddPoint(LorlaRel.NDK.__Global.GisPoint(System.Convert.ToDouble(row["X"]), System.Convert.ToDouble(row["Y"])));
                    shape.SetField("ID", row["ID"]);
                }
            }
            SaveData();
        }

        public override void SaveData()
        {
            foreach (DRAROVEL_Shape shape in Items)
            {
                if (shape.IsDeleted)
                {
                    DALUtils.Inline.ExecuteNonQuery(_Database, true, "DELETE FROM [" + Name + "_FEA] WHERE UID = @UID; DELETE FROM [" + Name + "_GEO] WHERE UID = @UID", "@UID", shape.Uid);
                }
                else
                {
                    DALUtils.Inline.ExecuteNonQuery(_Database, true,
                        "INSERT OR REPLACE INTO [" + Name + "_FEA] (UID, ID) VALUES (@UID, @ID); INSERT OR REPLACE INTO [" + Name + "_GEO] (UID, X, Y) VALUES (@UID, @X, @Y)",
                        "@UID", shape.Uid, "@ID", shape.GetField("ID"), "@X", shape.Extent.XMin, "@Y", shape.Extent.YMin);
                }
            }
            base.SaveData();
        }
    }
}
