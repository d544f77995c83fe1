using System.Collections.Generic;

namespace DALRINOR.Entity.Storage
{
    /// <summary>
    /// The custom field values of one row, by field name.
    /// </summary>
    public class CustomData
    {
        public CustomData(Dictionary<string, string> customFields)
        {
            CustomFields = customFields;
        }

        public Dictionary<string, string> CustomFields { get; }

        public bool IsDirty { get; set; }

        public string this[string name]
        {
            get { return CustomFields[name]; }
            set
            {
                if (CustomFields[name] != value)
                {
                    CustomFields[name] = value;
                    IsDirty = true;
                }
            }
        }
    }

    /// <summary>
    /// An entity whose row, found by its Guid, may hold custom fields; they are read on first use
    /// and written by Save.
    /// </summary>
    public abstract class CustomDataEntity
    {
        private readonly DBSet _Set;
        private CustomData _CustomData;

        protected CustomDataEntity(DBContext context, DBSet set)
        {
            Context = context;
            _Set = set;
        }

        public DBContext Context { get; }

        public bool HasCustomFields { get; set; }

        public bool AllowCustomization { get; set; }

        public virtual string Guid { get; set; }

        /// <summary>
        /// Null when the entity has no custom fields.
        /// </summary>
        public CustomData CustomData => HasCustomFields ? _CustomData ?? (_CustomData = new CustomData(_Set.CustomFieldHelper.Load(Guid))) : null;

        public void Save()
        {
            if (_CustomData != null && _CustomData.IsDirty)
            {
                _Set.CustomFieldHelper.Save(Guid, _CustomData.CustomFields);
                _CustomData.IsDirty = false;
            }
        }

        /// <summary>
        /// Drops the unsaved values; the next read takes them from the database again.
        /// </summary>
        public void Undo()
        {
            _CustomData = null;
        }
    }
}
