using DALRINOR.Common.DB.PCL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// The single entry point that exposes one data access object for each sign record type.
    /// </summary>
    public interface ISignOMDataAccessLayer : IDAL
    {
        ISignDefaultDAL SignDefault { get; }

        ISignRetroDAL SignRetro { get; }

        ISuppGenericFieldsDAL SuppGenericFields { get; }

        ICrewListDAL CrewList { get; }
    }
}
