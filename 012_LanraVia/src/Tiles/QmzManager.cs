using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using LanraVia.Db;
using LanraVia.Geo;

namespace LanraVia.Tiles
{
    /// <summary>
    /// A .qmz tile package: a zip archive of map tiles named "zoom/x/y.png" (or .jpg) in the
    /// usual web-mercator tile scheme.
    /// </summary>
    public class QmzManager
    {
        readonly ZipArchive _zip;
        readonly Dictionary<string, ZipArchiveEntry> _tiles = new Dictionary<string, ZipArchiveEntry>();

        /// <param name="projection">the tiles' projection; null for web mercator</param>
        public QmzManager(Stream stream, MapItem map, IMapProjection projection, ReportProgressDelegate reportprogress)
        {
            Map = map;
            Projection = projection;
            _zip = new ZipArchive(stream, ZipArchiveMode.Read);
            foreach (var entry in _zip.Entries)
            {
                var parts = Path.ChangeExtension(entry.FullName, null).Split('/');
                if (parts.Length == 3 && parts.All(p => int.TryParse(p, out _)))
                    _tiles[string.Join("/", parts.Select(int.Parse))] = entry;
            }
            if (_tiles.Count == 0)
                throw new InvalidDataException("no tiles in " + map?.Url);
            var zooms = _tiles.Keys.Select(k => int.Parse(k.Split('/')[0])).ToList();
            MinZoom = zooms.Min();
            MaxZoom = zooms.Max();
            reportprogress?.Invoke(_tiles.Count + " tiles, zoom " + MinZoom + "-" + MaxZoom + " in " + map?.Name, eReportStatus.OK);
        }

        public MapItem Map { get; }
        public IMapProjection Projection { get; }
        public int MinZoom { get; }
        public int MaxZoom { get; }
        public int TileCount => _tiles.Count;

        /// <summary>The tile image bytes, or null when the package has no such tile.</summary>
        public byte[] GetTile(int zoom, int x, int y)
        {
            if (!_tiles.TryGetValue(zoom + "/" + x + "/" + y, out var entry))
                return null;
            lock (_zip)
                using (var s = entry.Open())
                using (var ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    return ms.ToArray();
                }
        }
    }
}
