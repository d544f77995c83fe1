/*
 * Declares the settings an implementation exposes: map and map migration versions with their GUID
 * strings, jurisdiction, state and ownership codes, units, projection, license and county codes,
 * plus a default version GUID.
 */
using System.Collections.Concurrent;

namespace DALRINOR.Roadsoft.Shared.PCL {
    public interface IFWVersionInfo
    {
        /// <summary>
        /// Get-only, as are IsRegion, FWVerInfoFile and OwnershipCode, so callers cannot set these
        /// four through this interface.
        /// </summary>
        bool IsMichigan { get; }
        string CustomCountyCodes { get; set; }
        string DistributionVersionString { get; set; }
        string FWVerInfoFile { get; }
        bool IsMetric { get; set; }
        bool IsRegion { get; }
        string MapVersion { get; set; }
        string MapVersionGuidString { get; set; }
        string MapMigrationVersion { get; set; }
        string MapMigrationVersionGuidString { get; set; }
        int JurisdictionCode { get; set; }
        string JurisdictionName { get; set; }
        FWJurisdictionType JurisdictionType { get; set; }
        string LicenseString { get; set; }
        int OwnershipCode { get; }
        string Projection { get; set; }
        int StateCode { get; set; }
        /// <summary>
        /// Returns a string rather than a Guid.
        /// </summary>
        string GetDefaultVersionGuid();
    }
}
