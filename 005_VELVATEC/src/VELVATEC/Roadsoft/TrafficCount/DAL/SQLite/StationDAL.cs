/*
 * Reads, edits and deletes traffic-count station rows in a local SQLite database, using the
 * inherited connection provider for every statement. Deletion depends on each row's IsNew flag:
 * rows that exist only locally are removed, while rows that have been synced are marked IsDeleted,
 * and the matching custom-field and FS_Features rows are handled as well. Reading a station
 * returns a DataTable whose columns are declared before the query runs. Saving only updates an
 * existing row and sets IsUpdated so the change can be found later.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using static DALRINOR.Common.DB.PCL.DALUtils;
using DALRINOR.Common.Extensions.PCL;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.TrafficCount.DAL.SQLite
{
    public class StationDAL : DALBase, IStationDAL
    {
        public StationDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider)
        {
        }

        #region Public Methods

        /// <summary>
        /// Deletes a station. Local records are removed, synced records are marked as deleted.
        /// </summary>
        /// <param name="stationID">ID of the station to delete.</param>
        public void Delete(Int32 stationID)
        {
            // First try a delete of local records from the database before trying to mark as deleted
            Inline.ExecuteNonQuery(ConnectionProvider, commandText: "DELETE FROM TCOUNT_Station WHERE ID = @StationID AND IsNew = 1 ",
                parameters: new object[] { "@StationID", stationID });

            // Locally deleted station will be deleted from local database.
            // Remote deleted station needs to be marked as deleted.
            Inline.ExecuteNonQuery(ConnectionProvider, commandText: "UPDATE TCOUNT_Station SET IsDeleted=1 WHERE ID = @StationID AND IsNew = 0 ",
                parameters: new object[] { "@StationID", stationID });

            // This runs whether or not the station was new, so custom-field rows keyed by the
            // station ID are removed in both cases.
            Inline.ExecuteNonQuery(ConnectionProvider, commandText: "DELETE FROM [dbo.TCOUNT_StationCustomFields] WHERE ID=@StationID ",
                parameters: new object[] { "@StationID", stationID });

            // FS_Features rows for this station under module 3 are split by Status: rows with
            // Status 1 are removed outright, and the next statement moves rows with Status 0 to
            // Status 2. The two statements therefore never touch the same row.
            Inline.ExecuteNonQuery(ConnectionProvider, commandText: "DELETE FROM FS_Features WHERE FeatureID=@FeatureID AND ModuleID = 3 AND Status = 1",
                parameters: new object[] { "@FeatureID", stationID });

            Inline.ExecuteNonQuery(ConnectionProvider, commandText: "UPDATE FS_Features SET Status = 2 WHERE FeatureID=@FeatureID AND ModuleID = 3 AND Status = 0",
                parameters: new object[] { "@FeatureID", stationID });
        }

        /// <summary>
        /// Returns a table with one row per match, so it has either zero rows or the station's row.
        /// Because of the INNER JOIN, a station whose PRNo has no entry in FWPRNames also gives an
        /// empty table. Because of the LEFT JOIN, UID is DBNull when TTK_TrafficCount_FEA has no
        /// row with that ID.
        /// </summary>
        public DataTable GetStation(Int32 stationID)
        {
            // The schema is built before loading, so callers get the same column names and CLR
            // types even when the query returns nothing.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(Int32));
            dt.Columns.Add("PRNo", typeof(Int32));
            dt.Columns.Add("MP", typeof(Decimal));
            dt.Columns.Add("RefMiles", typeof(Decimal));
            dt.Columns.Add("PtID", typeof(String));
            dt.Columns.Add("FWSegID", typeof(Int32));
            dt.Columns.Add("HPMS", typeof(Boolean));
            dt.Columns.Add("Memo", typeof(String));
            dt.Columns.Add("GPSLocation", typeof(Boolean));
            dt.Columns.Add("Latitude", typeof(Decimal));
            dt.Columns.Add("Longitude", typeof(Decimal));
            dt.Columns.Add("PRName", typeof(String));
            dt.Columns.Add("UID", typeof(Int32));
            dt.Columns.Add("UserStationID", typeof(String));
            dt.Columns.Add("Commercial", typeof(Decimal));

            using (DbConnection con = this.ConnectionProvider.CreateConnection())
            {
                con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // Every selected column is aliased to exactly the name of a column declared
                    // above, so Load fills those columns rather than adding new ones.
                    cmd.CommandText = @"SELECT tcs.[ID] AS [ID], tcs.[PRNo] AS [PRNo], tcs.[MP] AS [MP], tcs.[RefMiles] AS [RefMiles], tcs.[PtID] AS [PtID], 
                                              tcs.[FWSegID] AS [FWSegID], tcs.[HPMS] AS [HPMS], tcs.[Memo] AS [Memo], 
                                              tcs.[GPSLocation] AS [GPSLocation], tcs.[Latitude] AS [Latitude], tcs.[Longitude] AS [Longitude], FWPRNames.Name as PRName,
                                              fea.[UID] AS [UID], tcs.[UserStationID] AS [UserStationID], tcs.[Commercial] AS [Commercial]
                                          FROM TCOUNT_Station tcs
                                             LEFT JOIN TTK_TrafficCount_FEA fea on tcs.ID = fea.ID
                                             INNER JOIN FWPRNames ON tcs.PRNo=FWPRNames.PRNo
	                                       WHERE tcs.ID = @StationID";

                    cmd.AddParameterWithValue("@StationID", stationID);
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        // DataTable.Load consumes the whole reader here, which is why the reader
                        // can be disposed right after this call.
                        dt.Load(dr);
                    }
                }
                con.Close();
            }

            return dt;
        }

        /// <summary>
        /// Only writes to an existing row. If no row has station.ID, the UPDATE affects nothing and
        /// no row is inserted. PRName and UID are not written because GetStation reads them from
        /// joined tables. The property names differ from the column names: MilePoint goes to MP and
        /// HPMSStation goes to HPMS.
        /// </summary>
        public void Save(Station station)
        {
            // IsNew should not be updated so that the sync process will refresh the data.

            Inline.ExecuteNonQuery(ConnectionProvider, commandText: @"UPDATE TCOUNT_Station
                                          SET ID = @ID, 
                                              PRNo = @PRNo, 
                                              MP = @MP, 
                                              RefMiles = @RefMiles, 
                                              PtID = @PtID, 
                                              FWSegID = @FWSegID, 
                                              HPMS = @HPMS, 
                                              Memo = @Memo, 
                                              GPSLocation = @GPSLocation, 
                                              Latitude = @Latitude, 
                                              Longitude = @Longitude, 
                                              UserStationID = @UserStationID, 
                                              Commercial = @Commercial,
                                              IsUpdated=1
                                          WHERE ID = @ID",
                parameters: new object[] {  "@ID", station.ID,
                                                    "@PRNo", station.PRNo,
                                                    "@MP", station.MilePoint,
                                                    "@RefMiles", station.RefMiles,
                                                    "@PtID", station.PtID,
                                                    "@FWSegID", station.FWSegID,
                                                    "@HPMS", station.HPMSStation,
                                                    "@Memo", station.Memo,
                                                    "@GPSLocation", station.GPSLocation,
                                                    "@Latitude", station.Latitude,
                                                    "@Longitude", station.Longitude,
                                                    "@UserStationID", station.UserStationID,
                                                    "@Commercial", station.Commercial });
        }

        #endregion
    }
}
