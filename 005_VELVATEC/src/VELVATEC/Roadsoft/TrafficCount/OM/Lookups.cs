/*
 * Gives each traffic count code table its own cached Lookup, built the first time its property is
 * read and kept in a static field for the rest of the process. Each Lookup gets a table name and a
 * delegate that returns DAL.OMDAL.ConnectionProvider. Because a delegate is passed instead of the
 * provider, DAL.OMDAL is read whenever the Lookup calls it, not when the property is first read.
 * The empty value classes give each lookup a distinct type, so properties such as
 * StationSummaryCount.CountType are typed by the table they come from.
 */
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// These add no members; they exist only so each Lookup&lt;T&gt; and each property using it has
    /// a separate type.
    /// </summary>
    public class CountTypeLookupValue : LookupValue { }
    public class CounterTypeLookupValue : LookupValue { }
    public class CountLaneLookupValue : LookupValue { }
    public class CountDurationLookupValue : LookupValue { }
    public class CountIntervalLookupValue : LookupValue { }
    public class CountLaneOfTravelLookupValue : LookupValue { }
    public class CountHourLookupValue : LookupValue { }

    public static class Lookups
    {
        /// <summary>
        /// Null until the matching property is first read; it is never reset afterwards.
        /// </summary>
        private static Lookup<CountTypeLookupValue> _CountTypeLookup;
        private static Lookup<CounterTypeLookupValue> _CounterTypeLookup;
        private static Lookup<CountLaneLookupValue> _CountLaneLookup;
        private static Lookup<CountDurationLookupValue> _CountDurationLookup;
        private static Lookup<CountIntervalLookupValue> _CountIntervalLookup;
        private static Lookup<CountLaneOfTravelLookupValue> _CountLaneOfTravelLookup;
        private static Lookup<CountHourLookupValue> _CountHourAllLookup;

        public static Lookup<CountTypeLookupValue> CountTypeLookup
        {
            // The ?? assignment creates the Lookup once, and later reads return the same instance.
            // The table name string is the only thing that varies between these getters.
            get { return _CountTypeLookup ?? (_CountTypeLookup = new Lookup<CountTypeLookupValue>("zlkTCOUNT_CountType", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<CounterTypeLookupValue> CounterTypeLookup
        {
            get { return _CounterTypeLookup ?? (_CounterTypeLookup = new Lookup<CounterTypeLookupValue>("zlkTCOUNT_CounterType", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<CountLaneLookupValue> CountLaneLookup
        {
            get { return _CountLaneLookup ?? (_CountLaneLookup = new Lookup<CountLaneLookupValue>("zlkTCOUNT_CountLane", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<CountDurationLookupValue> CountDurationLookup
        {
            get { return _CountDurationLookup ?? (_CountDurationLookup = new Lookup<CountDurationLookupValue>("zlkTCOUNT_Duration", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<CountIntervalLookupValue> CountIntervalLookup
        {
            get { return _CountIntervalLookup ?? (_CountIntervalLookup = new Lookup<CountIntervalLookupValue>("zlkTCOUNT_Interval", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<CountLaneOfTravelLookupValue> CountLaneOfTravelLookup
        {
            get { return _CountLaneOfTravelLookup ?? (_CountLaneOfTravelLookup = new Lookup<CountLaneOfTravelLookupValue>("zlkTCOUNT_LaneOfTravel", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<CountHourLookupValue> CountHourAllLookup
        {
            get { return _CountHourAllLookup ?? (_CountHourAllLookup = new Lookup<CountHourLookupValue>("zlkTCOUNT_CountHour", () => DAL.OMDAL.ConnectionProvider)); }
        }
    }
}
