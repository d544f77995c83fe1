// Stand-in for VisualHint SmartPropertyGrid (commercial, not available): a Windows Forms control
// that shows categories and properties in two columns (label, value) with a comments pane,
// expands and collapses rows, edits values in place (text, list, masked, multi-line, the
// property's UITypeEditor with its drop-down or dialog, an in-place button) and raises the grid
// events. Only the members that 006, 016 and 019 call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// Rows are kept as a tree of roots; each append or expand change sums the visible row heights
    /// into the scroll size and moves the in-place controls. Selecting a row first commits the open
    /// editor and disposes the old controls. It then shows the comment, raises PropertySelected,
    /// and adds a list (when the value has choices), a masked box or a text box for writable
    /// values. A button is added for the "button" feel or a UITypeEditor. Edits commit on Enter, on
    /// leaving, or on a list choice; refused text is put back with a beep. Painting and clicks find
    /// rows by adding heights from the scroll offset.
    /// </summary>
    public class PropertyGrid : UserControl, ISupportInitialize
    {
        public enum NavigationKeyModes { Standard, TabKey }
        public enum TabKeyNavigationModes { NonProperty, TabKeyWithAutoFocus }
        public enum ToolTipModes { AlwaysVisible, ToolTipsOnLabelsAndValues }
        public enum ReadOnlyVisuals { Gray }

        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
        public delegate void PropertyExpandedEventHandler(object sender, PropertyExpandedEventArgs e);
        public delegate void PropertySelectedEventHandler(object sender, PropertySelectedEventArgs e);
        public delegate void InPlaceCtrlVisibleEventHandler(object sender, InPlaceCtrlVisibleEventArgs e);
        public delegate void PropertyButtonClickedEventHandler(object sender, PropertyButtonClickedEventArgs e);
        public delegate void HyperLinkPropertyClickedEventHandler(object sender, PropertyHyperLinkClickedEventArgs e);

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyExpandedEventHandler PropertyExpanded;
        public event PropertySelectedEventHandler PropertySelected;
        public event InPlaceCtrlVisibleEventHandler InPlaceCtrlVisible;
        public event PropertyButtonClickedEventHandler PropertyButtonClicked;
        public event HyperLinkPropertyClickedEventHandler HyperLinkPropertyClicked;

        private readonly List<Property> _Roots = new List<Property>();
        private readonly Dictionary<string, PropertyFeel> _Feels = new Dictionary<string, PropertyFeel>();
        private readonly Rows _Rows;
        private readonly Label _Comments;
        private readonly List<Control> _InPlaceControls = new List<Control>();
        private Property _Selected;
        private bool _CommentsVisibility;

        public PropertyGrid()
        {
            foreach (string feel in new[] { "button", "editunit", "multilineedit" })
                _Feels[feel] = new PropertyFeel(feel);
            _Rows = new Rows(this) { Dock = DockStyle.Fill };
            _Comments = new Label { Dock = DockStyle.Bottom, Height = 70, Visible = false, BorderStyle = BorderStyle.FixedSingle, Padding = new Padding(3) };
            Controls.Add(_Rows);
            Controls.Add(_Comments);
            Dock = DockStyle.Fill;
        }

        public int CommentsHeight { get { return _Comments.Height; } set { _Comments.Height = value; } }
        public bool CommentsVisibility { get { return _CommentsVisibility; } set { _CommentsVisibility = _Comments.Visible = value; } }
        public double LabelColumnWidthRatio { get; set; } = 0.4;
        public bool ColumnsLock { get; set; }
        public Color GridColor { get; set; } = SystemColors.ControlLight;
        public Color DisabledForeColor { get; set; } = SystemColors.GrayText;
        public Color ReadOnlyForeColor { get; set; } = SystemColors.GrayText;
        public Color PropertyLabelBackColor { get; set; } = SystemColors.Window;
        public Color PropertyValueBackColor { get; set; } = SystemColors.Window;
        public Color SelectedBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectedNotFocusedBackColor { get; set; } = SystemColors.ControlDark;
        public NavigationKeyModes NavigationKeyMode { get; set; }
        public TabKeyNavigationModes TabKeyNavigationMode { get; set; }
        public ToolTipModes ToolTipMode { get; set; }
        public ReadOnlyVisuals ReadOnlyVisual { get; set; }

        public PropertyEnumerator FirstProperty
        {
            get { return _Roots.Count == 0 ? null : new PropertyEnumerator(this, _Roots[0]); }
        }

        public PropertyEnumerator LastProperty
        {
            get { List<Property> all = AllProperties(); return all.Count == 0 ? null : new PropertyEnumerator(this, all[all.Count - 1]); }
        }

        public PropertyEnumerator SelectedPropertyEnumerator
        {
            get { return new PropertyEnumerator(this, _Selected); }
        }

        public void Clear()
        {
            HideInPlaceControls();
            _Roots.Clear();
            _Selected = null;
            _Comments.Text = "";
            Changed();
        }

        public PropertyEnumerator AppendRootCategory(int id, string name)
        {
            return Append(null, new Property(this, id, name, null) { IsCategory = true });
        }

        public PropertyEnumerator AppendSubCategory(PropertyEnumerator parent, int id, string name)
        {
            return Append(parent, new Property(this, id, name, null) { IsCategory = true });
        }

        public PropertyEnumerator AppendProperty(PropertyEnumerator parent, int id, string label, object target, string propertyName, string comment, params Attribute[] attributes)
        {
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(target)[propertyName];
            if (descriptor == null)
                throw new ArgumentException("No property " + propertyName + " on " + target.GetType().Name + ".");
            Property property = new Property(this, id, label, new PropertyValue(target, descriptor)) { Comment = comment };
            List<Attribute> all = new List<Attribute>(attributes);
            foreach (Attribute attribute in descriptor.Attributes) all.Add(attribute);
            foreach (Attribute attribute in all)
            {
                if (attribute is EditorAttribute && property.Editor == null && Type.GetType(((EditorAttribute)attribute).EditorBaseTypeName) == typeof(UITypeEditor))
                    property.Editor = (UITypeEditor)Activator.CreateInstance(Type.GetType(((EditorAttribute)attribute).EditorTypeName, true));
                else if (attribute is PropertyFeelAttribute) property.Feel = GetRegisteredFeel(((PropertyFeelAttribute)attribute).FeelName);
                else if (attribute is PropertyLookAttribute) property.Look = (PropertyLook)Activator.CreateInstance(((PropertyLookAttribute)attribute).LookType);
                else if (attribute is PropertyHeightMultiplierAttribute) property.HeightMultiplier = ((PropertyHeightMultiplierAttribute)attribute).Multiplier;
            }
            return Append(parent, property);
        }

        public PropertyEnumerator AppendManagedProperty(PropertyEnumerator parent, int id, string label, Type valueType, object value, string comment)
        {
            return Append(parent, new Property(this, id, label, new PropertyValue(valueType, value)) { Comment = comment });
        }

        public PropertyEnumerator AppendHyperLinkProperty(PropertyEnumerator parent, int id, string label, string comment)
        {
            return Append(parent, new Property(this, id, label, null) { Comment = comment, IsHyperLink = true });
        }

        public void ExpandProperty(PropertyEnumerator propertyEnum, bool expand)
        {
            propertyEnum.Property.Expanded = expand;
            Changed();
        }

        public PropertyFeel GetRegisteredFeel(string name)
        {
            PropertyFeel feel;
            return _Feels.TryGetValue(name, out feel) ? feel : null;
        }

        public void SelectProperty(PropertyEnumerator propertyEnum)
        {
            Select(propertyEnum.Property);
        }

        /// <summary>Widens or narrows the label column to fit the labels shown.</summary>
        public void AdjustLabelColumn()
        {
            if (ColumnsLock || _Rows.ClientSize.Width == 0)
                return;
            int widest = 0;
            foreach (Property row in VisibleRows())
                widest = Math.Max(widest, Indent(row) + TextRenderer.MeasureText(row.DisplayName ?? "", Font).Width + 8);
            LabelColumnWidthRatio = Math.Min(0.8, (double)widest / _Rows.ClientSize.Width);
            Changed();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal List<Property> AllProperties()
        {
            List<Property> all = new List<Property>();
            Walk(_Roots, all, false);
            return all;
        }

        private List<Property> VisibleRows()
        {
            List<Property> rows = new List<Property>();
            Walk(_Roots, rows, true);
            return rows;
        }

        private static void Walk(List<Property> level, List<Property> into, bool visibleOnly)
        {
            foreach (Property property in level)
            {
                into.Add(property);
                if (!visibleOnly || property.Expanded)
                    Walk(property.Children, into, visibleOnly);
            }
        }

        private PropertyEnumerator Append(PropertyEnumerator parent, Property property)
        {
            if (parent == null || parent.Property == null)
                _Roots.Add(property);
            else
            {
                property.Parent = parent.Property;
                parent.Property.Children.Add(property);
            }
            Changed();
            return new PropertyEnumerator(this, property);
        }

        private void Changed()
        {
            int height = 0;
            foreach (Property row in VisibleRows()) height += RowHeight(row);
            _Rows.AutoScrollMinSize = new Size(0, height);
            PlaceInPlaceControls();
            _Rows.Invalidate();
        }

        private int RowHeight(Property row) { return (Font.Height + 5) * Math.Max(1, row.HeightMultiplier); }
        private static int Indent(Property row) { return 14 + 12 * row.Depth; }
        private int LabelWidth { get { return (int)(_Rows.ClientSize.Width * LabelColumnWidthRatio); } }

        private int Top(Property wanted)
        {
            int y = _Rows.AutoScrollPosition.Y;
            foreach (Property row in VisibleRows())
            {
                if (row == wanted) return y;
                y += RowHeight(row);
            }
            return -1;
        }

        private void Select(Property property)
        {
            if (property == _Selected)
                return;
            PropertyEnumerator previous = SelectedPropertyEnumerator;
            CommitEditor();
            HideInPlaceControls();
            _Selected = property;
            _Comments.Text = property == null ? "" : property.DisplayName + Environment.NewLine + property.Comment;
            PropertySelected?.Invoke(this, new PropertySelectedEventArgs(SelectedPropertyEnumerator, previous));
            ShowInPlaceControls();
            _Rows.Invalidate();
        }

        private void Toggle(Property property)
        {
            property.Expanded = !property.Expanded;
            Changed();
            PropertyExpanded?.Invoke(this, new PropertyExpandedEventArgs(new PropertyEnumerator(this, property), property.Expanded));
        }

        private void ShowInPlaceControls()
        {
            Property property = _Selected;
            if (property == null || property.Value == null)
                return;
            PropertyEnumerator current = SelectedPropertyEnumerator;
            if (!property.Value.ReadOnly)
            {
                Control editor;
                List<string> choices = property.Value.Choices();
                if (choices != null)
                {
                    ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    list.Items.AddRange(choices.ToArray());
                    list.SelectedItem = property.Value.DisplayString;
                    list.SelectedIndexChanged += (s, e) => CommitEditor();
                    editor = list;
                }
                else if (property.Look is PropertyMaskedEditLook)
                    editor = new MaskedTextBox(((PropertyMaskedEditLook)property.Look).Mask) { Text = property.Value.DisplayString };
                else
                    editor = new TextBox { Text = property.Value.DisplayString, Multiline = property.HeightMultiplier > 1 || property.Look is PropertyMultilineEditLook };
                editor.KeyDown += Editor_KeyDown;
                editor.Leave += (s, e) => CommitEditor();
                editor.Tag = property;
                _InPlaceControls.Add(editor);
            }
            Button button = null;
            if (property.Feel != null && property.Feel.Name == "button")
            {
                button = new PropInPlaceButton { ButtonText = "..." };
                button.Click += (s, e) => PropertyButtonClicked?.Invoke(this, new PropertyButtonClickedEventArgs(current));
            }
            else if (property.Editor != null && !property.Value.ReadOnly)
            {
                button = new Button { Text = "..." };
                button.Click += (s, e) =>
                {
                    EditorService service = new EditorService(this, property);
                    property.Value.SetValue(property.Editor.EditValue(service, service, property.Value.GetValue()));
                    foreach (Control editor in _InPlaceControls)
                        if (editor.Tag == property) editor.Text = property.Value.DisplayString;
                    OnPropertyChanged(current);
                };
            }
            if (button != null)
                _InPlaceControls.Add(button);
            foreach (Control control in _InPlaceControls)
                _Rows.Controls.Add(control);
            PlaceInPlaceControls();
            foreach (Control control in _InPlaceControls)
                InPlaceCtrlVisible?.Invoke(this, new InPlaceCtrlVisibleEventArgs(current, control));
        }

        private void PlaceInPlaceControls()
        {
            if (_InPlaceControls.Count == 0)
                return;
            int top = Top(_Selected);
            int height = RowHeight(_Selected), left = LabelWidth + 1, width = _Rows.ClientSize.Width - left;
            foreach (Control control in _InPlaceControls)
            {
                control.Visible = top >= 0;
                if (control is Button)
                {
                    int buttonWidth = Math.Max(height + 4, TextRenderer.MeasureText(control.Text, Font).Width + 10);
                    control.Bounds = new Rectangle(_Rows.ClientSize.Width - buttonWidth, top, buttonWidth, height);
                    width -= buttonWidth;
                }
            }
            foreach (Control control in _InPlaceControls)
            {
                if (!(control is Button))
                    control.Bounds = new Rectangle(left, top, Math.Max(10, width), height);
            }
        }

        private void HideInPlaceControls()
        {
            foreach (Control control in _InPlaceControls)
            {
                _Rows.Controls.Remove(control);
                control.Dispose();
            }
            _InPlaceControls.Clear();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            Control editor = (Control)sender;
            if (e.KeyCode == Keys.Enter && !(editor is TextBox && ((TextBox)editor).Multiline && !e.Control))
            {
                CommitEditor();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                editor.Text = ((Property)editor.Tag).Value.DisplayString;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>Sets the value typed or chosen; a value refused by conversion or validator is put back.</summary>
        private void CommitEditor()
        {
            foreach (Control editor in _InPlaceControls)
            {
                Property property = editor.Tag as Property;
                if (property == null || editor.Text == property.Value.DisplayString)
                    continue;
                if (property.Value.SetText(editor.Text))
                    OnPropertyChanged(new PropertyEnumerator(this, property));
                else
                {
                    editor.Text = property.Value.DisplayString;
                    System.Media.SystemSounds.Beep.Play();
                }
            }
        }

        private void OnPropertyChanged(PropertyEnumerator propertyEnum)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyEnum));
            _Rows.Invalidate();
        }

        /// <summary>
        /// What a property's UITypeEditor is handed: the property edited, and the service that drops
        /// a control down under the value cell or shows a dialog.
        /// </summary>
        private class EditorService : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            private readonly PropertyGrid _Grid;
            private readonly Property _Property;
            private Form _DropDown;

            public EditorService(PropertyGrid grid, Property property)
            {
                _Grid = grid;
                _Property = property;
            }

            public IContainer Container { get { return null; } }
            public object Instance { get { return _Property.Value.Target; } }
            public PropertyDescriptor PropertyDescriptor { get { return _Property.Value.Descriptor; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }

            public object GetService(Type serviceType)
            {
                return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
            }

            /// <summary>Shows the control under the value cell until CloseDropDown or a click elsewhere.</summary>
            public void DropDownControl(Control control)
            {
                int left = _Grid.LabelWidth + 1;
                Rectangle cell = _Grid._Rows.RectangleToScreen(new Rectangle(left, _Grid.Top(_Property), _Grid._Rows.ClientSize.Width - left, _Grid.RowHeight(_Property)));
                using (_DropDown = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual })
                {
                    _DropDown.Bounds = new Rectangle(cell.Left, cell.Bottom, Math.Max(cell.Width, control.Width), control.Height);
                    control.Dock = DockStyle.Fill;
                    _DropDown.Controls.Add(control);
                    _DropDown.Deactivate += (s, e) => CloseDropDown();
                    _DropDown.ShowDialog(_Grid);
                    _DropDown.Controls.Remove(control);
                }
                _DropDown = null;
            }

            public void CloseDropDown()
            {
                if (_DropDown != null)
                    _DropDown.DialogResult = DialogResult.OK;
            }

            public DialogResult ShowDialog(Form dialog)
            {
                return dialog.ShowDialog(_Grid);
            }
        }

        /// <summary>The rows area: paints the rows and takes the clicks.</summary>
        private class Rows : Panel
        {
            private readonly PropertyGrid _Grid;

            public Rows(PropertyGrid grid)
            {
                _Grid = grid;
                AutoScroll = true;
                DoubleBuffered = true;
            }

            private Property RowAt(int y, out int top)
            {
                top = AutoScrollPosition.Y;
                foreach (Property row in _Grid.VisibleRows())
                {
                    int height = _Grid.RowHeight(row);
                    if (y >= top && y < top + height) return row;
                    top += height;
                }
                return null;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                Property row = RowAt(e.Y, out _);
                if (row == null)
                    return;
                if (row.Children.Count > 0 && e.X < Indent(row) && e.X >= Indent(row) - 14)
                    _Grid.Toggle(row);
                else
                {
                    _Grid.Select(row);
                    if (row.IsHyperLink)
                        _Grid.HyperLinkPropertyClicked?.Invoke(_Grid, new PropertyHyperLinkClickedEventArgs(new PropertyEnumerator(_Grid, row)));
                }
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                base.OnMouseDoubleClick(e);
                Property row = RowAt(e.Y, out _);
                if (row != null && row.Children.Count > 0 && e.X >= Indent(row))
                    _Grid.Toggle(row);
            }

            protected override void OnResize(EventArgs eventargs)
            {
                base.OnResize(eventargs);
                _Grid.PlaceInPlaceControls();
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                int y = AutoScrollPosition.Y, width = ClientSize.Width, label = _Grid.LabelWidth;
                using (Pen grid = new Pen(_Grid.GridColor))
                using (Font bold = new Font(Font, FontStyle.Bold))
                using (Font link = new Font(Font, FontStyle.Underline))
                {
                    foreach (Property row in _Grid.VisibleRows())
                    {
                        int height = _Grid.RowHeight(row), indent = Indent(row);
                        Rectangle all = new Rectangle(0, y, width, height);
                        bool selected = row == _Grid._Selected;
                        Color back = selected ? (ContainsFocus ? _Grid.SelectedBackColor : _Grid.SelectedNotFocusedBackColor)
                            : row.IsCategory ? SystemColors.Control : _Grid.PropertyLabelBackColor;
                        using (Brush brush = new SolidBrush(back)) g.FillRectangle(brush, 0, y, row.IsCategory || row.IsHyperLink ? width : label, height);
                        if (row.Children.Count > 0)
                        {
                            Rectangle box = new Rectangle(indent - 12, y + (height - 9) / 2, 8, 8);
                            g.DrawRectangle(Pens.Gray, box);
                            g.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                            if (!row.Expanded) g.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                        }
                        Color fore = selected ? SystemColors.HighlightText : row.IsHyperLink ? Color.Blue : row.ForeColor;
                        Font font = row.IsCategory ? bold : row.IsHyperLink ? link : Font;
                        if (row.IsCategory || row.IsHyperLink)
                            TextRenderer.DrawText(g, row.DisplayName, font, new Rectangle(indent, y, width - indent, height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        else
                        {
                            TextRenderer.DrawText(g, row.DisplayName, font, new Rectangle(indent, y, label - indent, height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                            using (Brush brush = new SolidBrush(_Grid.PropertyValueBackColor)) g.FillRectangle(brush, label + 1, y, width - label - 1, height);
                            if (row.Value != null)
                                TextRenderer.DrawText(g, row.Value.DisplayString, Font, new Rectangle(label + 3, y, width - label - 3, height),
                                    row.Value.ReadOnly ? _Grid.ReadOnlyForeColor : row.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (height > Font.Height + 5 ? TextFormatFlags.WordBreak : 0));
                            g.DrawLine(grid, label, y, label, y + height);
                        }
                        g.DrawLine(grid, 0, y + height - 1, width, y + height - 1);
                        y += height;
                    }
                }
            }
        }
    }
}
