// Stand-in for the OsmSharp UI tile layers over a .qmz package and over web tiles
// (OsmSharp.UI.Map.Layers.LayerTileQmz, LayerTileQweb): keep the tiles of the view as image
// primitives. Not the real renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using LanraVia;
using LanraVia.Db;
using LanraVia.Tiles;
using OsmSharp.Math.Geo;
using OsmSharp.UI.Renderer;
using OsmSharp.UI.Renderer.Primitives;

namespace OsmSharp.UI.Map.Layers
{
    public abstract class LayerTiles : Layer
    {
        protected LayerTiles(MapItem map) { MapItem = map; }

        public MapItem MapItem { get; }
        protected abstract int MinZoom { get; }
        protected abstract int MaxZoom { get; }
        protected abstract byte[] GetTile(int z, int x, int y);

        /// <summary>Tiles of the nearest zoom level the source has, over the web-mercator scene (0..1, y up).</summary>
        protected internal override void ViewChanged(Map map, float zoom, GeoCoordinate center, View2D view)
        {
            Primitives.Clear();
            int z = System.Math.Max(MinZoom, System.Math.Min(MaxZoom, (int)System.Math.Round(zoom)));
            int n = 1 << z;
            int x0 = System.Math.Max(0, (int)System.Math.Floor(view.LeftTop[0] * n)), x1 = System.Math.Min(n - 1, (int)System.Math.Floor(view.RightBottom[0] * n));
            int y0 = System.Math.Max(0, (int)System.Math.Floor((1 - view.RightBottom[1]) * n)), y1 = System.Math.Min(n - 1, (int)System.Math.Floor((1 - view.LeftTop[1]) * n));
            for (int x = x0; x <= x1; x++)
                for (int y = y0; y <= y1; y++)
                {
                    var data = GetTile(z, x, y);
                    if (data != null)
                        Primitives.Add(new Image2D { Left = (double)x / n, Right = (double)(x + 1) / n, Top = 1 - (double)y / n, Bottom = 1 - (double)(y + 1) / n, ImageData = data });
                }
        }
    }

    public class LayerTileQmz : LayerTiles
    {
        readonly QmzManager _manager;
        public LayerTileQmz(MapItem map, QmzManager manager) : base(map) { _manager = manager; }
        protected override int MinZoom => _manager.MinZoom;
        protected override int MaxZoom => _manager.MaxZoom;
        protected override byte[] GetTile(int z, int x, int y) => _manager.GetTile(z, x, y);
    }

    /// <summary>Web tiles from a URL template with {z}, {x}, {y} and {lang}.</summary>
    public class LayerTileQweb : LayerTiles
    {
        readonly string _cacheFolder, _language;
        readonly Func<bool> _online;
        readonly ReportProgressDelegate _report;
        readonly int _maxTiles;
        readonly Dictionary<string, byte[]> _tiles = new Dictionary<string, byte[]>();

        /// <param name="cacheFolder">folder the tiles are kept in; null for none</param>
        /// <param name="online">whether tiles may be downloaded now</param>
        /// <param name="maxTiles">tiles kept in memory</param>
        public LayerTileQweb(MapItem map, string cacheFolder, Func<bool> online, ReportProgressDelegate report, string language, int maxTiles) : base(map)
        {
            _cacheFolder = cacheFolder;
            _online = online;
            _report = report;
            _language = language;
            _maxTiles = maxTiles;
        }

        protected override int MinZoom => 0;
        protected override int MaxZoom => 19;

        protected override byte[] GetTile(int z, int x, int y)
        {
            string key = z + "/" + x + "/" + y;
            if (_tiles.TryGetValue(key, out var data))
                return data;
            string file = _cacheFolder == null ? null : Path.Combine(_cacheFolder, MapItem.Name, z.ToString(), x.ToString(), y + ".tile");
            if (file != null && File.Exists(file))
                data = File.ReadAllBytes(file);
            else if (_online())
            {
                try
                {
                    string url = MapItem.Url.Replace("{z}", z.ToString()).Replace("{x}", x.ToString()).Replace("{y}", y.ToString()).Replace("{lang}", _language);
                    using (var wc = new WebClient())
                        data = wc.DownloadData(url);
                    if (file != null)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllBytes(file, data);
                    }
                }
                catch (Exception ex)
                {
                    _report?.Invoke(ex.Message, eReportStatus.Error);
                    return null;
                }
            }
            if (_tiles.Count >= _maxTiles)
                _tiles.Clear();
            _tiles[key] = data;
            return data;
        }
    }
}
