using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Data access for the retroreflectivity settings of a sign on a support.
    /// </summary>
    public interface ISignRetroDAL : IDAL
    {
        DataTable GetSignRetro(int supportID, int signID);
        void Save(SignRetro signRetro);
    }
}
