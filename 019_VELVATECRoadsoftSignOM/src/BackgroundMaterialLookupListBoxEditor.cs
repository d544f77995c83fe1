/*
 * Binds the background-material lookup to the shared enhanced lookup list-box editor. The base
 * class gets the columns to show and store, the item count, the values and a refresh hook from
 * these overrides, and each of them reads Lookups.BackgroundMaterialLookup.
 */
using System.Collections.Generic;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public class BackgroundMaterialLookupListBoxEditor : EnhancedLookupListBoxEditor
    {
        #region Protected Interface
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
            get { return Lookups.BackgroundMaterialLookup.Count; }
        }

        protected override IEnumerable<EnhancedLookupValue> LookupValues
        {
            get { return Lookups.BackgroundMaterialLookup; }
        }
        protected override object SelectedItem
        {
            get { return _SelectedItem; }
            // The as cast stores null when the value is not a BackgroundMaterialLookupValue.
            set { _SelectedItem = value as BackgroundMaterialLookupValue; }
        }
        protected override void Refresh()
        {
            Lookups.BackgroundMaterialLookup.Refresh();
        }
        #endregion
    }
}
