using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Data access for sign defaults, keyed by hierarchy level, sign type and MUTCD code.
    /// </summary>
    public interface ISignDefaultDAL : IDAL
    {
        DataTable GetSignDefault(SignType signType, MUTCD mutcd);
        void Save(SignDefaultHierarchy level, SignType signType, MUTCD mutcd, bool useDefaults, SignDefault signDefault);
        void Delete(SignDefaultHierarchy level, SignType signType, MUTCD mutcd);
    }
}
