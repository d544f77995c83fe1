/*
 * Looks up the newest annual average daily traffic (AADT) row for a station in TCOUNT_StationAADT
 * and returns it as a StationAADT. GetLatestAADT builds an object with zero and placeholder
 * values, calls GetLatestYear, and copies across the AADT, year and source it finds. When the
 * station has no rows, the AADT and year stay 0 and the source stays an empty string.
 */
using System;
using DALRINOR.Roadsoft.TrafficCount.DAL;
using VELVATEC.Roadsoft.TrafficCount.OM;
using DALRINOR.Common.DB.PCL;
using System.Data;
using DALRINOR.Common.Extensions.PCL;

namespace VELVATEC.Roadsoft.TrafficCount.DAL.SQLite
{
    /// <summary>
    /// Opens a connection for each lookup and keeps no state beyond the connection provider.
    /// </summary>
    public class StationAADTDAL : DALBase, IStationAADTDAL
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public StationAADTDAL(IDBConnectionProvider connectionProvider)
            : base(connectionProvider)
        {
        }

        /// <summary>
        /// Retrieves the latest AADT for a given station sorted by newest year
        /// </summary>
        /// <param name="stationID">ID for the station we're looking up</param>
        public StationAADT GetLatestAADT(int stationID)
        {
            // Starts from zero AADT and year, a zero factor, a placeholder date and an empty
            // source, so a station with no rows still gets a complete object.
            StationAADT stationAADT = new StationAADT(stationID, 0, 0, 0M, DateTime.Parse("1/1/1900 12:00:00 AM"), string.Empty);
            StationAADT.AADTData latestYear = GetLatestYear(stationID, stationAADT);

            stationAADT.AADT = latestYear.AADT;
            stationAADT.AADTYear = latestYear.AADTYear;
            // latestYear.Source is null only when no row was found, and in that case the
            // empty-string default is kept.
            stationAADT.Source = latestYear.Source ?? stationAADT.Source;

            return stationAADT;
        }

        /// <summary>
        /// Retrieves the latest AADT year for a given station
        /// </summary>
        /// <param name="stationID">Station ID of the station we're looking up</param>
        public StationAADT.AADTData GetLatestYear(int stationID, StationAADT stationAADT)
        {
            // The columns are typed in advance because the direct casts below unbox the values,
            // and unboxing requires each stored value to be exactly Int32 or Int16.
            DataTable table = new DataTable();
            table.Columns.Add("StationID", Type.GetType("System.Int32"));
            table.Columns.Add("AADTYear", Type.GetType("System.Int16"));
            table.Columns.Add("AADT", Type.GetType("System.Int32"));
            table.Columns.Add("AADTDate", Type.GetType("System.DateTime"));
            table.Columns.Add("Factor", Type.GetType("System.Decimal"));
            table.Columns.Add("Source", Type.GetType("System.String"));

            // Defaults to zero AADT and year with a null Source, which is what the caller receives
            // for a station that has no rows.
            StationAADT.AADTData latestYear = default(StationAADT.AADTData);
            latestYear.AADT = 0;
            latestYear.AADTYear = 0;

            using (System.Data.Common.DbConnection cn = ConnectionProvider.CreateConnection())
            {
                // Open Connection
                cn.Open();
                using (System.Data.Common.DbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // Sorting by AADTYear descending puts the newest year first, so only row 0 is
                    // read; if two rows share that year, the query does not fix which one comes
                    // first.
                    cmd.CommandText = @"SELECT [StationID], [AADTYear], [AADT], [ADTDate], [Factor], [Source]
                                          FROM TCOUNT_StationAADT 
	                                       WHERE StationID = @StationID
                                          ORDER BY [AADTYear] DESC";
                    cmd.AddParameterWithValue("@StationID", stationID);
                    using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
                    {
                        table.Load(reader);
                        // An empty result leaves the zero defaults set above unchanged.
                        if (table.Rows.Count > 0)
                        {
                            latestYear.AADT = (int)table.Rows[0]["AADT"];
                            latestYear.AADTYear = (short)table.Rows[0]["AADTYear"];
                            latestYear.Source = table.Rows[0]["Source"].ToString();
                        }
                    }
                }
                cn.Close();
            }

            return latestYear;
        }

    }
}
