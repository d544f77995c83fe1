// HTTP for the web layers (WMS, web tiles): one GET over HttpWebRequest with its answer (status, content type,
// body), the content-type decoding, URL parameter helpers and the connection parameters of a layer path.
using System;
using System.IO;
using System.Net;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  /// <summary>The answer of one request: the body (also for error statuses), the HTTP status, the content type.</summary>
  public struct DRAROVEL_HttpResponse
  {
    /// <summary>The body; null only when no request was made.</summary>
    public Stream Stream;
    /// <summary>The HTTP status, or 2 (timed out) and 3 (no connection) when the server did not answer.</summary>
    public int Status;
    public string ContentType;
    public long ContentLength;
  }

  /// <summary>Image formats a server answers in.</summary>
  public enum DRAROVEL_Type { Unknown, GIF, JPEG, PNG, TIFF }

  /// <summary>Asked for a token of a template (a user name or password in a URL); answers its value.</summary>
  public delegate string TTemplateProducerCallBack(string _token);
  /// <summary>The layer's password event: asked for a token, answers its value.</summary>
  public delegate string DRAROVEL_TemplateProducerEvent(object _sender, DRAROVEL_TemplateProducerEventArgs _e);

  public static partial class __Global
  {
    /// <summary>
    /// GETs _url (through _proxyUrl when given: the proxy prefix followed by the target address) and answers
    /// the whole body in memory with status and content type. An error status still carries its body (a
    /// server's error document); a timeout answers status 2 and a failed connection status 3, both with an
    /// empty body.
    /// </summary>
    public static DRAROVEL_HttpResponse HttpFetch(string _url, string _userAgent, string _proxyUrl, int _timeout)
    {
      var result = new DRAROVEL_HttpResponse();
      string url = IsStringEmpty(_proxyUrl) ? _url : _proxyUrl + _url;
      var request = (HttpWebRequest)WebRequest.Create(url);
      if (!IsStringEmpty(_userAgent)) request.UserAgent = _userAgent;
      if (_timeout > 0) { request.Timeout = _timeout; request.ReadWriteTimeout = _timeout; }
      HttpWebResponse response = null;
      try
      {
        try { response = (HttpWebResponse)request.GetResponse(); }
        catch (WebException e)
        {
          response = e.Response as HttpWebResponse;
          if (response == null)
          {
            result.Status = e.Status == WebExceptionStatus.Timeout ? 2 : 3;
            result.ContentType = "";
            result.Stream = new MemoryStream();
            return result;
          }
        }
        result.Status = (int)response.StatusCode;
        result.ContentType = response.ContentType ?? "";
        var body = new MemoryStream();
        using (Stream s = response.GetResponseStream()) s.CopyTo(body);
        body.Position = 0;
        result.ContentLength = body.Length;
        result.Stream = body;
        return result;
      }
      finally
      {
        if (response != null) response.Close();
      }
    }

    /// <summary>The default User-Agent of the kit's requests, naming the kit (_product) and the runtime.</summary>
    public static string GetDefaultUserAgent(string _product)
    {
      return _product + " (" + Environment.OSVersion.VersionString + "; CLR " + Environment.Version + ")";
    }

    /// <summary>
    /// The image type of a content type ("image/png; ..."). With _strict only a full MIME type counts;
    /// otherwise a bare name ("png", "jpg", "tif") counts too.
    /// </summary>
    public static DRAROVEL_Type DecodeContentType(string _contentType, bool _strict)
    {
      string s = (_contentType ?? "").Trim().ToLowerInvariant();
      int p = s.IndexOf(';');
      if (p >= 0) s = s.Substring(0, p).Trim();
      if (s.StartsWith("image/")) s = s.Substring(6);
      else if (_strict) return DRAROVEL_Type.Unknown;
      switch (s)
      {
        case "gif": return DRAROVEL_Type.GIF;
        case "jpeg": case "jpg": case "pjpeg": return DRAROVEL_Type.JPEG;
        case "png": case "x-png": return DRAROVEL_Type.PNG;
        case "tiff": case "tif": case "geotiff": return DRAROVEL_Type.TIFF;
        default:
          if (s.StartsWith("png")) return DRAROVEL_Type.PNG;   // png8, png24, png; mode=...
          return DRAROVEL_Type.Unknown;
      }
    }

    /// <summary>The URL cleaned for use: blanks trimmed, backslashes of a pasted address made slashes.</summary>
    public static string URLFixed(string _url)
    {
      string s = (_url ?? "").Trim();
      if (IsServerPath(s)) s = s.Replace('\\', '/');
      return s;
    }

    /// <summary>The value of a query parameter of _url (name matched without case); "" when absent.</summary>
    public static string URLGetParameterValue(string _url, string _name)
    {
      string s = _url ?? "";
      int q = s.IndexOf('?');
      if (q < 0) return "";
      foreach (string pair in s.Substring(q + 1).Split('&'))
      {
        int e = pair.IndexOf('=');
        string n = e < 0 ? pair : pair.Substring(0, e);
        if (string.Equals(n, _name, StringComparison.OrdinalIgnoreCase))
          return e < 0 ? "" : Uri.UnescapeDataString(pair.Substring(e + 1));
      }
      return "";
    }

    /// <summary>
    /// The connection parameters of a layer path (name=value lines): the lines of the file when _path is a
    /// file, else the path itself split at new lines and ';'.
    /// </summary>
    public static void ReadParamsFromPath(string _path, DRAROVEL_StringList _lst)
    {
      _lst.Clear();
      string text = File.Exists(_path) ? File.ReadAllText(_path) : (_path ?? "").Replace(';', '\n');
      foreach (string line in text.Replace("\r", "").Split('\n'))
      {
        string l = line.Trim();
        if (l.Length == 0 || l.StartsWith("[") || l.StartsWith(";")) continue;
        _lst.Add(l);
      }
    }

    /// <summary>One parameter of a layer path (GetParamFromPath(path, name)); "" when absent.</summary>
    public static string GetParamFromPath(string _path, string _name)
    {
      var lst = new DRAROVEL_StringList();
      ReadParamsFromPath(_path, lst);
      return lst.Values[_name] ?? "";
    }

    public static string LstReadString(DRAROVEL_StringList _lst, string _name, string _default)
    {
      return _lst.IndexOfName(_name) < 0 ? _default : _lst.Values[_name];
    }

    public static int LstReadInteger(DRAROVEL_StringList _lst, string _name, int _default)
    {
      int v;
      return int.TryParse(LstReadString(_lst, _name, ""), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : _default;
    }

    public static double LstReadFloat(DRAROVEL_StringList _lst, string _name, double _default)
    {
      double v;
      return double.TryParse(LstReadString(_lst, _name, ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : _default;
    }

    /// <summary>
    /// _template with each ${token} replaced: by its value in _params (name=value) when there, else by what
    /// _callback answers, else left as it is. With _urlEncode the values are escaped for a URL.
    /// </summary>
    public static string TemplateProducer(string _template, DRAROVEL_StringList _params, TTemplateProducerCallBack _callback, bool _urlEncode)
    {
      string s = _template ?? "";
      var sb = new System.Text.StringBuilder();
      int i = 0;
      while (i < s.Length)
      {
        int a = s.IndexOf("${", i, StringComparison.Ordinal);
        int b = a < 0 ? -1 : s.IndexOf('}', a + 2);
        if (b < 0) { sb.Append(s, i, s.Length - i); break; }
        sb.Append(s, i, a - i);
        string token = s.Substring(a + 2, b - a - 2);
        string value = null;
        if (_params != null && _params.IndexOfName(token) >= 0) value = _params.Values[token];
        else if (_callback != null) value = _callback(token);
        if (value == null) sb.Append(s, a, b - a + 1);
        else sb.Append(_urlEncode ? Uri.EscapeDataString(value) : value);
        i = b + 1;
      }
      return sb.ToString();
    }
  }
}
