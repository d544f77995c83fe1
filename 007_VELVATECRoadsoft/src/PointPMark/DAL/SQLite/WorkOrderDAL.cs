/*
 * Stores work orders for point pavement marks in SQLite across two tables. PMARK_WorkOrder holds
 * the order itself, and PMARK_WOPMark links each order to a point mark and records its activity.
 * Create writes both rows and returns the new ID. The readers join the two tables and leave out
 * orders whose IsDeleted flag is set, while Delete only sets that flag and keeps the rows.
 * LoadActivities builds WorkOrder objects from GetWorkOrders and resolves each activity code
 * through Lookups.ActivityLookup. Most methods wrap failures in a general Exception with one
 * shared message and keep the cause as the inner exception.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;

using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;
using DALRINOR.Entity.Core;
using VELVATEC.Roadsoft.PointPMark.OM;


namespace VELVATEC.Roadsoft.PointPMark.DAL.SQLite
{
    /// <summary>
    /// DAL for WorkOrder objects.
    /// </summary>
    public class WorkOrderDAL : DALBase, IWorkOrderDAL, IAssetActivityDAL<WorkOrder>
    {
        #region Constructor

        public WorkOrderDAL(IDBConnectionProvider connectionProvider)
            : base(connectionProvider) { }

        #endregion

        #region Implementation of IWorkOrderDAL

        /// <summary>
        /// Creates a new Work Order for a Point Pavement Mark.
        /// </summary>
        /// <param name="w">
        /// Work order object.
        /// </param>
        /// <returns>
        /// The ID of the new Work Order.
        /// </returns>
        public int Create(WorkOrder w)
        {
            try
            {
                // The new ID is computed inside the INSERT as MAX(ID)+1, and last_insert_rowid()
                // in the same command returns the rowid of the inserted row. For example, a
                // current maximum of 41 gives ID 42. The scalar is turned into a string and parsed
                // back to an int, so a null result throws before the link row is written. Dates
                // are written as strings using DTMFS.
                int intWorkOrderID = Int32.Parse(DALUtils.Inline.GetScalar(ConnectionProvider,
                 @"INSERT INTO PMARK_WorkOrder 
              (ID, UserWorkOrderID, Status, woPriority, EnteredDate, ComplDate, ShortDesc, Description, WorkAuthBy, AssignedTo, WorkerComments, IsNew) 
            VALUES((SELECT MAX(ID)+1 FROM PMARK_WorkOrder), @UserWorkOrderID, @Status, @Priority, @EnteredDate, @ComplDate, @ShortDesc, @Description, @WorkAuthBy, @AssignedTo, @WorkerComments, @IsNew); 
               SELECT last_insert_rowid() AS [ID]; ",
                       "@Status", w.Status,
                       "@Priority", w.Priority,
                       "@EnteredDate", w.DateEntered.ToString(DTMFS),
                       "@ComplDate", w.DateCompleted.ToString(DTMFS),
                       "@ShortDesc", w.DescriptionShort,
                       "@Description", w.Description,
                       "@WorkAuthBy", w.AuthorizedBy,
                       "@AssignedTo", w.AssignedTo,
                       "@WorkerComments", w.Comments,
                       "@UserWorkOrderID", w.UserWorkOrderID,
                                           "@IsNew", 1).ToString());

                // The link row ties the new order to its point mark and activity. It runs as a
                // separate command, so if it fails the order row already inserted remains, and the
                // caller sees the wrapped exception.
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                   @"INSERT INTO PMARK_WOPMARK ( WOItemID, PointMarkID, Activity )
                       VALUES (@ID, @PointMarkID, @Activity )",
                      "@ID", intWorkOrderID,
                      "@PointMarkID", w.PointMarkID,
                      "@Activity", w.Activity.ID
                      );

                return intWorkOrderID;
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, and the outer message is
                // the same one used by the other wrapping methods in this class.
                throw new Exception("Error in Point Pavement Mark DAL.", ex);
            }
        }

        /// <summary>
        /// Marks a Work Order for a Point Pavement Mark as deleted.
        /// </summary>
        /// <param name="workOrder">
        /// Work order object.
        /// </param>
        public void Delete(WorkOrder workOrder)
        {
            try
            {
                // This is a soft delete: the order and its link row stay in the database, but
                // every reader here filters on IsDeleted=0, so the order no longer appears.
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true,
                    "UPDATE PMARK_WorkOrder SET [IsDeleted] = '1' WHERE [ID] = @ID",
                    "@ID", workOrder.ID);
            }
            catch (Exception ex)
            {
                throw new Exception("Error in Point Pavement Mark DAL.", ex);
            }
        }

        /// <summary>
        /// Gets all Active Work Orders for Point Pavement Marks.
        /// </summary>
        /// <returns>
        /// A DataTable object that contains a list of Work Orders.
        /// </returns>
        public DataTable GetActiveWorkOrders()
        {
            try
            {
                // Active means not deleted and Status other than 2. GROUP BY on the order ID
                // collapses an order that is linked to several marks into one row, so SQLite takes
                // PointMarkID and Activity from one of those link rows. No schema is declared
                // first, so column types come from the reader.
                return DALUtils.Inline.GetDataTable(ConnectionProvider, @"SELECT PMARK_WorkOrder.ID, PMARK_WorkOrder.UserWorkOrderID AS 'UserWorkOrderID', PMARK_WorkOrder.EnteredDate, PMARK_WorkOrder.ComplDate, PMARK_WorkOrder.Status, PMARK_WorkOrder.woPriority, 
                                          PMARK_WorkOrder.ShortDesc, PMARK_WorkOrder.Description, PMARK_WorkOrder.WorkAuthBy, PMARK_WorkOrder.AssignedTo, PMARK_WorkOrder.WorkerComments, PMARK_WorkOrder.IsUpdated, PMARK_WOPMark.PointMarkID,
                                          PMARK_WOPMark.Activity
                                       FROM PMARK_WorkOrder
                                          INNER JOIN PMARK_WOPMark ON PMARK_WorkOrder.ID = PMARK_WOPMark.WOItemID 
                                       WHERE PMARK_WorkOrder.IsDeleted=0 AND PMARK_WorkOrder.Status<>2
                                       GROUP BY PMARK_WorkOrder.ID
                                       ORDER BY EnteredDate DESC");
            }
            catch (Exception ex)
            {
                throw new Exception("Error in Point Pavement Mark DAL.", ex);
            }
        }

        /// <summary>
        /// Gets a Work Order for a Point Pavement Mark.
        /// </summary>
        /// <returns>
        /// A DataTable object that contains the Work Order.
        /// </returns>
        public DataTable GetWorkOrder(int id, int pointMarkID)
        {
            // Typed columns are declared before loading, so an ID and mark pair with no match
            // returns an empty table with this schema; Activity is declared as Int16 here.
            DataTable result = new DataTable();
            result.Columns.Add("PointMarkID", typeof(int));
            result.Columns.Add("UserWorkOrderID", typeof(string));
            result.Columns.Add("Activity", typeof(Int16));
            result.Columns.Add("EnteredDate", typeof(DateTime));
            result.Columns.Add("ComplDate", typeof(DateTime));
            result.Columns.Add("Status", typeof(Int16));
            result.Columns.Add("woPriority", typeof(Int16));
            result.Columns.Add("ShortDesc", typeof(string));
            result.Columns.Add("Description", typeof(string));
            result.Columns.Add("WorkAuthBy", typeof(string));
            result.Columns.Add("AssignedTo", typeof(string));
            result.Columns.Add("WorkerComments", typeof(string));
            result.Columns.Add("IsUpdated", typeof(bool));

            using (System.Data.Common.DbConnection connection = ConnectionProvider.CreateConnection())
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    // The row must match both the order ID and the point mark, and a deleted order
                    // yields an empty table. This method has no try/catch, so database errors
                    // reach the caller unwrapped.
                    command.CommandText = @"SELECT PMARK_WOPMark.PointMarkID, PMARK_WorkOrder.UserWorkOrderID AS 'UserWorkOrderID', PMARK_WOPMark.Activity, PMARK_WorkOrder.EnteredDate, 
                                          PMARK_WorkOrder.ComplDate, PMARK_WorkOrder.Status, PMARK_WorkOrder.woPriority, PMARK_WorkOrder.ShortDesc, PMARK_WorkOrder.Description, 
                                          PMARK_WorkOrder.WorkAuthBy, PMARK_WorkOrder.AssignedTo, PMARK_WorkOrder.WorkerComments, PMARK_WorkOrder.IsUpdated   
                                       FROM PMARK_WorkOrder    
                                          INNER JOIN PMARK_WOPMark ON PMARK_WOPMark.WOItemID = PMARK_WorkOrder.ID
                                       WHERE PMARK_WorkOrder.ID = @ID AND PMARK_WorkOrder.IsDeleted=0 AND PMARK_WOPMark.PointMarkID = @PointMarkID";
                    command.AddParameterWithValue("@PointMarkID", pointMarkID);
                    command.AddParameterWithValue("@ID", id);

                    using (var reader = command.ExecuteReader())
                        result.Load(reader);
                }

                connection.Close();
            }

            return result;
        }

        /// <summary>
        /// Gets all Work Orders for a Point Pavement Mark Location.
        /// </summary>
        /// <param name="pointMarkID">The ID of the Point Pavement Mark to retrieve the Work Orders for.</param>
        /// <returns>
        /// A DataTable object that contains the Work Orders.
        /// </returns>
        public DataTable GetWorkOrders(int pointMarkID)
        {
            // Activity is declared as Byte here, and the ID column is included because
            // LoadActivities reads both.
            DataTable result = new DataTable();
            result.Columns.Add("ID", typeof(int));
            result.Columns.Add("UserWorkOrderID", typeof(string));
            result.Columns.Add("EnteredDate", typeof(DateTime));
            result.Columns.Add("ComplDate", typeof(DateTime));
            result.Columns.Add("Status", typeof(Int16));
            result.Columns.Add("woPriority", typeof(Int16));
            result.Columns.Add("ShortDesc", typeof(string));
            result.Columns.Add("Description", typeof(string));
            result.Columns.Add("WorkAuthBy", typeof(string));
            result.Columns.Add("AssignedTo", typeof(string));
            result.Columns.Add("WorkerComments", typeof(string));
            result.Columns.Add("IsUpdated", typeof(bool));
            result.Columns.Add("Activity", typeof(Byte));
            try
            {
                using (System.Data.Common.DbConnection connection = ConnectionProvider.CreateConnection())
                {
                    connection.Open();

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandType = CommandType.Text;
                        // There is no GROUP BY, so each link row for this mark produces its own
                        // row. Orders are sorted newest entered first.
                        command.CommandText = @"SELECT PMARK_WorkOrder.ID, PMARK_WorkOrder.UserWorkOrderID AS 'UserWorkOrderID', PMARK_WorkOrder.EnteredDate, 
                                          PMARK_WorkOrder.ComplDate, PMARK_WorkOrder.Status, PMARK_WorkOrder.woPriority, PMARK_WorkOrder.ShortDesc, PMARK_WorkOrder.Description, 
                                          PMARK_WorkOrder.WorkAuthBy, PMARK_WorkOrder.AssignedTo, PMARK_WorkOrder.WorkerComments, PMARK_WorkOrder.IsUpdated, PMARK_WOPMark.Activity
                                       FROM PMARK_WorkOrder
                                          INNER JOIN PMARK_WOPMark ON PMARK_WorkOrder.ID = PMARK_WOPMark.WOItemID 
                                       WHERE PMARK_WOPMark.PointMarkID = @PointMarkID AND PMARK_WorkOrder.IsDeleted=0
                                       ORDER BY EnteredDate DESC";
                        command.AddParameterWithValue("@PointMarkID", pointMarkID);

                        using (var reader = command.ExecuteReader())
                            result.Load(reader);
                    }

                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in Point Pavement Mark DAL.", ex);
            }

            return result;
        }

        #endregion

        #region Implementation of IAssetActivityDAL

        /// <summary>
        /// Loads the Work Orders for the Point PMark with the given ID.
        /// </summary>
        /// <param name="assetID">
        /// ID of the Point PMark to load the activities for.
        /// </param>
        /// <returns>
        /// A collection of Work Order objects.
        /// </returns>
        public ObservableCollection<WorkOrder> LoadActivities(int assetID)
        {
            // assetID is the point mark ID, and rows keep the EnteredDate descending order from
            // GetWorkOrders.
            DataTable dt = GetWorkOrders(assetID);

            ObservableCollection<WorkOrder> workOrders = new ObservableCollection<WorkOrder>();

            foreach (DataRow row in dt.Rows)
            {
                // These casts rely on the column types declared in GetWorkOrders: int for ID,
                // DateTime for the dates and Int16 (short) for Status and woPriority. A null in
                // any of these columns throws InvalidCastException.
                int id = (int)row["ID"];
                string UserWorkOrderID = row["UserWorkOrderID"].ToString();
                // Activity goes through a string and Byte.Parse, which throws on a null value
                // (empty string) or on a value above 255.
                ActivityLookupValue activity = Lookups.ActivityLookup.GetByID(Byte.Parse(row["Activity"].ToString()));
                DateTime enteredDate = (DateTime)row["EnteredDate"];
                DateTime compDate = (DateTime)row["ComplDate"];
                short stat = (short)row["Status"];
                short pri = (short)row["woPriority"];
                string shortDesc = row["ShortDesc"].ToString();
                string desc = row["Description"].ToString();
                string authBy = row["WorkAuthBy"].ToString();
                string AssignedTo = row["AssignedTo"].ToString();
                string comments = row["WorkerComments"].ToString();
                bool isUpdated = false;

                // GetWorkOrders always declares IsUpdated, so this check passes here; a null
                // IsUpdated value would still make the cast throw.
                if (row.Table.Columns.Contains("IsUpdated")) { isUpdated = (bool)row["IsUpdated"]; }

                workOrders.Add(new WorkOrder(id, assetID, UserWorkOrderID, activity, enteredDate, compDate, stat, pri, shortDesc, desc, authBy, AssignedTo, comments, isUpdated));
            }

            return workOrders;
        }

        /// <summary>
        /// subAssetID is ignored, so this returns the same list as the single-argument overload.
        /// </summary>
        public ObservableCollection<WorkOrder> LoadActivities(int assetID, int subAssetID)
        {
            return LoadActivities(assetID);
        }

        /// <summary>
        /// Saves the Work Order given.
        /// </summary>
        /// <param name="workOrder">
        /// Work Order object to save.
        /// </param>
        public void Save(WorkOrder workOrder)
        {
            // The save uses two separate commands. The first updates the order's fields by ID and
            // sets its IsUpdated flag. The second updates the activity and IsUpdated on the link
            // row for this order and mark pair, then flags the point. If the second command fails,
            // the first one stays applied. IsNew is not touched.
            try
            {
                // Save the Work Order information.
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true, @"UPDATE PMARK_WorkOrder
             SET [UserWorkOrderID] = @UserWorkOrderID,
                 [Status] = @Status, 
                 [woPriority] = @Priority, 
                 [EnteredDate] = @EnteredDate, 
                 [ComplDate] = @ComplDate, 
                 [ShortDesc] = @ShortDesc, 
                 [Description] = @Description, 
                 [WorkAuthBy] = @WorkAuthBy, 
                 [AssignedTo] = @AssignedTo, 
                 [WorkerComments] = @WorkerComments,
                 [IsUpdated] = 1
             WHERE [ID] = @ID",
                "@ID", workOrder.ID,
                "@UserWorkOrderID", workOrder.UserWorkOrderID,
                "@Status", workOrder.Status,
                "@Priority", workOrder.Priority,
                "@EnteredDate", workOrder.DateEntered.ToString(DTMFS),
                "@ComplDate", workOrder.DateCompleted.ToString(DTMFS),
                "@ShortDesc", workOrder.DescriptionShort,
                "@Description", workOrder.Description,
                "@WorkAuthBy", workOrder.AuthorizedBy,
                "@AssignedTo", workOrder.AssignedTo,
                "@WorkerComments", workOrder.Comments
                );

                //Save the Activity in the link table for Work Orders and Point Pavement Marks. 
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, true, @"UPDATE PMARK_WOPMark
                SET IsUpdated=1,
                    [Activity] = @Activity
                WHERE WOItemID=@ID AND PointMarkID=@PointMarkID;
                UPDATE PMARK_Point SET IsUpdated=1 WHERE ID = @PointMarkID",
                "@Activity", workOrder.Activity.ID,
                "@ID", workOrder.ID,
                "@PointMarkID", workOrder.PointMarkID
                );
            }
            catch (Exception ex)
            {
                // Wrapping here means callers cannot tell which of the two commands failed without
                // looking at the inner exception.
                throw new Exception("Error in Point Pavement Mark DAL.", ex);
            }
        }

        #endregion
    }
}
