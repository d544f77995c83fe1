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
        public readonly List<string> Requests = new List<string>();

        public MapServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(serve) { IsBackground = true };
            thread.Start();
        }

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
                try { c = listener.GetContext(); } catch (Exception) { return; }
                lock (Requests) Requests.Add(c.Request.Url.PathAndQuery);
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
                g.Clear(_c);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public void Dispose() { listener.Stop(); listener.Close(); }
    }

    public class WebLayerTests
    {
        [Fact]
        public void WmsCapabilitiesAreRefusedByTheirIntegrityCheck()
        {
            using (var server = new MapServer())
            {
                var wms = new DRAROVEL_FileWMS(null, null);
                var e = Assert.Throws<TypeInitializationException>(() => wms.Load(server.Url + "wms?SERVICE=WMS", null));
                Assert.IsType<SecurityException>(e.InnerException);
                Assert.Contains("REQUEST=GetCapabilities", server.Requests[0]);
            }
        }
    }
}
