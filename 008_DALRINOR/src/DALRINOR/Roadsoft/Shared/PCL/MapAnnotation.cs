/*
 * Represents one map annotation record (title, notes, road position, coordinates and tags) that
 * loads itself from MapAnnotationDAL, saves itself through it and reports each property change.
 * Constructing with an ID calls Load, which fills the fields from one DataTable row plus a
 * separate tag table. The parameterless constructor builds an unsaved record whose ID is -1.
 * Setters raise PropertyChanged through OnPropertyChanged, which also sets IsDirty. Save inserts
 * while the ID is still -1 and updates otherwise, CancelEdit reloads through Undo, and equality
 * and hashing use only the ID.
 */
namespace DALRINOR.Roadsoft.Shared.PCL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Dynamic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using DALRINOR.Common.Extensions.PCL;
	using DALRINOR.Common.DB.PCL;

	using MP = System.Decimal;
	using SharedDAL.OM;


	public class MapAnnotation : INotifyPropertyChanged, IAssociatedModel<MapAnnotation>
	{
		/// <summary>
		/// Marks a record not yet inserted; Save compares against it to choose Insert over Update.
		/// </summary>
		private const int DEFAULT_MapAnnotation_ID = -1;
		#region Member Variables

		#region Database Fields

		private DateTime _CreatedDate;
		private int _FWSegID;
		private int _ID;
		private bool _IsDirty;
		private decimal _Latitude;
		private decimal _Longitude;
		private string _Notes;
		private string _Title;

		private string _CreatedBy;
		private int _PRNo;
		private string _RoadName;
		private decimal _MP;
		private List<TagLookupValue> _Tags;
		private int _UID;
		#endregion
		#region State Control Fields
		/// <summary>
		/// Set by OnPropertyChanged on every notification and cleared only by Undo.
		/// </summary>
		protected bool _DataChanged;
		#endregion
		#endregion

		#region DAO Methods
		static public List<MapAnnotation> GetList()
		{
			return MapAnnotationDAL.RetrieveList();
		}

		static public List<MapAnnotation> GetListFromDT(DataTable table)
		{
			return MapAnnotationDAL.RetrieveListFromDT(table);
		}

		static public List<MapAnnotation> GetFullListFromDT(DataTable table)
		{
			return MapAnnotationDAL.RetrieveFullMapListFromDT();
		}
		#endregion

		/// <summary>
		/// Names of properties whose notifications must not mark the record dirty. Holding
		/// "IsDirty" stops the IsDirty setter from setting itself again through OnPropertyChanged.
		/// </summary>
		protected readonly List<string> _NonDirtyingPropertyChangedList = new List<string>();

		public MapAnnotation(int mapAnnotationID)
		{
			_NonDirtyingPropertyChangedList.Add("IsDirty");

			// The ID is assigned before Load, so it keeps the requested value even when no row is
			// found. In that case the other fields keep their type defaults, such as null strings
			// and zero numbers.
			_ID = mapAnnotationID;
			Load(mapAnnotationID);
		}

		public MapAnnotation()
		{
			_NonDirtyingPropertyChangedList.Add("IsDirty");
			_ID = DEFAULT_MapAnnotation_ID;
			DateTime now = DateTime.Now;
			// Copies the current time with fractions of a second dropped, keeping the same Kind,
			// so 10:15:30.742 becomes 10:15:30.
			_CreatedDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Kind);
			_CreatedBy = string.Empty;
			_PRNo = 0;
			_RoadName = string.Empty;
			_FWSegID = 0;
			_MP = -1;
			_Notes = string.Empty;
			_Title = string.Empty;
			_Latitude = 0;
			_Longitude = 0;
		}

		[DisplayName("Created By")]
		public string CreatedBy
		{
			get { return _CreatedBy; }
			set
			{
				if (_CreatedBy != value)
				{
					_CreatedBy = value;
					OnPropertyChanged("CreatedBy");
				}
			}
		}

		[DisplayName("Created Date")]
		public DateTime CreatedDate
		{
			[DebuggerStepThrough]
			get { return _CreatedDate; }
		}

		[Browsable(false)]
		public int FWSegID
		{
			[DebuggerStepThrough]
			get { return _FWSegID; }
			set
			{
				if (_FWSegID != value)
				{
					_FWSegID = value;
					OnPropertyChanged("FWSegID");
				}
			}
		}

		[Browsable(false)]
		public int ID
		{
			[DebuggerStepThrough]
			get { return _ID; }
		}

		[Browsable(false)]
		public virtual bool IsDirty
		{
			get { return _IsDirty; }
			// OnPropertyChanged receives "IsDirty" here, which is in the non-dirtying list, so
			// listeners are notified without recursion.
			set { if (_IsDirty != value) { _IsDirty = value; OnPropertyChanged(); } }
		}

		public event EventHandler IsDirtyChanged;

		protected virtual void OnIsDirtyChanged()
		{
			IsDirtyChanged?.Invoke(this, EventArgs.Empty);
		}

		public decimal Latitude
		{
			[DebuggerStepThrough]
			get { return _Latitude; }
			set
			{
				if (_Latitude != value)
				{
					_Latitude = value;
					OnPropertyChanged("Latitude");
				}
			}
		}

		public decimal Longitude
		{
			[DebuggerStepThrough]
			get { return _Longitude; }
			set
			{
				if (_Longitude != value)
				{
					_Longitude = value;
					OnPropertyChanged("Longitude");
				}
			}
		}

		[DisplayName("Milepoint")]
		public MP MP //Decimal (4)
		{
			[DebuggerStepThrough]
			get { return _MP; }
			set
			{
				if (_MP != value)
				{
					_MP = value;
					OnPropertyChanged("MP");
				}
			}
		}

		[DisplayName("Notes")]
		[View(ViewType.Multiple, PropertyGridAppendRule.None, 3.0)]
		public string Notes //Text
		{
			[DebuggerStepThrough]
			get { return _Notes; }
			set
			{
				if (_Notes != value)
				{
					_Notes = value;
					OnPropertyChanged("Notes");
				}
			}
		}

		[DisplayName("PR Number")]
		public int PRNo
		{
			get { return _PRNo; }
			set
			{
				if (_PRNo != value)
				{
					_PRNo = value;
					OnPropertyChanged("PRNo");
				}
			}
		}

		[DisplayName("Road Name")]
		public string RoadName
		{
			get { return _RoadName; }
			set
			{
				if (_RoadName != value)
				{
					_RoadName = value;
					OnPropertyChanged("RoadName");
				}
			}
		}

		public List<TagLookupValue> Tags
		{
			get
			{
				// Created lazily on first read without raising PropertyChanged. Adding items to
				// the list does not mark the record dirty, because only assigning a new list goes
				// through OnPropertyChanged.
				if (_Tags == null)
				{
					_Tags = new List<TagLookupValue>();
				}
				return _Tags;
			}
			set
			{
				if (_Tags != value)
				{
					_Tags = value;
					OnPropertyChanged("Tags");
				}
			}
		}

		[DisplayName("Title")]
		[View(ViewType.Single, PropertyGridAppendRule.None, 3.0)]
		public string Title
		{
			[DebuggerStepThrough]
			get { return _Title; }
			set
			{
				if (_Title != value)
				{
					_Title = value;
					OnPropertyChanged("Title");
				}
			}
		}

		public int UID //Int (4)
		{
			get { return _UID; }
		}

		#region Implement IModel
		public void BeginEdit()
		{
		}

		public void CancelEdit()
		{
			Undo();
		}

		public void EndEdit()
		{
			Save();
		}
		#endregion


		public object DefaultModel(int assetID)
		{
			return new MapAnnotation(assetID);
		}
		/// <summary>
		/// Explicit interface form; like the public overload, it loads the record from the database
		/// through the ID constructor.
		/// </summary>
		MapAnnotation IAssociatedModel<MapAnnotation>.DefaultModel(int assocationID)
		{
			return new MapAnnotation(assocationID);
		}

		public IEnumerable<MapAnnotation> DefaultOrder(IEnumerable<MapAnnotation> enumerable)
		{
			//order the list by ID descending( from largets to smallest)
			return enumerable.OrderByDescending(c => c.ID);
		}

		/// <summary>
		/// Every record is reported valid with an empty reason.
		/// </summary>
		public bool IsValid(out string reason)
		{
			reason = "";
			return true;
		}

		private void Load(int mapAnnotationID)
		{
			using (var table = MapAnnotationDAL.GetMapAnnotation(mapAnnotationID))
				if (table.Rows.Count > 0)
				{
					this._ID = mapAnnotationID;
					// A null UID becomes -1. PRNo, MP and FWSegID are cast without a null check.
					_UID = (table.Rows[0]["UID"] == DBNull.Value) ? -1 : (int)table.Rows[0]["UID"];
					this._CreatedBy = table.Rows[0]["CreatedBy"].ToSafeString();
					// The date is parsed from its string form using the current culture's format.
					this._CreatedDate = DateTime.Parse(table.Rows[0]["CreatedDate"].ToSafeString());
					this._Title = table.Rows[0]["Title"].ToSafeString();
					this._PRNo = (int)table.Rows[0]["PRNo"];
					this._RoadName = table.Rows[0]["RoadName"].ToSafeString();
					this._MP = (decimal)table.Rows[0]["MP"];
					_FWSegID = (int)table.Rows[0]["FWSegID"];
					this._Notes = table.Rows[0]["Notes"].ToSafeString();

					decimal value;
					// A coordinate is taken only when it is non-null and parses as a decimal;
					// otherwise the previous value is kept. It is rounded to six places with
					// banker's rounding, so 42.1234566 becomes 42.123457.
					if (table.Rows[0]["Latitude"] != DBNull.Value && decimal.TryParse(table.Rows[0]["Latitude"].ToString(), out value))
					{
						value = System.Math.Round(value, 6);
						this._Latitude = value;
					}

					if (table.Rows[0]["Longitude"] != DBNull.Value && decimal.TryParse(table.Rows[0]["Longitude"].ToString(), out value))
					{
						value = System.Math.Round(value, 6);
						this._Longitude = value;
					}

					// The tag list is rebuilt from scratch, so a reload through Undo also discards
					// tags added in memory.
					this._Tags = new List<TagLookupValue>();
					using (var tagTable = MapAnnotationDAL.GetTags(_ID))
					{
						foreach (DataRow row in tagTable.Rows)
						{
							// Each tag row's Code is parsed from its string form as an int.
							_Tags.Add(new TagLookupValue(int.Parse(row["Code"].ToString()), row["Description"].ToString()));
						}
					}
				}
		}

		public void Delete()
		{
			MapAnnotationDAL.Delete(this);
		}

		public void Save()
		{
			if (this._ID == DEFAULT_MapAnnotation_ID)
			{
				MapAnnotation inserted = MapAnnotationDAL.Insert(this);
				// Copies the database-assigned ID back, so later Save calls update this row
				// instead of inserting it again.
				this._ID = inserted.ID;
			}
			else
			{
				MapAnnotationDAL.Update(this);
			}
		}

		/// <summary>
		/// Undos changes to this record since load from database
		/// </summary>
		public void Undo()
		{
			Load(this.ID);
			_DataChanged = false;
			// Load writes the fields directly without notifications, so the dirty state has to be
			// reset here afterwards.
			this.IsDirty = false;
		}

		public string ToPrettyString()
		{
			// For MP 12.34567, PRNo 5 and RoadName "Main", this gives "MP: 12.346", a newline,
			// then "PR#5 : Main".
			return $"MP: {MP:0.000}{Environment.NewLine}PR#{PRNo} : {RoadName}";
		}

		#region Implement INotifyPropertyChanged
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			// Any property other than IsDirty sets IsDirty to true before listeners are told of
			// the change. Listeners therefore see the record as already dirty.
			if (!_NonDirtyingPropertyChangedList.Contains(propertyName))
			{
				_DataChanged = true;
				IsDirty = true;
			}

			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));

			// This is reached for non-dirtying names too, so even an IsDirty change sets
			// _DataChanged.
			this._DataChanged = true;
		}
		#endregion

		#region Equality Members

		public override bool Equals(object obj)
		{
			return Equals(obj as MapAnnotation);
		}

		public bool Equals(MapAnnotation other)
		{
			if (other is null)
			{
				return false;
			}

			// Only the ID is compared, so two unsaved records (both -1) are equal even when their
			// contents differ.
			if (this._ID == other._ID)
			{
				return true;
			}
			return false;
		}

		public static bool operator ==(MapAnnotation lhs, MapAnnotation rhs)
		{
			// Two nulls are equal and a null left side never equals a non-null right side;
			// otherwise Equals decides.
			if (ReferenceEquals(lhs, null))
			{
				if (ReferenceEquals(rhs, null))
				{
					return true;
				}
				return false;
			}
			return lhs.Equals(rhs);
		}

		public static bool operator !=(MapAnnotation lhs, MapAnnotation rhs)
		{
			return !(lhs == rhs);
		}

		public override int GetHashCode()
		{
			// Hashes the same field Equals compares, so equal records land in the same hash
			// bucket.
			return _ID.GetHashCode();
		}

		#endregion

	}
}
