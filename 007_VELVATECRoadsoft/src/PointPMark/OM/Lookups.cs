using System.Collections.Generic;
using System.Data;
using System.Linq;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    /// <summary>
    /// One row of a point mark look-up table; shown by its description.
    /// </summary>
    public class LookupValue
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description; }
    }

    public class ColorLookupValue : LookupValue { }
    public class MarkTypeLookupValue : LookupValue { }
    public class MaterialLookupValue : LookupValue { }
    public class WorkTypeLookupValue : LookupValue { }
    public class ActivityLookupValue : LookupValue { }

    /// <summary>
    /// The values of one look-up table, read through DAL.OMDAL on first use and kept after that.
    /// </summary>
    public class Lookup<T> where T : LookupValue, new()
    {
        private readonly string _Table;
        private List<T> _Values;

        public Lookup(string table) { _Table = table; }

        public T GetByID(int id)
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
            return _Values.FirstOrDefault(v => v.ID == id);
        }
    }

    public static class Lookups
    {
        private static Lookup<WorkTypeLookupValue> _WorkTypeLookup;
        private static Lookup<ActivityLookupValue> _ActivityLookup;

        public static Lookup<WorkTypeLookupValue> WorkTypeLookup
        {
            get { return _WorkTypeLookup ?? (_WorkTypeLookup = new Lookup<WorkTypeLookupValue>("zlkPMARK_WorkType")); }
        }

        public static Lookup<ActivityLookupValue> ActivityLookup
        {
            get { return _ActivityLookup ?? (_ActivityLookup = new Lookup<ActivityLookupValue>("zlkPMARK_Activity")); }
        }
    }
}
