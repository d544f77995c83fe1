/*
 * Maps rows of the SIGN_Support table to an entity that carries custom fields.
 * SupportCustomFieldsApp.Initialize creates one static SupportDBContext, and each
 * SupportCustomFieldsAddOn reads it in its constructor and event accessors. The entity relays
 * definition-change notifications from the set's custom field helper to its own subscribers, and
 * it wraps Undo and Save in begin, cancel and end editing calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.DB.PCL.CustomFields;
using DALRINOR.Entity.Storage;
using DALRINOR.Entity.Storage.Core;
using VELVATEC.Roadsoft.Shared;

namespace VELVATEC.Roadsoft.Sign.OM
{
    /// <summary>
    /// Storage context whose SupportCustomFields set holds the custom-field entities; it takes its
    /// language service from the same connection provider it is given.
    /// </summary>
    public class SupportDBContext : DALRINOR.Entity.Storage.DBContext
    {
        public DBSet<SupportCustomFieldsAddOn> SupportCustomFields { get; set; }

        public SupportDBContext(IDBConnectionProvider connectionProvider) :
            base(connectionProvider, connectionProvider.LanguageService)
        {
        }
    }

    #region SupportCustomFieldsAddOn
    /// <summary>
    /// A Support object is specialized for CustomFields.
    /// <para>It inherits from DALRINOR.Entity.Storage.CustomDataEntity</para>
    /// </summary>

    [DisplayName("Support")]
    [Table("SIGN_Support", "dbo", IsDataCollectEditable = true)]
    public class SupportCustomFieldsAddOn : CustomDataEntity
    {
        /// <summary>
        /// Tracks whether an edit is open; BeginEdit sets it, and CancelEdit or EndEdit clears it.
        /// </summary>
        private bool _InEdit;

        /// <summary>
        /// Initializes a new instance of Support.
        /// </summary>
        public SupportCustomFieldsAddOn() :
            base(SupportCustomFieldsApp.DBContext, SupportCustomFieldsApp.DBContext.SupportCustomFields)
        {
            // Both flags are set in the constructor so the entity is
            // custom-field capable as soon as it is constructed.
            HasCustomFields = true;
            AllowCustomization = true;
            _InEdit = false;
        }

        #region Browsable Properties
        /// <summary>
        /// Gets or sets the Guid associated with this Support.
        /// </summary>
        [Browsable(false)]
        [ColumnAttribute("PRNo", SqlDbType.VarChar, 36)]
        public override string Guid
        {
            // Maps the inherited Guid to the PRNo column, a varchar of up to 36 characters, and
            // passes the value through unchanged.
            get { return base.Guid; }
            set { base.Guid = value; }
        }
        #endregion

        private void CustomFieldHelper_CustomFieldsDefinitionChanging(object sender, CustomFieldsDefinitionChangingEventArgs e)
        {
            OnCustomFieldsDefinitionChanging(e);
        }

        private EventHandler<CustomFieldsDefinitionChangingEventArgs> _CustomFieldsDefinitionChanging;

        public event EventHandler<CustomFieldsDefinitionChangingEventArgs> CustomFieldsDefinitionChanging
        {
            add
            {
                // The entity subscribes to the shared helper only when its first handler is added,
                // so it listens only while it has subscribers.
                bool wasEmpty = _CustomFieldsDefinitionChanging == null;
                _CustomFieldsDefinitionChanging += value;
                if (wasEmpty && _CustomFieldsDefinitionChanging != null)
                    ((DBSetInternal<SupportCustomFieldsAddOn>)SupportCustomFieldsApp.DBContext.SupportCustomFields).CustomFieldHelper.CustomFieldsDefinitionChanging += new EventHandler<CustomFieldsDefinitionChangingEventArgs>(CustomFieldHelper_CustomFieldsDefinitionChanging);
            }
            remove
            {
                bool hadAny = _CustomFieldsDefinitionChanging != null;
                _CustomFieldsDefinitionChanging -= value;
                // The helper subscription is dropped only when the last handler is removed.
                if (hadAny && _CustomFieldsDefinitionChanging == null)
                    ((DBSetInternal<SupportCustomFieldsAddOn>)SupportCustomFieldsApp.DBContext.SupportCustomFields).CustomFieldHelper.CustomFieldsDefinitionChanging -= new EventHandler<CustomFieldsDefinitionChangingEventArgs>(CustomFieldHelper_CustomFieldsDefinitionChanging);
            }
        }

        protected virtual void OnCustomFieldsDefinitionChanging(CustomFieldsDefinitionChangingEventArgs e)
        {
            // Copying the delegate to a local keeps a handler removed on another thread from
            // turning the field null between the check and the call.
            EventHandler<CustomFieldsDefinitionChangingEventArgs> handler = _CustomFieldsDefinitionChanging;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #region Editing
        public void BeginEdit()
        {
            // Calling BeginEdit again while an edit is already open changes nothing.
            if (!_InEdit)
            {
                _InEdit = true;
            }
        }

        public void CancelEdit()
        {
            if (_InEdit)
            {
                // Undo runs only inside an open edit, and IsDirty is cleared afterwards so the
                // custom data no longer counts as changed.
                this.Undo();
                CustomData.IsDirty = false;
                _InEdit = false;
            }
        }

        public void EndEdit()
        {
            // EndEdit saves even when no edit was begun, and then closes any open edit.
            Save();
            _InEdit = false;
        }
        #endregion 

    }
    #endregion

    public class SupportCustomFieldsApp
    {
        public static SupportDBContext DBContext { get; private set; }

        /// <summary>
        /// Must run before any SupportCustomFieldsAddOn is constructed, because that constructor
        /// reads DBContext. Calling it again replaces the context only for entities created
        /// afterwards.
        /// </summary>
        public static void Initialize(IDBConnectionProvider connectionProvider)
        {
            DBContext = new SupportDBContext(connectionProvider);
        }
    }
}
