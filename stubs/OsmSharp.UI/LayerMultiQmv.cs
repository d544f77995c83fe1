// Stand-in for the OsmSharp UI vector layer over .qmv maps (OsmSharp.UI.Map.Layers.LayerMultiQmv):
// loads the POIs and lines of the view from each map, styles them with the chosen render theme,
// counts them per style and keeps them as primitives. Not the real renderer.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanraVia;
using LanraVia.Geo;
using LanraVia.Qmv;
using OsmSharp.Math.Geo;
using OsmSharp.UI.Renderer;
using OsmSharp.UI.Renderer.Primitives;

namespace OsmSharp.UI.Map.Layers
{
    public class SingleQmv
    {
        public VectorMap _vecMap;
        public QmvMap _map;
        public RenderTheme _theme;
    }

    public class LayerMultiQmv : Layer
    {
        readonly ReportProgressDelegate _report;
        readonly float _factor;
        bool _needRefresh = true;
        string _lastView;
        readonly Dictionary<SingleQmv, Dictionary<int, int>> _counts = new Dictionary<SingleQmv, Dictionary<int, int>>();

        /// <param name="factor">scales line widths and point sizes (screen density)</param>
        public LayerMultiQmv(ReportProgressDelegate report, float factor)
        {
            _report = report;
            _factor = factor;
        }

        public List<SingleQmv> AllQmvs { get; } = new List<SingleQmv>();
        public bool DontLoadFromDb { get; set; }
        public bool DontRender { get; set; }
        public bool RenderUnknown { get; set; }
        public int MaxElementesPerStyle { get; set; } = 1000;
        public VectorItem SelectedItem { get; set; }
        public VectorMap SelectedItemVectorMap { get; set; }
        public string MapStatus { get; private set; } = "";

        public ThemeStyle SelectedItemStyle
        {
            get
            {
                var single = AllQmvs.First(q => q._vecMap == SelectedItemVectorMap);
                return StyleOf(single, SelectedItem.StyleId);
            }
        }

        /// <param name="maplayer">the layer that shows the map</param>
        public void AddQmv(VectorMap qmv, Layer maplayer)
        {
            var single = new SingleQmv { _vecMap = qmv, _map = qmv.Map };
            AllQmvs.Add(single);
            // the new map starts with the theme shown first in the theme list
            var names = GetAllRenderThemeNamesDistinct();
            single._theme = qmv.GetRenderTheme(names.FirstOrDefault() ?? "");
            _needRefresh = true;
        }

        public List<string> GetAllRenderThemeNamesDistinct()
        {
            return AllQmvs.SelectMany(q => q._vecMap.GetRenderThemeNames()).Distinct().ToList();
        }

        /// <summary>Each map takes the named theme, else the fallback; a map without either shows every style as unknown.</summary>
        public void SetRenderThemeByName(string name, string fallback)
        {
            foreach (var q in AllQmvs)
                q._theme = q._vecMap.GetRenderTheme(name) ?? (string.IsNullOrEmpty(fallback) ? null : q._vecMap.GetRenderTheme(fallback));
        }

        public void NeedRefresh() => _needRefresh = true;

        ThemeStyle StyleOf(SingleQmv q, int styleid)
        {
            var tags = q._vecMap.GetStyle(styleid);
            return q._theme?.GetStyle(tags) ?? new ThemeStyle { Tags = tags, Unknown = true, Color = System.Drawing.Color.Gray.ToArgb(), Size = 1 };
        }

        /// <summary>Element counts per style of the last load.</summary>
        public string StyleCounts
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var kv in _counts)
                    foreach (var c in kv.Value.OrderByDescending(x => x.Value))
                        sb.AppendLine(kv.Key._map.Name + " style " + c.Key + " " + kv.Key._vecMap.GetStyle(c.Key).Tags + ": " + c.Value);
                return sb.ToString();
            }
        }

        protected internal override void ViewChanged(Map map, float zoom, GeoCoordinate center, View2D view)
        {
            string viewKey = zoom + " " + view.LeftTop[0] + " " + view.LeftTop[1] + " " + view.RightBottom[0] + " " + view.RightBottom[1];
            if ((!_needRefresh && viewKey == _lastView) || DontLoadFromDb)
                return;
            _needRefresh = false;
            _lastView = viewKey;
            var area = new LocationArea
            {
                West = map.Projection.XToLongitude(view.LeftTop[0]),
                South = map.Projection.YToLatitude(view.LeftTop[1]),
                East = map.Projection.XToLongitude(view.RightBottom[0]),
                North = map.Projection.YToLatitude(view.RightBottom[1])
            };
            Primitives.Clear();
            _counts.Clear();
            int lines = 0, pois = 0;
            foreach (var q in AllQmvs)
            {
                var set = q._map.Vecmapsettings;
                var counts = _counts[q] = new Dictionary<int, int>();
                var items = q._vecMap.GetLines(area, zoom + set.ZoomOffset).Cast<VectorItem>()
                    .Concat(q._vecMap.GetPois(area, zoom + set.ZoomOffsetPois));
                foreach (var item in items)
                {
                    var style = StyleOf(q, item.StyleId);
                    counts.TryGetValue(item.StyleId, out int n);
                    if ((style.Unknown && !RenderUnknown) || n >= MaxElementesPerStyle)
                        continue;
                    counts[item.StyleId] = n + 1;
                    if (item is Line line)
                    {
                        lines++;
                        if (!DontRender)
                            Primitives.Add(new Line2D
                            {
                                X = line.Coords.Select(c => map.Projection.LongitudeToX(c.Lon)).ToArray(),
                                Y = line.Coords.Select(c => map.Projection.LatitudeToY(c.Lat)).ToArray(),
                                Width = style.Size * set.LineFactor * _factor,
                                Color = style.Color
                            });
                    }
                    else if (item is Poi poi)
                    {
                        pois++;
                        if (!DontRender)
                            Primitives.Add(new Point2D { X = map.Projection.LongitudeToX(poi.Lon), Y = map.Projection.LatitudeToY(poi.Lat), Size = style.Size * 2 * _factor, Color = style.Color });
                    }
                }
            }
            MapStatus = lines + " lines, " + pois + " pois in " + AllQmvs.Count + " maps at zoom " + zoom.ToString("0.0");
        }
    }
}
