/*
 * Shows the items of a caller's model list in a property grid inside a dialog, where the user can
 * edit them, add new ones and, if allowed, reorder them. The constructor keeps a copy of the
 * starting item order and builds the layout through lazy properties. Initialize then subscribes to
 * the list's CollectionChanged, so any add or move on the live list rebuilds the grid rows. Edits
 * and moves act on the caller's list directly: Save only marks the changes as kept and closes with
 * OK, while Undo puts back saved row values and the starting order. The UnsavedChanges flag drives
 * the Save button's look and both close prompts.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.PCL;
using DALRINOR.Common.Utils;
using VisualHint.SmartPropertyGrid;
using DALRINOR.Entity.View.WinForms.Properties;
using DALRINOR.SmartPropertyGrid;
using DALRINOR.WinForms.Controls;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;

namespace DALRINOR.Entity.View.WinForms
{
    public sealed partial class ModelListAddEditWindow<T> : BindingDockContent
        where T : IDisplayModel
    {
        /// <summary>
        /// Chains to the main constructor with no settings object.
        /// </summary>
        public ModelListAddEditWindow(IModelList<T> list, bool allowUserOrdering)
            : this(list, null, allowUserOrdering)
        {
            HasSettings = false;
        }

        public ModelListAddEditWindow(IModelList<T> list, ICTTSettings settings, bool allowUserOrdering)
            : base(settings)
        {
            _List = list;

            // Snapshot of the item order at open time, which Undo uses to restore the order later.
            // It holds the same item references, not copies made here.
            _OriginalList = new List<T>();
            foreach (var item in _List.Items)
            {
                _OriginalList.Add(item);
            }

            _AllowUserOrdering = allowUserOrdering;

            ShowIcon = true;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowOnly;
            // BindingContext is set to the list, so SizeSettingKey produces a size key specific to
            // that list's type.
            BindingContext = _List;
            // Defaults to Cancel, so closing with the title bar or Escape reports Cancel unless
            // Save has run.
            DialogResult = DialogResult.Cancel;
            Width = 500; // override the default width
            // Going through the setter also creates SaveButton early and gives it its regular,
            // non-dirty style.
            UnsavedChanges = false;
            _ExpandedCategories = new Dictionary<string, bool>();
            _SavedProperties = new Dictionary<Property, object>();
            FormClosing += ModelListAddEditWindow_FormClosing;

            // Initialize touches MainPanel, which creates the grid and every button, so all
            // handlers are wired before the form is shown.
            Initialize();
            this.SetFontForAllControls();
        }

        protected override string SizeSettingKey
        {
            #pragma warning disable 162
            get
            {
                // This reads as BindingContext == null. With no context the key is just the class
                // name. Otherwise it is the prefix plus the context's runtime type name, e.g. a
                // list of type Foo.Bar gives "ModelListAddEditWindowSizeConfigFoo.Bar", so each
                // list type keeps its own window size.
                if (BindingContext != null == false)
                {
                    return GetType().Name; 
                }
                else
                {
                    return "ModelListAddEditWindowSizeConfig" + BindingContext.GetType().FullName;    
                }
            }
            #pragma warning restore 162
        }

        private Button AddButton
        {
            get
            {
                if (_AddButton == null)
                {
                    _AddButton = new Button { Text = "Add", ImageAlign = ContentAlignment.MiddleCenter, TextAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText, Image = Resources.add, AutoSize = true };
                    _AddButton.Click += Add_Click;
                }
                return _AddButton;
            }
        }

        private FlowLayoutPanel ButtonsPanel
        {
            get
            {
                if (_ButtonsPanel == null)
                {
                    // FlowDirection is RightToLeft, so the first control added sits at the far
                    // right. From left to right the buttons read Add, Save, Undo, Cancel, and the
                    // ordering arrows sit to the left of Add.
                    _ButtonsPanel = new FlowLayoutPanel
                    {
                        Dock = DockStyle.Fill,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        AutoSize = true,
                        FlowDirection = FlowDirection.RightToLeft,
                        Controls = { CancelButton, UndoButton, SaveButton, AddButton }
                    };

                    // The up and down arrows are only created and shown when the window was opened
                    // with allowUserOrdering.
                    if (_AllowUserOrdering)
                    {
                        _ButtonsPanel.Controls.Add(FieldDownButton);
                        _ButtonsPanel.Controls.Add(FieldUpButton);
                    }
                }
                return _ButtonsPanel;
            }
        }

        private Button CancelButton
        {
            get
            {
                if (_CancelButton == null)
                {
                    _CancelButton = new Button { Text = "Cancel", ImageAlign = ContentAlignment.MiddleCenter, TextAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText, Image = Resources.cancel, AutoSize = true};
                    _CancelButton.Click += Cancel_Click;
                }
                return _CancelButton;
            }
        }

        private Button FieldDownButton
        {
            get
            {
                if (_FieldDown == null)
                {
                    const AutoSizeMode growAndShrink = AutoSizeMode.GrowAndShrink;
                    _FieldDown = new Button { Name = "Fielddown", Text = "", Image = Resources.arrow_down, ImageAlign = ContentAlignment.MiddleCenter,
                                              TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText,
                                              AutoSizeMode = growAndShrink, AutoSize = true,
                                              Margin = new Padding (3),
                                              Padding = new Padding (2)    // Add 2 pixels on each side so that the border around the image doesn't clip it
                    };
                    _FieldDown.Click += _FieldDown_Click;
                    // This reads FieldDownButton again from inside its own getter. _FieldDown is
                    // already assigned at this point, so the getter returns it and does not build
                    // a second button.
                    FormToolTip.SetToolTip(FieldDownButton, "Move the selected custom field down in the list");
                }
                return _FieldDown;
            }
        }

        private Button FieldUpButton
        {
            get
            {
                if (_FieldUp == null)
                {
                    const AutoSizeMode growAndShrink = AutoSizeMode.GrowAndShrink;
                    _FieldUp = new Button { Name = "FieldUp", Text = "", Image = Resources.arrow_up, ImageAlign = ContentAlignment.MiddleCenter,
                                            TextAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText,
                                            AutoSizeMode = growAndShrink, AutoSize = true,
                                            Margin = new Padding (3),
                                            Padding = new Padding (2)    // Add 2 pixels on each side so that the border around the image doesn't clip it
                    }; 
                    _FieldUp.Click += _FieldUp_Click;
                    // Same re-entry as the down button: _FieldUp is already set, so the getter
                    // just returns it.
                    FormToolTip.SetToolTip(FieldUpButton, "Move the selected custom field up in the list");
                }
                return _FieldUp;
            }
        }

        private TableLayoutPanel MainPanel
        {
            get
            {
                if (_MainPanel == null)
                {
                    // One column and two rows. The grid takes the 100% row, and the button strip
                    // sits in an auto-sized row beneath it.
                    _MainPanel = new TableLayoutPanel
                    {
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowOnly,
                        Dock = DockStyle.Fill,
                        ColumnStyles = { new ColumnStyle(SizeType.Percent, 100) },
                        RowStyles = { new RowStyle(SizeType.Percent, 100), new RowStyle(SizeType.AutoSize) },
                        Controls = { { SmartPropertyGrid, 0, 0 }, { ButtonsPanel, 0, 1 } },
                    };
                }
                return _MainPanel;
            }
        }

        private DynamicPropertyListBase PropertyList { get; set; }

        private Button SaveButton
        {
            get
            {
                if (_SaveButton == null)
                {
                    _SaveButton = new Button { Text = "Save", ImageAlign = ContentAlignment.MiddleCenter, TextAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText, Image = Resources.disk, AutoSize = true };
                    _SaveButton.Click += Save_Click;
                }
                return _SaveButton;
            }
        }

        private PropertyGrid SmartPropertyGrid
        {
            get
            {
                if (_SmartPropertyGrid == null)
                {
                    _SmartPropertyGrid = new PropertyGrid();

                    _SmartPropertyGrid.SetStyle(SmartPropertyGridExtensions.DALRINORPropertyGridStyle.EditableWithComments);

                    _SmartPropertyGrid.PropertyExpanded += SmartPropertyGrid_PropertyExpanded;
                    _SmartPropertyGrid.PropertySelected += SmartPropertyGrid_PropertySelected;
                }
                return _SmartPropertyGrid;
            }
        }

        private ToolTip FormToolTip
        {
            get
            {
                if (_FormToolTip == null)
                {
                    _FormToolTip = new ToolTip();
                }
                return _FormToolTip;
            }
        }

        private Button UndoButton
        {
            get
            {
                if (_UndoButton == null)
                {
                    _UndoButton = new Button { Text = "Undo", ImageAlign = ContentAlignment.MiddleCenter, TextAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText, Image = Resources.Edit_UndoHS, AutoSize = true};
                    _UndoButton.Click += Undo_Click;
                }
                return _UndoButton;
            }
        }

        private bool UnsavedChanges
        {
            get { return _UnsavedChanges; }
            set
            {
                _UnsavedChanges = value;
                // A new Font is built from the current one on each set. When dirty, Save turns
                // bold red so pending changes stand out.
                SaveButton.Font = new Font(SaveButton.Font, _UnsavedChanges ? FontStyle.Bold : FontStyle.Regular);
                SaveButton.ForeColor = _UnsavedChanges ? Color.Red : SystemColors.ControlText;
            }
        }

        #region public methods

        protected override void Dispose(bool disposing)
        {
            // A failure disposing the tooltip is written to Trace and swallowed, so the list
            // handler is still detached and base disposal still runs.
            try
            {
                if (_FormToolTip != null)
                {
                    _FormToolTip.Dispose();
                }
            }
                #pragma warning disable 168
            catch (Exception e)
            {
                Trace.WriteLine("Swallowed exception (" + e.GetType().Name + ") disposing of FormTooltip: " + e, "ModelListAddEditWindow");
            }
            #pragma warning restore 168

            // The list is the caller's and outlives the window, so its handler is taken off here.
            _List.Items.CollectionChanged -= OnItemsOnCollectionChanged;

            base.Dispose(disposing);
        }

        public void Initialize()
        {
            Controls.Add(MainPanel);

            InitializeItems();

            // Any add, remove or move on the list rebuilds the grid items, until the window is
            // disposed.
            _List.Items.CollectionChanged += OnItemsOnCollectionChanged;
        }

        #endregion

        #region private methods

        /// <summary>
        /// No data is written here; edits and moves are already on the caller's list. Save only
        /// clears the dirty flag and returns OK to the caller.
        /// </summary>
        private void Save()
        {
            try
            {
                // Setting DialogResult closes the modal dialog and leaves the caller to act on the
                // OK; the changes count as saved, so FormClosing does not prompt.
                UnsavedChanges = false;
                DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                CommonUtils.DisplayException(e);
            }
        }

        private void SortField(bool moveUp)
        {
            // With an empty list there is nothing to move, and the grid has no rows to select.
            if (_List.Items.Any() == false)
            {
                return;
            }

            // A selected sub-property is walked up to its top-level row, because top-level rows
            // stand for the list items.
            var currentProp = SmartPropertyGrid.SelectedPropertyEnumerator;
            while (currentProp.HasParent)
            {
                currentProp = currentProp.Parent;
            }

            // With no row selected the enumerator has no property, and there is nothing to move.
            if (currentProp.Property == null)
            {
                return;
            }

            // Move the custom field up/down in the collection and save that the user has unsaved changes
            if (_List.Items.Any(prop => prop.DisplayValue == currentProp.Property.DisplayName))
            {
                // The item is matched by DisplayValue against the row's DisplayName. If two items
                // share a display value, the first one is moved. Example: with items A, B, C and B
                // selected, moving up gives index 1, then Move(1, 0), leaving B, A, C. At index 0
                // moving up does nothing and the dirty flag is left as it was.
                int indexOfFieldToMove = _List.Items.IndexOf(_List.Items.First(prop => prop.DisplayValue == currentProp.Property.DisplayName));

                if (moveUp && (indexOfFieldToMove > 0))
                {
                    _List.Items.Move(indexOfFieldToMove, indexOfFieldToMove - 1);
                    UnsavedChanges = true;
                }
                else if (!moveUp && (indexOfFieldToMove < (_List.Items.Count - 1)))
                {
                    _List.Items.Move(indexOfFieldToMove, indexOfFieldToMove + 1);
                    UnsavedChanges = true;
                }
            }

            // The new index of the selected property has changed. Find the new selected property and
            // select it so that the property stays highlighted after the move.
            var root = SmartPropertyGrid.FirstProperty;
            // Move raises CollectionChanged, which rebuilds the grid, so the old enumerator no
            // longer points into the new rows. The row is therefore found again by display name
            // from the first property.
            for (; root != null; root = root.MoveNext())
            {
                if (root.Property.DisplayName == currentProp.Property.DisplayName)
                {
                    break;
                }
            }
            if (root != null)
            {
                SmartPropertyGrid.SelectProperty(root);
            }
        }

        private void Undo()
        {
            try
            {
                // With nothing saved, Undo neither restores values nor reorders the list.
                if (_SavedProperties.Count == 0)
                {
                    return;
                }

                var root = SmartPropertyGrid.FirstProperty;
                // This walk stops at LastProperty without handling it. The last row is restored
                // after the reorder loop below, using the root left here.
                while (root != SmartPropertyGrid.LastProperty)
                {
                    if (_SavedProperties.ContainsKey(root.Property))
                    {
                        root.Property.Value.SetValue(_SavedProperties[root.Property]);
                    }
                    root = root.MoveNext();
                }

                // Only positions inside both lists are checked. Each original item is pulled back
                // to its old index. Example: current B, A, C against original A, B, C. At i = 0, B
                // differs from A, so A is moved from index 1 to 0, giving A, B, C, and later
                // positions then match. Items added after opening stay at the end.
                for (int i = 0; i < _List.Items.Count; i++)
                {
                    if (i < _OriginalList.Count)
                    {
                        if (_List.Items[i].Equals(_OriginalList[i]) == false)
                        {
                            _List.Items.Move(_List.Items.IndexOf(_OriginalList[i]), i);
                        }
                    }
                }

                if (_SavedProperties.ContainsKey(root.Property))
                {
                    root.Property.Value.SetValue(_SavedProperties[root.Property]);
                }

                // SetValue raises no property change, so each item's top-level row takes its
                // DisplayValue again here.
                for (var row = SmartPropertyGrid.FirstProperty; row != null; row = row.MoveNext())
                {
                    // Rows whose Tag is an item are child rows. Their parent is that item's
                    // top-level row, which is the row renamed here.
                    if (row.Property.Tag is T)
                    {
                        row.Parent.Property.DisplayName = ((T)row.Property.Tag).DisplayValue;
                    }
                }

                // Clearing the flag here keeps FormClosing from prompting again when Cancel's No
                // path closes the window right after Undo.
                UnsavedChanges = false;
            }
            catch (Exception e)
            {
                CommonUtils.DisplayException(e, this);
            }
        }

        #endregion

        #region event handlers

        private void Add_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the list's create command with no parameter. Any item it adds to Items
                // reaches the grid through the CollectionChanged handler. Adding does not set the
                // dirty flag here.
                _List.CreateItem.Execute(null);
            }
            catch (Exception ex)
            {
                CommonUtils.DisplayException(ex);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached first, so Undo's moves on the No path do not rebuild the
                // grid after each single move. It is only attached again if the user cancels the
                // prompt and stays in the window.
                _List.Items.CollectionChanged -= OnItemsOnCollectionChanged;

                if (UnsavedChanges)
                {
                    // Yes closes with OK and keeps the edits. No reverts them through Undo and
                    // closes with Cancel. Cancel keeps the window open.
                    var result = MessageBox.Show(this, "There are unsaved changes to the current custom fields. Would you like to save before exiting?", "Unsaved Changes", MessageBoxButtons.YesNoCancel);

                    if (result == DialogResult.Cancel)
                    {
                        _List.Items.CollectionChanged += OnItemsOnCollectionChanged;
                        return;
                    }
                    if (result == DialogResult.Yes)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        Undo();
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                CommonUtils.DisplayException(ex);
            }
        }

        private void _FieldDown_Click(object sender, EventArgs e)
        {
            SortField(false);
        }

        private void _FieldUp_Click(object sender, EventArgs e)
        {
            SortField(true);
        }

        /// <summary>
        /// Every add, remove or move on the list, including those made by SortField and Undo while
        /// subscribed, ends up here.
        /// </summary>
        private void OnItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            InitializeItems();
        }

        /// <summary>
        /// Typed as EventArgs, which the FormClosingEventHandler accepts by delegate variance. It
        /// runs on every close, including one started by setting DialogResult, and only prompts
        /// while there are unsaved changes.
        /// </summary>
        private void ModelListAddEditWindow_FormClosing(object sender, EventArgs e)
        {
            if (UnsavedChanges)
            {
                string message = "Save changes?  (If you say no, changes will be discarded.)";
                string caption = "Unsaved Changes";
                var result = MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // Yes goes through Save, which clears the flag and sets OK. No closes with
                    // whatever DialogResult is already set.
                    Save();
                }
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void SmartPropertyGrid_PropertyExpanded(object sender, PropertyExpandedEventArgs e)
        {
            // Expansion state is kept by display name, so rows that share a name share one entry,
            // and the last expand or collapse wins.
            _ExpandedCategories[e.PropertyEnum.Property.DisplayName] = e.Expanded;
        }

        private void SmartPropertyGrid_PropertySelected(object sender, PropertySelectedEventArgs e)
        {
            // Both the previous and the current selection are raised to their top-level rows, so
            // colouring follows items, not sub-properties.
            var previousProperty = e.PreviousSelectedPropertyEnum;
            while (previousProperty.HasParent)
            {
                previousProperty = previousProperty.Parent;
            }
            var currentProperty = SmartPropertyGrid.SelectedPropertyEnumerator;
            while (currentProperty.HasParent)
            {
                currentProperty = currentProperty.Parent;
            }

            // On the first selection the previous enumerator has no property, so there is nothing
            // to reset. A reselection within the same item keeps its red.
            if (previousProperty.Property != null)
            {
                if (previousProperty != currentProperty)
                {
                    previousProperty.Property.ForeColor = Color.Black;
                }
            }

            // Highlight the selected property row red so that the user
            // remembers which property they had selected before moving
            // the custom field up/down in the list.
            currentProperty.Property.ForeColor = Color.Red;
        }

        private void Undo_Click(object sender, EventArgs e)
        {
            Undo();
        }

        #endregion

        #region fields

        #pragma warning disable 169
        /// <summary>
        /// The caller's list, edited in place and watched through its CollectionChanged event from
        /// Initialize until Dispose.
        /// </summary>
        private readonly IModelList<T> _List;
        
        /// <summary>
        /// Item order captured in the constructor. Undo compares positions against it.
        /// </summary>
        private readonly List<T> _OriginalList;
        #pragma warning restore 169

        private Button _AddButton;

        /// <summary>
        /// Set once in the constructor. It decides whether the ordering arrows are added to the
        /// button strip.
        /// </summary>
        private bool _AllowUserOrdering;

        private FlowLayoutPanel _ButtonsPanel;

        private Button _CancelButton;

        private Button _FieldUp;

        private Button _FieldDown;

        private TableLayoutPanel _MainPanel;

        private Button _SaveButton;

        private Button _UndoButton;
        
        private PropertyGrid _SmartPropertyGrid;

        /// <summary>
        /// Expanded or collapsed state of grid rows, keyed by display name and written as the user
        /// toggles rows.
        /// </summary>
        private Dictionary<string, bool> _ExpandedCategories;

        /// <summary>
        /// Grid property to stored value. Undo writes these values back through each property's
        /// Value.SetValue.
        /// </summary>
        private Dictionary<Property, object> _SavedProperties;

        /// <summary>
        /// Backing field for UnsavedChanges. Set it through the property so the Save button's style
        /// follows.
        /// </summary>
        private bool _UnsavedChanges;

        private ToolTip _FormToolTip;

        #endregion
    }
}
