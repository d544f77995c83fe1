using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Data access for the four user-defined fields of a support.
    /// </summary>
    public interface ISuppGenericFieldsDAL : IDAL
    {
        DataTable GetGenericFields(int supportID);
        void Save(SuppGenericFields genericFields);
    }
}
