// Stand-in for VisualHint SmartPropertyGrid (commercial, not available): a row of the grid
// (category, property, hyperlink) and the enumerator that walks the rows. Only the members that
// 006, 016 and 019 call.
using System.Collections.Generic;
using System.Drawing;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// Rows form a tree: Children and Parent link them, and Depth counts ancestors (0 for a root).
    /// Setting ForeColor redraws the grid. A PropertyEnumerator wraps one row. MoveNext looks the
    /// row up in the grid's full depth-first list, which includes collapsed rows, and gives null
    /// after the last row or when the enumerator holds no row. Two enumerators are equal when they
    /// hold the same row, so one holding no row still differs from a null reference.
    /// </summary>
    public class Property
    {
        internal readonly List<Property> Children = new List<Property>();
        internal Property Parent;
        internal bool Expanded = true;
        internal bool IsCategory;
        internal bool IsHyperLink;
        internal System.Drawing.Design.UITypeEditor Editor;
        private readonly PropertyGrid _Grid;
        private Color _ForeColor = SystemColors.ControlText;

        internal Property(PropertyGrid grid, int id, string displayName, PropertyValue value)
        {
            _Grid = grid;
            Id = id;
            DisplayName = displayName;
            Value = value;
        }

        public int Id { get; private set; }

        public string DisplayName { get; set; }

        public string Comment { get; set; }

        public object Tag { get; set; }

        public PropertyValue Value { get; private set; }

        public PropertyLook Look { get; set; }

        public PropertyFeel Feel { get; set; }

        public int HeightMultiplier { get; set; } = 1;

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; _Grid.Invalidate(true); }
        }

        internal int Depth
        {
            get { return Parent == null ? 0 : Parent.Depth + 1; }
        }
    }

    /// <summary>Points at one row; rows are walked depth first.</summary>
    public class PropertyEnumerator
    {
        private readonly PropertyGrid _Grid;
        private readonly Property _Node;

        internal PropertyEnumerator(PropertyGrid grid, Property node)
        {
            _Grid = grid;
            _Node = node;
        }

        public Property Property
        {
            get { return _Node; }
        }

        public bool HasParent
        {
            get { return _Node != null && _Node.Parent != null; }
        }

        public PropertyEnumerator Parent
        {
            get { return new PropertyEnumerator(_Grid, _Node == null ? null : _Node.Parent); }
        }

        /// <summary>The next row, depth first, or null after the last one.</summary>
        public PropertyEnumerator MoveNext()
        {
            List<Property> all = _Grid.AllProperties();
            int index = all.IndexOf(_Node);
            return index >= 0 && index + 1 < all.Count ? new PropertyEnumerator(_Grid, all[index + 1]) : null;
        }

        public override bool Equals(object obj)
        {
            PropertyEnumerator other = obj as PropertyEnumerator;
            return other != null && other._Node == _Node;
        }

        public override int GetHashCode()
        {
            return _Node == null ? 0 : _Node.GetHashCode();
        }

        public static bool operator ==(PropertyEnumerator a, PropertyEnumerator b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(PropertyEnumerator a, PropertyEnumerator b)
        {
            return !(a == b);
        }
    }
}
