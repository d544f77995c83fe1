/*
 * Reads and removes point-mark rows through the base class's connection provider. Delete runs
 * three statements bound to one ID: it removes a point still flagged IsNew outright, clears that
 * ID's custom-field rows, and only flags older points IsDeleted. Both readers follow one pattern:
 * declare a typed DataTable, open a connection, run one parameterised SELECT and load the reader
 * into the table. One reader returns a single point's detail row; the other returns ID and MP for
 * each point on a PRNo.
 */
namespace VELVATEC.Roadsoft.LDC.PointPMark
{
    using System.Data;
    using DALRINOR.Common.DB.PCL;
    using static DALRINOR.Common.DB.PCL.DALUtils;
    using DALRINOR.Common.Extensions.PCL;
    using VELVATEC.Roadsoft.PointPMark.OM;

    public class PointMarkLocationDAL : DALBase, IPointMarkLocationDAL, IDAL
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PointMarkLocationDAL"/> class.
        /// </summary>
        /// <param name="connectionProvider">The connection provider.</param>
        public PointMarkLocationDAL(IDBConnectionProvider connectionProvider)
            : base(connectionProvider)
        {
        }

        /// <summary>
        /// Deletes the specified point mark identifier.
        /// </summary>
        /// <param name="pointMarkID">The point mark identifier.</param>
        public void Delete(int pointMarkID)
        {
            //PMARK_Point
            Inline.ExecuteNonQuery(ConnectionProvider, true, "DELETE FROM PMARK_Point WHERE ID=@PMarkID AND IsNew=1 ", "@PMarkID", pointMarkID);
            // Custom-field rows go by ID whatever the point's IsNew value, after new points were
            // already removed above.
            Inline.ExecuteNonQuery(ConnectionProvider, true, "DELETE FROM [dbo.PMARK_PointCustomFields] WHERE ID=@PMarkID ", "@PMarkID", pointMarkID);
            // Only IsNew=0 rows are flagged, so a point is either removed above (IsNew=1) or kept
            // with IsDeleted=1 here; any other IsNew value is touched by neither statement.
            Inline.ExecuteNonQuery(ConnectionProvider, true, "UPDATE PMARK_Point SET IsDeleted=1 WHERE ID=@PMarkID AND IsNew=0 ", "@PMarkID", pointMarkID);
        }

        /// <summary>
        /// Gets the point mark location.
        /// </summary>
        /// <param name="pointMarkID">The point mark identifier.</param>
        /// <returns></returns>
        public DataTable GetPointMarkLocation(int pointMarkID)
        {
            // Declaring the columns first fixes their names and types, so callers get this schema
            // even when no row matches; Load fills rows by matching the query's column names and
            // aliases.
            var dt = new DataTable();
            dt.Columns.Add("PRNo", typeof(int));
            dt.Columns.Add("FWSegID", typeof(int));
            dt.Columns.Add("MP", typeof(decimal));
            dt.Columns.Add("UID", typeof(int));
            dt.Columns.Add("RefMiles", typeof(decimal));
            dt.Columns.Add("PtID", typeof(string));
            dt.Columns.Add("IntName", typeof(string));
            dt.Columns.Add("PRName", typeof(string));
            dt.Columns.Add("MarkType", typeof(int));
            dt.Columns.Add("UserReference", typeof(decimal));
            dt.Columns.Add("UserRefUnit", typeof(int));
            dt.Columns.Add("GPS", typeof(bool));
            dt.Columns.Add("Longitude", typeof(double));
            dt.Columns.Add("Latitude", typeof(double));
            dt.Columns.Add("CityTwp", typeof(string));
            using (var conn = ConnectionProvider.CreateConnection())
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // The INNER JOINs drop the point, leaving an empty table, when its
                    // intersection (PtID plus PRNo), PR name or segment row is missing; the LEFT
                    // JOINs keep it, leaving UID null without a TTK_PMarkP_FEA row and giving
                    // CityTwp 'Other' when CityTwpL matches no ownership code.
                    cmd.CommandText = @"SELECT PMARK_Point.PRNo, PMARK_Point.FWSegID, PMARK_Point.MP, s.UID, PMARK_Point.RefMiles, PMARK_Point.PtID, 
                                          FWIntersection.Name as IntName, FWPRNames.Name as PRName, PMARK_Point.MarkType, PMARK_Point.UserReference, 
                                          PMARK_Point.UserRefUnit, PMARK_Point.GPS, PMARK_Point.Longitude, PMARK_Point.Latitude, 
                                          IFNULL(owner.Description,'Other') as CityTwp
                                         FROM PMARK_Point 
		                                    INNER JOIN FWIntersection ON PMARK_Point.PtID=FWIntersection.PtID AND PMARK_Point.PRNo=FWIntersection.PRNo
			                                 LEFT JOIN TTK_PMarkP_FEA s ON PMARK_Point.ID=s.ID
                                          INNER JOIN FWPRNames ON PMARK_Point.PRNo=FWPRNames.PRNo
                                          INNER JOIN FWSegMst ON PMARK_Point.FWSegID = FWSegMst.FWSegID
                                          LEFT JOIN zlkROAD_Ownership owner ON FWSegMst.CityTwpL = owner.Code
	                                    WHERE PMARK_Point.ID=@ID ";
                    cmd.AddParameterWithValue("@ID", pointMarkID);
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Gets the point mark locations.
        /// </summary>
        /// <param name="prno">The prno.</param>
        /// <returns></returns>
        public DataTable GetPointMarkLocations(int prno)
        {
            // Only ID and MP are loaded, giving a short list of points on one PRNo.
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("MP", typeof(decimal));

            using (var conn = ConnectionProvider.CreateConnection())
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    // Rows come back in ascending MP order; no IsDeleted filter is applied, so
                    // soft-deleted points are listed as well.
                    cmd.CommandText = @"SELECT ID, MP FROM PMARK_Point WHERE PRNo=@PRNo ORDER BY MP";
                    cmd.AddParameterWithValue("@PRNo", prno);
                    using (var reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
                conn.Close();
            }
            return dt;
        }
    }
}
