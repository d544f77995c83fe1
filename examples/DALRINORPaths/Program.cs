// 004 example: path providers for a path tree, and the rows of a (stand-in) FlexGrid through LINQ.
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using DALRINOR.WinForms.Controls;

static class Program
{
    static void Main()
    {
        // On a dictionary, ToPathProvider keeps each key with its paths, read back through
        // KeyedPaths; on a plain sequence it gives Paths only.
        var keyed = new Dictionary<string, IEnumerable<string>> { ["Signs"] = new[] { @"Signs\Stop", @"Signs\Yield" } }.ToPathProvider();
        foreach (var pair in keyed.KeyedPaths)
            Console.WriteLine(pair.Key + ": " + string.Join(", ", pair.Value));
        Console.WriteLine("Plain: " + string.Join(", ", new[] { @"Roads\Main" }.ToPathProvider().Paths));

        var rows = new RowCollection();
        // Add returns the new row, and its UserData holds the title, so every UserData is a
        // string.
        foreach (string title in new[] { "Stop", "Yield", "Speed" })
            rows.Add().UserData = title;
        // AsEnumerable lets LINQ filter the rows. StartsWith is case-sensitive, so Stop and Speed
        // match but Yield does not, each printed as Index=title.
        Console.WriteLine("Rows with 'S': " + string.Join(", ", rows.AsEnumerable().Where(r => ((string)r.UserData).StartsWith("S")).Select(r => r.Index + "=" + r.UserData)));
    }
}
