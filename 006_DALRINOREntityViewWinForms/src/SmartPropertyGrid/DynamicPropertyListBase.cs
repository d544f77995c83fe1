using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DALRINOR.Common.DB.PCL;

namespace DALRINOR.SmartPropertyGrid
{
    /// <summary>
    /// A model of properties built at run time for the grid: one category with a type's
    /// properties that carry a View attribute and, for a type with custom fields, the shown
    /// instance's custom field values by name.
    /// </summary>
    public class DynamicPropertyListBase
    {
        public DynamicPropertyListBase(string category, IList<PropertyDescriptor> properties, bool includeCustomFields)
        {
            Category = category;
            Properties = properties;
            IncludeCustomFields = includeCustomFields;
        }

        public string Category { get; }

        public IList<PropertyDescriptor> Properties { get; }

        public bool IncludeCustomFields { get; }

        /// <summary>The shown instance's custom field values (name: value); null when it has none.</summary>
        public Dictionary<string, string> InstanceProperties { get; set; }
    }

    public static class DynamicPropertyListExtensions
    {
        /// <summary>
        /// The view model of the type: its View properties whose names start with namePrefix, in
        /// the category given.
        /// </summary>
        public static DynamicPropertyListBase BuildModelForView(this Type type, bool includeCustomFields, string namePrefix, string category)
        {
            var properties = TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>()
                .Where(p => p.Attributes[typeof(ViewAttribute)] != null && p.IsBrowsable && p.Name.StartsWith(namePrefix ?? ""))
                .ToList();
            return new DynamicPropertyListBase(category, properties, includeCustomFields);
        }
    }
}
