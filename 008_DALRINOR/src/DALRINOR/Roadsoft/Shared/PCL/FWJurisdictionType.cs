/*
 * Lists jurisdiction kinds, numbered 0 to 8 in declared order.
 */
using DALRINOR.Entity;

namespace DALRINOR.Roadsoft.Shared.PCL
{
    public enum FWJurisdictionType
    {
        State,
        PlanningRegion,
        JALLETECRegion,
        TSCRegion,
        County,
        Township,
        City,
        CDP,
        Custom,
        /// <summary>
        /// Set explicitly to 10, leaving 9 without a member.
        /// </summary>
        MPO = 10
    }
}
