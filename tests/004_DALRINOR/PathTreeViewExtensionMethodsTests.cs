/*
 * Checks two extension helpers. ToPathProvider wraps either a plain list or a keyed dictionary of
 * paths and leaves the other property null. AsEnumerable over a C1FlexGrid RowCollection yields
 * rows in order when iterated.
 */
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using DALRINOR.WinForms.Controls;
using Xunit;

namespace Tests.DALRINOR
{
    public class PathTreeViewExtensionMethodsTests
    {
        [Fact]
        public void PathProvidersHoldPlainOrKeyedPaths()
        {
            var paths = new List<string> { @"a\b", @"a\c" };
            var plain = paths.ToPathProvider();
            // A path added after the call still appears, so the provider holds the list itself,
            // not a snapshot.
            paths.Add(@"d\e");
            Assert.Equal(new[] { @"a\b", @"a\c", @"d\e" }, plain.Paths);
            Assert.Null(plain.KeyedPaths);

            var keyed = new Dictionary<string, IEnumerable<string>> { ["Roads"] = new[] { @"x\y" } }.ToPathProvider();
            Assert.Equal(new[] { @"x\y" }, keyed.KeyedPaths["Roads"]);
            Assert.Null(keyed.Paths);
        }

        [Fact]
        public void FlexGridRowsEnumerateLazilyInOrder()
        {
            var rows = new RowCollection();
            rows.Add().UserData = "first";
            IEnumerable<Row> enumerable = rows.AsEnumerable();
            // A row added after AsEnumerable still appears, so rows are read only when the
            // sequence is iterated.
            rows.Add().UserData = "second";
            Assert.Equal(new object[] { "first", "second" }, enumerable.Select(r => r.UserData).ToArray());
        }
    }
}
