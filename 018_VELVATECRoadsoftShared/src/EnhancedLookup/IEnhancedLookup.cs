namespace VELVATEC.Roadsoft.Shared.EnhancedLookup
{
    /// <summary>
    /// A look-up list read from one table.
    /// </summary>
    public interface IEnhancedLookup
    {
        string LookupName { get; }
        int Count { get; }
        void Refresh();
    }
}
