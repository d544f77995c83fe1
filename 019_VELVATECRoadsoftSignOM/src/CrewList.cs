/*
 * Exposes three string lists read through the data-access layer: maintenance crews, inspection
 * crews and work authorizations. Each list is loaded on first access and cached in its private
 * field for the life of the instance, so later reads return the same list without querying again.
 * Each getter takes one named column from every row of the returned DataTable, converts it with
 * ToString, and disposes the table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DAL = VELVATEC.Roadsoft.Sign.OM.DAL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public class CrewList
    {
        private List<string> _MaintCrewList;
        private List<string> _InspCrewList;
        private List<string> _WorkAuthorizationList;

        public CrewList()
        { }
        /// <summary>
        /// Valid maintenance crews for the current date
        /// </summary>
        public List<string> MaintenanceCrewList
        {
            get
            {
                // Null means not yet loaded. An empty table yields an empty list rather than null,
                // so it is not queried again.
                if (_MaintCrewList == null)
                {
                    using (DataTable dt = DAL.OMDAL.CrewList.GetMaintenanceCrewByMaxDate())
                    {
                        // A DBNull cell becomes an empty string through ToString.
                        _MaintCrewList = dt.AsEnumerable().Select(row => row["sCrew"].ToString()).ToList();
                    }
                }
                return _MaintCrewList;
            }
        }
        /// <summary>
        /// Valid inspection crews for the current date
        /// </summary>
        public List<string> InspectionCrewList
        {
            get
            {
                if (_InspCrewList == null)
                {
                    using (DataTable dt = DAL.OMDAL.CrewList.GetInspectionCrewByMaxDate())
                    {
                        // Reads the sInspectors column, not a column named like the maintenance
                        // one.
                        _InspCrewList = dt.AsEnumerable().Select(row => row["sInspectors"].ToString()).ToList();
                    }
                }
                return _InspCrewList;
            }
        }
        /// <summary>
        /// Valid work authorizations for the current date
        /// </summary>
        public List<string> WorkAuthorizationList
        {
            get
            {
                if (_WorkAuthorizationList == null)
                {
                    using (DataTable dt = DAL.OMDAL.CrewList.GetWorkAuthorizationListByMaxDate())
                    {
                        _WorkAuthorizationList = dt.AsEnumerable().Select(row => row["WorkAuthorization"].ToString()).ToList();
                    }
                }
                return _WorkAuthorizationList;
            }
        }
    }
}
