namespace VELVATEC.Roadsoft.Sign.OM
{
    #region Using Directives

    #region Standard

    #region Framework

    #endregion Framework

    #region 3rd Party

    #endregion 3rd Party

    #endregion Standard

    #region Shared

    using VELVATEC.Roadsoft.Shared.EnhancedLookup;

    #endregion Shared

    #endregion Using Directives

    /// <summary>
    /// Property-grid editor that offers the SuppGeneric4Lookup list. Each entry shows its
    /// description and stores its ID.
    /// </summary>
    public class SuppGeneric4LookupListBoxEditor : EnhancedLookupListBoxEditor
    {
        protected override string DisplayMember
        {
            get
            {
                // Property name read from each lookup value for the display text. It must match a
                // public property name exactly, or the list shows no text.
                return "Description";
            }
        }

        protected override string ValueMember
        {
            get
            {
                // Property name whose value is stored when the user picks an entry.
                return "ID";
            }
        }

        protected override int Count
        {
            get
            {
                return Lookups.SuppGeneric4Lookup.Count;
            }
        }

        protected override System.Collections.Generic.IEnumerable<DALRINOR.Common.DB.PCL.EnhancedLookupValue> LookupValues
        {
            get
            {
                return Lookups.SuppGeneric4Lookup;
            }
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        /// <value>
        /// The selected item.
        /// </value>
        protected override object SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                // The "as" cast turns any value that is not a SuppGeneric4LookupValue, null
                // included, into null, so the selection is cleared and no exception is thrown.
                _SelectedItem = value as SuppGeneric4LookupValue;
            }
        }

        protected override void Refresh()
        {
            // Reloads the shared lookup, so every editor that reads SuppGeneric4Lookup sees the
            // new entries.
            Lookups.SuppGeneric4Lookup.Refresh();
        }
    }
}
