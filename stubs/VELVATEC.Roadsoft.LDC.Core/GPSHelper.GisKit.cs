// The GIS kit (014) side of the LDC host's GPS helper (see GPSHelper.cs): the position as a point shape.
using LorlaRel.NDK;

namespace VELVATEC.LDC
{
    public partial class GPSHelper
    {
        /// <summary>A point shape at the position (x longitude, y latitude).</summary>
        public DRAROVEL_Shape GpsShape
        {
            get
            {
                var shape = new DRAROVEL_ShapePoint();
                shape.AddPoint(LorlaRel.NDK.__Global.GisPoint(Position.Longitude, Position.Latitude));
                return shape;
            }
        }
    }
}
