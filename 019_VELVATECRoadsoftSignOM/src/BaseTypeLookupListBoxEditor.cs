/*
 * Binds the base-type lookup to the shared enhanced lookup list-box editor, which takes its
 * display column, value column, item count, values and refresh action from these overrides over
 * Lookups.BaseTypeLookup.
 */
using System.Collections.Generic;
using DALRINOR.Common.DB.PCL;
using VELVATEC.Roadsoft.Shared.EnhancedLookup;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public class BaseTypeLookupListBoxEditor : EnhancedLookupListBoxEditor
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
            get { return Lookups.BaseTypeLookup.Count; }
        }

        protected override IEnumerable<EnhancedLookupValue> LookupValues
        {
            get { return Lookups.BaseTypeLookup; }
        }
        protected override object SelectedItem
        {
            get { return _SelectedItem; }
            // Any value that is not a BaseTypeLookupValue, including null, is stored as null.
            set { _SelectedItem = value as BaseTypeLookupValue; }
        }
        protected override void Refresh()
        {
            Lookups.BaseTypeLookup.Refresh();
        }
        #endregion
    }
}
