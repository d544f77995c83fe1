/*
 * Runs the kit's web layers against a local HTTP server. A WMS layer's open is refused, a WMS map
 * request's PNG answer is read back as pixels, and a web tile layer fetches the tiles of the view
 * once and then serves them from its cache. The server records each request's path and query,
 * which the tests count and inspect. Each test disposes its own server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using LorlaRel.NDK;
using Ndk = LorlaRel.NDK.__Global;
using Xunit;

namespace Tests.LorlaRelNDK
{
    // The WMS and tile servers are a small HttpListener on 127.0.0.1 (a free port): GetCapabilities answers a
    // WMS 1.1.1 document, GetMap a PNG of the asked size (blue), any other address a 256 x 256 tile (green).
    sealed class MapServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Thread thread;
        public readonly string Url;
        /// <summary>
        /// Holds the path and query of every request in arrival order. Entries are added under a
        /// lock because the serving thread writes them.
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        public MapServer()
        {
            // Port 0 lets the system pick a free port. The probe is stopped at once so
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread, so a server left running does not keep the process alive.
            thread = new Thread(serve) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// One parent layer carries the SRS and the world bounds, with a single named child layer,
        /// roads. PNG is the only GetMap format offered.
        /// </summary>
        public const string Capabilities =
            "<?xml version=\"1.0\"?><WMT_MS_Capabilities version=\"1.1.1\"><Service><Name>OGC:WMS</Name></Service>" +
            "<Capability><Request><GetMap><Format>image/png</Format></GetMap></Request>" +
            "<Layer><Title>Stand-in</Title><SRS>EPSG:4326</SRS><LatLonBoundingBox minx=\"-180\" miny=\"-90\" maxx=\"180\" maxy=\"90\"/>" +
            "<Layer><Name>roads</Name><Title>Roads</Title></Layer></Layer></Capability></WMT_MS_Capabilities>";

        void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContext throws once Dispose stops the listener, which ends the loop.
                try { c = listener.GetContext(); } catch (Exception) { return; }
                lock (Requests) Requests.Add(c.Request.Url.PathAndQuery);
                // The REQUEST query value picks the answer; a request without it gets a tile.
                string req = c.Request.QueryString["REQUEST"] ?? "";
                byte[] body;
                if (req == "GetCapabilities")
                {
                    c.Response.ContentType = "application/vnd.ogc.wms_xml";
                    body = Encoding.UTF8.GetBytes(Capabilities);
                }
                else if (req == "GetMap")
                    body = png(int.Parse(c.Request.QueryString["WIDTH"]), int.Parse(c.Request.QueryString["HEIGHT"]), Color.Blue);
                else
                    body = png(256, 256, Color.Green);
                // Only the capabilities branch sets its own content type; the other answers
                // default to image/png.
                if (c.Response.ContentType == null) c.Response.ContentType = "image/png";
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        static byte[] png(int _w, int _h, Color _c)
        {
            using (var bmp = new Bitmap(_w, _h))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                // Every pixel gets the one colour, so any sampled pixel shows which branch
                // answered.
                g.Clear(_c);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public void Dispose() { listener.Stop(); listener.Close(); }
    }

    public class WebLayerTests
    {
        // The layer's open path reads the capabilities through DRAROVEL_XMLDocument_WMS, whose type
        // initialiser compares a public-key-token hash: it stays in force, so no WMS layer opens.
        [Fact]
        public void WmsLayerOpenIsRefusedByTheCapabilitiesIntegrityCheck()
        {
            using (var server = new MapServer())
            {
                var wms = new DRAROVEL_LayerWMS { Path = server.Url + "wms?SERVICE=WMS&LAYERS=roads" };
                // The refusal arrives wrapped: an EGIS_Exception around the type-initialiser
                // failure, which wraps the security exception. It comes only after the
                // capabilities request has reached the server.
                var e = Assert.Throws<EGIS_Exception>(() => wms.Open());
                Assert.IsType<TypeInitializationException>(e.InnerException);
                Assert.IsType<SecurityException>(e.InnerException.InnerException);
                Assert.Contains("REQUEST=GetCapabilities", server.Requests[0]);
            }
        }

        // What runs without the capabilities: the map request the layer's Draw sends and the PNG layer it
        // opens on the answer, whose bitmap is the server's picture.
        [Fact]
        public void WmsMapIsAskedAndItsPngReadAsPixels()
        {
            using (var server = new MapServer())
            {
                var wms = new DRAROVEL_FileWMS(null, null);
                // Load fails in the same type initialiser, so SelectedSRS is set by hand before
                // GetMap.
                Assert.Throws<TypeInitializationException>(() => wms.Load(server.Url + "wms?SERVICE=WMS", null));
                wms.SelectedSRS = "EPSG:4326";
                var layers = new DRAROVEL_StringList();
                layers.Add("roads");
                // The box (10,20)-(30,30) is 20 by 10 degrees and is asked for at 40 by 20 pixels.
                // The URL writes it as minx,miny,maxx,maxy.
                DRAROVEL_HttpResponse r = wms.GetMap(Ndk.GisExtent(10, 20, 30, 30), "image/png", 40, 20, layers);
                Assert.Equal(200, r.Status);
                Assert.Equal(DRAROVEL_Type.PNG, Ndk.DecodeContentType(r.ContentType, true));
                Assert.Contains("BBOX=10,20,30,30", wms.LastUrl);
                Assert.Contains("WIDTH=40&HEIGHT=20", wms.LastUrl);

                var png = new DRAROVEL_LayerPNG { Stream = r.Stream };
                png.Open();
                // The extent is set after Open so the picture covers the same box that was asked
                // for.
                png.Extent = Ndk.GisExtent(10, 20, 30, 30);
                using (var bmp = new Bitmap(40, 20))
                {
                    png.GetBitmap(Ndk.GisExtent(10, 20, 30, 30), bmp);
                    // (20,10) is the centre of the 40 x 20 bitmap, which should hold the server's
                    // blue.
                    Color c = bmp.GetPixel(20, 10);
                    Assert.Equal(Color.Blue.ToArgb(), c.ToArgb());
                }
            }
        }

        // Levels as setUp makes them for one 256-pixel tile over the world in degrees at level 0.
        sealed class WorldTiles : DRAROVEL_LayerWebTiles
        {
            public WorldTiles(string _url)
            {
                lstUrl = new DRAROVEL_StringList();
                lstUrl.Add(_url);
                extTilesArea = Ndk.GisExtent(-180, -90, 180, 90);
                ptTileSize = new Point(256, 256);
                ptTilesCount = new Point(1, 1);
                iDpi = 96;
                iEndLevel = 3;
                for (int i = 0; i <= iEndLevel; i++)
                {
                    // Level i has 2^i by 2^i tiles, with indices 0 to 2^i - 1, and 360/(256·2^i)
                    // degrees per pixel: 1.40625 at level 0 and 0.703125 at level 1.
                    var lod = new DRAROVEL_LayerWebTileLod { Id = i.ToString(), TopLeft = Ndk.GisPoint(-180, 90), TileSize = ptTileSize };
                    lod.TilesRange = LorlaRel.RTL.__Global.Rect(0, 0, (1 << i) - 1, (1 << i) - 1);
                    lod.Resolution = 360.0 / (256 * (1 << i));
                    lstLod.Add(lod);
                }
                CS = DRAROVEL_CSFactory.ByEPSG(4326);
                Extent = extTilesArea;
            }
        }

        // The parameter names of the tile layer's setUp are blank in its file, so it never finds its
        // server address and refuses; a layer given its levels computes, fetches and caches the tiles.
        [Fact]
        public void WebTilesOfTheViewAreFetchedOnceThenReadFromTheCache()
        {
            using (var server = new MapServer())
            {
                var refused = new DRAROVEL_LayerWebTiles { Path = "=" + server.Url + "tile.png" };
                var e = Assert.Throws<EGIS_Exception>(() => refused.Open());
                Assert.IsType<EGIS_Exception>(e.InnerException);   // the bad parameter

                using (var screen = new Bitmap(512, 256))
                {
                    // At 512/360 pixels per degree the world fills the 512-pixel screen width. Its
                    // inverse, 360/512 = 0.703125 degrees per pixel, equals level 1's resolution.
                    var viewer = new DRAROVEL_Viewer { CS = DRAROVEL_CSFactory.ByEPSG(4326), Zoom = 512 / 360.0, Viewport = Ndk.GisPoint(-180, 90) };
                    viewer.Canvas = new DRAROVEL_ViewerCanvas(screen);
                    var tiles = new WorldTiles(server.Url + "tile.png") { Viewer = viewer };

                    var world = Ndk.GisExtent(-180, -90, 180, 90);
                    using (var bmp = new Bitmap(360, 180))
                    {
                        // At level 1 the world takes all four tiles, one request each.
                        Assert.True(tiles.GetBitmapInternal(world, bmp));
                        Assert.Equal(4, server.Requests.Count);     // level 1: 2 x 2 tiles of 180 degrees
                        // (90,90) falls in a lower-left tile and (270,45) in an upper-right one;
                        // both are painted from the green tiles.
                        Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(90, 90).ToArgb());
                        Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(270, 45).ToArgb());

                        // A second draw of the same extent sends no request, because the four
                        // tiles come from the cache.
                        Assert.True(tiles.GetBitmapInternal(world, bmp));
                        Assert.Equal(4, server.Requests.Count);
                    }
                }
            }
        }
    }
}
