/*
 * Holds the four lookup-based generic values of one supplemental. GetGenericFields loads them from
 * the data layer, and Save writes them back only when a property has changed. Each setter raises
 * PropertyChanged, and OnPropertyChanged also sets the dirty flag that Save checks and clears.
 * BeginEdit, CancelEdit and EndEdit snapshot, restore or commit the four values kept together in
 * one struct, with EndEdit calling Save. Equality compares the lookup IDs of the four values
 * rather than object identity.
 */
using System;
using System.Data;
using System.ComponentModel;

using DALRINOR.Common.DB.PCL;
using DAL = VELVATEC.Roadsoft.Sign.OM.DAL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Represents the Generic fields for a Supplemental
    /// </summary>
    public class SuppGenericFields : INotifyPropertyChanged, IEquatable<SuppGenericFields>
    {
        #region Attributes

        /// <summary>
        /// The four values are grouped in a struct so that one assignment copies all of them for
        /// undo.
        /// </summary>
        private struct SuppGenericData
        {
            internal SuppGeneric1LookupValue Generic1;
            internal SuppGeneric2LookupValue Generic2;
            internal SuppGeneric3LookupValue Generic3;
            internal SuppGeneric4LookupValue Generic4;
        };
        private int _SuppID;
        private SuppGenericData _GenericData;
        private SuppGenericData _UndoData;
        private bool _inedit;
        /// <summary>
        /// Dirty flag, set by every OnPropertyChanged call and cleared by Save; a newly built
        /// object starts false, so Save does nothing until a property changes.
        /// </summary>
        private bool _DataChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Get the Supp generic fields for a Supp
        /// </summary>
        /// <param name="SuppID">The ID of the Supp in question.</param>
        /// <returns></returns>	
        public static SuppGenericFields GetGenericFields(int SuppID)
        {
            //Attributes
            SuppGenericFields genericfields = null;
            // These start at 0, so if the query returns no rows, each lookup's GetByID receives 0.
            int SuppGeneric1 = 0;
            int SuppGeneric2 = 0;
            int SuppGeneric3 = 0;
            int SuppGeneric4 = 0;

            using (DataTable dt = DAL.OMDAL.SuppGenericFields.GetGenericFields(SuppID))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Unboxing needs the exact stored type, so these columns must come back as
                    // Int16, and a NULL or any other type throws InvalidCastException; the short
                    // then widens to int. With several rows, the last row's values are used.
                    SuppGeneric1 = (System.Int16)dr["Generic1"];
                    SuppGeneric2 = (System.Int16)dr["Generic2"];
                    SuppGeneric3 = (System.Int16)dr["Generic3"];
                    SuppGeneric4 = (System.Int16)dr["Generic4"];
                }
                // Created after the loop, so an object is returned even when no row exists.
                genericfields = new SuppGenericFields(SuppID, SuppGeneric1, SuppGeneric2, SuppGeneric3, SuppGeneric4);
            }
            return genericfields;
        }
        #endregion

        #region Accessors

        /// <summary>
        /// Represents the ID of the Supp
        /// </summary>
        public int SupportID
        {
            get { return _SuppID; }
        }

        /// <summary>
        /// Generic field 1 of the supplemental
        /// </summary>
        [Editor(typeof(SuppGeneric1LookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SuppGeneric1LookupValue Generic1
        {
            get { return _GenericData.Generic1; }
            set
            {
                if (_GenericData.Generic1 != value)
                {
                    _GenericData.Generic1 = value;
                    OnPropertyChanged("Generic1");
                }
            }
        }

        /// <summary>
        /// Generic field 2 of the supplemental
        /// </summary>
        [Editor(typeof(SuppGeneric2LookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SuppGeneric2LookupValue Generic2
        {
            get { return _GenericData.Generic2; }
            set
            {
                if (_GenericData.Generic2 != value)
                {
                    _GenericData.Generic2 = value;
                    OnPropertyChanged("Generic2");
                }
            }
        }

        /// <summary>
        /// Generic field 3 of the supplemental
        /// </summary>
        [Editor(typeof(SuppGeneric3LookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SuppGeneric3LookupValue Generic3
        {
            get { return _GenericData.Generic3; }
            set
            {
                if (_GenericData.Generic3 != value)
                {
                    _GenericData.Generic3 = value;
                    OnPropertyChanged("Generic3");
                }
            }
        }

        /// <summary>
        /// Generic field 4 of the supplemental
        /// </summary>
        [Editor(typeof(SuppGeneric4LookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SuppGeneric4LookupValue Generic4
        {
            get { return _GenericData.Generic4; }
            set
            {
                if (_GenericData.Generic4 != value)
                {
                    _GenericData.Generic4 = value;
                    OnPropertyChanged("Generic4");
                }
            }
        }
        #endregion

        #region Constuctors
        public SuppGenericFields(int SuppID, int SuppGeneric1, int SuppGeneric2, int SuppGeneric3, int SuppGeneric4)
        {
            _SuppID = SuppID;
            // Each numeric ID is resolved to its lookup value here; no PropertyChanged is raised,
            // so the object starts with _DataChanged false.
            _GenericData.Generic1 = Lookups.SuppGeneric1Lookup.GetByID(SuppGeneric1);
            _GenericData.Generic2 = Lookups.SuppGeneric2Lookup.GetByID(SuppGeneric2);
            _GenericData.Generic3 = Lookups.SuppGeneric3Lookup.GetByID(SuppGeneric3);
            _GenericData.Generic4 = Lookups.SuppGeneric4Lookup.GetByID(SuppGeneric4);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Save the class values to the database.
        /// </summary>
        public void Save()
        {
            // Writes only when a setter changed something since the last Save, and clears the flag
            // in both cases.
            if (_DataChanged)
                DAL.OMDAL.SuppGenericFields.Save(this);
            _DataChanged = false;
        }

        public void BeginEdit()
        {
            // A repeated BeginEdit while an edit is open is ignored, keeping the first snapshot.
            if (!_inedit)
            {
                _UndoData = _GenericData;
                _inedit = true;
            }
        }

        public void CancelEdit()
        {
            if (_inedit)
            {
                // Restores the snapshot without going through the setters, so no PropertyChanged
                // fires and _DataChanged keeps whatever value it had.
                _GenericData = _UndoData;
                _inedit = false;
            }
        }

        public void EndEdit()
        {
            if (_inedit)
            {
                // Save writes only if some property changed during the edit, or earlier without a
                // Save.
                Save();
                _UndoData = new SuppGenericData();
                _inedit = false;
            }
        }
        #endregion

        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            // Set even when no handler is attached, so changes are tracked whether or not anyone
            // subscribes.
            _DataChanged = true;
        }

        #endregion

        #region IEquatable<SuppGenericFields> Members

        public override bool Equals(object obj)
        {
            return Equals(obj as SuppGenericFields);
        }

        public bool Equals(SuppGenericFields other)
        {
            // Compares only the lookup IDs of the four values; SupportID is not part of equality,
            // so two supplementals with the same selections compare equal.
            return other != null &&
                Generic1.ID == other.Generic1.ID &&
                Generic2.ID == other.Generic2.ID &&
                Generic3.ID == other.Generic3.ID &&
                Generic4.ID == other.Generic4.ID;
        }

        public static bool operator ==(SuppGenericFields lhs, SuppGenericFields rhs)
        {
            // Check for null
            if (Object.ReferenceEquals(lhs, null))
            {
                if (Object.ReferenceEquals(rhs, null))
                    return true;
                return false;
            }
            // A non-null left side defers to Equals(SuppGenericFields), which returns false when
            // the right side is null.
            return lhs.Equals(rhs);
        }

        public static bool operator !=(SuppGenericFields lhs, SuppGenericFields rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Reads Description from each of the four values.
            return string.Format("SuppGeneric1: {0}, SuppGeneric2: {1}, SuppGeneric3: {2}, SuppGeneric4: {3}", Generic1.Description, Generic2.Description, Generic3.Description, Generic4.Description);
        }

        #endregion
    }
}
