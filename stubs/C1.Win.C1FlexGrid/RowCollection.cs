// Stand-in for the row collection of ComponentOne's C1FlexGrid (C1.Win.C1FlexGrid.RowCollection and
// Row), a commercial grid control that can't be had here. Only the members 004 calls: a
// non-generic enumerable collection of rows, with Add, Count and the indexer to fill and read it.
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Row
    {
        internal Row(int index)
        {
            Index = index;
        }

        public int Index { get; }

        public object UserData { get; set; }
    }

    public class RowCollection : IEnumerable
    {
        private readonly List<Row> _Rows = new List<Row>();

        public int Count => _Rows.Count;

        public Row this[int index] => _Rows[index];

        public Row Add()
        {
            Row row = new Row(_Rows.Count);
            _Rows.Add(row);
            return row;
        }

        public IEnumerator GetEnumerator()
        {
            return _Rows.GetEnumerator();
        }
    }
}
