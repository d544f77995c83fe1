namespace LanraVia.Db
{
    public class RouteWaypoint
    {
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
    }

    /// <summary>A map source: a file path or a tile URL.</summary>
    public class MapItem
    {
        public string Url { get; set; }
        public string Name { get; set; }
    }
}
