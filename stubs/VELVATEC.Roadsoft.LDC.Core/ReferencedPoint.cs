// Stands in for the LDC host program's referenced road point (what its GPS helper and point
// editor hand a module): PR, milepoint and framework segment.
using VELVATEC.Roadsoft.Shared.OM;

namespace VELVATEC.Roadsoft.LDC.Core
{
    /// <summary>
    /// A point on a road: its PR, milepoint and framework segment.
    /// </summary>
    public class ReferencedPoint
    {
        public ReferencedPoint(PR pr, decimal milepoint, int fwSegID)
        {
            PR = pr;
            Milepoint = milepoint;
            FWSegID = fwSegID;
        }

        public PR PR { get; }

        public decimal Milepoint { get; }

        public int FWSegID { get; }
    }
}
