namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// Average weekday daily traffic of a station for one year.
    /// </summary>
    public class StationAWDT
    {
        public struct AWDTData
        {
            public int AWDT;
            public short AWDTYear;
        }

        public StationAWDT(int stationID, short awdtYear, int awdt)
        {
            StationID = stationID;
            AWDTYear = awdtYear;
            AWDT = awdt;
        }

        public int StationID { get; set; }
        public short AWDTYear { get; set; }
        public int AWDT { get; set; }
    }
}
