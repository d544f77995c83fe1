using System;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// Average daily traffic of a station on one date, actual or estimated, tied to a count.
    /// </summary>
    public class StationADT
    {
        public struct ADTData
        {
            public int ADT;
            public DateTime ADTDate;
        }

        public StationADT(int stationID, DateTime adtDate, int adt, bool actual, int countID)
        {
            StationID = stationID;
            ADTDate = adtDate;
            ADT = adt;
            Actual = actual;
            CountID = countID;
        }

        public int StationID { get; set; }
        public DateTime ADTDate { get; set; }
        public int ADT { get; set; }
        public bool Actual { get; set; }
        public int CountID { get; set; }
    }
}
