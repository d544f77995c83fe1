/*
 * Checks three runtime helpers of the kit: a point read back from a memory stream, set inclusion
 * through the comparison operators, and line reading from a file stream across both line ends.
 */
using LorlaRel.NDK;
using Xunit;

namespace Tests.LorlaRelNDK
{
    public class RuntimeTests
    {
        [Fact]
        public void PointIsReadBackFromTheKitsMemoryStream()
        {
            var ms = new DRAROVEL_MemoryStream();
            double x = 12.5, y = -3.25;
            // Each double takes 8 bytes, so X then Y fill 16 bytes. The stream is rewound before
            // Read, which returns the 16 bytes it consumed.
            ms.Write(ref x, 8);
            ms.Write(ref y, 8);
            ms.Position = 0;
            var p = new DRAROVEL_Point();
            Assert.Equal(16, p.Read(ms));
            Assert.Equal(12.5, p.X);
            Assert.Equal(-3.25, p.Y);
        }

        [Fact]
        public void SetInclusionHoldsFromTheSupersetSide()
        {
            SetTypes.Set<int> big = SetTypes.Set<int>.FromData(1, 2, 9), small = SetTypes.Set<int>.FromData(2);
            Assert.True(big >= small && small <= big);
            Assert.False(small >= big || big <= small);
        }

        [Fact]
        public void LinesWrittenToAFileAreReadBackWhateverTheLineEnd()
        {
            string path = System.IO.Path.GetTempFileName();
            try
            {
                using (var w = new DRAROVEL_FileStream(path, 0x01))
                {
                    w.WriteLine("first");
                    // After "first", a lone CR ends "2" and a lone LF ends "3", so three lines
                    // come back and the stream is then at its end.
                    var tail = new byte[] { (byte)'2', 13, (byte)'3', 10 };
                    w.WriteBytes(tail);
                }
                using (var r = new DRAROVEL_FileStream(path, 0x00))
                {
                    Assert.Equal("first", r.ReadLine());
                    Assert.Equal("2", r.ReadLine());
                    Assert.Equal("3", r.ReadLine());
                    Assert.True(r.Eof());
                }
            }
            finally { System.IO.File.Delete(path); }
        }
    }
}
