// Stands in for the LDC host program's core helpers that its modules call: the local data folder
// and the nearest intersection on a road.
using System;
using System.Data;
using System.IO;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.LDC.Core
{
    public static class CoreUtils
    {
        /// <summary>The host's folder under the user's local application data, ending with a separator.</summary>
        public static string LocalAppDataPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VELVATEC", "LDC");
                Directory.CreateDirectory(path);
                return path + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// The intersection on the road at or before the milepoint, nearest first: columns PtID and
        /// RefMP (its milepoint). No rows when the road has none there.
        /// </summary>
        public static DataTable GetNearestIntersection(IDBConnectionProvider connectionProvider, int prNo, decimal milepoint)
        {
            return DALUtils.Inline.GetDataTable(connectionProvider,
                "SELECT PtID, MP AS RefMP FROM FWIntersection WHERE PRNo = @PRNo AND MP <= @MP ORDER BY MP DESC LIMIT 1",
                "@PRNo", prNo, "@MP", milepoint);
        }
    }
}
