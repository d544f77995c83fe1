// Stands in for the LDC host program's GPS helper: the last position from the receiver and the
// road point the host referenced it to. Plain: the host (or an example) sets them.
using VELVATEC.GPS;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.Shared.OM;

namespace VELVATEC.LDC
{
    public partial class GPSHelper
    {
        public Coordinate Position { get; set; } = Coordinate.Empty;

        /// <summary>The road point nearest the position; PR -1 when none is referenced.</summary>
        public ReferencedPoint CurrentReferencedPoint { get; set; } = new ReferencedPoint(PR.Empty, 0m, -1);

        /// <summary>How far from the position a new asset may be placed, in map units.</summary>
        public double MaxAddAssetDistance { get; set; } = 0.001;
    }
}
