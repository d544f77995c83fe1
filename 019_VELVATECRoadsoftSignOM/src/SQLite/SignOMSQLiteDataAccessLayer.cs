using System.IO;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM.SQLite
{
    /// <summary>
    /// Entry point for the sign data access objects over SQLite; each one is built on first access
    /// and reused after that. The sign lookups read through the same connection provider.
    /// </summary>
    public class SignOMSQLiteDataAccessLayer : DALBase, ISignOMDataAccessLayer
    {
        private SignDefaultDAL _SignDefaultDAL;
        private SignRetroDAL _SignRetroDAL;
        private SuppGenericFieldsDAL _SuppGenericFieldsDAL;
        private CrewListDAL _CrewListDAL;

        public SignOMSQLiteDataAccessLayer(IDBConnectionProvider connectionProvider) : base(connectionProvider)
        {
            EnhancedLookupDAL.ConnectionProvider = connectionProvider;
        }

        public ISignDefaultDAL SignDefault => _SignDefaultDAL ?? (_SignDefaultDAL = new SignDefaultDAL(ConnectionProvider));

        public ISignRetroDAL SignRetro => _SignRetroDAL ?? (_SignRetroDAL = new SignRetroDAL(ConnectionProvider));

        public ISuppGenericFieldsDAL SuppGenericFields => _SuppGenericFieldsDAL ?? (_SuppGenericFieldsDAL = new SuppGenericFieldsDAL(ConnectionProvider));

        public ICrewListDAL CrewList => _CrewListDAL ?? (_CrewListDAL = new CrewListDAL(ConnectionProvider));

        /// <summary>
        /// Creates the SIGN_* and look-up tables (SignSchema.sql, shipped in this assembly) where
        /// they are missing.
        /// </summary>
        public void CreateSchema()
        {
            using (Stream stream = typeof(SignOMSQLiteDataAccessLayer).Assembly.GetManifestResourceStream("VELVATEC.Roadsoft.Sign.OM.SQLite.SignSchema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                DALUtils.Inline.ExecuteNonQuery(ConnectionProvider, reader.ReadToEnd());
            }
        }
    }
}
