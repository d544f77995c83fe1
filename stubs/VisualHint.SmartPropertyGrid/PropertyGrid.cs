// Stands in for the VisualHint SmartPropertyGrid control (commercial, can't be had): a grid of
// categories and properties bound to objects' properties by name, with hyperlink rows, button
// rows, read-only values, validators, and the events the modules subscribe to. It draws plain rows
// (category, label, value); a click on a value edits it in place, a click on a hyperlink raises
// HyperLinkPropertyClicked, a click on a button row's button raises PropertyButtonClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    public class PropertyGrid : Control, ISupportInitialize
    {
        public enum NavigationKeyModes { Standard, TabKey }
        public enum TabKeyNavigationModes { NonProperty, TabKeyWithAutoFocus }
        public enum ToolTipModes { ToolTipsOnLabelsAndValues, AlwaysVisible }
        public enum ReadOnlyVisuals { Gray }

        public delegate void HyperLinkPropertyClickedEventHandler(object sender, PropertyHyperLinkClickedEventArgs e);
        public delegate void InPlaceCtrlVisibleEventHandler(object sender, InPlaceCtrlVisibleEventArgs e);
        public delegate void PropertyButtonClickedEventHandler(object sender, PropertyButtonClickedEventArgs e);
        public delegate void PropertyExpandedEventHandler(object sender, PropertyExpandedEventArgs e);
        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

        private const int RowHeight = 20;
        private const int ButtonWidth = 50;
        private readonly List<Property> _Roots = new List<Property>();
        private readonly Dictionary<string, PropertyFeel> _Feels = new Dictionary<string, PropertyFeel>();
        private readonly TextBox _Editor = new TextBox { Visible = false };
        private readonly PropInPlaceButton _Button = new PropInPlaceButton { Visible = false };
        private Property _Editing;

        public PropertyGrid()
        {
            _Feels["button"] = new PropertyFeel("button");
            _Editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EndEdit(true); else if (e.KeyCode == Keys.Escape) EndEdit(false); };
            _Editor.LostFocus += (s, e) => EndEdit(true);
            _Button.Click += (s, e) => { if (_Button.Tag is Property p) PerformButtonClick(p.Enumerator); };
            Controls.Add(_Editor);
            Controls.Add(_Button);
            DoubleBuffered = true;
        }

        public BorderStyle BorderStyle { get; set; }
        public int CommentsHeight { get; set; }
        public bool CommentsVisibility { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color GridColor { get; set; }
        public double LabelColumnWidthRatio { get; set; } = 0.4;
        public NavigationKeyModes NavigationKeyMode { get; set; }
        public Color PropertyLabelBackColor { get; set; }
        public Color PropertyValueBackColor { get; set; }
        public Color ReadOnlyForeColor { get; set; } = SystemColors.GrayText;
        public Color SelectedNotFocusedBackColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public TabKeyNavigationModes TabKeyNavigationMode { get; set; }
        public ToolTipModes ToolTipMode { get; set; }
        public ReadOnlyVisuals ReadOnlyVisual { get; set; }
        public bool ColumnsLock { get; set; }

        public event HyperLinkPropertyClickedEventHandler HyperLinkPropertyClicked;
        public event InPlaceCtrlVisibleEventHandler InPlaceCtrlVisible;
        public event PropertyButtonClickedEventHandler PropertyButtonClicked;
        public event PropertyExpandedEventHandler PropertyExpanded;
        public event PropertyChangedEventHandler PropertyChanged;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The root categories, in the order they were appended.</summary>
        public IList<Property> RootProperties => _Roots.AsReadOnly();

        public void Clear()
        {
            EndEdit(false);
            _Roots.Clear();
            Invalidate();
        }

        public PropertyEnumerator AppendRootCategory(int id, string name)
        {
            return Add(null, new Property(this, id, name) { IsCategory = true });
        }

        public PropertyEnumerator AppendSubCategory(PropertyEnumerator parent, int id, string name)
        {
            return Add(parent, new Property(this, id, name) { IsCategory = true });
        }

        public PropertyEnumerator AppendProperty(PropertyEnumerator parent, int id, string label, object target, string propertyName, string comment, params Attribute[] attributes)
        {
            PropertyInfo info = target.GetType().GetProperty(propertyName);
            var property = new Property(this, id, label) { Comment = comment };
            property.Value = new PropertyValue(property, () => info.GetValue(target), v => info.SetValue(target, v), info.PropertyType)
            {
                ReadOnly = info.SetMethod == null || !info.SetMethod.IsPublic
            };
            return Add(parent, property);
        }

        public PropertyEnumerator AppendManagedProperty(PropertyEnumerator parent, int id, string label, Type type, object value, string comment)
        {
            var property = new Property(this, id, label) { Comment = comment };
            property.Value = new PropertyValue(property, () => value, v => value = v, type);
            return Add(parent, property);
        }

        public PropertyEnumerator AppendHyperLinkProperty(PropertyEnumerator parent, int id, string label, string comment)
        {
            return Add(parent, new Property(this, id, label) { Comment = comment, IsHyperLink = true });
        }

        private PropertyEnumerator Add(PropertyEnumerator parent, Property property)
        {
            if (parent == null) _Roots.Add(property);
            else { property.Parent = parent.Property; parent.Property.Children.Add(property); }
            Invalidate();
            return property.Enumerator;
        }

        public void ExpandProperty(PropertyEnumerator enumerator, bool expand)
        {
            enumerator.Property.Expanded = expand;
            PropertyExpanded?.Invoke(this, new PropertyExpandedEventArgs(enumerator, expand));
            Invalidate();
        }

        public PropertyFeel GetRegisteredFeel(string name)
        {
            return _Feels.TryGetValue(name, out PropertyFeel feel) ? feel : null;
        }

        /// <summary>Fits the label column to the longest shown label.</summary>
        public void AdjustLabelColumn()
        {
            if (ColumnsLock || Width == 0) return;
            int widest = VisibleRows().Select(r => TextRenderer.MeasureText(r.Item1.Name, Font).Width + r.Item2 * 10).DefaultIfEmpty(0).Max();
            LabelColumnWidthRatio = Math.Min(0.8, (widest + 8.0) / Width);
            Invalidate();
        }

        /// <summary>What a click on the row's hyperlink does.</summary>
        public void PerformHyperLinkClick(PropertyEnumerator enumerator)
        {
            HyperLinkPropertyClicked?.Invoke(this, new PropertyHyperLinkClickedEventArgs(enumerator));
        }

        /// <summary>What a click on the row's in-place button does.</summary>
        public void PerformButtonClick(PropertyEnumerator enumerator)
        {
            PropertyButtonClicked?.Invoke(this, new PropertyButtonClickedEventArgs(enumerator));
        }

        internal void OnValueChanged(Property property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property.Enumerator));
            Invalidate();
        }

        private IEnumerable<Tuple<Property, int>> VisibleRows()
        {
            var rows = new List<Tuple<Property, int>>();
            void Walk(IEnumerable<Property> properties, int depth)
            {
                foreach (Property p in properties)
                {
                    rows.Add(Tuple.Create(p, depth));
                    if (p.Expanded) Walk(p.Children, depth + 1);
                }
            }
            Walk(_Roots, 0);
            return rows;
        }

        private int LabelWidth => (int)(Width * LabelColumnWidthRatio);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0;
            using (var bold = new Font(Font, FontStyle.Bold))
            using (var link = new Font(Font, FontStyle.Underline))
            {
                foreach (var row in VisibleRows())
                {
                    Property p = row.Item1;
                    int x = row.Item2 * 10 + 2;
                    if (p.IsCategory)
                        TextRenderer.DrawText(e.Graphics, (p.Expanded ? "- " : "+ ") + p.Name, bold, new Point(x, y + 3), ForeColor);
                    else if (p.IsHyperLink)
                        TextRenderer.DrawText(e.Graphics, p.Name, link, new Point(x, y + 3), Color.Blue);
                    else
                    {
                        TextRenderer.DrawText(e.Graphics, p.Name, Font, new Rectangle(x, y + 3, LabelWidth - x, RowHeight - 3), ForeColor, TextFormatFlags.EndEllipsis);
                        TextRenderer.DrawText(e.Graphics, p.Value.DisplayString, Font, new Point(LabelWidth + 4, y + 3),
                            p.Value.ReadOnly ? ReadOnlyForeColor : ForeColor);
                    }
                    using (var pen = new Pen(GridColor.IsEmpty ? SystemColors.ControlLight : GridColor))
                        e.Graphics.DrawLine(pen, 0, y + RowHeight - 1, Width, y + RowHeight - 1);
                    y += RowHeight;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            EndEdit(true);
            _Button.Visible = false;
            var row = VisibleRows().Skip(e.Y / RowHeight).FirstOrDefault();
            if (row == null) return;
            Property p = row.Item1;
            Rectangle valueBounds = new Rectangle(LabelWidth, e.Y / RowHeight * RowHeight, Width - LabelWidth, RowHeight);
            if (p.IsCategory || p.Children.Count > 0 && e.X < LabelWidth) ExpandProperty(p.Enumerator, !p.Expanded);
            else if (p.IsHyperLink) PerformHyperLinkClick(p.Enumerator);
            else if (e.X >= LabelWidth)
            {
                if (p.Feel != null && p.Feel.Name == "button")
                {
                    _Button.Tag = p;
                    _Button.Bounds = new Rectangle(valueBounds.Right - ButtonWidth, valueBounds.Top, ButtonWidth, RowHeight);
                    InPlaceCtrlVisible?.Invoke(this, new InPlaceCtrlVisibleEventArgs(p.Enumerator, _Button));
                    _Button.Visible = true;
                    valueBounds.Width -= ButtonWidth;
                }
                if (!p.Value.ReadOnly)
                {
                    _Editing = p;
                    _Editor.Bounds = valueBounds;
                    _Editor.Text = p.Value.DisplayString;
                    _Editor.Visible = true;
                    _Editor.Focus();
                }
            }
        }

        private void EndEdit(bool commit)
        {
            Property p = _Editing;
            if (p == null) return;
            _Editing = null;
            _Editor.Visible = false;
            if (commit && _Editor.Text != p.Value.DisplayString) p.Value.SetValue(_Editor.Text);
        }
    }

    public class PropertyEnumerator
    {
        internal PropertyEnumerator(Property property) { Property = property; }

        public Property Property { get; }
    }

    public class Property
    {
        internal Property(PropertyGrid grid, int id, string name)
        {
            Grid = grid;
            Id = id;
            Name = name;
            Enumerator = new PropertyEnumerator(this);
        }

        internal PropertyGrid Grid { get; }
        public PropertyEnumerator Enumerator { get; }
        internal bool IsCategory { get; set; }
        internal bool IsHyperLink { get; set; }

        public int Id { get; }
        public string Name { get; }
        public object Tag { get; set; }
        public string Comment { get; set; }
        public PropertyValue Value { get; internal set; }
        public PropertyLook Look { get; set; }
        public PropertyFeel Feel { get; set; }
        public int HeightMultiplier { get; set; } = 1;
        public bool Expanded { get; internal set; } = true;
        public Property Parent { get; internal set; }
        public List<Property> Children { get; } = new List<Property>();
    }

    public class PropertyValue
    {
        private readonly Property _Property;
        private readonly Func<object> _Get;
        private readonly Action<object> _Set;
        private Dictionary<object, string> _DisplayedValues;

        internal PropertyValue(Property property, Func<object> get, Action<object> set, Type type)
        {
            _Property = property;
            _Get = get;
            _Set = set;
            UnderlyingType = type;
        }

        public Type UnderlyingType { get; }
        public bool ReadOnly { get; set; }
        public PropertyValidatorBase Validator { get; set; }

        public object GetValue() => _Get();

        /// <summary>
        /// The text the row shows: the displayed value given for it, else the value's text.
        /// </summary>
        public string DisplayString
        {
            get
            {
                object value = _Get();
                if (value != null && _DisplayedValues != null && _DisplayedValues.TryGetValue(value, out string text)) return text;
                if (value is short hhmm && _Property.Look is PropertyMaskedEditLook) return hhmm.ToString("00:00");
                return value?.ToString() ?? string.Empty;
            }
        }

        /// <summary>
        /// Shows each value of the pairs (value, text, value, text, ...) as its text.
        /// </summary>
        public void ResetDisplayedValues(bool displayedValuesOnly, params object[] valuesAndTexts)
        {
            _DisplayedValues = new Dictionary<object, string>();
            for (int i = 0; i + 1 < valuesAndTexts.Length; i += 2) _DisplayedValues[valuesAndTexts[i]] = valuesAndTexts[i + 1].ToString();
        }

        /// <summary>
        /// Sets the value as the user's edit does: text is converted to the property's type; a
        /// value the validator refuses, or a read-only value, is not set. Returns whether it was set.
        /// </summary>
        public bool SetValue(object value)
        {
            if (ReadOnly) return false;
            if (value is string text && UnderlyingType != typeof(string))
            {
                try { value = TypeDescriptor.GetConverter(UnderlyingType).ConvertFromString(text); }
                catch (Exception) { return false; }
            }
            if (Validator != null && !Validator.Check(value)) return false;
            _Set(value);
            _Property.Grid.OnValueChanged(_Property);
            return true;
        }
    }

    public abstract class PropertyValidatorBase
    {
        public abstract bool Check(object value);
    }

    public class PropertyLook { }

    public class PropertyMultilineEditLook : PropertyLook { }

    public class PropertyMaskedEditLook : PropertyLook
    {
        public PropertyMaskedEditLook(string mask) { Mask = mask; }

        public string Mask { get; }
    }

    public class PropertyFeel
    {
        internal PropertyFeel(string name) { Name = name; }

        public string Name { get; }
    }

    public class PropInPlaceButton : Button
    {
        public string ButtonText
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class PropertyEventArgs : EventArgs
    {
        public PropertyEventArgs(PropertyEnumerator enumerator) { PropertyEnum = enumerator; }

        public PropertyEnumerator PropertyEnum { get; }
    }

    public class PropertyHyperLinkClickedEventArgs : PropertyEventArgs
    {
        public PropertyHyperLinkClickedEventArgs(PropertyEnumerator enumerator) : base(enumerator) { }
    }

    public class PropertyButtonClickedEventArgs : PropertyEventArgs
    {
        public PropertyButtonClickedEventArgs(PropertyEnumerator enumerator) : base(enumerator) { }
    }

    public class PropertyChangedEventArgs : PropertyEventArgs
    {
        public PropertyChangedEventArgs(PropertyEnumerator enumerator) : base(enumerator) { }
    }

    public class PropertyExpandedEventArgs : PropertyEventArgs
    {
        public PropertyExpandedEventArgs(PropertyEnumerator enumerator, bool expanded) : base(enumerator) { Expanded = expanded; }

        public bool Expanded { get; }
    }

    public class InPlaceCtrlVisibleEventArgs : PropertyEventArgs
    {
        public InPlaceCtrlVisibleEventArgs(PropertyEnumerator enumerator, Control inPlaceCtrl) : base(enumerator) { InPlaceCtrl = inPlaceCtrl; }

        public Control InPlaceCtrl { get; }
    }
}
