using System;
using System.Globalization;
using System.Threading;
using LorlaRel.NDK;
using Xunit;
using Rtl = LorlaRel.RTL.__Global;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class RuntimeTests
    {
        [Fact]
        public void PointIsReadBackFromTheKitsMemoryStream()
        {
            var ms = new DRAROVEL_MemoryStream();
            double x = 12.5, y = -3.25;
            ms.Write(ref x, 8);
            ms.Write(ref y, 8);
            ms.Position = 0;
            var p = new DRAROVEL_Point();
            Assert.Equal(16, p.Read(ms));
            Assert.Equal(12.5, p.X);
            Assert.Equal(-3.25, p.Y);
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

        [Fact]
        public void NumbersConvertWithTheDotWhateverTheCulture()
        {
            var old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1234.5, Ndk.DotStrToFloat(" 1234.5 "));
                Assert.Equal("0.1", Ndk.DotFloatToStr(0.1));
                Assert.Throws<FormatException>(() => Ndk.DotStrToFloat("1,5"));
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
            Assert.Equal(-42, Rtl.StrToInt(" -42 "));
            Assert.Equal(255, Rtl.StrToInt("$FF"));
            Assert.Equal(7, Rtl.StrToIntDef("x7", 7));
            Assert.Throws<FormatException>(() => Rtl.StrToInt("4.2"));
        }

        [Fact]
        public void FormatFollowsDelphiSpecifiers()
        {
            Assert.Equal("  7|007|FF|ab   |100%", Rtl.Format("%3d|%.3d|%x|%-5s|%d%%", new object[] { 7, 7, 255, "ab", 100 }));
            Assert.Equal("b a", Rtl.Format("%1:s %0:s", new object[] { "a", "b" }));
        }

        [Fact]
        public void RoundingIsHalfToEvenAndTruncTowardsZero()
        {
            Assert.Equal(2, Rtl.Round(2.5));
            Assert.Equal(4, Rtl.Round(3.5));
            Assert.Equal(-2, Rtl.Round(-2.5));
            Assert.Equal(-2, Rtl.Trunc(-2.9));
            Assert.Equal(-3, Rtl.Floor(-2.1));
            Assert.Equal(1.23, Rtl.RoundTo(1.2345, -2), 10);
        }

        [Fact]
        public void StringsAreIndexedFromStringFirstAndCopyClips()
        {
            Assert.Equal(0, Rtl.StringFirst());
            Assert.Equal(-1, Rtl.Pos("z", "abc"));
            Assert.Equal(1, Rtl.Pos("bc", "abc"));
            Assert.Equal("bc", Rtl.Copy("abc", 1, 10));
            Assert.Equal("", Rtl.Copy("abc", 5, 1));
            var all = new SetTypes.Set<LorlaRel.RTL.TReplaceFlag>(new byte[] { 3 });
            Assert.Equal("x-y-z", Rtl.StringReplace("xAyaz", "a", "-", all));
            Assert.Equal("xAy-z", Rtl.StringReplace("xAyaz", "a", "-", new SetTypes.Set<LorlaRel.RTL.TReplaceFlag>(new byte[0])));
        }

        [Fact]
        public void ListsSetsAndArraysKeepDelphiRules()
        {
            var l = new LorlaRel.RTL.TList<int> { 1, 2, 3 };
            l.Exchange(0, 2);
            l.Delete(1);
            Assert.Equal(new[] { 3, 1 }, l.ToArray());
            var d = new LorlaRel.RTL.TDictionary<string, int>();
            d.AddOrSetValue("a", 1);
            d.AddOrSetValue("a", 2);
            Assert.Equal(2, d["a"]);
            Assert.Throws<ArgumentException>(() => d.Add("a", 3));
            int[] arr = { 1, 2 };
            Rtl.SetLength(ref arr, 3);
            Assert.Equal(new[] { 1, 2, 0 }, arr);
            var letters = new SetTypes.Set<char>(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 254, 255, 255, 135, 254, 255, 255, 7 });
            Assert.True(Ndk.CharInSet('Q', letters));
            Assert.True(Ndk.CharInSet('_', letters));
            Assert.False(Ndk.CharInSet('1', letters));
        }
    }
}
