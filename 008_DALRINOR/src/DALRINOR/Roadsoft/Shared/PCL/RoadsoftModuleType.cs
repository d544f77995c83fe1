namespace DALRINOR.Roadsoft.Shared.PCL
{
    /// <summary>
    /// The Roadsoft modules that hold their own look-ups and screens.
    /// </summary>
    public enum RoadsoftModuleType
    {
        Sign,
        TrafficCount
    }
}
