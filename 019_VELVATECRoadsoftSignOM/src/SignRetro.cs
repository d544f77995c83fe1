/*
 * Loads one sign's retroreflectivity settings from the data layer when it is built, exposes them
 * as properties that raise change events, and writes them back through the data layer when an edit
 * ends. The editable settings sit together in one value struct, so BeginEdit can snapshot them
 * with a single assignment and CancelEdit can restore them the same way. The last measurement,
 * last visual and measurements values are held outside that struct, so an edit neither snapshots
 * nor restores them. Calls are expected in the order BeginEdit, property sets, then EndEdit or
 * CancelEdit, and only EndEdit writes to the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;

using DAL = VELVATEC.Roadsoft.Sign.OM.DAL;

namespace VELVATEC.Roadsoft.Sign.OM
{
 	/// <summary>
    /// Represents the retroflective aspect of a sign
    /// </summary>
    public class SignRetro : SignDetails, INotifyPropertyChanged, System.ComponentModel.IEditableObject
    {
        #region Member Variables

        // Basic Data
        int _RetroID;

        // Editted Data
        internal struct SignRetroData
        {
            /// <summary>
            /// BeginEdit copies every field in this struct as a unit into _UndoData, so a new
            /// editable setting must be added here to take part in undo.
            /// </summary>
            internal bool UseMeasurement;
            internal bool UseVisual;
            internal bool UseControlGroup;
            internal RetroControlGroup ControlGroup;

            internal bool IsControlSign;
            internal bool UseExpectedSignLife;
            internal Int16 ESLReplaceYear;

            internal bool UseBlanketGroup;
            internal RetroBlanketGroup BlanketGroup;

            internal bool UseOther;
            internal String OtherField;

            internal Int16 UserReplaceYear;
        };
        /// <summary>
        /// Current values that the public properties read and write; Load fills it, and Save hands
        /// the whole object to the data layer.
        /// </summary>
        SignRetroData _SignRetroData;
        /// <summary>
        /// Snapshot taken by BeginEdit; because SignRetroData is a struct, the assignment copies
        /// each field, so later setter calls on _SignRetroData leave the snapshot unchanged.
        /// </summary>
        SignRetroData _UndoData;
        /// <summary>
        /// True between BeginEdit and EndEdit or CancelEdit; it stops a second BeginEdit from
        /// overwriting the first snapshot.
        /// </summary>
        bool _inedit;

        // Measurement Fields
        RetroMeasurement _LastMeasurement;
        /// <summary>
        /// Kept outside SignRetroData, so CancelEdit does not roll back changes made to it.
        /// </summary>
        RetroMeasurement _RetroMeasurements;

        // Visual Fields
        RetroVisual _LastVisual;

        #endregion

        #region Constructor

        public SignRetro(Int32 supportid, Int32 signid, String mutcd, String description, Image image, SignType signType, FunctionalClass functionalClass, BackgroundColor backColor, LegendColor legColor, LegendColor auxColor1, LegendColor auxColor2, Boolean boldSymbol, SheetShape sheetShape, Boolean archiveInd, DateTime archiveDate)
            : base(supportid, signid, mutcd, description, image, signType, functionalClass, backColor, legColor, auxColor1, auxColor2, boldSymbol, sheetShape, archiveInd, archiveDate, 0)
        {
            // Runs after the base constructor and before Load; a sign with no stored row keeps 0
            // here, because Load only overwrites it when a row is returned.
            this._RetroID = 0;
            this.Load(supportid, signid);
        }

        /// <summary>
        /// Overload for a sign that is not archived: it forwards false and
        /// Sign.UNSPECIFIED_ARCHIVE_DATE to the full constructor, which then loads the retro row.
        /// </summary>
        public SignRetro(int supportid, int signid, String mutcd, String description, Image image, SignType signType, FunctionalClass functionalClass, BackgroundColor backColor, LegendColor legColor, LegendColor auxColor1, LegendColor auxColor2, Boolean boldSymbol, SheetShape sheetShape) :
            this(supportid, signid, mutcd, description, image, signType, functionalClass, backColor, legColor, auxColor1, auxColor2, boldSymbol, sheetShape, false, Sign.UNSPECIFIED_ARCHIVE_DATE)
        { }

        /// <summary>
        /// Copies each descriptive value from an existing Sign, including its archive state, and
        /// loads the retro row for the same support and sign IDs.
        /// </summary>
        public SignRetro(Sign sign) :
            this(sign.SupportID, sign.ID, sign.MUTCDCode, sign.MUTCDDescription, sign.Image, sign.Type, sign.FunctionalCategory, sign.BackgroundColor, sign.LegendColor, sign.AuxColor1, sign.AuxColor2, sign.BoldSymbol, sign.SheetShape, sign.ArchiveInd, sign.ArchiveDate)
        { }

        #endregion

        #region Public Properties

        /// <summary>
        /// ExpandableObjectConverter lets a property grid show the group's own properties nested
        /// under this one.
        /// </summary>
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public RetroBlanketGroup BlanketGroup
        {
            get { return _SignRetroData.BlanketGroup; }
            set
            {
                // Every setter in this class follows this pattern: the event fires only when the
                // new value differs, so assigning the current value raises nothing.
                if (_SignRetroData.BlanketGroup != value)
                {
                    _SignRetroData.BlanketGroup = value;
                    OnPropertyChanged("BlanketGroup");
                }
            }
        }

        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public RetroControlGroup ControlGroup
        {
            get { return _SignRetroData.ControlGroup; }
            set
            {
                if (_SignRetroData.ControlGroup != value)
                {
                    _SignRetroData.ControlGroup = value;
                    OnPropertyChanged("ControlGroup");
                }
            }
        }

        public Int16 ESLReplaceYear
        {
            get { return _SignRetroData.ESLReplaceYear; }
            set
            {
                if (_SignRetroData.ESLReplaceYear != value)
                {
                    _SignRetroData.ESLReplaceYear = value;
                    OnPropertyChanged("ESLReplaceYear");
                }
            }
        }

        public Boolean IsControlSign
        {
            get { return _SignRetroData.IsControlSign; }
            set
            {
                if (_SignRetroData.IsControlSign != value)
                {
                    _SignRetroData.IsControlSign = value;
                    OnPropertyChanged("IsControlSign");
                }
            }
        }

        public RetroMeasurement LastMeasurement
        {
            get { return _LastMeasurement; }
            set
            {
                if (!(_LastMeasurement == value))
                {
                    _LastMeasurement = value;
                    OnPropertyChanged("LastMeasurement");
                }
            }
        }

        public RetroVisual LastVisual
        {
            get { return _LastVisual; }
            set
            {
                if (_LastVisual != value)
                {
                    _LastVisual = value;
                    OnPropertyChanged("LastVisual");
                }
            }
        }

        public String OtherField
        {
            get { return _SignRetroData.OtherField; }
            set
            {
                if (_SignRetroData.OtherField != value)
                {
                    _SignRetroData.OtherField = value;
                    OnPropertyChanged("OtherField");
                }
            }
        }

        public Int32 RetroID { get { return _RetroID; } }

        public RetroMeasurement RetroMeasurements
        {
            get { return _RetroMeasurements; }
            set
            {
                if (_RetroMeasurements != value)
                {
                    _RetroMeasurements = value;
                    OnPropertyChanged("RetroMeasurements");
                }
            }
        }

        public Boolean UseBlanketGroup
        {
            get { return _SignRetroData.UseBlanketGroup; }
            set
            {
                if (_SignRetroData.UseBlanketGroup != value)
                {
                    _SignRetroData.UseBlanketGroup = value;
                    OnPropertyChanged("UseBlanketGroup");
                }
            }
        }

        public Boolean UseControlGroup
        {
            get { return _SignRetroData.UseControlGroup; }
            set
            {
                if (_SignRetroData.UseControlGroup != value)
                {
                    _SignRetroData.UseControlGroup = value;
                    OnPropertyChanged("UseControlGroup");
                }
            }
        }

        public Boolean UseExpectedSignLife
        {
            get { return _SignRetroData.UseExpectedSignLife; }
            set
            {
                if (_SignRetroData.UseExpectedSignLife != value)
                {
                    _SignRetroData.UseExpectedSignLife = value;
                    OnPropertyChanged("UseExpectedSignLife");
                }
            }
        }

        public Boolean UseMeasurement
        {
            get { return _SignRetroData.UseMeasurement; }
            set
            {
                if (_SignRetroData.UseMeasurement != value)
                {
                    _SignRetroData.UseMeasurement = value;
                    OnPropertyChanged("UseMeasurement");
                }
            }
        }

        public Boolean UseOther
        {
            get { return _SignRetroData.UseOther; }
            set
            {
                if (_SignRetroData.UseOther != value)
                {
                    _SignRetroData.UseOther = value;
                    OnPropertyChanged("UseOther");
                }
            }
        }

        public Int16 UserReplaceYear
        {
            get { return _SignRetroData.UserReplaceYear; }
            set
            {
                if (_SignRetroData.UserReplaceYear != value)
                {
                    _SignRetroData.UserReplaceYear = value;
                    OnPropertyChanged("UserReplaceYear");
                }
            }
        }

        public Boolean UseVisual
        {
            get { return _SignRetroData.UseVisual; }
            set
            {
                if (_SignRetroData.UseVisual != value)
                {
                    _SignRetroData.UseVisual = value;
                    OnPropertyChanged("UseVisual");
                }
            }
        }

        #endregion

        #region Private Methods

        // load data from database
        void Load(int supportID, int signID)
        {
            // Each row overwrites the same fields, so with several rows the last one wins; with no
            // rows every setting keeps its default and the last measurement and visual stay
            // unassigned.
            using (DataTable dt = DAL.OMDAL.SignRetro.GetSignRetro(supportID, signID))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    _RetroID = (Int32)dr["ID"];

                    // This is a direct cast, so a NULL BlanketGroupID (DBNull) throws
                    // InvalidCastException; the same holds for every other column read below
                    // without a DBNull check.
                    Int32 blanketGroupID = (Int32)dr["BlanketGroupID"];
                    _SignRetroData.BlanketGroup = RetroBlanketGroup.GetRetroBlanketGroup(blanketGroupID);

                    Int32 controlGroupID = (Int32)dr["ControlGroupID"];
                    _SignRetroData.ControlGroup = RetroControlGroup.GetRetroControlGroup(controlGroupID);

                    _SignRetroData.ESLReplaceYear = (Int16)dr["ESLReplaceYear"];
                    _SignRetroData.IsControlSign = (Boolean)dr["IsControlSign"];

                    if (dr["LastMeasurementID"] != DBNull.Value)
                    {
                        Int32 measurementID = (Int32)dr["LastMeasurementID"];
                    }

                    _LastMeasurement = RetroMeasurement.GetRetroMeasurement(_RetroID);

                    // LastVisualID may be NULL; in that case _LastVisual keeps its previous value
                    // rather than being cleared.
                    if (dr["LastVisualID"] != DBNull.Value)
                    {
                        Int32 visualID = (Int32)dr["LastVisualID"];

                        _LastVisual = RetroVisual.GetRetroVisual(visualID);
                    }

                    // ToString turns a NULL column (DBNull) into an empty string instead of
                    // throwing.
                    _SignRetroData.OtherField = dr["OtherField"].ToString();

                    // Column names differ from property names here: UseBlanket, UseControl and
                    // UseESL feed UseBlanketGroup, UseControlGroup and UseExpectedSignLife.
                    _SignRetroData.UseBlanketGroup = (Boolean)dr["UseBlanket"];
                    _SignRetroData.UseControlGroup = (Boolean)dr["UseControl"];
                    _SignRetroData.UseExpectedSignLife = (Boolean)dr["UseESL"];
                    _SignRetroData.UseMeasurement = (Boolean)dr["UseMeasurement"];
                    _SignRetroData.UseOther = (Boolean)dr["UseOther"];
                    _SignRetroData.UserReplaceYear = (Int16)dr["UserReplaceYear"];
                    _SignRetroData.UseVisual = (Boolean)dr["UseVisual"];
                }
            }
        }

        // save date to the database
        void Save()
        {
            // Passes the whole object to the data layer; within this class it is called only from
            // EndEdit.
            DAL.OMDAL.SignRetro.Save(this);
        }
        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate, so subscribers are
        /// not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises the event only when at least one handler is attached, passing the property
            // name so bound views can refresh that one property.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IEditableObject
        /// <summary>
        /// A repeated BeginEdit while an edit is open is ignored, so the snapshot keeps the values
        /// from the first call.
        /// </summary>
        public void BeginEdit()
        {
            if (!_inedit)
            {
                _UndoData = _SignRetroData;
                _inedit = true;
            }
        }

        public void CancelEdit()
        {
            if (_inedit)
            {
                // Restores the snapshot by writing the field directly, so no PropertyChanged
                // events fire for the reverted values.
                _SignRetroData = _UndoData;
                _inedit = false;
            }
        }

        public void EndEdit()
        {
            if (_inedit)
            {
                // Save runs before the flag is cleared; if it throws, _inedit stays true and a
                // later CancelEdit can still roll back.
                Save();
                // The snapshot is reset to default values once the edit is committed.
                _UndoData = new SignRetroData();
                _inedit = false;
            }
        }

        #endregion
    }
}
