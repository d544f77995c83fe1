/*
 * Holds one count taken at a station. The (stationID, countID) constructor fills the object by
 * copying from the one the summary count DAL returns, while the parameterless constructor leaves
 * every field at its default for callers to fill. The string properties read and write the numeric
 * fields as text and throw on text that does not parse. Hourly details come from the copying
 * constructor or from RefreshDetails; deletes go straight to DAL.OMDAL.
 */
using System;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// One traffic count taken at a station, with its hourly details.
    /// </summary>
    public class StationSummaryCount
    {
        public StationSummaryCount() { }

        /// <summary>
        /// Loads the count with the given station and count ID; a count that is not found or
        /// marked deleted keeps only the two IDs.
        /// </summary>
        public StationSummaryCount(int stationID, int countID)
        {
            StationID = stationID;
            ID = countID;
            // The IDs come from the arguments, not from c. Every other field is copied from c, and
            // CountDetails becomes the same list object as c's rather than a copy.
            StationSummaryCount c = DAL.OMDAL.StationSummaryCountDAL.GetSummaryCount(stationID, countID);
            if (c != null)
            {
                CountType = c.CountType;
                CounterType = c.CounterType;
                Lanes = c.Lanes;
                Date = c.Date;
                TrafficCount = c.TrafficCount;
                LaneCounted = c.LaneCounted;
                StartTime = c.StartTime;
                EndTime = c.EndTime;
                Duration = c.Duration;
                Interval = c.Interval;
                LaneOfTravel = c.LaneOfTravel;
                Source = c.Source;
                PeakAMCount = c.PeakAMCount;
                PeakAMHour = c.PeakAMHour;
                PeakPMCount = c.PeakPMCount;
                PeakPMHour = c.PeakPMHour;
                CountDetails = c.CountDetails;
            }
        }

        public int ID { get; set; }
        public int StationID { get; set; }
        public CountTypeLookupValue CountType { get; set; }
        public CounterTypeLookupValue CounterType { get; set; }
        public short Lanes { get; set; }
        public DateTime Date { get; set; }
        public int TrafficCount { get; set; }
        public CountLaneLookupValue LaneCounted { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public CountDurationLookupValue Duration { get; set; }
        public CountIntervalLookupValue Interval { get; set; }
        public CountLaneOfTravelLookupValue LaneOfTravel { get; set; }
        public string Source { get; set; }
        public int PeakAMCount { get; set; }
        public short PeakAMHour { get; set; }
        public int PeakPMCount { get; set; }
        public short PeakPMHour { get; set; }
        public BindingList<StationDetailCount> CountDetails { get; set; }

        /// <summary>
        /// The time of day at which the count starts.
        /// </summary>
        public TimeSpan MauiStartTime
        {
            get { return StartTime.TimeOfDay; }
        }

        public bool HasDetails
        {
            // False both when details were never loaded (null) and when the loaded list is empty.
            get { return CountDetails != null && CountDetails.Count > 0; }
        }

        public string TrafficCountString
        {
            get { return TrafficCount.ToString(); }
            // int.Parse throws on empty or non-numeric text, and TrafficCount is left unchanged.
            set { TrafficCount = int.Parse(value); }
        }

        public string LanesString
        {
            get { return Lanes.ToString(); }
            // short.Parse limits lanes to the short range; a larger number throws.
            set { Lanes = short.Parse(value); }
        }

        /// <summary>
        /// The peak hour is held as hhmm (730 is 07:30) and shown as 07:30.
        /// </summary>
        public string PeakAMHourString
        {
            get { return PeakAMHour.ToString("00:00"); }
            // Colons are removed before parsing, so "9:05" becomes 905 and is shown again as
            // "09:05". The ':' in the format is output literally.
            set { PeakAMHour = short.Parse(value.Replace(":", "")); }
        }

        public string PeakPMHourString
        {
            get { return PeakPMHour.ToString("00:00"); }
            set { PeakPMHour = short.Parse(value.Replace(":", "")); }
        }

        public void RefreshDetails()
        {
            // Uses the current StationID and ID, and replaces the list instead of merging into it.
            CountDetails = DAL.OMDAL.StationDetailCountDAL.GetStationCountDetailList(StationID, ID);
        }

        public static void Delete(int stationID, int countID)
        {
            // Static, so a count can be removed by its two IDs without loading it first.
            DAL.OMDAL.StationSummaryCountDAL.Delete(stationID, countID);
        }
    }
}
