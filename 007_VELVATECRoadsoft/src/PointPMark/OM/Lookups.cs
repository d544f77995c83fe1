/*
 * Declares typed look-up value classes for point marks. The shared work type and activity look-ups
 * are built on first read, each from a table name and a delegate that fetches the connection
 * provider.
 */
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.PointPMark.OM
{
    public class ColorLookupValue : LookupValue { }
    public class MarkTypeLookupValue : LookupValue { }
    public class MaterialLookupValue : LookupValue { }
    public class WorkTypeLookupValue : LookupValue { }
    public class ActivityLookupValue : LookupValue { }

    public static class Lookups
    {
        private static Lookup<WorkTypeLookupValue> _WorkTypeLookup;
        private static Lookup<ActivityLookupValue> _ActivityLookup;

        public static Lookup<WorkTypeLookupValue> WorkTypeLookup
        {
            // The lambda reads DAL.OMDAL when it is invoked, not when the look-up is built.
            get { return _WorkTypeLookup ?? (_WorkTypeLookup = new Lookup<WorkTypeLookupValue>("zlkPMARK_WorkType", () => DAL.OMDAL.ConnectionProvider)); }
        }

        public static Lookup<ActivityLookupValue> ActivityLookup
        {
            get { return _ActivityLookup ?? (_ActivityLookup = new Lookup<ActivityLookupValue>("zlkPMARK_Activity", () => DAL.OMDAL.ConnectionProvider)); }
        }
    }
}
