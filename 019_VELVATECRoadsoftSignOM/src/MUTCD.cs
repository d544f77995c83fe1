using System;
using System.Data;
using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// A sign code of the Manual on Uniform Traffic Control Devices, read from SIGN_MUTCD.
    /// </summary>
    public class MUTCD
    {
        public MUTCD(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public string Code { get; }
        public string Description { get; }

        /// <summary>
        /// Returns null for an empty code or a code that SIGN_MUTCD does not hold.
        /// </summary>
        public static MUTCD GetMUTCD(string code)
        {
            if (String.IsNullOrEmpty(code))
                return null;
            DataRow row = DALUtils.Inline.GetDataRow(DAL.OMDAL.ConnectionProvider,
                "SELECT [Code], [Description] FROM [SIGN_MUTCD] WHERE [Code] = @Code", "@Code", code);
            return row == null ? null : new MUTCD(row["Code"].ToString(), row["Description"].ToString());
        }

        public override string ToString() => Code;
    }
}
