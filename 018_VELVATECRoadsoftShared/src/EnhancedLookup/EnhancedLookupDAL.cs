using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Shared.EnhancedLookup
{
    /// <summary>
    /// The connection the look-up lists read through; a module's data access layer sets it.
    /// </summary>
    public static class EnhancedLookupDAL
    {
        public static IDBConnectionProvider ConnectionProvider { get; set; }
    }
}
