// The WMS connection of DRAROVEL_LayerWMS: reads the service's capabilities (formats, layers, systems,
// extents, size limits) and asks it for maps (GetMap) and feature info (GetFeatureInfo) over HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  /// <summary>A layer the service offers: its systems (one a line) and its extent in the first of them.</summary>
  public class DRAROVEL_WMSLayer
  {
    public string Name = "";
    public string Caption = "";
    /// <summary>
    /// FindLayer fills this with all the layer's systems joined by "\n"; CRSBBox is the extent in
    /// the first of them.
    /// </summary>
    public string CRS = "";
    public DRAROVEL_Extent CRSBBox = __Global.GisNoWorld();
  }

  /// <summary>
  /// Load must run first: it splits the address, reads the capabilities and fills the public lists
  /// and the private URLs, version and layers. GetMap and GetFeatureInfo then build their requests
  /// from mapUrl or infoUrl, version and SelectedSRS, which the caller sets. Every request goes
  /// through fetch.
  /// </summary>
  public class DRAROVEL_FileWMS
  {
    // one layer node of the capabilities, with what it inherits from its parents
    class node
    {
      /// <summary>
      /// Name is null when the element has no Name child; such a layer still passes its systems and
      /// extents to its sublayers but stays out of AllLayers.
      /// </summary>
      public string Name, Title;
      public List<string> CRS = new List<string>();
      /// <summary>
      /// Keyed by system without regard to case, so "epsg:4326" and "EPSG:4326" share one entry,
      /// and a later box overwrites an earlier one.
      /// </summary>
      public Dictionary<string, DRAROVEL_Extent> BBox = new Dictionary<string, DRAROVEL_Extent>(StringComparer.OrdinalIgnoreCase);
    }

    private readonly object owner;
    /// <summary>
    /// Depth-first, parent before children, so index 0 is the top layer that GetExtent and
    /// DefaultSRS read.
    /// </summary>
    private readonly List<node> layers = new List<node>();
    /// <summary>
    /// The address minus the parameters that splitUrl takes out; mapUrl and infoUrl start from it.
    /// </summary>
    private string serviceUrl = "";
    private string mapUrl = "";
    private string infoUrl = "";
    /// <summary>
    /// Taken first from VERSION in the address, then replaced by the capabilities' version
    /// attribute; "1.3" at its start switches requests to CRS and I/J.
    /// </summary>
    private string version = "";

    public DRAROVEL_TemplateProducerEvent OnPassword;
    /// <summary>
    /// In milliseconds; HttpFetch applies it only when it is above 0.
    /// </summary>
    public int TimeOut = 40000;
    public string UserAgent = "";
    /// <summary>
    /// Put in front of the whole target address.
    /// </summary>
    public string ProxyUrl = "";
    /// <summary>Swap the axes of the BBOX (systems whose first axis is north).</summary>
    public bool InverseXY;
    /// <summary>Ask the address the layer was given, not the one the capabilities name.</summary>
    public bool IgnoreInternalURI;

    public readonly DRAROVEL_StringList ImageFormats = new DRAROVEL_StringList();
    public readonly DRAROVEL_StringList PredefinedLayers = new DRAROVEL_StringList();
    public string PredefinedFormat = "";
    public readonly DRAROVEL_StringList AllLayers = new DRAROVEL_StringList();
    public readonly DRAROVEL_StringList AllLayersCaptions = new DRAROVEL_StringList();
    public readonly DRAROVEL_StringList AllSRS = new DRAROVEL_StringList();
    public string DefaultLayer = "";
    public string DefaultSRS = "";
    /// <summary>
    /// From CRS or SRS in the address. Requests send SelectedSRS, which nothing here sets.
    /// </summary>
    public string ForcedSRS = "";
    public string SelectedSRS = "";
    /// <summary>The service's error text (an exception report or a failed request); "" when none.</summary>
    public string Error = "";
    /// <summary>The largest map the service draws; 2048 when it names no limit.</summary>
    public int MaxWidth = 2048;
    public int MaxHeight = 2048;
    /// <summary>
    /// The address after token substitution, so it may hold values answered by OnPassword.
    /// </summary>
    public string LastUrl = "";
    /// <summary>
    /// Sums ContentLength of every answer, error bodies included; a timeout or failed connection
    /// adds 0.
    /// </summary>
    public long TransmittedBytes;

    public DRAROVEL_FileWMS(DRAROVEL_Viewer _viewer, object _owner)
    {
      // Passed as the sender to OnPassword.
      owner = _owner;
    }

    /// <summary>
    /// Connects to the service at _url: the parameters LAYERS, FORMAT, CRS/SRS and VERSION of the address are
    /// kept as the predefined ones; the capabilities are read from _capabilities or asked from the service.
    /// </summary>
    public void Load(string _url, Stream _capabilities)
    {
      // Must come before the capabilities request so that a VERSION in the address is sent with
      // it.
      splitUrl(_url);
      // readCapabilities may replace these with the OnlineResource addresses.
      mapUrl = infoUrl = serviceUrl;
      Error = "";
      Stream cap = _capabilities;
      if (cap == null)
      {
        // For example "svc?map=a" with version "1.3.0" becomes
        // "svc?map=a&SERVICE=WMS&REQUEST=GetCapabilities&VERSION=1.3.0".
        DRAROVEL_HttpResponse r = fetch(addParams(serviceUrl, "SERVICE=WMS&REQUEST=GetCapabilities" +
                                                   (version == "" ? "" : "&VERSION=" + version)));
        // Any other status, including HttpFetch's 2 (timeout) and 3 (no connection), ends Load
        // with the lists left unfilled.
        if (r.Status != 200)
        {
          Error = "HTTP " + r.Status + " " + bodyText(r);
          return;
        }
        cap = r.Stream;
      }
      var doc = new DRAROVEL_XMLDocument_WMS(null);
      doc.LoadFromStream(cap);
      readCapabilities(doc.DocumentElement);
    }

    void splitUrl(string _url)
    {
      string url = _url ?? "";
      int q = url.IndexOf('?');
      var kept = new StringBuilder();
      if (q >= 0)
      {
        // Names are upper-cased so that "layers=" also matches; values are unescaped.
        foreach (string pair in url.Substring(q + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
          int e = pair.IndexOf('=');
          string n = (e < 0 ? pair : pair.Substring(0, e)).ToUpperInvariant();
          string v = e < 0 ? "" : Uri.UnescapeDataString(pair.Substring(e + 1));
          switch (n)
          {
            // "LAYERS=roads,rivers" adds two names; empty pieces are skipped.
            case "LAYERS": foreach (string l in v.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) PredefinedLayers.Add(l); break;
            case "FORMAT": PredefinedFormat = v; break;
            case "CRS": case "SRS": ForcedSRS = v; break;
            case "VERSION": version = v; break;
            // Dropped, because every request adds its own SERVICE and REQUEST.
            case "SERVICE": case "REQUEST": break;
            // Other pairs are kept as written, not unescaped, in their order.
            default: kept.Append(kept.Length == 0 ? "" : "&").Append(pair); break;
          }
        }
        url = url.Substring(0, q);
      }
      // Example: "svc?map=a&LAYERS=x&VERSION=1.1.1" gives "svc?map=a", PredefinedLayers x and
      // version "1.1.1".
      serviceUrl = kept.Length == 0 ? url : url + "?" + kept;
    }

    static string addParams(string _url, string _params)
    {
      // "svc" becomes "svc?p", "svc?" becomes "svc?p" and "svc?a=1" becomes "svc?a=1&p".
      if (_url.IndexOf('?') < 0) return _url + "?" + _params;
      return _url.EndsWith("?") || _url.EndsWith("&") ? _url + _params : _url + "&" + _params;
    }

    static string bodyText(DRAROVEL_HttpResponse _r)
    {
      if (_r.Stream == null) return "";
      // Rewound so that the text is read from the start of the body.
      _r.Stream.Position = 0;
      var lst = new DRAROVEL_StringList();
      lst.LoadFromStream(_r.Stream);
      return lst.Text.Trim();
    }

    /// <summary>
    /// Only direct children, matched on LocalName so that a namespace prefix does not matter.
    /// </summary>
    static IEnumerable<IXMLNode> children(IXMLNode _n, string _name)
    {
      var list = _n.ChildNodes;
      for (int i = 0; i < list.Count; i++)
        if (list[i].LocalName == _name) yield return list[i];
    }

    static IXMLNode child(IXMLNode _n, string _name)
    {
      // A null node gives null, so chains of child() calls run through missing elements to null.
      if (_n == null) return null;
      foreach (var c in children(_n, _name)) return c;
      return null;
    }

    static double num(IXMLNode _n, string _attr) { return __Global.DotStrToFloat(_n.GetAttribute(_attr)); }

    void readCapabilities(IXMLNode _root)
    {
      // An exception report puts its whole text into Error and leaves the lists empty.
      if (_root.LocalName == "ServiceExceptionReport" || _root.LocalName == "ExceptionReport")
      {
        Error = _root.Text.Trim();
        return;
      }
      if (_root.HasAttribute("version")) version = _root.GetAttribute("version");
      IXMLNode service = child(_root, "Service");
      IXMLNode mw = child(service, "MaxWidth"), mh = child(service, "MaxHeight");
      // The text must be an integer for int.Parse.
      if (mw != null) MaxWidth = int.Parse(mw.Text.Trim());
      if (mh != null) MaxHeight = int.Parse(mh.Text.Trim());

      IXMLNode capability = child(_root, "Capability");
      IXMLNode request = child(capability, "Request");
      IXMLNode getMap = child(request, "GetMap");
      if (getMap != null)
      {
        foreach (var f in children(getMap, "Format")) ImageFormats.Add(f.Text.Trim());
        // Each OnlineResource found replaces the address the layer was given; with
        // IgnoreInternalURI the given address stays.
        if (!IgnoreInternalURI) mapUrl = onlineResource(getMap, mapUrl);
      }
      IXMLNode getInfo = child(request, "GetFeatureInfo");
      if (getInfo != null && !IgnoreInternalURI) infoUrl = onlineResource(getInfo, infoUrl);

      IXMLNode top = child(capability, "Layer");
      // The top layer starts from an empty parent, so it inherits nothing.
      if (top != null) readLayer(top, new node());
      for (int i = 0; i < layers.Count; i++)
      {
        // Unnamed layers, usually groups, cannot be requested, so they are skipped.
        if (layers[i].Name == null) continue;
        AllLayers.Add(layers[i].Name);
        AllLayersCaptions.Add(layers[i].Title ?? layers[i].Name);
        // The first named layer in depth-first order.
        if (DefaultLayer == "") DefaultLayer = layers[i].Name;
      }
      // Taken from layers[0] even when that top layer has no name.
      if (layers.Count > 0 && layers[0].CRS.Count > 0) DefaultSRS = layers[0].CRS[0];
    }

    static string onlineResource(IXMLNode _request, string _default)
    {
      // Follows DCPType/HTTP/Get/OnlineResource; a missing step at any point keeps _default.
      IXMLNode get = child(child(child(_request, "DCPType"), "HTTP"), "Get");
      IXMLNode res = child(get, "OnlineResource");
      if (res == null) return _default;
      string href = res.GetAttribute("xlink:href");
      return __Global.IsStringEmpty(href) ? _default : href;
    }

    // depth first: the layer, then its sublayers, each inheriting systems and extents
    void readLayer(IXMLNode _n, node _parent)
    {
      var l = new node();
      // Copies rather than shares, so a sublayer's additions never reach its parent.
      l.CRS.AddRange(_parent.CRS);
      foreach (var kv in _parent.BBox) l.BBox[kv.Key] = kv.Value;
      IXMLNode name = child(_n, "Name"), title = child(_n, "Title");
      l.Name = name == null ? null : name.Text.Trim();
      l.Title = title == null ? null : title.Text.Trim();
      // Reads CRS and SRS elements alike; one element may list several systems, so "EPSG:4326
      // EPSG:3857" adds two.
      foreach (string tag in new[] { "CRS", "SRS" })
        foreach (var c in children(_n, tag))
          foreach (string s in c.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
          {
            if (!l.CRS.Contains(s)) l.CRS.Add(s);
            if (AllSRS.IndexOf(s) < 0) AllSRS.Add(s);
          }
      IXMLNode ll = child(_n, "LatLonBoundingBox");
      // The geographic box is stored under EPSG:4326, the key that bbox also uses for CRS:84.
      if (ll != null) l.BBox["EPSG:4326"] = __Global.GisExtent(num(ll, "minx"), num(ll, "miny"), num(ll, "maxx"), num(ll, "maxy"));
      IXMLNode geo = child(_n, "EX_GeographicBoundingBox");
      // Read after LatLonBoundingBox, so it wins when both are present; west, south, east, north
      // become XMin, YMin, XMax, YMax.
      if (geo != null)
        l.BBox["EPSG:4326"] = __Global.GisExtent(
          __Global.DotStrToFloat(child(geo, "westBoundLongitude").Text), __Global.DotStrToFloat(child(geo, "southBoundLatitude").Text),
          __Global.DotStrToFloat(child(geo, "eastBoundLongitude").Text), __Global.DotStrToFloat(child(geo, "northBoundLatitude").Text));
      // Read last, so an explicit box for a system overwrites an inherited or geographic one.
      foreach (var b in children(_n, "BoundingBox"))
      {
        string crs = b.HasAttribute("CRS") ? b.GetAttribute("CRS") : b.GetAttribute("SRS");
        l.BBox[crs] = __Global.GisExtent(num(b, "minx"), num(b, "miny"), num(b, "maxx"), num(b, "maxy"));
      }
      // Added before its sublayers are read; this keeps the parent-first order.
      layers.Add(l);
      foreach (var c in children(_n, "Layer")) readLayer(c, l);
    }

    static DRAROVEL_Extent bbox(node _l, string _srs)
    {
      DRAROVEL_Extent e;
      // A null system is looked up as "".
      if (_l.BBox.TryGetValue(_srs ?? "", out e)) return e;
      // CRS:84 falls back to the EPSG:4326 box that the geographic elements fill.
      if (string.Equals(_srs, "CRS:84", StringComparison.OrdinalIgnoreCase) && _l.BBox.TryGetValue("EPSG:4326", out e)) return e;
      return __Global.GisNoWorld();
    }

    /// <summary>The extent of the service's top layer in _srs; no world when it names none.</summary>
    public DRAROVEL_Extent GetExtent(string _srs)
    {
      return layers.Count == 0 ? __Global.GisNoWorld() : bbox(layers[0], _srs);
    }

    /// <summary>Whether the service draws in _srs ("EPSG:nnnn").</summary>
    public bool VerifySRS(string _srs)
    {
      for (int i = 0; i < AllSRS.Count; i++)
        if (string.Equals(AllSRS[i], _srs, StringComparison.OrdinalIgnoreCase)) return true;
      return false;
    }

    /// <summary>A copy of the named layer's description (the caller frees it), or null.</summary>
    public DRAROVEL_WMSLayer FindLayer(string _name)
    {
      // Names are compared exactly, and the first match in depth-first order is used.
      foreach (var l in layers)
        if (l.Name == _name)
        {
          var r = new DRAROVEL_WMSLayer { Name = l.Name, Caption = l.Title ?? l.Name, CRS = string.Join("\n", l.CRS) };
          // The extent is in the layer's first system; it stays no world when the layer has no
          // systems or no box for that system.
          if (l.CRS.Count > 0) r.CRSBBox = bbox(l, l.CRS[0]);
          return r;
        }
      return null;
    }

    string mapParams(DRAROVEL_Extent _extent, string _format, int _width, int _height, DRAROVEL_StringList _layers)
    {
      var sb = new StringBuilder();
      // 1.1.1 is used when neither the address nor the capabilities gave a version.
      sb.Append("SERVICE=WMS&VERSION=").Append(version == "" ? "1.1.1" : version);
      sb.Append("&LAYERS=").Append(Uri.EscapeDataString(string.Join(",", layerNames(_layers))));
      // STYLES is sent empty.
      sb.Append("&STYLES=&FORMAT=").Append(Uri.EscapeDataString(_format ?? ""));
      sb.Append("&WIDTH=").Append(_width).Append("&HEIGHT=").Append(_height);
      // A null SelectedSRS is sent as an empty value.
      sb.Append(version.StartsWith("1.3") ? "&CRS=" : "&SRS=").Append(Uri.EscapeDataString(SelectedSRS ?? ""));
      // With InverseXY, X 10..20 and Y 50..60 give BBOX=50,10,60,20; without it they give
      // 10,50,20,60.
      double[] b = InverseXY ? new[] { _extent.YMin, _extent.XMin, _extent.YMax, _extent.XMax }
                             : new[] { _extent.XMin, _extent.YMin, _extent.XMax, _extent.YMax };
      // DotFloatToStr writes the numbers with a dot as the decimal separator.
      sb.Append("&BBOX=").Append(__Global.DotFloatToStr(b[0])).Append(',').Append(__Global.DotFloatToStr(b[1]))
        .Append(',').Append(__Global.DotFloatToStr(b[2])).Append(',').Append(__Global.DotFloatToStr(b[3]));
      return sb.ToString();
    }

    static IEnumerable<string> layerNames(DRAROVEL_StringList _l)
    {
      // A null list yields no names, so LAYERS is sent empty.
      for (int i = 0; _l != null && i < _l.Count; i++) yield return _l[i];
    }

    /// <summary>Asks the service for the map of _extent in SelectedSRS, _width x _height pixels, of _layers.</summary>
    public DRAROVEL_HttpResponse GetMap(DRAROVEL_Extent _extent, string _format, int _width, int _height, DRAROVEL_StringList _layers)
    {
      // The response is returned as is; the caller checks Status and ContentType.
      return fetch(addParams(mapUrl, "REQUEST=GetMap&" + mapParams(_extent, _format, _width, _height, _layers) + "&TRANSPARENT=TRUE"));
    }

    /// <summary>Asks the service what lies at pixel (_x, _y) of the map GetMap would draw.</summary>
    public DRAROVEL_HttpResponse GetFeatureInfo(DRAROVEL_Extent _extent, string _format, int _width, int _height,
                                            DRAROVEL_StringList _layers, string _infoFormat, int _featureCount, int _x, int _y)
    {
      // QUERY_LAYERS repeats LAYERS, and INFO_FORMAT is left out when empty; with version 1.3.0
      // and pixel (5, 7) the tail is "&I=5&J=7", otherwise "&X=5&Y=7".
      string p = "REQUEST=GetFeatureInfo&" + mapParams(_extent, _format, _width, _height, _layers) +
                 "&QUERY_LAYERS=" + Uri.EscapeDataString(string.Join(",", layerNames(_layers))) +
                 (__Global.IsStringEmpty(_infoFormat) ? "" : "&INFO_FORMAT=" + Uri.EscapeDataString(_infoFormat)) +
                 "&FEATURE_COUNT=" + _featureCount +
                 (version.StartsWith("1.3") ? "&I=" + _x + "&J=" + _y : "&X=" + _x + "&Y=" + _y);
      return fetch(addParams(infoUrl, p));
    }

    // user names and passwords in the address (${token}) are asked from the layer's password event
    DRAROVEL_HttpResponse fetch(string _url)
    {
      // Each ${token} gets OnPassword's answer unescaped; with no handler, or a null answer, the
      // token stays as written.
      string url = __Global.TemplateProducer(_url, null, token =>
        OnPassword == null ? null : OnPassword(owner, new DRAROVEL_TemplateProducerEventArgs(token)), false);
      LastUrl = url;
      DRAROVEL_HttpResponse r = __Global.HttpFetch(url, UserAgent, ProxyUrl, TimeOut);
      TransmittedBytes += r.ContentLength;
      return r;
    }
  }
}
