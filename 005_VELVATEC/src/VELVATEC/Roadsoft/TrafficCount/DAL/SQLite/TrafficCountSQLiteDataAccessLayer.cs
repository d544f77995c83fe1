/*
 * Groups the station-related data access objects behind one object that shares a single connection
 * provider. Each property creates its DAL the first time it is read and returns that same instance
 * afterwards. The summary-count DAL receives the detail-count DAL through its property, so both
 * work with one shared detail instance. The isMobile flag is stored at construction and only
 * exposed for reading.
 */
using DALRINOR.Common.DB.PCL;
using DALRINOR.Roadsoft.TrafficCount.DAL.Sqlite;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.TrafficCount.DAL.SQLite
{
	public class TrafficCountSQLiteDataAccessLayer : DALBase, ITrafficCountOMDataAccessLayer
	{
		#region Variables

		private StationDAL _StationDAL;
		private StationAADTDAL _StationAADTDAL;
		private StationADTDAL _StationADTDAL;
		private StationAWDTDAL _StationAWDTDAL;
		private StationDetailCountDAL _StationDetailCountDAL;
		private StationSummaryCountDAL _StationSummaryCountDAL;
        private bool _IsMobile;

		#endregion

		#region Constructors

		public TrafficCountSQLiteDataAccessLayer(IDBConnectionProvider connectionProvider, bool isMobile) : base(connectionProvider)
		{
            _IsMobile = isMobile;
		}

		#endregion

		#region Properties

		public IStationDAL Station
		{
			get
			{
				// The first read creates the instance; every later read returns the cached object.
				if (_StationDAL == null)
				{
					_StationDAL = new StationDAL(ConnectionProvider);
				}

				return _StationDAL;
			}
		}

		public IStationAADTDAL StationAADTDAL
		{
			get
			{
				if (_StationAADTDAL == null)
				{
					_StationAADTDAL = new StationAADTDAL(ConnectionProvider);
				}

				return _StationAADTDAL;
			}
		}

		public IStationADTDAL StationADTDAL
		{
			get
			{
				if (_StationADTDAL == null)
				{
					_StationADTDAL = new StationADTDAL(ConnectionProvider);
				}

				return _StationADTDAL;
			}
		}

		public IStationAWDTDAL StationAWDTDAL
		{
			get
			{
				if (_StationAWDTDAL == null)
				{
					_StationAWDTDAL = new StationAWDTDAL(ConnectionProvider);
				}

				return _StationAWDTDAL;
			}
		}

		public IStationDetailCountDAL StationDetailCountDAL
		{
			get
			{
				if (_StationDetailCountDAL == null)
				{
					_StationDetailCountDAL = new StationDetailCountDAL(this.ConnectionProvider);
				}

				return _StationDetailCountDAL;
			}
		}

		public IStationSummaryCountDAL StationSummaryCountDAL
		{
			get
			{
				if (_StationSummaryCountDAL == null)
				{
					// The property is passed rather than the field, so the detail DAL is created
					// first if it does not yet exist. The summary DAL then holds the same instance
					// that StationDetailCountDAL returns.
					_StationSummaryCountDAL = new StationSummaryCountDAL(this.ConnectionProvider, StationDetailCountDAL);
				}

				return _StationSummaryCountDAL;
			}
		}

		/// <summary>
		/// Fixed at construction; nothing in this class changes its value or reads it otherwise.
		/// </summary>
		public bool IsMobile
        {
            get { return _IsMobile; }
        }
        #endregion
    }
}
