/*
 * Reads and writes rows of the PMARK_Maintenance table for point pavement marks, using the
 * connection provider given to the constructor. GetMaintenanceList feeds LoadActivities, which
 * turns each row into a Maintenance object and resolves its work type through
 * Lookups.WorkTypeLookup. Save and Create also set IsUpdated=1 on the owning PMARK_Point row, so
 * the parent mark is flagged as changed whenever one of its maintenance records is written. Create
 * picks its ID as one more than the current maximum and then inserts through a connection from
 * OMDAL.ConnectionProvider rather than the instance's own provider.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;

using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;
using DALRINOR.Entity.Core;
using VELVATEC.Roadsoft.PointPMark.OM;

namespace VELVATEC.Roadsoft.LDC.PointPMark
{
    /// <summary>
    /// Defines a class that provides communication with the database for Point PMark maintenance.
    /// </summary>
    public class MaintenanceDAL : DALBase, IMaintenanceDAL, IAssetActivityDAL<Maintenance>
    {
        /// <summary>
        /// Initializes a new MaintenanceDAL class with the given connection provider.
        /// </summary>
        /// <param name="connectionProvider"></param>
        public MaintenanceDAL(IDBConnectionProvider connectionProvider)
            : base(connectionProvider) { }

        #region Implementation of IMaintenanceDAL

        public void Delete(Maintenance maintenance)
        {
            // The row is matched by ID alone, and unlike Save and Create this does not flag the
            // parent PMARK_Point row as updated.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true,
                @"DELETE FROM PMARK_Maintenance WHERE ID = @ID ",
                "@ID", maintenance.ID);
        }

        /// <summary>
        /// Gets the work performed on the Point PMark.
        /// </summary>
        /// <param name="maintID">ID of the selected work performed.</param>
        public System.Data.DataTable GetMaintenance(int maintID)
        {
            // Typed columns are declared before loading, so the caller gets the same schema even
            // when no row matches; Load fills these columns by name.
            DataTable result = new DataTable();
            result.Columns.Add("WorkDate", typeof(DateTime));
            result.Columns.Add("WorkType", typeof(byte));
            result.Columns.Add("Crew", typeof(string));
            result.Columns.Add("Memo", typeof(string));
            result.Columns.Add("IsNew", typeof(bool));

            using (System.Data.Common.DbConnection connection = ConnectionProvider.CreateConnection())
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT m.WorkDate, m.WorkType, m.Crew, m.Memo, m.IsNew
                                       FROM PMARK_Maintenance m 
                                       WHERE m.ID = @ID";
                    command.AddParameterWithValue("@ID", maintID);

                    using (var reader = command.ExecuteReader())
                        result.Load(reader);
                }

                // Disposal at the end of the using block would also close the connection; closing
                // here only makes the release explicit on the normal path.
                connection.Close();
            }

            return result;
        }

        /// <summary>
        /// Gets the list of maintenance performed on the Point PMark.
        /// </summary>
        /// <param name="pmarkID">ID of the selected Point PMark.</param>
        public DataTable GetMaintenanceList(int pmarkID)
        {
            // The ID column is included here, unlike in GetMaintenance, because LoadActivities
            // needs it to build each Maintenance object.
            DataTable result = new DataTable();
            result.Columns.Add("ID", typeof(int));
            result.Columns.Add("WorkDate", typeof(DateTime));
            result.Columns.Add("WorkType", typeof(byte));
            result.Columns.Add("Crew", typeof(string));
            result.Columns.Add("Memo", typeof(string));
            result.Columns.Add("IsNew", typeof(bool));


            using (System.Data.Common.DbConnection connection = ConnectionProvider.CreateConnection())
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    // Rows come back newest first, and LoadActivities keeps that order in the
                    // collection it returns.
                    command.CommandText = @"SELECT m.ID, m.WorkDate, m.WorkType, m.Crew, m.Memo, m.IsNew
                                       FROM PMARK_Maintenance m 
                                       WHERE (m.PMarkID = @PMarkID)
                                       ORDER BY m.WorkDate DESC";
                    command.AddParameterWithValue("@PMarkID", pmarkID);

                    using (var reader = command.ExecuteReader())
                        result.Load(reader);
                }

                connection.Close();
            }

            return result;
        }

        /// <summary>
        /// Updates an existing Point PMark Maintenance.
        /// </summary>
        /// <param name="maint">The Point PMark Maintenance to save.</param>
        public void Save(Maintenance maint)
        {
            // Two statements run in one command: the maintenance row is changed only when both ID
            // and PMarkID match, and then the parent point is flagged. The flag is set even when
            // the first statement matches no row. IsNew is left unchanged.
            string updateQuery = @"UPDATE PMARK_Maintenance 
                        SET WorkDate=@WorkDate ,
                            WorkType=@WorkType ,
                            Crew=@Crew ,
                            Memo=@Memo
                        WHERE ID = @ID AND PMarkID = @PMarkID;
                        UPDATE PMARK_Point SET IsUpdated=1 WHERE ID = @PMarkID";

            // WorkDate is sent as a yyyy-MM-dd string, so any time-of-day part of the value is
            // dropped before it is stored.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true, updateQuery,
                "@ID", maint.ID,
                "@PMarkID", maint.PMarkID,
                "@WorkDate", string.Format("{0:yyyy-MM-dd}", maint.WorkDate),
                "@Crew", maint.Crew,
                "@WorkType", maint.WorkType.ID,
                "@Memo", maint.Memo);
        }

        #endregion

        #region Implementation of IAssetActivityDAL

        public System.Collections.ObjectModel.ObservableCollection<Maintenance> LoadActivities(int assetID)
        {
            // assetID is the PMark ID; the rows arrive ordered by WorkDate descending.
            DataTable dt = GetMaintenanceList(assetID);

            ObservableCollection<Maintenance> Activities = new ObservableCollection<Maintenance>();

            foreach (DataRow row in dt.Rows)
            {
                // These direct casts rely on the typed columns declared in GetMaintenanceList and
                // throw InvalidCastException if the stored value is null.
                int id = (int)row["ID"];
                DateTime workDate = (DateTime)row["WorkDate"];
                string crew = row["Crew"].ToString();
                byte workType;
                // If WorkType cannot be parsed, for example a null value that becomes an empty
                // string, TryParse leaves workType at 0 and GetByID is called with 0.
                byte.TryParse(row["WorkType"].ToString(), out workType);

                WorkTypeLookupValue lookupWorkType = Lookups.WorkTypeLookup.GetByID(workType);
                string memo = row["Memo"].ToString();
                bool isNew = false;

                // GetMaintenanceList always adds the IsNew column, so this check passes here; a
                // null IsNew value would still make the cast throw.
                if (row.Table.Columns.Contains("IsNew")) { isNew = (bool)row["IsNew"]; }

                Activities.Add(new Maintenance(id, assetID, workDate, crew, lookupWorkType, memo, isNew));
            }

            return Activities;
        }

        /// <summary>
        /// subAssetID is ignored, so this returns the same list as the single-argument overload.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Maintenance> LoadActivities(int assetID, int subAssetID)
        {
            return LoadActivities(assetID);
        }

        #endregion

        /// <summary>
        /// Adds and saves a Point PMark maintenance record to the database.
        /// </summary>
        /// <param name="maintenance">The Point PMark maintenance record to save.</param>
        public void Create(Maintenance maintenance)
        {

            // Get max ID
            object scalar = DALUtils.Inline.GetScalar(ConnectionProvider, "Select max(ID) from PMARK_Maintenance");

            // An empty table makes max(ID) return DBNull, so newID stays 0 and the first record
            // gets ID 1; with a maximum of 41 the new record gets 42.
            int newID = 0;
            if (scalar != null && scalar != System.DBNull.Value)
            {
                newID = Convert.ToInt32(scalar);
            }

            newID += 1;



            // This connection comes from OMDAL.ConnectionProvider, not from the provider passed to
            // this instance's constructor.
            using (System.Data.Common.DbConnection cn = VELVATEC.Roadsoft.PointPMark.OM.DAL.OMDAL.ConnectionProvider.CreateConnection(true))
            {
                cn.Open();

                try
                {

                    // IsNew is hard-coded to 1 for every record inserted here, and WorkDate is
                    // formatted the same way as in Save.
                    DALUtils.Inline.ExecuteNonQuery(cn,
                       @"INSERT INTO PMARK_Maintenance (ID, PMarkID, WorkDate, WorkType, Crew, Memo, IsNew)
                                   VALUES (@ID, @PMarkID, @WorkDate, @WorkType, @Crew, @Memo, 1)",
                       "@ID", newID,
                       "@PMarkID", maintenance.PMarkID,
                       "@WorkDate", string.Format("{0:yyyy-MM-dd}", maintenance.WorkDate),
                       "@WorkType", maintenance.WorkType.ID,
                       "@Crew", maintenance.Crew,
                       "@Memo", maintenance.Memo
                       );

                    // The second statement runs on the same open connection. No transaction is
                    // opened here, so an insert that succeeded stays in place even if this update
                    // then fails.
                    DALUtils.Inline.ExecuteNonQuery(cn,
                        @"UPDATE PMark_Point SET IsUpdated=1 WHERE PMark_Point.ID = @PMarkID",
                        "@PMarkID", maintenance.PMarkID);

                }
                catch (Exception ex)
                {
                    // A failure in either statement is rethrown as PointMarkOMException, with the
                    // original exception kept as the inner one.
                    throw new PointMarkOMException("Failed inserting Point Pavement Mark Maintenance into the database.", ex);
                }


                // Reached only when both statements succeed; on an exception the using block still
                // disposes the connection.
                cn.Close();
            }
        }
    }
}
