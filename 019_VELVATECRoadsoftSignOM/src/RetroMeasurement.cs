using System;
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A retroreflectivity reading of a sign, read from SIGN_RetroMeasurement.
    /// </summary>
    public class RetroMeasurement
    {
        public RetroMeasurement(int id, DateTime measureDate, RetroCondition condition)
        {
            ID = id;
            MeasureDate = measureDate;
            Condition = condition;
        }

        public int ID { get; }
        public DateTime MeasureDate { get; }
        public RetroCondition Condition { get; }

        /// <summary>
        /// The latest reading of a retro record, or null when it has none.
        /// </summary>
        public static RetroMeasurement GetRetroMeasurement(int retroID)
        {
            DataRow row = DALUtils.Inline.GetDataRow(DAL.OMDAL.ConnectionProvider,
                "SELECT [ID], [MeasureDate], [Condition] FROM [SIGN_RetroMeasurement] WHERE [RetroID] = @RetroID ORDER BY [MeasureDate] DESC LIMIT 1", "@RetroID", retroID);
            return row == null ? null : new RetroMeasurement(Convert.ToInt32(row["ID"]), Convert.ToDateTime(row["MeasureDate"]), (RetroCondition)Convert.ToInt32(row["Condition"]));
        }
    }
}
