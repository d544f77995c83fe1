using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// One row of a traffic count look-up table; shown by its description.
    /// </summary>
    public class LookupValue
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description; }
    }

    public class CountTypeLookupValue : LookupValue { }
    public class CounterTypeLookupValue : LookupValue { }
    public class CountLaneLookupValue : LookupValue { }
    public class CountDurationLookupValue : LookupValue { }
    public class CountIntervalLookupValue : LookupValue { }
    public class CountLaneOfTravelLookupValue : LookupValue { }
    public class CountHourLookupValue : LookupValue { }

    /// <summary>
    /// The values of one look-up table, read through DAL.OMDAL on first use and kept after that.
    /// </summary>
    public class Lookup<T> : IEnumerable<T> where T : LookupValue, new()
    {
        private readonly string _Table;
        private List<T> _Values;

        public Lookup(string table) { _Table = table; }

        private List<T> Values
        {
            get
            {
                if (_Values == null)
                {
                    _Values = new List<T>();
                    using (DataTable dt = DALUtils.Inline.GetDataTable(DAL.OMDAL.ConnectionProvider, "SELECT ID, Description FROM " + _Table + " ORDER BY ID"))
                    {
                        foreach (DataRow row in dt.Rows)
                            _Values.Add(new T { ID = int.Parse(row["ID"].ToString()), Description = row["Description"].ToString() });
                    }
                }
                return _Values;
            }
        }

        public T GetByID(int id)
        {
            return Values.FirstOrDefault(v => v.ID == id);
        }

        /// <summary>
        /// The values in ID order, for lists to choose from.
        /// </summary>
        public IEnumerator<T> GetEnumerator() => Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class Lookups
    {
        private static Lookup<CountTypeLookupValue> _CountTypeLookup;
        private static Lookup<CounterTypeLookupValue> _CounterTypeLookup;
        private static Lookup<CountLaneLookupValue> _CountLaneLookup;
        private static Lookup<CountDurationLookupValue> _CountDurationLookup;
        private static Lookup<CountIntervalLookupValue> _CountIntervalLookup;
        private static Lookup<CountLaneOfTravelLookupValue> _CountLaneOfTravelLookup;
        private static Lookup<CountHourLookupValue> _CountHourAllLookup;

        public static Lookup<CountTypeLookupValue> CountTypeLookup
        {
            get { return _CountTypeLookup ?? (_CountTypeLookup = new Lookup<CountTypeLookupValue>("zlkTCOUNT_CountType")); }
        }

        public static Lookup<CounterTypeLookupValue> CounterTypeLookup
        {
            get { return _CounterTypeLookup ?? (_CounterTypeLookup = new Lookup<CounterTypeLookupValue>("zlkTCOUNT_CounterType")); }
        }

        public static Lookup<CountLaneLookupValue> CountLaneLookup
        {
            get { return _CountLaneLookup ?? (_CountLaneLookup = new Lookup<CountLaneLookupValue>("zlkTCOUNT_CountLane")); }
        }

        public static Lookup<CountDurationLookupValue> CountDurationLookup
        {
            get { return _CountDurationLookup ?? (_CountDurationLookup = new Lookup<CountDurationLookupValue>("zlkTCOUNT_Duration")); }
        }

        public static Lookup<CountIntervalLookupValue> CountIntervalLookup
        {
            get { return _CountIntervalLookup ?? (_CountIntervalLookup = new Lookup<CountIntervalLookupValue>("zlkTCOUNT_Interval")); }
        }

        public static Lookup<CountLaneOfTravelLookupValue> CountLaneOfTravelLookup
        {
            get { return _CountLaneOfTravelLookup ?? (_CountLaneOfTravelLookup = new Lookup<CountLaneOfTravelLookupValue>("zlkTCOUNT_LaneOfTravel")); }
        }

        public static Lookup<CountHourLookupValue> CountHourAllLookup
        {
            get { return _CountHourAllLookup ?? (_CountHourAllLookup = new Lookup<CountHourLookupValue>("zlkTCOUNT_CountHour")); }
        }
    }
}
