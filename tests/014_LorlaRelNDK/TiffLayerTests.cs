/*
 * Writes small TIFF files byte by byte into the temp directory, opens each one as a
 * DRAROVEL_LayerTIFF and checks what the layer reports: size, extent, bitmap pixels, raw colour
 * and alpha lines, float grid values and the coordinate system taken from GeoTIFF keys. WriteTiff
 * lays out one IFD and one strip, WriteTiledTiff lays out four 2 x 2 tiles, and PackBits and
 * Deflate compress the pixel data they are given. Each test compares against values traced by hand
 * from those bytes. Open sets a path and a fresh viewer before opening the layer. The files are
 * not deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Imaging;
using LorlaRel.NDK;
using Xunit;

namespace Tests.LorlaRelNDK
{
    public class TiffLayerTests
    {
        // A TIFF of one strip, little-endian unless _bigEndian: the tags are (tag, type, count, value) with
        // SHORT = 3, LONG = 4, DOUBLE = 12; values that do not fit in an entry follow the IFD.
        static string WriteTiff(int _width, int _height, int _samples, int _compression, byte[] _strip, double[] _tie = null,
            double[] _scale = null, int _bits = 8, int _format = 1, bool _bigEndian = false, ushort[] _geoKeys = null, ushort[] _colorMap = null)
        {
            // BitConverter gives the machine's byte order; on a little-endian machine, reversing
            // each value gives the 'MM' layout, so every multi-byte value written goes through
            // this.
            Func<byte[], byte[]> order = x => { if (_bigEndian) Array.Reverse(x); return x; };
            Func<ushort[], byte[]> shorts = a => { var m = new MemoryStream(); foreach (var v in a) m.Write(order(BitConverter.GetBytes(v)), 0, 2); return m.ToArray(); };
            Func<uint, byte[]> lng = v => order(BitConverter.GetBytes(v));
            Func<double[], byte[]> doubles = a => { var m = new MemoryStream(); foreach (var v in a) m.Write(order(BitConverter.GetBytes(v)), 0, 8); return m.ToArray(); };
            var tags = new List<Tuple<ushort, ushort, uint, byte[]>>();
            Action<ushort, ushort, uint, byte[]> add = (t, ty, c, v) => tags.Add(Tuple.Create(t, ty, c, v));
            // BitsPerSample holds one count per sample; with three samples it takes six bytes and
            // so moves out of the entry into the extra area.
            var bits = new ushort[_samples]; for (int i = 0; i < _samples; i++) bits[i] = (ushort)_bits;
            add(256, 3, 1, shorts(new[] { (ushort)_width }));
            add(257, 3, 1, shorts(new[] { (ushort)_height }));
            add(258, 3, (uint)_samples, shorts(bits));
            add(259, 3, 1, shorts(new[] { (ushort)_compression }));
            // Photometric 2 is RGB for three or four samples, 3 is a palette when a colour map is
            // given, and otherwise it is 1, grey with 0 as black.
            add(262, 3, 1, shorts(new[] { (ushort)(_samples >= 3 ? 2 : _colorMap != null ? 3 : 1) }));
            add(273, 4, 1, null);                                     // the strip's offset, set below
            add(277, 3, 1, shorts(new[] { (ushort)_samples }));
            // RowsPerStrip equals the height, so the whole image is the single strip whose offset
            // and byte count are tags 273 and 279.
            add(278, 3, 1, shorts(new[] { (ushort)_height }));
            add(279, 4, 1, lng((uint)_strip.Length));
            // Tags are added in ascending number, the order TIFF requires in an IFD, so any new
            // tag must go in its place in this sequence.
            if (_colorMap != null) add(320, 3, (uint)_colorMap.Length, shorts(_colorMap));
            if (_samples == 4) add(338, 3, 1, shorts(new ushort[] { 2 }));    // unassociated alpha
            // SampleFormat is written only when it is not 1 (unsigned integer); the float grid
            // tests pass 3 with 32 bits.
            if (_format != 1) add(339, 3, 1, shorts(new[] { (ushort)_format }));
            // The GeoTIFF pixel scale, tie point and key directory follow; their DOUBLE and SHORT
            // arrays are longer than four bytes, so they land in the extra area.
            if (_scale != null) add(33550, 12, (uint)_scale.Length, doubles(_scale));
            if (_tie != null) add(33922, 12, (uint)_tie.Length, doubles(_tie));
            if (_geoKeys != null) add(34735, 3, (uint)_geoKeys.Length, shorts(_geoKeys));

            // next is where the extra values begin: 8 header bytes, the 2-byte entry count, 12
            // bytes per entry and the 4-byte end link. For the grey test's 11 tags that is 146,
            // and its 24-byte scale and 48-byte tie point put the strip at 218.
            long next = 8 + 2 + tags.Count * 12 + 4, stripOffset = next;
            // The strip-offset entry still has a null value here and is skipped; every value over
            // four bytes is counted, in the same order and sizes in which it is written below.
            foreach (var t in tags) if (t.Item4 != null && t.Item4.Length > 4) stripOffset += t.Item4.Length;
            var file = new MemoryStream();
            var extra = new MemoryStream();
            Action<byte[]> put = x => file.Write(x, 0, x.Length);
            // 'II' (73) marks little-endian and 'MM' (77) marks big-endian.
            put(_bigEndian ? new byte[] { 77, 77 } : new byte[] { 73, 73 });
            // The magic number 42 comes first, then the first IFD at offset 8 (right after the
            // header), then the entry count.
            put(shorts(new ushort[] { 42 })); put(lng(8)); put(shorts(new[] { (ushort)tags.Count }));
            foreach (var t in tags)
            {
                put(shorts(new[] { t.Item1, t.Item2 })); put(lng(t.Item3));
                // The strip offset gets its value only here, from the sum computed above.
                byte[] v = t.Item1 == 273 ? lng((uint)stripOffset) : t.Item4;
                // A long value is stored at the next free place in the extra area and its entry
                // holds that offset; a short value is copied into the four-byte field from its
                // start and padded with zeros.
                if (v.Length > 4) { put(lng((uint)(next + extra.Length))); extra.Write(v, 0, v.Length); }
                else { var p = new byte[4]; v.CopyTo(p, 0); put(p); }
            }
            // The zero link ends the IFD chain; the extra area and then the strip must follow in
            // exactly this order for the offsets computed above to hold.
            put(lng(0)); put(extra.ToArray()); put(_strip);
            string path = Path.Combine(Path.GetTempPath(), "tiff" + Guid.NewGuid().ToString("N") + ".tif");
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        // A 4 x 4 grey (or RGB, _samples 3) TIFF in four PackBits (or uncompressed, _compression 1) tiles of 2 x 2;
        // tile k holds 10k, 10k+1, ... in order (times 100 when _bits is 16).
        static string WriteTiledTiff(int _samples = 1, int _bits = 8, int _compression = 32773)
        {
            // The tags here are fixed (tag, type, count, value) rows written little-endian.
            // TileWidth 322 and TileLength 323 are 2, and TileOffsets 324 and TileByteCounts 325
            // each hold four LONGs (16 bytes), so their entries point outside the IFD.
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            var tags = new uint[][] { new uint[] { 256, 3, 1, 4 }, new uint[] { 257, 3, 1, 4 }, new uint[] { 258, 3, 1, (uint)_bits },
                new uint[] { 259, 3, 1, (uint)_compression }, new uint[] { 262, 3, 1, _samples == 3 ? 2u : 1 }, new uint[] { 277, 3, 1, (uint)_samples }, new uint[] { 322, 3, 1, 2 },
                new uint[] { 323, 3, 1, 2 }, new uint[] { 324, 4, 4, 0 }, new uint[] { 325, 4, 4, 0 } };
            // With ten tags the IFD ends at 8 + 2 + 120 + 4 = 134, where the four tile offsets
            // start; the byte counts follow at 150 and the tile data at 166.
            uint offsets = (uint)(8 + 2 + tags.Length * 12 + 4), counts = offsets + 16, data = offsets + 32;
            w.Write((byte)'I'); w.Write((byte)'I'); w.Write((ushort)42); w.Write(8u); w.Write((ushort)tags.Length);
            foreach (var t in tags)
            {
                w.Write((ushort)t[0]); w.Write((ushort)t[1]); w.Write(t[2]);
                // A SHORT value written as a four-byte little-endian uint lands in the first two
                // bytes of the field, as the TIFF entry layout requires.
                w.Write(t[0] == 324 ? offsets : t[0] == 325 ? counts : t[3]);
            }
            w.Write(0u);
            // Each tile is 4 pixels times the samples times the bytes per sample, plus one count
            // byte for PackBits, since every tile here fits a single literal run; RGB at 16 bits
            // gives 4 * 3 * 2 + 1 = 25.
            uint size = 4 * (uint)_samples * (uint)_bits / 8 + (_compression == 1 ? 0u : 1);
            for (uint k = 0; k < 4; k++) w.Write(data + size * k);
            for (int k = 0; k < 4; k++) w.Write(size);
            // Tiles go in row order, with 0 and 1 on top and 2 and 3 below, each holding its
            // pixels row by row; for grey, tile 0 is 0, 1 over 2, 3, and tile 1 is 10, 11 over 12,
            // 13.
            for (int k = 0; k < 4; k++)
            {
                var tile = new byte[4 * _samples * _bits / 8];
                for (int i = 0; i < 4 * _samples; i++)
                    if (_bits == 8) tile[i] = (byte)(10 * k + i); else BitConverter.GetBytes((ushort)(100 * (10 * k + i))).CopyTo(tile, 2 * i);
                w.Write(_compression == 1 ? tile : PackBits(tile));
            }
            string path = Path.Combine(Path.GetTempPath(), "tiff" + Guid.NewGuid().ToString("N") + ".tif");
            File.WriteAllBytes(path, m.ToArray());
            return path;
        }

        /// <summary>
        /// Each run starts with n - 1 in the range 0..127, meaning the next n bytes are copied as
        /// they are; an empty input gives an empty output.
        /// </summary>
        static byte[] PackBits(byte[] _raw)
        {   // literal runs of at most 128 bytes
            var m = new MemoryStream();
            for (int i = 0; i < _raw.Length; i += 128)
            {
                int n = Math.Min(128, _raw.Length - i);
                m.WriteByte((byte)(n - 1)); m.Write(_raw, i, n);
            }
            return m.ToArray();
        }

        static byte[] Deflate(byte[] _raw)
        {   // a zlib stream: header, deflate data (the adler sum is not read)
            var m = new MemoryStream();
            m.WriteByte(0x78); m.WriteByte(0x9C);
            // The DeflateStream must be disposed to flush its last block before ToArray, and
            // leaving m open keeps it readable afterwards.
            using (var d = new DeflateStream(m, CompressionMode.Compress, true)) d.Write(_raw, 0, _raw.Length);
            return m.ToArray();
        }

        /// <summary>
        /// Pixel i holds 10 * i, so a 5 x 3 grid runs from 0 to 140 row by row; past 26 pixels the
        /// byte cast wraps.
        /// </summary>
        static byte[] Grey(int _w, int _h) { var b = new byte[_w * _h]; for (int i = 0; i < b.Length; i++) b[i] = (byte)(10 * i); return b; }

        /// <summary>
        /// Path and Viewer are set before Open, and each call makes a new layer and a new viewer.
        /// </summary>
        static DRAROVEL_LayerTIFF Open(string _path)
        {
            var l = new DRAROVEL_LayerTIFF();
            l.Path = _path;
            l.Viewer = new DRAROVEL_Viewer();
            l.Open();
            return l;
        }

        [Fact]
        public void GreyTiffOpensWithItsSizeExtentAndPixels()
        {
            // The tie point maps raster (0,0) to (100, 200) and each pixel is 2 by 2, so X runs
            // from 100 to 100 + 5 * 2 = 110 and Y from 200 down to 200 - 3 * 2 = 194. Pixel (1,1)
            // is index 6, grey 60, and pixel (4,2) is index 14, grey 140.
            var l = Open(WriteTiff(5, 3, 1, 1, Grey(5, 3), new double[] { 0, 0, 0, 100, 200, 0 }, new double[] { 2, 2, 0 }));
            Assert.Equal(5, l.BitWidth);
            Assert.Equal(3, l.BitHeight);
            Assert.Equal(100, l.Extent.XMin); Assert.Equal(110, l.Extent.XMax);
            Assert.Equal(194, l.Extent.YMin); Assert.Equal(200, l.Extent.YMax);
            using (var bmp = new Bitmap(5, 3, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                Assert.Equal(Color.FromArgb(60, 60, 60).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.FromArgb(140, 140, 140).ToArgb(), bmp.GetPixel(4, 2).ToArgb());
            }
        }

        [Theory]
        [InlineData(32773)]   // PackBits
        [InlineData(8)]       // Deflate
        public void CompressedRgbTiffGivesItsPixels(int _compression)
        {
            // Four RGB pixels in row order, each stored as red, green, blue as the file holds
            // them; the same bytes are compressed either way.
            var rgb = new byte[] { 200, 10, 20, 10, 200, 20, 10, 20, 200, 100, 100, 100 };
            byte[] strip = _compression == 8 ? Deflate(rgb) : PackBits(rgb);
            var l = Open(WriteTiff(2, 2, 3, _compression, strip));
            Assert.Equal(2, l.BitWidth);
            using (var bmp = new Bitmap(2, 2, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                Assert.Equal(Color.FromArgb(200, 10, 20).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(10, 200, 20).ToArgb(), bmp.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.FromArgb(10, 20, 200).ToArgb(), bmp.GetPixel(0, 1).ToArgb());
            }
        }

        [Fact]
        public void PaletteTiffGivesTheColoursOfItsMap()
        {
            var map = new ushort[3 * 256];                 // red, then green, then blue, 16 bits each
            // Each entry is the 8-bit colour times 257, its 16-bit form; index 0 stays black, and
            // the two pixels use indices 1 and 2.
            map[1] = 200 * 257; map[256 + 1] = 100 * 257; map[512 + 1] = 50 * 257;
            map[2] = 10 * 257; map[256 + 2] = 20 * 257; map[512 + 2] = 30 * 257;
            var l = Open(WriteTiff(2, 1, 1, 1, new byte[] { 1, 2 }, _colorMap: map));
            using (var bmp = new Bitmap(2, 1, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), bmp.GetPixel(1, 0).ToArgb());
            }
        }

        // The fourth sample of an RGBA pixel leaves the colour line and goes to the alpha line.
        [Fact]
        public void RgbaTiffKeepsItsAlphaApart()
        {
            // Four samples per pixel bring in the ExtraSamples tag; row 0 holds the first two
            // pixels, with alphas 255 and 128.
            var rgba = new byte[] { 200, 10, 20, 255, 10, 200, 20, 128, 10, 20, 200, 0, 100, 100, 100, 50 };
            var l = Open(WriteTiff(2, 2, 4, 8, Deflate(rgba)));
            Assert.Equal(4, l.BandsCount);
            var line = new byte[6];
            // The six bytes asked for are row 0's two pixels, (200, 10, 20) and (10, 200, 20),
            // each reversed to blue, green, red.
            l.getLine(ref line, 0, 0, 0, 6);
            Assert.Equal(new byte[] { 20, 10, 200, 20, 200, 10 }, line);     // blue first
            Assert.Equal(new byte[] { 255, 128 }, l.lineAlphaBuffer);
        }

        // Each line of a tiled page comes from the tiles across it, each decoded on its own.
        [Fact]
        public void CompressedTiledTiffGivesEachTilesPixels()
        {
            var l = Open(WriteTiledTiff());
            var line = new byte[4];
            // Row 1 is the lower row of tiles 0 and 1, giving 2, 3 then 12, 13; row 2 is the upper
            // row of tiles 2 and 3, giving 20, 21 then 30, 31.
            l.getLine(ref line, 0, 1, 0, 4);
            Assert.Equal(new byte[] { 2, 3, 12, 13 }, line);
            l.getLine(ref line, 0, 2, 0, 4);
            Assert.Equal(new byte[] { 20, 21, 30, 31 }, line);
        }

        [Fact]
        public void CompressedTiledRgbTiffGivesEachTilesPixels()
        {
            var l = Open(WriteTiledTiff(3));
            var line = new byte[12];
            // Row 1 of tile 0 is pixels (6,7,8) and (9,10,11), and row 1 of tile 1 is (16,17,18)
            // and (19,20,21); each triple comes back reversed.
            l.getLine(ref line, 0, 1, 0, 12);
            Assert.Equal(new byte[] { 8, 7, 6, 11, 10, 9, 18, 17, 16, 21, 20, 19 }, line);     // blue first
        }

        // 16-bit samples are stretched by the largest (4100 becomes 255), so 100 s gives s * 255 / 41.
        [Theory]
        [InlineData(1)]
        [InlineData(32773)]   // PackBits
        public void TiledRgb16TiffGivesEachTilesPixels(int _compression)
        {
            var l = Open(WriteTiledTiff(3, 16, _compression));
            using (var bmp = new Bitmap(4, 4, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                // Pixel (0,1) is tile 0's lower left, with samples 6, 7, 8; (3,1) is tile 1's
                // lower right, 19, 20, 21; (2,2) is tile 3's upper left, 30, 31, 32. Integer
                // division gives, for example, 6 * 255 / 41 = 37.
                Assert.Equal(Color.FromArgb(6 * 255 / 41, 7 * 255 / 41, 8 * 255 / 41).ToArgb(), bmp.GetPixel(0, 1).ToArgb());
                Assert.Equal(Color.FromArgb(19 * 255 / 41, 20 * 255 / 41, 21 * 255 / 41).ToArgb(), bmp.GetPixel(3, 1).ToArgb());
                Assert.Equal(Color.FromArgb(30 * 255 / 41, 31 * 255 / 41, 32 * 255 / 41).ToArgb(), bmp.GetPixel(2, 2).ToArgb());
            }
        }

        // Dormant frees the stream and the decoders; the next read opens them again.
        [Fact]
        public void CompressedTiffReadsAgainAfterDormant()
        {
            var l = Open(WriteTiff(5, 3, 1, 32773, PackBits(Grey(5, 3))));
            // Dormant comes straight after Open, so the read below is the first one and has to
            // reopen the file and the PackBits decoding itself.
            l.Dormant();
            using (var bmp = new Bitmap(5, 3, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                Assert.Equal(Color.FromArgb(60, 60, 60).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(8)]       // Deflate
        public void FloatGridTiffGivesItsValues(int _compression)
        {
            // Six floats, 3 by 2, are copied in the machine's byte order, which matches the
            // little-endian header on a little-endian machine; 32 bits with SampleFormat 3 makes
            // the layer a float grid.
            var values = new float[] { 1.5f, 2.5f, 3.5f, 4f, 5f, 6f };
            var bytes = new byte[24];
            Buffer.BlockCopy(values, 0, bytes, 0, 24);
            var l = Open(WriteTiff(3, 2, 1, _compression, _compression == 8 ? Deflate(bytes) : bytes, null, null, 32, 3));
            Assert.True(l.IsGridImage);
            var line = new float[3];
            // Row 1 read from column 0 gives the second row's three values, 4, 5 and 6, and
            // returns the count 3.
            Assert.Equal(3, l.ReadGridLine(ref line, 1, 0, 3));
            Assert.Equal(new float[] { 4f, 5f, 6f }, line);
            l.Dormant();                  // as when another pixel layer of the viewer paints
            Assert.Equal(3, l.ReadGridLine(ref line, 0, 0, 3));
            Assert.Equal(new float[] { 1.5f, 2.5f, 3.5f }, line);
        }

        // Opening a float grid finds its minimum and maximum (0 and 255 here) whether its values rise or fall,
        // and it paints the grey ramp of its values over them.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FloatGridTiffPaintsTheGreysOfItsValues(bool _falling)
        {
            // With values from 0 to 255 the ramp maps each value to the same grey. Rising, 51 sits
            // at row 0, column 1 and 204 at row 1, column 1; reversing the array swaps those rows.
            var values = new float[] { 0f, 51f, 102f, 153f, 204f, 255f };
            if (_falling) Array.Reverse(values);
            var bytes = new byte[24];
            Buffer.BlockCopy(values, 0, bytes, 0, 24);
            var l = Open(WriteTiff(3, 2, 1, 1, bytes, null, null, 32, 3));
            Assert.Equal(0, l.MinHeight);
            Assert.Equal(255, l.MaxHeight);
            using (var bmp = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                Assert.Equal(Color.FromArgb(51, 51, 51).ToArgb(), bmp.GetPixel(1, _falling ? 1 : 0).ToArgb());
                Assert.Equal(Color.FromArgb(204, 204, 204).ToArgb(), bmp.GetPixel(1, _falling ? 0 : 1).ToArgb());
            }
        }

        // Open samples the rows whole; a read of that row from a later column still gives that column's values.
        [Fact]
        public void FloatGridTiffReadsFromALaterColumnAfterOpen()
        {
            var values = new float[20];
            // Values rise by 0.5 from 1704.25, so column 16 holds 1704.25 + 8 = 1712.25 and the
            // next two hold 1712.75 and 1713.25; all are exact in float.
            for (int i = 0; i < 20; i++) values[i] = 1704.25f + 0.5f * i;
            var bytes = new byte[80];
            Buffer.BlockCopy(values, 0, bytes, 0, 80);
            var l = Open(WriteTiff(20, 1, 1, 1, bytes, null, null, 32, 3));
            var line = new float[3];
            Assert.Equal(3, l.ReadGridLine(ref line, 0, 16, 3));
            Assert.Equal(new float[] { 1712.25f, 1712.75f, 1713.25f }, line);
        }

        [Fact]
        public void BigEndianTiffIsRead()
        {
            // The same grey image in 'MM' order; pixel (1,2) is index 11, grey 110.
            var l = Open(WriteTiff(5, 3, 1, 1, Grey(5, 3), _bigEndian: true));
            Assert.Equal(5, l.BitWidth);
            using (var bmp = new Bitmap(5, 3, PixelFormat.Format24bppRgb))
            {
                Assert.True(l.GetBitmap(l.Extent, bmp));
                Assert.Equal(Color.FromArgb(110, 110, 110).ToArgb(), bmp.GetPixel(1, 2).ToArgb());
            }
        }

        [Fact]
        public void GeoKeysOfAGeographicSystemGiveTheLayerItsSystem()
        {
            // GTModelType 2 (geographic), GeographicType 4326
            var keys = new ushort[] { 1, 1, 0, 2, 1024, 0, 1, 2, 2048, 0, 1, 4326 };
            // The key directory opens with version 1, revision 1, minor 0 and the key count, then
            // one (key, location, count, value) row per key; location 0 means the value sits in
            // the row itself.
            var l = Open(WriteTiff(5, 3, 1, 1, Grey(5, 3), new double[] { 0, 0, 0, 10, 50, 0 }, new double[] { 0.1, 0.1, 0 }, _geoKeys: keys));
            Assert.Equal(4326, l.CS.EPSG);
            // GeographicType 4807 (Paris meridian, grads) with its datum 6807 and no meridian or angular unit keys
            keys = new ushort[] { 1, 1, 0, 3, 1024, 0, 1, 2, 2048, 0, 1, 4807, 2050, 0, 1, 6807 };
            // The datum key 2050 is the only extra row, so the count in the header is 3.
            l = Open(WriteTiff(5, 3, 1, 1, Grey(5, 3), new double[] { 0, 0, 0, 2, 50, 0 }, new double[] { 0.1, 0.1, 0 }, _geoKeys: keys));
            Assert.Equal(4807, l.CS.EPSG);
        }

        // A projected system the keys define (user-defined, Transverse Mercator on WGS 84, metres) cannot be
        // made: its type initialiser's integrity check refuses.
        [Fact]
        public void GeoKeysOfAProjectedSystemRefuseThroughItsIntegrityCheck()
        {
            // The header's count of 5 matches the five rows: model type 1 for projected, the base
            // 4326, 32767 for a user-defined projected type, transform code 1 and unit 9001.
            var keys = new ushort[] { 1, 1, 0, 5, 1024, 0, 1, 1, 2048, 0, 1, 4326, 3072, 0, 1, 32767, 3075, 0, 1, 1, 3076, 0, 1, 9001 };
            string path = WriteTiff(5, 3, 1, 1, Grey(5, 3), new double[] { 0, 0, 0, 500000, 0, 0 }, new double[] { 10, 10, 0 }, _geoKeys: keys);
            // Opening reads the keys and builds the system, so the refusal surfaces from Open
            // itself.
            var e = Assert.Throws<TypeInitializationException>(() => Open(path));
            Assert.IsType<System.Security.SecurityException>(e.InnerException);
        }
    }
}
