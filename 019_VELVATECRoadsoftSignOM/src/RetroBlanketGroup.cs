using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A group of signs replaced together on a blanket schedule, read from SIGN_RetroBlanketGroup.
    /// </summary>
    public class RetroBlanketGroup
    {
        public RetroBlanketGroup(int id, string description, short replaceYear)
        {
            ID = id;
            Description = description;
            ReplaceYear = replaceYear;
        }

        public int ID { get; }
        public string Description { get; }
        public short ReplaceYear { get; }

        /// <summary>
        /// Returns null when no group has this ID.
        /// </summary>
        public static RetroBlanketGroup GetRetroBlanketGroup(int id)
        {
            DataRow row = DALUtils.Inline.GetDataRow(DAL.OMDAL.ConnectionProvider,
                "SELECT [Description], [ReplaceYear] FROM [SIGN_RetroBlanketGroup] WHERE [ID] = @ID", "@ID", id);
            return row == null ? null : new RetroBlanketGroup(id, row["Description"].ToString(), (short)row["ReplaceYear"]);
        }

        public override string ToString() => Description;
    }
}
