/*
 * Reads three name lists, each from its own table, keeping only the rows whose dDate equals that
 * table's latest dDate and sorting them by name. Several names entered on that date all come back,
 * one row each. An empty table gives a MAX of NULL, which matches no row, so the result is an
 * empty DataTable.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM.SQLite
{
    /// <summary>
    /// Crew and work authorization lists; each list holds the names entered on its latest date.
    /// </summary>
    public class CrewListDAL : DALBase, ICrewListDAL
    {
        public CrewListDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider) { }

        public DataTable GetMaintenanceCrewByMaxDate()
        {
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                "SELECT [sCrew] FROM [SIGN_MaintCrew] WHERE [dDate] = (SELECT MAX([dDate]) FROM [SIGN_MaintCrew]) ORDER BY [sCrew]");
        }

        public DataTable GetInspectionCrewByMaxDate()
        {
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                "SELECT [sInspectors] FROM [SIGN_InspCrew] WHERE [dDate] = (SELECT MAX([dDate]) FROM [SIGN_InspCrew]) ORDER BY [sInspectors]");
        }

        public DataTable GetWorkAuthorizationListByMaxDate()
        {
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                "SELECT [WorkAuthorization] FROM [SIGN_WorkAuthorization] WHERE [dDate] = (SELECT MAX([dDate]) FROM [SIGN_WorkAuthorization]) ORDER BY [WorkAuthorization]");
        }
    }
}
