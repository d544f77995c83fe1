// The kit's JSON object types, which no file holds: only what the GeoJSON shape readers call, over the
// framework's JSON reader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LorlaRel.NDK
{
  public enum DRAROVEL_JSONObjectType { jsonNull, jsonBoolean, jsonNumber, jsonString, jsonArray, jsonObject }

  /// <summary>
  /// Wraps one element of the XML tree that the framework's JSON reader builds, where each JSON
  /// value is an element whose type attribute names its kind.
  /// </summary>
  public class DRAROVEL_JSONObject
  {
    private readonly XElement FNode;
    internal DRAROVEL_JSONObject(XElement _node) { FNode = _node; }

    public static DRAROVEL_JSONObject Parse(string _json)
    {
      // The reader takes bytes, so the text is encoded as UTF-8. The Max quotas lift the reader's
      // size limits, and XElement.Load reads the whole tree before the reader is disposed.
      using (XmlDictionaryReader r = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(_json), XmlDictionaryReaderQuotas.Max))
        return new DRAROVEL_JSONObject(XElement.Load(r));
    }

    public DRAROVEL_JSONObjectType JSONType
    {
      get
      {
        // A missing type attribute, or any value not listed, counts as a string.
        switch ((string)FNode.Attribute("type") ?? "string")
        {
          case "array": return DRAROVEL_JSONObjectType.jsonArray;
          case "object": return DRAROVEL_JSONObjectType.jsonObject;
          case "number": return DRAROVEL_JSONObjectType.jsonNumber;
          case "boolean": return DRAROVEL_JSONObjectType.jsonBoolean;
          case "null": return DRAROVEL_JSONObjectType.jsonNull;
          default: return DRAROVEL_JSONObjectType.jsonString;
        }
      }
    }

    public List<object> AsArray { get { return FNode.Elements().Select(e => (object)new DRAROVEL_JSONObject(e)).ToList(); } }
    /// <summary>
    /// Invariant culture, because JSON numbers use a '.' separator; text that is not a number
    /// throws FormatException.
    /// </summary>
    public double AsDouble() { return double.Parse(FNode.Value, CultureInfo.InvariantCulture); }
    public string AsString() { return FNode.Value; }

    /// <summary>The member of an object by name (null when absent).</summary>
    public DRAROVEL_JSONObject Member(string _name)
    {
      // The reader writes a name that is not a valid XML name as an element called item, holding
      // the name in an item attribute, hence the second test.
      XElement e = FNode.Elements().FirstOrDefault(x => x.Name.LocalName == _name || (string)x.Attribute("item") == _name);
      return e == null ? null : new DRAROVEL_JSONObject(e);
    }
  }

  public struct DRAROVEL_JSONIter { public DRAROVEL_JSONObject val; }

  public static partial class __Global
  {
    public static DRAROVEL_JSONObjectType JSONObjectGetType(DRAROVEL_JSONObject _obj)
    {
      return _obj == null ? DRAROVEL_JSONObjectType.jsonNull : _obj.JSONType;
    }

    /// <summary>Matches "name:value|name:vector" against an object's members; val gets the last member matched.</summary>
    public static bool JSONObjectFindFirst(string _pattern, DRAROVEL_JSONObject _obj, ref DRAROVEL_JSONIter _it)
    {
      // Example: "type:Polygon|coordinates:vector" needs a type member whose text is Polygon and a
      // coordinates member that is an array, and leaves val on the coordinates array.
      if (_obj == null || _obj.JSONType != DRAROVEL_JSONObjectType.jsonObject) return false;
      foreach (string cond in _pattern.Split('|'))
      {
        string[] kv = cond.Split(':');
        DRAROVEL_JSONObject m = _obj.Member(kv[0]);
        // A failing condition returns false, leaving val as the last passing condition set it.
        if (m == null) return false;
        if (kv[1] == "vector") { if (m.JSONType != DRAROVEL_JSONObjectType.jsonArray) return false; }
        else if (m.AsString() != kv[1]) return false;
        _it.val = m;
      }
      return true;
    }

    public static void JSONObjectFindClose(ref DRAROVEL_JSONIter _it) { _it.val = null; }
  }
}
