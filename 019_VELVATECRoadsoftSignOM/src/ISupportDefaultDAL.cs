/*
 * Data-access contract for support defaults: one parameterless DataTable read and a save of a
 * SupportDefault.
 */
using DALRINOR.Common.DB.PCL;
using System.Data;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public interface ISupportDefaultDAL : IDAL
    {
        DataTable GetSupportDefault();
        void Save(SupportDefault supportDefault);
    }
}
