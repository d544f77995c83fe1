/*
 * Exercises the point mark object model and its SQLite data access layer, each test on a fresh
 * database built from the embedded schema. The constructor keeps the DAL in _Dal and in the
 * process-wide DAL.OMDAL, seeds road 200 with an intersection and segment, and adds synced mark 1.
 * Tests save and read marks, look up locations, and work through maintenance and work orders.
 * Direct SQL checks the rows and the IsNew, IsUpdated and IsDeleted flags.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.LDC.PointPMark;
using VELVATEC.Roadsoft.PointPMark.OM;
using Xunit;

namespace Tests.PointPMark
{
    /// <summary>
    /// Each test makes its own SQLite file with the schema shipped in the point mark assembly.
    /// DAL.OMDAL is process-wide: tests that set it share this collection, so they run one at a time.
    /// </summary>
    [Collection("PointPMark.OM.DAL")]
    public class PointMarkTests
    {
        private readonly IDBConnectionProvider _Db;
        private readonly IPointMarkOMDataAccessLayer _Dal;

        public PointMarkTests()
        {
            string file = Path.Combine(Path.GetTempPath(), "pmark-" + Guid.NewGuid().ToString("N") + ".db");
            _Db = new SQLiteConnectionProvider(file);
            using (var reader = new StreamReader(typeof(PointMark).Assembly.GetManifestResourceStream("PointMarkSchema.sql")))
                Exec(reader.ReadToEnd());
            // One instance is kept in both places, so calls through _Dal and through DAL.OMDAL
            // reach the same database.
            _Dal = DAL.OMDAL = new PointMarkSQLiteDataAccessLayer(_Db, false);

            Exec("INSERT INTO FWPRNames (PRNo, Name) VALUES (@PRNo, @Name)", "@PRNo", 200, "@Name", "Grand River Ave");
            Exec("INSERT INTO FWIntersection (PtID, PRNo, Name) VALUES (@PtID, @PRNo, @Name)", "@PtID", "P9", "@PRNo", 200, "@Name", "Elm St");
            // No ownership row is seeded for code 4, and the location query then reports "Other"
            // as CityTwp.
            Exec("INSERT INTO FWSegMst (FWSegID, PRNo, Bmp, Emp, CityTwpL) VALUES (@ID, @PRNo, 0, 3, @Code)", "@ID", 11, "@PRNo", 200, "@Code", 4);
            AddPointMark(1, 0.9m, isNew: 0);
        }

        private void Exec(string sql, params object[] parameters)
        {
            DALUtils.Inline.ExecuteNonQuery(_Db, sql, parameters);
        }

        private object Scalar(string sql, params object[] parameters)
        {
            return DALUtils.Inline.GetScalar(_Db, sql, parameters);
        }

        /// <summary>
        /// Adds a mark at the given mile point with a feature row of UID 70+id (71 for mark 1) and
        /// a custom-field row; isNew 1 marks one that was never synced.
        /// </summary>
        private void AddPointMark(int id, decimal mp, int isNew)
        {
            Exec(@"INSERT INTO PMARK_Point (ID, PRNo, FWSegID, MP, RefMiles, PtID, MarkType, UserReference, UserRefUnit, GPS, Longitude, Latitude, ColorID, Material, IsNew)
                   VALUES (@ID, 200, 11, @MP, 0.1, 'P9', 2, 0, 1, 1, -84.55, 42.73, 1, 1, @IsNew)", "@ID", id, "@MP", mp, "@IsNew", isNew);
            Exec("INSERT INTO TTK_PMarkP_FEA (UID, ID) VALUES (@UID, @ID)", "@UID", 70 + id, "@ID", id);
            Exec("INSERT INTO [dbo.PMARK_PointCustomFields] (ID, Name) VALUES (@ID, 'Contractor')", "@ID", id);
        }

        /// <summary>
        /// Builds a work order for mark 1 with ID 0, activity look-up 2 and a fixed date range;
        /// only the user ID and status vary.
        /// </summary>
        private WorkOrder NewWorkOrder(string userID, short status)
        {
            return new WorkOrder(0, 1, userID, Lookups.ActivityLookup.GetByID(2), new DateTime(2023, 4, 1, 8, 0, 0), new DateTime(2023, 4, 20),
                status, 1, "Repaint arrow", "Repaint the left-turn arrow", "J. Smith", "Crew 4", "", false);
        }

        [Fact]
        public void PointMarkIsSavedAndReadBack()
        {
            var mark = new PointMark
            {
                ID = 1, AreaOfMaterial = 12.5m, BlackContrast = true, Color = new ColorLookupValue { ID = 2 }, Condition = 3,
                DateApplied = new DateTime(2022, 6, 1), Description = "Left arrow", InspectionDate = new DateTime(2023, 5, 2),
                LaneDirection = 1, LateralOffset = 4, Length = 8, LengthUnit = 1, MarkType = new MarkTypeLookupValue { ID = 5 },
                Material = new MaterialLookupValue { ID = 3 }, MaterialThickness = 90, OffsetSide = 2, OffsetUnit = 1,
                Recessed = true, ScheduledReplacementYear = 2027, UserReferenceDistance = 0.05m, UserReferenceUnit = 1, Width = 3, WidthUnit = 1
            };
            _Dal.PointMark.Save(mark);

            DataRow row = _Dal.PointMark.GetPointMark(1).Rows[0];
            // Values come back in their column types and some under other names: DateApplied as
            // Applied, Condition as a byte, ScheduledReplacementYear as a short
            // ScheduledReplaceYear.
            Assert.Equal(12.5m, row["AreaOfMaterial"]);
            Assert.Equal(2, row["ColorID"]);
            Assert.Equal((byte)3, row["Condition"]);
            Assert.Equal(new DateTime(2022, 6, 1), row["Applied"]);
            Assert.Equal(5, row["MarkType"]);
            Assert.Equal((short)2027, row["ScheduledReplaceYear"]);
            // Memo, never set on the object, is stored as an empty string, not null.
            Assert.Equal(string.Empty, row["Memo"]);
            // Saving a mark flags its row as updated.
            Assert.True((bool)Scalar("SELECT IsUpdated FROM PMARK_Point WHERE ID = 1"));
        }

        [Fact]
        public void LocationsAreFoundByIDAndByRoad()
        {
            AddPointMark(2, 0.4m, isNew: 1);

            DataRow location = _Dal.PointMarkLocation.GetPointMarkLocation(1).Rows[0];
            Assert.Equal("Grand River Ave", location["PRName"]);
            Assert.Equal("Elm St", location["IntName"]);
            // The UID comes from the feature row: 70 + 1.
            Assert.Equal(71, location["UID"]);
            Assert.Equal("Other", location["CityTwp"]);
            // The road lookup lists mark 2 (MP 0.4) before mark 1 (MP 0.9), so rows follow the
            // mile point.
            Assert.Equal(new[] { 2, 1 }, _Dal.PointMarkLocation.GetPointMarkLocations(200).Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
        }

        [Fact]
        public void DeleteRemovesNewMarksAndFlagsSyncedOnes()
        {
            AddPointMark(2, 0.4m, isNew: 1);

            _Dal.PointMarkLocation.Delete(1);
            _Dal.PointMarkLocation.Delete(2);

            // Synced mark 1 stays with IsDeleted set, new mark 2 is removed, and the custom fields
            // of both are gone.
            Assert.True((bool)Scalar("SELECT IsDeleted FROM PMARK_Point WHERE ID = 1"));
            Assert.Null(Scalar("SELECT ID FROM PMARK_Point WHERE ID = 2"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM [dbo.PMARK_PointCustomFields]"));
        }

        [Fact]
        public void MaintenanceIsCreatedListedSavedAndDeleted()
        {
            _Dal.Maintenance.Create(new Maintenance(0, 1, new DateTime(2023, 3, 1), "Crew 2", Lookups.WorkTypeLookup.GetByID(2), "faded", true));
            _Dal.Maintenance.Create(new Maintenance(0, 1, new DateTime(2023, 7, 15), "Crew 4", Lookups.WorkTypeLookup.GetByID(5), "", true));

            // LoadActivities is on the concrete MaintenanceDAL, hence the cast. The latest work
            // date comes first: the July record (ID 2) precedes the March one.
            var activities = ((MaintenanceDAL)_Dal.Maintenance).LoadActivities(1);
            Assert.Equal(new[] { 2, 1 }, activities.Select(m => m.ID));
            Assert.Equal("Inspect", activities[0].WorkType.Description);
            // Created records carry IsNew, and creating one flags the parent mark as updated.
            Assert.True(activities[0].IsNew);
            Assert.True((bool)Scalar("SELECT IsUpdated FROM PMARK_Point WHERE ID = 1"));

            Maintenance first = activities[1];
            first.Crew = "Crew 7";
            first.WorkDate = new DateTime(2023, 3, 2);
            _Dal.Maintenance.Save(first);
            DataRow saved = _Dal.Maintenance.GetMaintenance(first.ID).Rows[0];
            Assert.Equal("Crew 7", saved["Crew"]);
            Assert.Equal(new DateTime(2023, 3, 2), saved["WorkDate"]);

            _Dal.Maintenance.Delete(first);
            // After the delete, one record remains in the mark's list.
            Assert.Single(_Dal.Maintenance.GetMaintenanceList(1).Rows.Cast<DataRow>());
        }

        [Fact]
        public void WorkOrdersAreCreatedSavedListedAndDeleted()
        {
            int open = _Dal.WorkOrder.Create(NewWorkOrder("WO-1", 1));
            int done = _Dal.WorkOrder.Create(NewWorkOrder("WO-2", 2));
            // Create returns the new IDs, which are 1 and 2 on a fresh table.
            Assert.Equal(new[] { 1, 2 }, new[] { open, done });

            // LoadActivities exists only on the concrete SQLite WorkOrderDAL.
            var all = ((VELVATEC.Roadsoft.PointPMark.DAL.SQLite.WorkOrderDAL)_Dal.WorkOrder).LoadActivities(1);
            Assert.Equal(new[] { "WO-1", "WO-2" }, all.Select(w => w.UserWorkOrderID).OrderBy(u => u));
            // Both orders use activity look-up 2, so all[0] shows "Repaint" whichever order comes
            // first.
            Assert.Equal("Repaint", all[0].Activity.Description);
            // Completed orders (status 2) are not active.
            Assert.Equal(new[] { open }, _Dal.WorkOrder.GetActiveWorkOrders().Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])));

            WorkOrder order = all.Single(w => w.ID == open);
            order.AssignedTo = "Crew 9";
            order.Activity = Lookups.ActivityLookup.GetByID(3);
            _Dal.WorkOrder.Save(order);
            DataRow saved = _Dal.WorkOrder.GetWorkOrder(open, 1).Rows[0];
            Assert.Equal("Crew 9", saved["AssignedTo"]);
            // Activity is stored as its look-up ID, a short.
            Assert.Equal((short)3, saved["Activity"]);
            Assert.True((bool)saved["IsUpdated"]);

            _Dal.WorkOrder.Delete(order);
            // Deleting the open order leaves only the completed one, and no active orders remain.
            Assert.Equal(new[] { done }, _Dal.WorkOrder.GetWorkOrders(1).Rows.Cast<DataRow>().Select(r => (int)r["ID"]));
            Assert.Empty(_Dal.WorkOrder.GetActiveWorkOrders().Rows);
        }
    }
}
