/*
 * Checks the shared helpers: road numbers that compare by number, unit conversions with their
 * rounding, a position as a share of a segment, and the temp folder an import or export step gets.
 */
using System.IO;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Roadsoft.Shared.OM;
using Xunit;

namespace Tests.RoadsoftShared
{
    public class SharedUtilsTests
    {
        [Fact]
        public void PRRoadNumbersCompareAndPrintByNumber()
        {
            PR pr = 100034;
            pr.Name = "Main St";
            // Equality goes by the number alone and ignores the name. A null PR casts to
            // NULL_PRNo.
            Assert.True(pr == new PR(100034, "Other"));
            Assert.Equal(100034, (int)pr);
            Assert.Equal("100034 : Main St", pr.ToString());
            Assert.Equal(PR.NULL_PRNo, (int)(PR)null);
            Assert.Equal(string.Empty, PR.Empty.ToString());
        }

        [Fact]
        public void UnitsConvert()
        {
            // Each conversion rounds its own way: 1 mile is 1609.3 m, and 1 km is 0.621 miles or
            // 3281 feet. 2640 ft is half of 5280, so 0.5 miles.
            Assert.Equal(0.5m, SharedUtils.Convert.Feet.ToMiles(2640));
            Assert.Equal(2640, SharedUtils.Convert.Miles.ToFeet(0.5m));
            Assert.Equal(1609.3m, SharedUtils.Convert.Miles.ToMeters(1m));
            Assert.Equal(1.000m, SharedUtils.Convert.Meters.ToMiles(1609.344m));
            Assert.Equal(0.621m, SharedUtils.Convert.Kilometers.ToMiles(1m));
            Assert.Equal(3281, SharedUtils.Convert.Kilometers.ToFeet(1m));
            Assert.Equal(254m, decimal.Round(SharedUtils.Convert.Inches.ToMillimeters(10m), 3));
        }

        [Fact]
        public void PercentOfSegment()
        {
            // (1.5 - 1)/(3 - 1) = 0.25. A value past the end is not clamped, so 4.0 gives (4 -
            // 1)/2 = 1.5.
            Assert.Equal(0.25, SharedUtils.PercentOfSegment(1.0, 3.0, 1.5));
            Assert.Equal(1.5, SharedUtils.PercentOfSegment(1.0, 3.0, 4.0));
        }

        [Fact]
        public void TempFolderForAStepIsMadeEmpty()
        {
            string path = SharedUtils.CreateTempDirectoryForLDCImportsAndExports(SharedUtils.LDCImportExportStep.MobileLDCExport);
            File.WriteAllText(Path.Combine(path, "old.txt"), "x");
            // A second call for the same step returns the same path with the earlier file removed.
            Assert.Equal(path, SharedUtils.CreateTempDirectoryForLDCImportsAndExports(SharedUtils.LDCImportExportStep.MobileLDCExport));
            Assert.Equal(Path.Combine(Path.GetTempPath(), "LDC", "MobileLDCExport"), path);
            Assert.Empty(Directory.GetFiles(path));
        }
    }
}
