/*
 * Reads and writes the retroreflectivity row of one sign on one support in SIGN_Retro.
 * GetSignRetro selects by the support and sign pair. Save makes an upsert in one batch: an UPDATE
 * on that pair, then an INSERT that runs only when the UPDATE changed no row.
 */
using System;
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM.SQLite
{
    /// <summary>
    /// Retroreflectivity settings in SIGN_Retro, one row per sign on a support.
    /// </summary>
    public class SignRetroDAL : DALBase, ISignRetroDAL
    {
        public SignRetroDAL(IDBConnectionProvider connectionProvider) : base(connectionProvider) { }

        public DataTable GetSignRetro(int supportID, int signID)
        {
            // Returns all columns; an empty table means the sign has no retro row yet.
            return DALUtils.Inline.GetDataTable(ConnectionProvider,
                "SELECT * FROM [SIGN_Retro] WHERE [SupportID] = @SupportID AND [SignID] = @SignID",
                "@SupportID", supportID, "@SignID", signID);
        }

        /// <summary>
        /// Updates the sign's row, or adds one with the next free ID when it has none.
        /// </summary>
        public void Save(SignRetro signRetro)
        {
            // changes() counts the rows altered by the last finished statement, here the UPDATE,
            // so the INSERT runs only when no row matched. The new ID is the largest ID plus one,
            // or 1 when the table is empty; for example, IDs 3 and 7 give 8. signRetro.ID fills
            // SignID. Missing groups are saved as 0. The cast to object lets ?? turn a missing
            // last measurement or visual into NULL.
            DALUtils.Inline.ExecuteNonQuery(ConnectionProvider,
                @"UPDATE [SIGN_Retro] SET [BlanketGroupID] = @BlanketGroupID, [ControlGroupID] = @ControlGroupID, [ESLReplaceYear] = @ESLReplaceYear,
                      [IsControlSign] = @IsControlSign, [LastMeasurementID] = @LastMeasurementID, [LastVisualID] = @LastVisualID, [OtherField] = @OtherField,
                      [UseBlanket] = @UseBlanket, [UseControl] = @UseControl, [UseESL] = @UseESL, [UseMeasurement] = @UseMeasurement, [UseOther] = @UseOther,
                      [UserReplaceYear] = @UserReplaceYear, [UseVisual] = @UseVisual
                  WHERE [SupportID] = @SupportID AND [SignID] = @SignID;
                  INSERT INTO [SIGN_Retro] ([ID], [SupportID], [SignID], [BlanketGroupID], [ControlGroupID], [ESLReplaceYear], [IsControlSign],
                      [LastMeasurementID], [LastVisualID], [OtherField], [UseBlanket], [UseControl], [UseESL], [UseMeasurement], [UseOther],
                      [UserReplaceYear], [UseVisual])
                  SELECT IFNULL((SELECT MAX([ID]) FROM [SIGN_Retro]), 0) + 1, @SupportID, @SignID, @BlanketGroupID, @ControlGroupID, @ESLReplaceYear, @IsControlSign,
                      @LastMeasurementID, @LastVisualID, @OtherField, @UseBlanket, @UseControl, @UseESL, @UseMeasurement, @UseOther,
                      @UserReplaceYear, @UseVisual
                  WHERE changes() = 0",
                "@SupportID", signRetro.SupportID, "@SignID", signRetro.ID,
                "@BlanketGroupID", signRetro.BlanketGroup?.ID ?? 0, "@ControlGroupID", signRetro.ControlGroup?.ID ?? 0,
                "@ESLReplaceYear", signRetro.ESLReplaceYear, "@IsControlSign", signRetro.IsControlSign,
                "@LastMeasurementID", (object)signRetro.LastMeasurement?.ID ?? DBNull.Value,
                "@LastVisualID", (object)signRetro.LastVisual?.ID ?? DBNull.Value,
                "@OtherField", signRetro.OtherField, "@UseBlanket", signRetro.UseBlanketGroup, "@UseControl", signRetro.UseControlGroup,
                "@UseESL", signRetro.UseExpectedSignLife, "@UseMeasurement", signRetro.UseMeasurement, "@UseOther", signRetro.UseOther,
                "@UserReplaceYear", signRetro.UserReplaceYear, "@UseVisual", signRetro.UseVisual);
        }
    }
}
