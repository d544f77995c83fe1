namespace VELVATEC.Roadsoft.Shared
{
    /// <summary>
    /// The Roadsoft asset layers that have a layer on the map.
    /// </summary>
    public enum RoadsoftLayerType
    {
        TrafficCount
    }
}
