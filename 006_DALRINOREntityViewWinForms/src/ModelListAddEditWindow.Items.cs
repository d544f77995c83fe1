using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VisualHint.SmartPropertyGrid;

namespace DALRINOR.Entity.View.WinForms
{
    public sealed partial class ModelListAddEditWindow<T>
    {
        /// <summary>
        /// Fills the grid with one category per item, named by its DisplayValue, holding the
        /// item's browsable properties. Each row's value as the window opened (or as its item was
        /// added) is kept in _SavedProperties for Undo; rows of earlier fills stay there, bound to
        /// the same item properties.
        /// </summary>
        private void InitializeItems()
        {
            SmartPropertyGrid.PropertyChanged -= SmartPropertyGrid_PropertyChanged;
            SmartPropertyGrid.PropertyChanged += SmartPropertyGrid_PropertyChanged;
            SmartPropertyGrid.Clear();

            int id = 1;
            foreach (T item in _List.Items)
            {
                PropertyEnumerator category = SmartPropertyGrid.AppendRootCategory(id++, item.DisplayValue);
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(item))
                {
                    if (descriptor.IsBrowsable == false)
                    {
                        continue;
                    }
                    PropertyEnumerator row = SmartPropertyGrid.AppendProperty(category, id++, descriptor.DisplayName, item, descriptor.Name, descriptor.Description);
                    row.Property.Tag = item;
                    Property earlier = _SavedProperties.Keys.FirstOrDefault(p => Equals(p.Tag, item) && p.DisplayName == descriptor.DisplayName);
                    _SavedProperties[row.Property] = earlier != null ? _SavedProperties[earlier] : descriptor.GetValue(item);
                }

                bool expanded;
                if (_ExpandedCategories.TryGetValue(item.DisplayValue, out expanded))
                {
                    SmartPropertyGrid.ExpandProperty(category, expanded);
                }
            }
        }

        private void SmartPropertyGrid_PropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
            UnsavedChanges = true;
            // The item's top-level row follows its DisplayValue, which SortField matches on.
            e.PropertyEnum.Parent.Property.DisplayName = ((T)e.PropertyEnum.Property.Tag).DisplayValue;
        }
    }
}
