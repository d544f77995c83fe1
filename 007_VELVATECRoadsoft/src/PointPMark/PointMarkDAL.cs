/*
 * Loads and updates the attribute row of a single point pavement mark in PMARK_Point. GetPointMark
 * returns that row as a DataTable whose typed columns are declared before loading. Save writes the
 * same 24 columns back from a PointMark object and sets IsUpdated=1. Several columns are named
 * differently from the object's properties (Offset from LateralOffset, Applied from DateApplied,
 * ColorID from Color.ID), so a change to the column list has to be made in both the SELECT and the
 * UPDATE.
 */
using System;
using System.Data;

using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Extensions.PCL;
using VELVATEC.Roadsoft.PointPMark.OM;

namespace VELVATEC.Roadsoft.PointPMark
{
    /// <summary>
    /// Defines a class used to communicate with the database for a Point PMark
    /// </summary>
    public class PointMarkDAL : DALRINOR.Common.DB.PCL.DALBase, IPointMarkDAL
    {
        #region Constructor

        public PointMarkDAL(DALRINOR.Common.DB.PCL.IDBConnectionProvider connectionProvider)
            : base(connectionProvider) { }

        #endregion

        #region Public Methods

        public DataTable GetPointMark(int pmarkID)
        {
            // Declaring the columns first fixes their types and gives an empty table with this
            // schema when no point has the given ID. The ID itself is not returned, because the
            // caller already has it.
            DataTable result = new DataTable();
            result.Columns.Add("AreaOfMaterial", typeof(decimal));
            result.Columns.Add("BlackContrast", typeof(bool));
            result.Columns.Add("ColorID", typeof(int));
            result.Columns.Add("Condition", typeof(byte));
            result.Columns.Add("Applied", typeof(DateTime));
            result.Columns.Add("Description", typeof(string));
            result.Columns.Add("InspectionDate", typeof(DateTime));
            result.Columns.Add("LaneDirection", typeof(byte));
            result.Columns.Add("Offset", typeof(int));
            result.Columns.Add("Length", typeof(int));
            result.Columns.Add("LengthUnit", typeof(int));
            result.Columns.Add("MarkType", typeof(int));
            result.Columns.Add("Material", typeof(int));
            result.Columns.Add("MaterialThickness", typeof(Int16));
            result.Columns.Add("Memo", typeof(string));
            result.Columns.Add("OffsetSide", typeof(int));
            result.Columns.Add("OffsetUnit", typeof(int));
            result.Columns.Add("ProjectID", typeof(string));
            result.Columns.Add("Recessed", typeof(bool));
            result.Columns.Add("ScheduledReplaceYear", typeof(Int16));
            result.Columns.Add("UserReference", typeof(decimal));
            result.Columns.Add("UserRefUnit", typeof(int));
            result.Columns.Add("Width", typeof(int));
            result.Columns.Add("WidthUnit", typeof(int));

            using (System.Data.Common.DbConnection connection = ConnectionProvider.CreateConnection())
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.Text;
                    // The row is selected by PMARK_Point.ID, and the column order here matches the
                    // schema declared above.
                    command.CommandText = @"SELECT AreaOfMaterial, BlackContrast, ColorID, Condition, Applied, Description, InspectionDate, LaneDirection,
                                          Offset, Length, LengthUnit, MarkType, Material, MaterialThickness, Memo, OffsetSide, OffsetUnit, ProjectID,
                                          Recessed, ScheduledReplaceYear, UserReference, UserRefUnit, Width, WidthUnit
                                       FROM PMARK_Point
	                                    WHERE PMARK_Point.ID=@PMarkID ";
                    command.AddParameterWithValue("@PMarkID", pmarkID);

                    using (var reader = command.ExecuteReader())
                        result.Load(reader);
                }

                connection.Close();
            }

            return result;
        }

        public void Save(PointMark pointMark)
        {
            // Color, MarkType and Material are stored as their lookup IDs. ScheduledReplaceYear
            // and UserReference take their values from ScheduledReplacementYear and
            // UserReferenceDistance, and IsUpdated is always set to 1.
            string query = @"UPDATE PMARK_Point SET 
                           AreaOfMaterial=@AreaOfMaterial,
                           BlackContrast=@BlackContrast,
                           ColorID=@Color,
                           Condition=@Condition,
                           Applied=@DateApplied,
                           Description=@Description,
                           InspectionDate=@InspectionDate,
                           LaneDirection=@LaneDirection,
                           Offset=@LateralOffset,
                           Length=@Length,
                           LengthUnit=@LengthUnit,
                           MarkType=@MarkType,
                           Material=@Material,
                           MaterialThickness=@MaterialThickness,
                           Memo=@Memo,
                           OffsetSide=@OffsetSide,
                           OffsetUnit=@OffsetUnit,
                           ProjectID=@ProjectID,
                           Recessed=@Recessed,
                           ScheduledReplaceYear=@ScheduledReplaceYear,
                           UserReference=@UserReference,
                           UserRefUnit=@UserRefUnit,
                           Width=@Width,
                           WidthUnit=@WidthUnit,
                           IsUpdated=1
                        WHERE ID=@ID"       ;

            // Color, MarkType and Material are read through .ID, so a null in any of them throws
            // NullReferenceException before the command runs. Description, Memo and ProjectID pass
            // through ToSafeString. The dates are passed as DateTime values rather than the
            // formatted strings used by the maintenance and work order writers.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, false, query,
                   "@ID", pointMark.ID,
                   "@AreaOfMaterial", pointMark.AreaOfMaterial,
                   "@BlackContrast", pointMark.BlackContrast,
                   "@Color", pointMark.Color.ID,
                   "@Condition", pointMark.Condition,
                   "@DateApplied", pointMark.DateApplied,
                   "@Description", pointMark.Description.ToSafeString(),
                   "@InspectionDate", pointMark.InspectionDate,
                   "@LaneDirection", pointMark.LaneDirection,
                   "@LateralOffset", pointMark.LateralOffset,
                   "@Length", pointMark.Length,
                   "@LengthUnit", pointMark.LengthUnit,
                   "@MarkType", pointMark.MarkType.ID,
                   "@Material", pointMark.Material.ID,
                   "@MaterialThickness", pointMark.MaterialThickness,
                   "@Memo", pointMark.Memo.ToSafeString(),
                   "@OffsetSide", pointMark.OffsetSide,
                   "@OffsetUnit", pointMark.OffsetUnit,
                   "@ProjectID", pointMark.ProjectID.ToSafeString(),
                   "@Recessed", pointMark.Recessed,
                   "@ScheduledReplaceYear", pointMark.ScheduledReplacementYear,
                   "@UserReference", pointMark.UserReferenceDistance,
                   "@UserRefUnit", pointMark.UserReferenceUnit,
                   "@Width", pointMark.Width,
                   "@WidthUnit", pointMark.WidthUnit
                   );
        }

        #endregion
    }
}
