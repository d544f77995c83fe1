using System;

namespace VELVATEC.Roadsoft.Shared
{
    /// <summary> Roadsoft version information.  This provides all critical information about
    /// a version associated with a roadsoft datbase. </summary>

    public interface IFWVersionInfo
    {
        /// <summary> True if the jurisdiction is a county, city, village, or township. </summary>
        bool IsMichigan { get; }

        /// <summary> Custom county codes. </summary>
        string CustomCountyCodes { get; set; }

        /// <summary> Single string representing the distribution version </summary>
        string DistributionVersionString { get; set; }

        /// <summary> File that contains version info </summary>
        string FWVerInfoFile { get; }

        /// <summary> Regular or metric version. </summary>
        bool IsMetric { get; set; }

        /// <summary> Returns true if the jurisdiction type is a region, false if it's something else. </summary>
        bool IsRegion { get; }

        /// <summary> Version string.</summary>
        /// <example> 2011.1.0.0  - display version is <b>2011.1.0.0</b> </example>
        /// <example> 2011       - display version is <b>2011.1.0.0</b> </example>
        string MapVersion { get; set; }

        /// <summary> Version guid string.  This can be used to compare version records
        /// against one another. </summary>
        string MapVersionGuidString { get; set; }

        /// <summary> Migration version string. </summary>
        /// <example> 2011.1.0.0  - display version is <b>2011.1.0.0</b> </example>
        /// <example> 2011       - display version is <b>2011.1.0.0</b> </example>
        string MapMigrationVersion { get; set; }

        /// <summary> Version guidnstring.  This can be used to compare migration version records
        /// against one another. </summary>
        string MapMigrationVersionGuidString { get; set; }

        /// <summary> Jurisdiction code.  This is the known code used by NBI, Local Agency and
        /// lots of other internal systems as a reference to the jurisdiction. </summary>
        int JurisdictionCode { get; set; }

        /// <summary> Jurisdiction name.  This is the full name of the jurisdiction. </summary>
        string JurisdictionName { get; set; }

        /// <summary> Jurisdiction type.  This is the jurisdiction type with respect to the
        /// display, i.e. is it a county, village, mdot region, or some other type. </summary>
        FWJurisdictionType JurisdictionType { get; set; }

        /// <summary> License uniquely associated with the jurisdiction. </summary>
        string LicenseString { get; set; }

        /// <summary> Ownership code for the roadsoft database.  Used to distinguish between
        /// the occasional outlier case where the ownership areas are slightly different than
        /// the display purpose areas. </summary>
        int OwnershipCode { get; }

        /// <summary> Projection information that includes the state plane code and, occasionelly,
        /// details associated with acceptable locations for GIS data. </summary>
        string Projection { get; set; }

        /// <summary> State Code of the jurisdiction. </summary>
        int StateCode { get; set; }

        /// <summary> Gets this version's default version guid string. </summary>
        /// <example> Used to lookup the real default version in the Version table. </example>
        string GetDefaultVersionGuid();
    }
}
