using System.ComponentModel;

namespace DALRINOR.Common.DB.PCL.CustomFields
{
    /// <summary>
    /// Raised before a custom field is added to or removed from a table; Cancel keeps the
    /// definitions as they are.
    /// </summary>
    public class CustomFieldsDefinitionChangingEventArgs : CancelEventArgs
    {
        public CustomFieldsDefinitionChangingEventArgs(string fieldName, bool isRemoval)
        {
            FieldName = fieldName;
            IsRemoval = isRemoval;
        }

        public string FieldName { get; }

        public bool IsRemoval { get; }
    }
}
