using System.ComponentModel;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage;
using DALRINOR.Entity.Storage.Core;

namespace VELVATEC.Roadsoft.TrafficCount.OM
{
    /// <summary>
    /// Database context of the traffic count custom fields.
    /// </summary>
    public class TrafficCountDBContext : DBContext
    {
        public DBSet<TrafficCountCustomFieldsAddOn> StationCustomFields { get; set; }

        public TrafficCountDBContext(IDBConnectionProvider connectionProvider) :
            base(connectionProvider, connectionProvider.LanguageService)
        {
        }
    }

    /// <summary>
    /// The custom fields of one station, found by the station's ID.
    /// </summary>
    [DisplayName("Traffic Count Station")]
    [Table("TCOUNT_Station", "dbo", IsDataCollectEditable = true)]
    public class TrafficCountCustomFieldsAddOn : CustomDataEntity
    {
        private static TrafficCountDBContext _DBContext;

        /// <summary>
        /// The context over DAL.OMDAL's connection; made again when DAL.OMDAL changes database.
        /// </summary>
        public static TrafficCountDBContext DBContext
        {
            get
            {
                if (_DBContext == null || _DBContext.ConnectionProvider != DAL.OMDAL.ConnectionProvider)
                    _DBContext = new TrafficCountDBContext(DAL.OMDAL.ConnectionProvider);
                return _DBContext;
            }
        }

        public TrafficCountCustomFieldsAddOn(int stationID) : this(DBContext)
        {
            Guid = stationID.ToString();
        }

        private TrafficCountCustomFieldsAddOn(TrafficCountDBContext context) : base(context, context.StationCustomFields)
        {
            HasCustomFields = true;
            AllowCustomization = true;
        }
    }
}
