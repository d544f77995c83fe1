/*
 * Keeps the sign module's lookup lists as static caches, each created the first time its property
 * is read, from a table name and a shared sort clause. One manager object, reached through
 * Instance, reads one configuration row when it is built and copies eight column values into the
 * LookupName of the eight user-defined lookups. FindValuesByType maps a lookup value type to its
 * cache and returns the contents as an object array. RefreshLookups reloads only the caches that
 * already exist. Two list box editors bind to the retro-type cache and the first sign user-defined
 * cache, and refresh them through the same static properties.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using DALRINOR.Common.DB.PCL;
using DALRINOR.Roadsoft.Shared.PCL;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Every field here is static, and the instance members only forward to that static state. Any
    /// object reached through ILookupManager therefore shares the caches with code that calls the
    /// static properties directly.
    /// </summary>
    public class Lookups: ILookupManager
    {
        private const string _NAME = "Sign";
        /// <summary>
        /// Each CASE gives 'Undefined' or 'Unknown' rank 2 and every other description rank 1, so
        /// those two entries sort last and the rest sort by Description. For example, Wood,
        /// Unknown, Aluminum and Undefined get keys (1,1), (1,2), (1,1) and (2,1), which gives the
        /// order Aluminum, Wood, Unknown, Undefined.
        /// </summary>
        private const string _SORT_CLAUSE = " ORDER BY CASE WHEN [Description] = 'Undefined' THEN 2 ELSE 1 END, CASE WHEN [Description] = 'Unknown' THEN 2 ELSE 1 END, [Description]";

        /// <summary>
        /// Each cache field stays null until its property is first read. RefreshLookups treats null
        /// as "never loaded" and skips that cache.
        /// </summary>
        private static DefaultLookup<BackgroundMaterialLookupValue> _BackgroundMaterialLookup;
        private static DefaultLookup<SupportTypeLookupValue> _SupportTypeLookup;
        private static DefaultLookup<BaseTypeLookupValue> _BaseTypeLookup;
        private static DefaultLookup<LegendMaterialLookupValue> _LegendMaterialLookup;
        private static DefaultLookup<LocaleTypeLookupValue> _LocaleTypeLookup;
        /// <summary>
        /// Retro type is the one lookup built as a TableIdentityLookup over SIGN_RetroType. It does
        /// not receive _SORT_CLAUSE.
        /// </summary>
        private static TableIdentityLookup<RetroTypeLookupValue> _RetroTypeLookup;
        private static DefaultLookup<SubstrateMaterialLookupValue> _SubstrateMaterialLookup;
        private static DefaultLookup<SupportMaterialLookupValue> _SupportMaterialLookup;
        private static DefaultLookup<WorkReasonLookupValue> _WorkReasonLookup;
        private static DefaultLookup<WorkTypeLookupValue> _WorkTypeLookup;

        /// <summary>
        /// Each getter sets a default table name for these eight user-defined caches. The
        /// constructor then overwrites their LookupName from the SIGN_GenericRef row.
        /// </summary>
        private static DefaultLookup<SignGeneric1LookupValue> _SignGeneric1Lookup;
        private static DefaultLookup<SignGeneric2LookupValue> _SignGeneric2Lookup;
        private static DefaultLookup<SignGeneric3LookupValue> _SignGeneric3Lookup;
        private static DefaultLookup<SignGeneric4LookupValue> _SignGeneric4Lookup;
        private static DefaultLookup<SuppGeneric1LookupValue> _SuppGeneric1Lookup;
        private static DefaultLookup<SuppGeneric2LookupValue> _SuppGeneric2Lookup;
        private static DefaultLookup<SuppGeneric3LookupValue> _SuppGeneric3Lookup;
        private static DefaultLookup<SuppGeneric4LookupValue> _SuppGeneric4Lookup;

        /// <summary>
        /// Set by the first call to Instance and returned unchanged by every later call.
        /// </summary>
        private static ILookupManager _Instance;
        
        private readonly static RoadsoftModuleType _ModuleType = RoadsoftModuleType.Sign;

        /// <summary>
        /// The constructor is private, so the manager can only be created through Instance. The
        /// properties read inside the block create each user-defined cache if it does not exist
        /// yet. After a one-row result, all eight therefore exist with the LookupName taken from
        /// the row.
        /// </summary>
        private Lookups()
        {
            //Retrieve Generic Lookup table names
            using (System.Data.DataTable dt = DAL.OMDAL.ConnectionProvider.GetDataTable("SELECT SignGen1, SignGen2, SignGen3, SignGen4, SuppGen1, SuppGen2, SuppGen3, SuppGen4 from SIGN_GenericRef "))
            {
                //There should only be 1 row in this table
                if (dt.Rows.Count == 1)
                {
                    // This runs only when exactly one row comes back. With zero rows or several
                    // rows, every user-defined lookup keeps the default name from its getter.
                    var r = dt.Rows[0];
                    // Each column goes through ToString with no null check, and the result is
                    // stored as given.
                    var signGen1Table = r["SignGen1"].ToString();
                    SignGeneric1Lookup.LookupName = signGen1Table;
                    var signGen2Table = r["SignGen2"].ToString();
                    SignGeneric2Lookup.LookupName = signGen2Table;
                    var signGen3Table = r["SignGen3"].ToString();
                    SignGeneric3Lookup.LookupName = signGen3Table;
                    var signGen4Table = r["SignGen4"].ToString();
                    SignGeneric4Lookup.LookupName = signGen4Table;

                    var suppGen1Table = r["SuppGen1"].ToString();
                    SuppGeneric1Lookup.LookupName = suppGen1Table;
                    var suppGen2Table = r["SuppGen2"].ToString();
                    SuppGeneric2Lookup.LookupName = suppGen2Table;
                    var suppGen3Table = r["SuppGen3"].ToString();
                    SuppGeneric3Lookup.LookupName = suppGen3Table;
                    var suppGen4Table = r["SuppGen4"].ToString();
                    SuppGeneric4Lookup.LookupName = suppGen4Table;
                }
            }
        }

        [DisplayName("User Defined 1")]
        public static DefaultLookup<SignGeneric1LookupValue> SignGeneric1Lookup
        {
            // The ?? returns the existing cache. Otherwise it stores a new one, and the assignment
            // expression yields that new object, so the first read both creates and returns the
            // cache. DebuggerStepThrough makes the debugger step over this getter.
            [DebuggerStepThrough]
            get { return _SignGeneric1Lookup ?? (_SignGeneric1Lookup = new DefaultLookup<SignGeneric1LookupValue>("zlkSIGN_Generic1", _SORT_CLAUSE)); }
        }

        [DisplayName("User Defined 2")]
        public static DefaultLookup<SignGeneric2LookupValue> SignGeneric2Lookup
        {
            [DebuggerStepThrough]
            get { return _SignGeneric2Lookup ?? (_SignGeneric2Lookup = new DefaultLookup<SignGeneric2LookupValue>("zlkSIGN_Generic2", _SORT_CLAUSE)); }
        }

        [DisplayName("User Defined 3")]
        public static DefaultLookup<SignGeneric3LookupValue> SignGeneric3Lookup
        {
            [DebuggerStepThrough]
            get { return _SignGeneric3Lookup ?? (_SignGeneric3Lookup = new DefaultLookup<SignGeneric3LookupValue>("zlkSIGN_Generic3", _SORT_CLAUSE)); }
        }

        [DisplayName("User Defined 4")]
        public static DefaultLookup<SignGeneric4LookupValue> SignGeneric4Lookup
        {
            [DebuggerStepThrough]
            get { return _SignGeneric4Lookup ?? (_SignGeneric4Lookup = new DefaultLookup<SignGeneric4LookupValue>("zlkSIGN_Generic4", _SORT_CLAUSE)); }
        }

        /// <summary>
        /// The support lookups use the same four display names as the sign lookups. Only the
        /// property and value types tell the two sets apart.
        /// </summary>
        [DisplayName("User Defined 1")]
        public static DefaultLookup<SuppGeneric1LookupValue> SuppGeneric1Lookup
        {
            [DebuggerStepThrough]
            get { return _SuppGeneric1Lookup ?? (_SuppGeneric1Lookup = new DefaultLookup<SuppGeneric1LookupValue>("zlkSIGN_SuppGeneric1", _SORT_CLAUSE)); }
        }

        [DisplayName("User Defined 2")]
        public static DefaultLookup<SuppGeneric2LookupValue> SuppGeneric2Lookup
        {
            [DebuggerStepThrough]
            get { return _SuppGeneric2Lookup ?? (_SuppGeneric2Lookup = new DefaultLookup<SuppGeneric2LookupValue>("zlkSIGN_SuppGeneric2", _SORT_CLAUSE)); }
        }

        [DisplayName("User Defined 3")]
        public static DefaultLookup<SuppGeneric3LookupValue> SuppGeneric3Lookup
        {
            [DebuggerStepThrough]
            get { return _SuppGeneric3Lookup ?? (_SuppGeneric3Lookup = new DefaultLookup<SuppGeneric3LookupValue>("zlkSIGN_SuppGeneric3", _SORT_CLAUSE)); }
        }

        [DisplayName("User Defined 4")]
        public static DefaultLookup<SuppGeneric4LookupValue> SuppGeneric4Lookup
        {
            [DebuggerStepThrough]
            get { return _SuppGeneric4Lookup ?? (_SuppGeneric4Lookup = new DefaultLookup<SuppGeneric4LookupValue>("zlkSIGN_SuppGeneric4", _SORT_CLAUSE)); }
        }

        /// <summary>
        /// Always returns the constant "Sign".
        /// </summary>
        public string Name
        {
            get { return _NAME; }
        }

        /// <summary>
        /// Browsable(false) hides this property from property grids. BackgroundMaterial,
        /// LegendMaterial and RetroType are hidden; the other lookups stay visible.
        /// </summary>
        [Browsable(false)]
        public static DefaultLookup<BackgroundMaterialLookupValue> BackgroundMaterialLookup
        {
            [DebuggerStepThrough]
            get { return _BackgroundMaterialLookup ?? (_BackgroundMaterialLookup = new DefaultLookup<BackgroundMaterialLookupValue>("zlkSIGN_BackgroundMaterial", _SORT_CLAUSE)); }
        }


        public static DefaultLookup<BaseTypeLookupValue> BaseTypeLookup
        {
            [DebuggerStepThrough]
            get { return _BaseTypeLookup ?? (_BaseTypeLookup = new DefaultLookup<BaseTypeLookupValue>("zlkSIGN_BaseType", _SORT_CLAUSE)); }
        }

        [Browsable(false)]
        public static DefaultLookup<LegendMaterialLookupValue> LegendMaterialLookup
        {
            [DebuggerStepThrough]
            get { return _LegendMaterialLookup ?? (_LegendMaterialLookup = new DefaultLookup<LegendMaterialLookupValue>("zlkSIGN_LegendMaterial", _SORT_CLAUSE)); }
        }


        public static DefaultLookup<LocaleTypeLookupValue> LocaleTypeLookup
        {
            [DebuggerStepThrough]
            get { return _LocaleTypeLookup ?? (_LocaleTypeLookup = new DefaultLookup<LocaleTypeLookupValue>("zlkSIGN_LocaleType", _SORT_CLAUSE)); }
        }

        [Browsable(false)]
        public static TableIdentityLookup<RetroTypeLookupValue> RetroTypeLookup
        {
            // Built over SIGN_RetroType with an empty second argument instead of _SORT_CLAUSE,
            // unlike every DefaultLookup here.
            [DebuggerStepThrough]
            get { return _RetroTypeLookup ?? (_RetroTypeLookup = new TableIdentityLookup<RetroTypeLookupValue>("SIGN_RetroType","")); }
        }

        public static DefaultLookup<SubstrateMaterialLookupValue> SubstrateMaterialLookup
        {
            [DebuggerStepThrough]
            get { return _SubstrateMaterialLookup ?? (_SubstrateMaterialLookup = new DefaultLookup<SubstrateMaterialLookupValue>("zlkSIGN_SubstrateMaterial", _SORT_CLAUSE)); }
        }

        public static DefaultLookup<SupportMaterialLookupValue> SupportMaterialLookup
        {
            [DebuggerStepThrough]
            get { return _SupportMaterialLookup ?? (_SupportMaterialLookup = new DefaultLookup<SupportMaterialLookupValue>("zlkSIGN_SupportMaterial", _SORT_CLAUSE)); }
        }

        public static DefaultLookup<SupportTypeLookupValue> SupportTypeLookup
        {
            [DebuggerStepThrough]
            get { return _SupportTypeLookup ?? (_SupportTypeLookup = new DefaultLookup<SupportTypeLookupValue>("zlkSIGN_SupportType", _SORT_CLAUSE)); }
        }

        public static DefaultLookup<WorkReasonLookupValue> WorkReasonLookup
        {
            [DebuggerStepThrough]
            get { return _WorkReasonLookup ?? (_WorkReasonLookup = new DefaultLookup<WorkReasonLookupValue>("zlkSIGN_WorkReason", _SORT_CLAUSE)); }
        }

        public static DefaultLookup<WorkTypeLookupValue> WorkTypeLookup
        {
            [DebuggerStepThrough]
            get { return _WorkTypeLookup ?? (_WorkTypeLookup = new DefaultLookup<WorkTypeLookupValue>("zlkSIGN_WorkType", _SORT_CLAUSE)); }
        }

        /// <summary>
        /// Returns the static RoadsoftModuleType.Sign value, whichever instance is asked.
        /// </summary>
        public RoadsoftModuleType ModuleType
        {
            get
            {
                return _ModuleType;
            }
        }

        /// <summary>
        /// The first call runs the constructor, and with it the SIGN_GenericRef query. Later calls
        /// return the stored manager without querying again.
        /// </summary>
        public static ILookupManager Instance()
        {
            return _Instance ?? (_Instance = new Lookups());
        }

        /// <summary>
        /// Matches by exact type equality, so a subclass of a listed value type falls through to
        /// the exception. Reading the property creates its cache, so calling this for a type whose
        /// cache does not exist yet creates it.
        /// </summary>
        public static object[] FindValuesByType(Type type)
        {
            if (type == typeof(BackgroundMaterialLookupValue))
            {
                return BackgroundMaterialLookup.ToArray();
            }
            else if (type == typeof(SupportTypeLookupValue))
            {
                return SupportTypeLookup.ToArray();
            }
            else if (type == typeof(BaseTypeLookupValue))
            {
                return BaseTypeLookup.ToArray();
            }
            else if (type == typeof(LegendMaterialLookupValue))
            {
                return LegendMaterialLookup.ToArray();
            }
            else if (type == typeof(LocaleTypeLookupValue))
            {
                return LocaleTypeLookup.ToArray();
            }
            else if (type == typeof(RetroTypeLookupValue))
            {
                return RetroTypeLookup.ToArray();
            }
            else if (type == typeof(SubstrateMaterialLookupValue))
            {
                return SubstrateMaterialLookup.ToArray();
            }
            else if (type == typeof(SupportMaterialLookupValue))
            {
                return SupportMaterialLookup.ToArray();
            }
            else if (type == typeof(WorkReasonLookupValue))
            {
                return WorkReasonLookup.ToArray();
            }
            else if (type == typeof(WorkTypeLookupValue))
            {
                return WorkTypeLookup.ToArray();
            }
            else if (type == typeof(SignGeneric1LookupValue))
            {
                return SignGeneric1Lookup.ToArray();
            }
            else if (type == typeof(SignGeneric2LookupValue))
            {
                return SignGeneric2Lookup.ToArray();
            }
            else if (type == typeof(SignGeneric3LookupValue))
            {
                return SignGeneric3Lookup.ToArray();
            }
            else if (type == typeof(SignGeneric4LookupValue))
            {
                return SignGeneric4Lookup.ToArray();
            }
            else if (type == typeof(SuppGeneric1LookupValue))
            {
                return SuppGeneric1Lookup.ToArray();
            }
            else if (type == typeof(SuppGeneric2LookupValue))
            {
                return SuppGeneric2Lookup.ToArray();
            }
            else if (type == typeof(SuppGeneric3LookupValue))
            {
                return SuppGeneric3Lookup.ToArray();
            }
            else if (type == typeof(SuppGeneric4LookupValue))
            {
                return SuppGeneric4Lookup.ToArray();
            }
            // Reached when the type is not one of the eighteen value types listed above, including
            // when type is null, because every equality test is then false.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads the fields rather than the properties, so a lookup that has never been read is not
        /// created just to be refreshed.
        /// </summary>
        public static void RefreshLookups()
        {
            if (_BackgroundMaterialLookup != null)
            {
                _BackgroundMaterialLookup.Refresh();
            }

            if (_BaseTypeLookup != null)
            {
                _BaseTypeLookup.Refresh();
            }

            if (_LegendMaterialLookup != null)
            {
                _LegendMaterialLookup.Refresh();
            }

            if (_LocaleTypeLookup != null)
            {
                _LocaleTypeLookup.Refresh();
            }

            if (_RetroTypeLookup != null)
            {
                _RetroTypeLookup.Refresh();
            }

            if (_SubstrateMaterialLookup != null)
            {
                _SubstrateMaterialLookup.Refresh();
            }

            if (_SupportMaterialLookup != null)
            {
                _SupportMaterialLookup.Refresh();
            }

            if (_SupportTypeLookup != null)
            {
                _SupportTypeLookup.Refresh();
            }

            if (_WorkReasonLookup != null)
            {
                _WorkReasonLookup.Refresh();
            }

            if (_WorkTypeLookup != null)
            {
                _WorkTypeLookup.Refresh();
            }
            //Refresh any generic lookups
            _SignGeneric1Lookup?.Refresh();
            // The ?. calls skip null caches, just like the explicit checks above. When the
            // constructor found exactly one row, all eight user-defined caches already exist and
            // each is refreshed.
            _SignGeneric2Lookup?.Refresh();
            _SignGeneric3Lookup?.Refresh();
            _SignGeneric4Lookup?.Refresh();
            _SuppGeneric1Lookup?.Refresh();
            _SuppGeneric2Lookup?.Refresh();
            _SuppGeneric3Lookup?.Refresh();
            _SuppGeneric4Lookup?.Refresh();
        }

        /// <summary>
        /// The explicit interface member forwards to the static method, so interface callers and
        /// static callers get the same type-to-cache mapping.
        /// </summary>
        object[] ILookupManager.FindValuesByType(Type type)
        {
            return FindValuesByType(type);
        }

    }


    /// <summary>
    /// Binds a list box editor to the shared retro-type cache. The editor shows each value's
    /// Description and uses its ID as the stored value.
    /// </summary>
    public class RetroTypeLookupListBoxEditor : EnhancedLookupListBoxEditor
    {
        /// <summary>
        /// These strings name properties read from each lookup value object, so they must match the
        /// member names on the value class.
        /// </summary>
        protected override string DisplayMember
        {
            get { return "Description"; }
        }

        protected override string ValueMember
        {
            get { return "ID"; }
        }

        protected override int Count
        {
            // Goes through the static property, so the first count creates the retro-type cache if
            // nothing has read it yet.
            get { return Lookups.RetroTypeLookup.Count; }
        }

        protected override IEnumerable<EnhancedLookupValue> LookupValues
        {
            // Returns the shared cache itself, so the list sees whatever the last refresh loaded.
            get { return Lookups.RetroTypeLookup; }
        }

        protected override object SelectedItem
        {
            get { return _SelectedItem; }
            // The as cast stores null for any value that is not a RetroTypeLookupValue, including
            // null.
            set { _SelectedItem = value as RetroTypeLookupValue; }
        }

        /// <summary>
        /// Refreshes the shared static cache, so FindValuesByType and every other reader of
        /// RetroTypeLookup see the reloaded values too.
        /// </summary>
        protected override void Refresh()
        {
            Lookups.RetroTypeLookup.Refresh();
        }
    }


    /// <summary>
    /// Follows the same pattern as the retro-type editor over the first sign user-defined cache.
    /// This is the same static object whose LookupName the Lookups constructor assigns.
    /// </summary>
    public class SignGeneric1LookupListBoxEditor : EnhancedLookupListBoxEditor
    {
        protected override string DisplayMember
        {
            get { return "Description"; }
        }

        protected override string ValueMember
        {
            get { return "ID"; }
        }

        protected override int Count
        {
            // Reading the property creates the cache on first use, with the default table name if
            // Instance has not been called yet.
            get { return Lookups.SignGeneric1Lookup.Count; }
        }

        protected override IEnumerable<EnhancedLookupValue> LookupValues
        {
            get { return Lookups.SignGeneric1Lookup; }
        }

        protected override object SelectedItem
        {
            get { return _SelectedItem; }
            // Anything that is not a SignGeneric1LookupValue is stored as null.
            set { _SelectedItem = value as SignGeneric1LookupValue; }
        }

        protected override void Refresh()
        {
            // Refreshes the shared cache used by FindValuesByType and RefreshLookups, not a copy
            // owned by this editor.
            Lookups.SignGeneric1Lookup.Refresh();
        }
    }

}
