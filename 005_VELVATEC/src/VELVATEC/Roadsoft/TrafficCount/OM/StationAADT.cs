/*
 * Holds one station's AADT figure for a year, with its factor, date and source, all set through
 * the constructor and freely changeable afterwards.
 */
using System;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// Average annual daily traffic of a station for one year.
    /// </summary>
    public class StationAADT
    {
        /// <summary>
        /// A smaller value with only the AADT, year and source, without station, factor or date.
        /// </summary>
        public struct AADTData
        {
            public int AADT;
            public short AADTYear;
            public string Source;
        }

        public StationAADT(int stationID, short aadtYear, int aadt, decimal factor, DateTime aadtDate, string source)
        {
            StationID = stationID;
            AADTYear = aadtYear;
            AADT = aadt;
            Factor = factor;
            AADTDate = aadtDate;
            Source = source;
        }

        public int StationID { get; set; }
        public short AADTYear { get; set; }
        public int AADT { get; set; }
        public decimal Factor { get; set; }
        public DateTime AADTDate { get; set; }
        public string Source { get; set; }
    }
}
