/*
 * Holds one visual night inspection, with all its values fixed at construction. GetRetroVisual
 * reads the row by ID through the sign module's connection provider and builds the object from it.
 */
using System;
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A visual night inspection of a sign, read from SIGN_RetroVisual.
    /// </summary>
    public class RetroVisual
    {
        public RetroVisual(int id, DateTime visualDate, RetroVisualProcedureType procedure, RetroCondition condition)
        {
            ID = id;
            VisualDate = visualDate;
            Procedure = procedure;
            Condition = condition;
        }

        public int ID { get; }
        public DateTime VisualDate { get; }
        public RetroVisualProcedureType Procedure { get; }
        public RetroCondition Condition { get; }

        /// <summary>
        /// Returns null when no inspection has this ID.
        /// </summary>
        public static RetroVisual GetRetroVisual(int id)
        {
            DataRow row = DALUtils.Inline.GetDataRow(DAL.OMDAL.ConnectionProvider,
                "SELECT [VisualDate], [Procedure], [Condition] FROM [SIGN_RetroVisual] WHERE [ID] = @ID", "@ID", id);
            // Procedure and Condition are stored as numbers. Convert.ToInt32 accepts any numeric
            // column type, and the cast to the enum turns the number into an enum value.
            return row == null ? null : new RetroVisual(id, Convert.ToDateTime(row["VisualDate"]), (RetroVisualProcedureType)Convert.ToInt32(row["Procedure"]), (RetroCondition)Convert.ToInt32(row["Condition"]));
        }
    }
}
