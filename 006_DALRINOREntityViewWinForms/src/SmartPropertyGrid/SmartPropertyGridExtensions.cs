using System.ComponentModel;
using DALRINOR.Entity.Storage;
using VisualHint.SmartPropertyGrid;

namespace DALRINOR.SmartPropertyGrid
{
    public static class SmartPropertyGridExtensions
    {
        public enum DALRINORPropertyGridStyle
        {
            EditableWithComments,
            ReadOnlyWithoutComments
        }

        /// <summary>Applies one of the program's grid styles.</summary>
        public static void SetStyle(this PropertyGrid grid, DALRINORPropertyGridStyle style)
        {
            bool editable = style == DALRINORPropertyGridStyle.EditableWithComments;
            grid.CommentsVisibility = editable;
            grid.ReadOnlyVisual = PropertyGrid.ReadOnlyVisuals.Gray;
            grid.LabelColumnWidthRatio = editable ? 0.4 : 0.5;
        }

        /// <summary>
        /// The tab key stops on every value, the unit fields of a value too.
        /// </summary>
        public static void SetTabStopOnUnits(this PropertyGrid grid)
        {
            grid.TabKeyNavigationMode = PropertyGrid.TabKeyNavigationModes.TabKeyWithAutoFocus;
        }

        /// <summary>
        /// Fills the grid from the model: one category with the model's properties of the target
        /// and then its custom fields, each editable; expanded or collapsed as asked.
        /// </summary>
        public static void BuildFromModel(this PropertyGrid grid, DynamicPropertyListBase model, object target, bool expand)
        {
            int id = 1;
            PropertyEnumerator category = grid.AppendRootCategory(id++, model.Category);
            foreach (PropertyDescriptor property in model.Properties)
            {
                grid.AppendProperty(category, id++, property.DisplayName, target, property.Name, property.Description);
            }
            if (model.IncludeCustomFields && model.InstanceProperties != null)
            {
                foreach (string name in model.InstanceProperties.Keys)
                {
                    grid.AppendProperty(category, id++, name, new CustomFieldValue(target as CustomDataEntity, model.InstanceProperties, name), "Value", "Custom field " + name + ".");
                }
            }
            grid.ExpandProperty(category, expand);
        }

        /// <summary>
        /// One custom field of an entity as a property; a change marks the entity's custom data
        /// changed so that its Save writes it.
        /// </summary>
        public class CustomFieldValue
        {
            private readonly CustomDataEntity _Entity;
            private readonly System.Collections.Generic.Dictionary<string, string> _Values;
            private readonly string _Name;

            public CustomFieldValue(CustomDataEntity entity, System.Collections.Generic.Dictionary<string, string> values, string name)
            {
                _Entity = entity;
                _Values = values;
                _Name = name;
            }

            public string Value
            {
                get { return _Values[_Name]; }
                set
                {
                    if (_Entity != null && _Entity.CustomData.CustomFields == _Values) _Entity.CustomData[_Name] = value;
                    else _Values[_Name] = value;
                }
            }
        }
    }
}
