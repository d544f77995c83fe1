/*
 * Holds one set of default sign attributes and exposes them for editing in a property grid, with
 * change notification. Load fills the fields from the first row of the table that the data layer
 * returns for a sign type and MUTCD code. The public properties read and write that shared
 * SignData record, so Save and Delete act on whatever the grid has edited. Save passes the whole
 * instance to the data layer, which reads its values through these properties. Each setter raises
 * PropertyChanged only when the new value differs from the stored one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using DALRINOR.Common.DB.PCL;
using VisualHint.SmartPropertyGrid;
using DAL = VELVATEC.Roadsoft.Sign.OM.DAL;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Editable sign defaults bound to a property grid; most values live in the SignData record
    /// rather than in separate fields.
    /// </summary>
    public class SignDefault : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for most properties; Load overwrites it and the setters update its members
        /// in place.
        /// </summary>
        protected SignDetails.SignData _SignData;
        /// <summary>
        /// Set to an empty string by both branches of Load and never changed elsewhere here, so
        /// Size always reads empty unless a subclass assigns it.
        /// </summary>
        protected string _Size;
        /// <summary>
        /// Day and night visibility are kept outside SignData; Load resets them to Undefined only
        /// when a row is found.
        /// </summary>
        protected Visibility _DayVisibility;
        protected Visibility _NightVisibility;
        /// <summary>
        /// Read from the fUseDefaults column; exposed through the virtual UseDefaults property.
        /// </summary>
        protected bool _UseDefaults;

        public SignDefault()
        {
            // Resets the record before Load runs, so any member that Load does not assign keeps
            // its default value.
            _SignData = default(SignDetails.SignData);
            // Loads the defaults for an unspecified sign type with no MUTCD code, so a new
            // instance starts from whatever defaults the data layer returns for that case.
            Load(SignType.Unspecified, null);
        }

        /// <summary>
        /// Fills the record from the data layer; with no rows it falls back to empty strings and
        /// lookup ID 0 for the material, retro type and product fields.
        /// </summary>
        public void Load(SignType signType, MUTCD mutcd)
        {
            // The table is disposed when the block ends, so every value is copied out before then.
            using (DataTable dt = global::VELVATEC.Roadsoft.Sign.OM.DAL.OMDAL.SignDefault.GetSignDefault(signType, mutcd))
            {
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is used; any further rows are ignored.
                    DataRow toRead = dt.Rows[0];
                    _SignData.UserInvNo = toRead["UserInvNo"].ToString();
                    // Each column must hold a non-null value of exactly the unboxed type; unboxing
                    // DBNull, or an int where a short is expected, throws InvalidCastException.
                    _SignData.DirFaces = (DirectionFaces) (short) toRead["DirFaces"];
                    _SignData.BottomHeight = toRead["BottomHt"].ToString();
                    _SignData.SubstrateMaterial =
                        Lookups.SubstrateMaterialLookup.GetByID((short) toRead["SubstrMat"]);
                    // In this branch the background and legend materials are always set to lookup
                    // ID 0 rather than read from the row.
                    _SignData.BackgroundMaterial =
                        Lookups.BackgroundMaterialLookup.GetByID(0);
                    _SignData.LegendMaterial =
                        Lookups.LegendMaterialLookup.GetByID(0);
                    _SignData.MUTCD = MUTCD.GetMUTCD(toRead["MMUTCD"].ToString());
                    _SignData.Description = toRead["sDesc"].ToString();
                    _Size = "";
                    // Retro reflectivity and both visibilities are reset to Undefined here rather
                    // than read from the row.
                    _SignData.RetroReflectivity = Visibility.Undefined;
                    _SignData.SightDistance = toRead["SightDist"].ToString();
                    _DayVisibility = Visibility.Undefined;
                    _NightVisibility = Visibility.Undefined;
                    _SignData.Memo = toRead["Memo"].ToString();
                    _UseDefaults = (bool) toRead["fUseDefaults"];
                    // PayCode is stored as an int while the other numeric columns are shorts, so
                    // the unbox types differ.
                    _SignData.PayCode = (SignPayCode) (int) toRead["PayCode"];
                    _SignData.Height = (short) toRead["Height"];
                    _SignData.Width = (short) toRead["Width"];
                    // One SizeUnit column feeds both units, matching the unit setters below that
                    // keep width and height units equal.
                    _SignData.WidthUnit = (Unit) (short) toRead["SizeUnit"];
                    _SignData.HeightUnit = (Unit) (short) toRead["SizeUnit"];
                    _SignData.BackgroundRetroType =
                        Lookups.RetroTypeLookup.GetByID((short) toRead["BackgrdRetroType"]);
                    _SignData.BackgroundRetroProduct = RetroProduct.GetRetroProduct((short) toRead["BackgrdProduct"]);
                    _SignData.BackgroundLotNumber = toRead["BackgrdLotNo"].ToString();
                    _SignData.LegendRetroType =
                        Lookups.RetroTypeLookup.GetByID((short) toRead["LegendRetroType"]);
                    _SignData.LegendRetroProduct = RetroProduct.GetRetroProduct((short) toRead["LegendProduct"]);
                    _SignData.LegendLotNumber = toRead["LegendLotNo"].ToString();
                }
                else
                {
                    // Only the text fields and the material, retro type and product lookups are
                    // reset here; DirFaces, MUTCD, PayCode, Height, Width, the units, UseDefaults
                    // and the visibilities keep whatever values they held before this call.
                    _SignData.UserInvNo = "";
                    _SignData.BottomHeight = "";
                    _SignData.Description = "";
                    _Size = "";
                    _SignData.Memo = "";
                    _SignData.SightDistance = "";
                    _SignData.SubstrateMaterial =
                        Lookups.SubstrateMaterialLookup.GetByID(0);
                    _SignData.BackgroundMaterial =
                        Lookups.BackgroundMaterialLookup.GetByID(0);
                    _SignData.LegendMaterial =
                        Lookups.LegendMaterialLookup.GetByID(0);
                    _SignData.BackgroundRetroType =
                        Lookups.RetroTypeLookup.GetByID(0);
                    _SignData.BackgroundRetroProduct = RetroProduct.GetRetroProduct(0);
                    _SignData.BackgroundLotNumber = "";
                    _SignData.LegendRetroType =
                        Lookups.RetroTypeLookup.GetByID(0);
                    _SignData.LegendRetroProduct = RetroProduct.GetRetroProduct(0);
                    _SignData.LegendLotNumber = "";
                }
            }
        }

        public void Save()
        {
            // Saves at the Global level with a fixed sign type value, no MUTCD code and
            // useDefaults false.
            Save(SignDefaultHierarchy.Global, (SignType) 98, null, false);
        }

        /// <summary>
        /// Passes this instance to the data layer, which takes the values to store from it.
        /// </summary>
        internal void Save(SignDefaultHierarchy level, SignType signType, MUTCD mutcd, bool useDefaults)
        {
            global::VELVATEC.Roadsoft.Sign.OM.DAL.OMDAL.SignDefault.Save(level, signType, mutcd, useDefaults, this);
        }

        public void Delete()
        {
            // Uses the same fixed level, sign type and null MUTCD as the parameterless Save, so
            // both address the same stored record.
            Delete(SignDefaultHierarchy.Global, (SignType) 98, null);
        }

        internal void Delete(SignDefaultHierarchy level, SignType signType, MUTCD mutcd)
        {
            DAL.OMDAL.SignDefault.Delete(level, signType, mutcd);
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization of this
        /// object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local first, so a subscriber removed on another thread between
        /// the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region properties

        /// <summary>
        /// The Category and DisplayName attributes group and label the rows in the property grid;
        /// setters in this region all follow the same compare-then-notify pattern.
        /// </summary>
        [Category("Background Material"), DisplayName("Lot Number")]
        public string BackgroundLotNumber
        {
            get => _SignData.BackgroundLotNumber;
            set
            {
                // Strings compare by value, so assigning an equal string raises no notification.
                if (_SignData.BackgroundLotNumber != value)
                {
                    _SignData.BackgroundLotNumber = value;
                    OnPropertyChanged("BackgroundLotNumber");
                }
            }
        }

        /// <summary>
        /// ExpandableObjectConverter lets the grid show the product's own properties as child rows.
        /// </summary>
        [Category("Background Material"), DisplayName("Retro Product")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RetroProduct BackgroundRetroProduct
        {
            get => _SignData.BackgroundRetroProduct;
            set
            {
                // Uses the type's != operator, which is reference inequality unless RetroProduct
                // overloads it.
                if (_SignData.BackgroundRetroProduct != value)
                {
                    _SignData.BackgroundRetroProduct = value;
                    OnPropertyChanged("BackgroundRetroProduct");
                }
            }
        }

        /// <summary>
        /// A list-box editor picks the value from the retro type lookup instead of free text.
        /// </summary>
        [Category("Background Material"), DisplayName("ASTM Type")]
        [Editor(typeof(RetroTypeLookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public RetroTypeLookupValue BackgroundRetroType
        {
            get => _SignData.BackgroundRetroType;
            set
            {
                if (_SignData.BackgroundRetroType != value)
                {
                    _SignData.BackgroundRetroType = value;
                    OnPropertyChanged("BackgroundRetroType");
                }
            }
        }

        [Category("Legend Material"), DisplayName("Lot Number")]
        public string LegendLotNumber
        {
            get => _SignData.LegendLotNumber;
            set
            {
                if (_SignData.LegendLotNumber != value)
                {
                    _SignData.LegendLotNumber = value;
                    OnPropertyChanged("LegendLotNumber");
                }
            }
        }

        [Category("Legend Material"), DisplayName("Retro Product")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RetroProduct LegendRetroProduct
        {
            get => _SignData.LegendRetroProduct;
            set
            {
                if (_SignData.LegendRetroProduct != value)
                {
                    _SignData.LegendRetroProduct = value;
                    OnPropertyChanged("LegendRetroProduct");
                }
            }
        }

        [Category("Legend Material"), DisplayName("ASTM Type")]
        [Editor(typeof(RetroTypeLookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public RetroTypeLookupValue LegendRetroType
        {
            get => _SignData.LegendRetroType;
            set
            {
                if (_SignData.LegendRetroType != value)
                {
                    _SignData.LegendRetroType = value;
                    OnPropertyChanged("LegendRetroType");
                }
            }
        }

        /// <summary>
        /// Pairs this unit with the Height row, which uses the unit look and editunit feel.
        /// </summary>
        [ValueAddedToProperty("unit", "Height")]
        public Unit HeightUnit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get => _SignData.HeightUnit;
            set
            {
                // Setting the height unit also sets the width unit, so both always match; only
                // HeightUnit is announced, even though WidthUnit changed too.
                if (_SignData.HeightUnit != value)
                {
                    _SignData.HeightUnit = value;
                    _SignData.WidthUnit = value;
                    OnPropertyChanged("HeightUnit");
                }
            }
        }

        [ValueAddedToProperty("unit", "Width")]
        public Unit WidthUnit
        {
            get => _SignData.WidthUnit;
            set
            {
                // Mirror of HeightUnit: for example, changing WidthUnit also sets HeightUnit to
                // the same value, and a later assignment of that value to HeightUnit then raises
                // nothing because it is already equal.
                if (_SignData.WidthUnit != value)
                {
                    _SignData.WidthUnit = value;
                    _SignData.HeightUnit = value;
                    OnPropertyChanged("WidthUnit");
                }
            }
        }

        /// <summary>
        /// The sheet dimensions are edited with their unit beside them through the unit look and
        /// editunit feel.
        /// </summary>
        [Category("Sheet Dimensions")]
        [DisplayName("Sheet Width")]
        [PropertyLook(typeof(PropertyUnitLook))]
        [PropertyFeel("editunit")]
        public int Width
        {
            // Load stores the short column value here, so values read from the database fit in a
            // short even though the property is an int.
            get => _SignData.Width;
            set
            {
                if (_SignData.Width != value)
                {
                    _SignData.Width = value;
                    OnPropertyChanged("Width");
                }
            }
        }

        [Category("Sheet Dimensions")]
        [DisplayName("Sheet Height")]
        [PropertyLook(typeof(PropertyUnitLook))]
        [PropertyFeel("editunit")]
        public int Height
        {
            get => _SignData.Height;
            set
            {
                if (_SignData.Height != value)
                {
                    _SignData.Height = value;
                    OnPropertyChanged("Height");
                }
            }
        }

        [Category("Information"), DisplayName("Pay Item Code")]
        public SignPayCode PayCode
        {
            get => _SignData.PayCode;
            set
            {
                if (_SignData.PayCode != value)
                {
                    _SignData.PayCode = value;
                    OnPropertyChanged("PayCode");
                }
            }
        }

        /// <summary>
        /// The Memo row uses a text box editor for longer text.
        /// </summary>
        [Category("Memo"), DisplayName("Memo")]
        [Editor(typeof(DALRINOR.SmartPropertyGrid.TextBoxEditor), typeof(System.Drawing.Design.UITypeEditor)),
         SortedProperty(0x4d)]
        public string Memo
        {
            get => _SignData.Memo;
            set
            {
                if (_SignData.Memo != value)
                {
                    _SignData.Memo = value;
                    OnPropertyChanged("Memo");
                }
            }
        }

        [Category("Information"), DisplayName("Sight Distance")]
        public string SightDistance
        {
            get => _SignData.SightDistance;
            set
            {
                if (_SignData.SightDistance != value)
                {
                    _SignData.SightDistance = value;
                    OnPropertyChanged("SightDistance");
                }
            }
        }

        /// <summary>
        /// Browsable(false) hides this from the grid while keeping it settable in code.
        /// </summary>
        [Category("Information"), DisplayName("RetroReflectivity"), Browsable(false)]
        public Visibility RetroReflectivity
        {
            get => _SignData.RetroReflectivity;
            set
            {
                if (_SignData.RetroReflectivity != value)
                {
                    _SignData.RetroReflectivity = value;
                    OnPropertyChanged("RetroReflectivity");
                }
            }
        }

        /// <summary>
        /// Uses its own field rather than SignData, so it is reset only by the row branch of Load.
        /// </summary>
        [Category("Information"), DisplayName("Day Visibility"), Browsable(false)]
        public Visibility DayVisibility
        {
            get => _DayVisibility;
            set
            {
                if (_DayVisibility != value)
                {
                    _DayVisibility = value;
                    OnPropertyChanged("DayVisibility");
                }
            }
        }

        [Category("Information"), DisplayName("Night Visibility"), Browsable(false)]
        public Visibility NightVisibility
        {
            get => _NightVisibility;
            set
            {
                if (_NightVisibility != value)
                {
                    _NightVisibility = value;
                    OnPropertyChanged("NightVisibility");
                }
            }
        }
        
        /// <summary>
        /// Read-only and raises no notifications; the value comes from _Size alone.
        /// </summary>
        [Category("Information"), DisplayName("Size"), Browsable(false)]
        public string Size => _Size;

        /// <summary>
        /// Shown as a double-height multiline edit box in the grid.
        /// </summary>
        [Category("Information"), DisplayName("Description")]
        [PropertyHeightMultiplier(2), PropertyFeel("multilineedit"),
         PropertyLook(typeof(PropertyMultilineEditLook))]
        public string Description
        {
            get => _SignData.Description;
            set
            {
                if (_SignData.Description != value)
                {
                    _SignData.Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Hidden from the grid; when a row is found, Load sets it to lookup ID 0.
        /// </summary>
        [Category("Material"), DisplayName("Legend Material"),
         Editor(typeof(LegendMaterialLookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(false)
        ]
        public LegendMaterialLookupValue LegendMaterial
        {
            get => _SignData.LegendMaterial;
            set
            {
                if (_SignData.LegendMaterial != value)
                {
                    _SignData.LegendMaterial = value;
                    OnPropertyChanged("LegendMaterial");
                }
            }
        }

        /// <summary>
        /// Hidden from the grid; when a row is found, Load sets it to lookup ID 0.
        /// </summary>
        [Category("Material"), DisplayName("Background Material"),
         Editor(typeof(BackgroundMaterialLookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor)),
         Browsable(false)
        ]
        public BackgroundMaterialLookupValue BackgroundMaterial
        {
            get => _SignData.BackgroundMaterial;
            set
            {
                if (_SignData.BackgroundMaterial != value)
                {
                    _SignData.BackgroundMaterial = value;
                    OnPropertyChanged("BackgroundMaterial");
                }
            }
        }

        /// <summary>
        /// Unlike the other two materials, this one is visible and, when a row is found, is read
        /// from the SubstrMat column.
        /// </summary>
        [Category("Substrate Material"), DisplayName("Substrate Material"),
         Editor(typeof(SubstrateMaterialLookupListBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SubstrateMaterialLookupValue SubstrateMaterial
        {
            get => _SignData.SubstrateMaterial;
            set
            {
                if (_SignData.SubstrateMaterial != value)
                {
                    _SignData.SubstrateMaterial = value;
                    OnPropertyChanged("SubstrateMaterial");
                }
            }
        }

        [Category("Information"), DisplayName("Bottom Height")]
        public string BottomHeight
        {
            get => _SignData.BottomHeight;
            set
            {
                if (_SignData.BottomHeight != value)
                {
                    _SignData.BottomHeight = value;
                    OnPropertyChanged("BottomHeight");
                }
            }
        }

        /// <summary>
        /// The notification uses the property name DirectionFaces, not the DirFaces member name, so
        /// grid bindings match.
        /// </summary>
        [Category("Information"), DisplayName("Direction Faces")]
        public DirectionFaces DirectionFaces
        {
            get => _SignData.DirFaces;
            set
            {
                if (_SignData.DirFaces != value)
                {
                    _SignData.DirFaces = value;
                    OnPropertyChanged("DirectionFaces");
                }
            }
        }

        /// <summary>
        /// Maps to the UserInvNo member; the notification uses InventoryNumber, the property name.
        /// </summary>
        [Category("Information"), DisplayName("Inventory Number")]
        public string InventoryNumber
        {
            get => _SignData.UserInvNo;
            set
            {
                if (_SignData.UserInvNo != value)
                {
                    _SignData.UserInvNo = value;
                    OnPropertyChanged("InventoryNumber");
                }
            }
        }

        /// <summary>
        /// Virtual, so a subclass may change how the flag is read or stored; hidden from the grid.
        /// </summary>
        [SortedProperty(0), Browsable(false)]
        public virtual bool UseDefaults
        {
            get => _UseDefaults;
            set
            {
                // Load writes the backing field directly, so reading the flag from the database
                // raises no notification.
                if (_UseDefaults != value)
                {
                    _UseDefaults = value;
                    OnPropertyChanged("UseDefaults");
                }
            }
        }

        #endregion
    }
}
