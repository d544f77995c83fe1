/*
 * Reads and writes the four user-defined field IDs of one support, one row per support in
 * SIGN_SuppGeneric, through the connection provider that DALBase holds.
 */
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM.SQLite
{
    /// <summary>
    /// The four user-defined fields of a support in SIGN_SuppGeneric, one row per support.
    /// </summary>
    public class SuppGenericFieldsDAL : DALBase, ISuppGenericFieldsDAL
    {
        public SuppGenericFieldsDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider) { }

        /// <summary>
        /// Returns the four Generic columns for the given support. The table has no rows if the
        /// support has none, and the caller maps each ID back to its lookup value.
        /// </summary>
        public DataTable GetGenericFields(int supportID)
        {
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                "SELECT [Generic1], [Generic2], [Generic3], [Generic4] FROM [SIGN_SuppGeneric] WHERE [SupportID] = @SupportID",
                "@SupportID", supportID);
        }

        public void Save(SuppGenericFields genericFields)
        {
            // INSERT OR REPLACE is SQLite's upsert: a row that conflicts with the new one on a
            // unique constraint is deleted first, so Save both creates and updates. A null field
            // is written as 0, not NULL; for example, Generic2 == null stores Generic2 = 0.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                @"INSERT OR REPLACE INTO [SIGN_SuppGeneric] ([SupportID], [Generic1], [Generic2], [Generic3], [Generic4])
                  VALUES (@SupportID, @Generic1, @Generic2, @Generic3, @Generic4)",
                "@SupportID", genericFields.SupportID,
                "@Generic1", genericFields.Generic1?.ID ?? 0, "@Generic2", genericFields.Generic2?.ID ?? 0,
                "@Generic3", genericFields.Generic3?.ID ?? 0, "@Generic4", genericFields.Generic4?.ID ?? 0);
        }
    }
}
