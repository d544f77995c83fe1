namespace VELVATEC.Roadsoft.Shared
{
    /// <summary> Defines the type of the jurisdiction.  This is used by the
    /// "FWVersionInfo.txt" file to determine what level of border the jurisdiction
    /// covers. This maps to the Jurisdiction Segmentation Value in the
    /// CustJurisdictionTypeLut table in the datbase. </summary>
    public enum FWJurisdictionType
    {
        /// <summary>
        /// Numbers match stored segmentation values, so renumbering or reordering breaks existing
        /// records.
        /// </summary>
        State = 0,
        PlanningRegion = 1,
        MDOTRegion = 2,
        TSCRegion = 3,
        County = 4,
        Township = 5,
        City = 6,
        CDP = 7,
        Custom = 8,
        /// <summary>
        /// Nine is unassigned here; MPO keeps ten explicitly.
        /// </summary>
        MPO = 10
    }
}
