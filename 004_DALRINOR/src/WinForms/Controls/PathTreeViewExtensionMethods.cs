/*
 * Turns a grid's row collection into a typed sequence of rows, and wraps a plain or keyed set of
 * path strings as an IPathProvider.
 */
using DALRINOR.Common.PCL.DataStructures;
using C1.Win.C1FlexGrid;
using System.Collections;
using System.Collections.Generic;

namespace DALRINOR.WinForms.Controls
{
    public static class PathTreeViewExtensionMethods
    {
        /// <summary>
        /// Rows are produced lazily, one at a time, as the result is iterated.
        /// </summary>
        public static IEnumerable<Row> AsEnumerable(this RowCollection rowCollection)
        {
            foreach (Row row in rowCollection)
                yield return row;
        }

        public static IPathProvider ToPathProvider(this IDictionary<string, IEnumerable<string>> paths)
        {
            return new SimplePathProvider(paths);
        }
        public static IPathProvider ToPathProvider(this IEnumerable<string> paths)
        {
            return new SimplePathProvider(paths);
        }
    }

    /// <summary>
    /// Each constructor sets only one of the two fields, so whichever of Paths or KeyedPaths was
    /// not supplied returns null.
    /// </summary>
    public class SimplePathProvider : IPathProvider
    {
        private IEnumerable<string> _Paths;
        private IDictionary<string, IEnumerable<string>> _KeyedPaths;

        public SimplePathProvider(IEnumerable<string> paths)
        {
            _Paths = paths;
        }

        /// <summary>
        /// The dictionary is kept by reference, so later changes made by the caller show through
        /// KeyedPaths.
        /// </summary>
        public SimplePathProvider(IDictionary<string, IEnumerable<string>> keyedPaths)
        {
            _KeyedPaths = keyedPaths;
        }

        public IDictionary<string, IEnumerable<string>> KeyedPaths
        {
            get { return _KeyedPaths; }
        }

        public IEnumerable<string> Paths
        {
            get { return _Paths; }
        }
    }
}
