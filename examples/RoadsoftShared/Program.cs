// 018 example: PR road numbers, unit conversions, percent of segment and the LDC temp folders.
using System;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Roadsoft.Shared.OM;

static class Program
{
    static void Main()
    {
        PR pr = 100034;
        pr.Name = "Main St";
        Console.WriteLine("PR: " + pr + " (number " + (int)pr + ")");
        Console.WriteLine("2640 ft = " + SharedUtils.Convert.Feet.ToMiles(2640) + " mi; 1 mi = " + SharedUtils.Convert.Miles.ToMeters(1m) + " m");
        Console.WriteLine("MP 1.5 on 1.0-3.0: " + SharedUtils.PercentOfSegment(1.0, 3.0, 1.5));
        Console.WriteLine("Export folder: " + SharedUtils.CreateTempDirectoryForLDCImportsAndExports(SharedUtils.LDCImportExportStep.LDCExport));
    }
}
