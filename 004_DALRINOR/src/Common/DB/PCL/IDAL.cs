namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// A data access object: it reaches its database through its connection provider.
    /// </summary>
    public interface IDAL
    {
        IDBConnectionProvider ConnectionProvider { get; }
    }
}
