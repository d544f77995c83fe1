// The GIS kit (014) side of the LDC host's map layers (see MapLayer.cs): the vector layer each one
// wraps, and the shapes of a layer that lie near a shape.
using System.Collections.Generic;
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
        public LDCSqlMapLayer(string name, IDBConnectionProvider database) : this(name)
        {
            DRAROVELLayer = DRAROVEL_LayerVector.OpenSqlite(database.CreateConnection().ConnectionString, name);
        }

        /// <summary>
        /// The layer's shapes within the distance of the shape, each with its value of the field
        /// named (an integer, such as the segment ID of a road shape).
        /// </summary>
        public Dictionary<DRAROVEL_Shape, int> GetIntersectingShapes(DRAROVEL_Shape shape, double distance, string fieldName)
        {
            var shapes = new Dictionary<DRAROVEL_Shape, int>();
            foreach (DRAROVEL_Shape near in DRAROVELLayer.Loop(shape.Extent, distance))
            {
                shapes[near] = System.Convert.ToInt32(near.GetField(fieldName));
            }
            return shapes;
        }
    }
}
