// The GIS kit (014) side of the LDC host's map layers (see MapLayer.cs): the vector layer each one
// wraps, and the shapes of a layer that lie near a shape.
using System.Collections.Generic;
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
