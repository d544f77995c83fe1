using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A group of signs whose condition is judged by its control signs, read from
    /// SIGN_RetroControlGroup.
    /// </summary>
    public class RetroControlGroup
    {
        public RetroControlGroup(int id, string description)
        {
            ID = id;
            Description = description;
        }

        public int ID { get; }
        public string Description { get; }

        /// <summary>
        /// Returns null when no group has this ID.
        /// </summary>
        public static RetroControlGroup GetRetroControlGroup(int id)
        {
            DataRow row = DALUtils.Inline.GetDataRow(DAL.OMDAL.ConnectionProvider,
                "SELECT [Description] FROM [SIGN_RetroControlGroup] WHERE [ID] = @ID", "@ID", id);
            return row == null ? null : new RetroControlGroup(id, row["Description"].ToString());
        }

        public override string ToString() => Description;
    }
}
