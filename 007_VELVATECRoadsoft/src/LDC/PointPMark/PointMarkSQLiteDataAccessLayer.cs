namespace VELVATEC.Roadsoft.LDC.PointPMark
{
    using DALRINOR.Common.DB.PCL;
    using VELVATEC.Roadsoft.PointPMark;
    using VELVATEC.Roadsoft.PointPMark.DAL.SQLite;
    using VELVATEC.Roadsoft.PointPMark.OM;

    /// <summary>
    /// Aggregates the point-marking data parts over one connection provider; each part is created
    /// on first use and then reused.
    /// </summary>
    public class PointMarkSQLiteDataAccessLayer : DALBase, IPointMarkOMDataAccessLayer, IDAL
    {
        private IPointMarkDAL _PointMark;
        private IPointMarkLocationDAL _PointMarkLocation;
        private IMaintenanceDAL _Maintenance;
        private readonly bool _IsMobile;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMarkSQLiteDataAccessLayer" /> class.
        /// </summary>
        /// <param name="connectionProvider">The connection provider.</param>
        /// <param name="isMobile">if set to <c>true</c> this instance is mobile.</param>
        public PointMarkSQLiteDataAccessLayer(IDBConnectionProvider connectionProvider, bool isMobile)
            : base(connectionProvider)
        {
            // Only stored and reported through IsMobile; nothing in this class changes behaviour
            // on it.
            _IsMobile = isMobile;
        }

        /// <summary>
        /// Gets the point mark.
        /// </summary>
        public IPointMarkDAL PointMark
        {
            // Lazy creation; the instance built on first access is returned on every later access,
            // and each shares this layer's connection provider.
            get { return _PointMark ?? (_PointMark = new PointMarkDAL(ConnectionProvider)); }
        }

        /// <summary>
        /// Gets the point mark location.
        /// </summary>
        public IPointMarkLocationDAL PointMarkLocation
        {
            get { return _PointMarkLocation ?? (_PointMarkLocation = new PointMarkLocationDAL(ConnectionProvider)); }
        }

        /// <summary>
        /// Gets the maintenance.
        /// </summary>
        public IMaintenanceDAL Maintenance
        {
            get { return _Maintenance ?? (_Maintenance = new MaintenanceDAL(ConnectionProvider)); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is mobile.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is mobile; otherwise, <c>false</c>.
        /// </value>
        public bool IsMobile { get { return _IsMobile; } }

        /// <summary>
        /// Typed as the concrete class but exposed through IWorkOrderDAL, created lazily like the
        /// other parts.
        /// </summary>
        private WorkOrderDAL _WorkOrderDAL;

        /// <summary>
        /// Gets the work order.
        /// </summary>
        public IWorkOrderDAL WorkOrder => _WorkOrderDAL ?? (_WorkOrderDAL = new WorkOrderDAL(ConnectionProvider));
    }
}
