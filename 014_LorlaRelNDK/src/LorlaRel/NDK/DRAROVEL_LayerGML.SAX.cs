// The GML layer's SAX side over System.Xml (the MSXML SAX reader and writer the layer was written for
// are Windows COM): DRAROVEL_XML with its SAX reader (XmlReader driving the layer's callbacks) and its
// writer (XmlWriter), the attribute list, and the callbacks that hand elements to the geometry builders
// of DRAROVEL_LayerGML.cs. Element names are the layer's hidden texts: _rt answers placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace LorlaRel.NDK
{
  /// <summary>Called after a feature member was added, with the shapes it gave.</summary>
  public delegate void TOnAfterAddingMember(object _sender, DRAROVEL_Shape _shape);

  /// <summary>A growable list of 3D points.</summary>
  public class DRAROVEL_Point3DList : List<DRAROVEL_Point3D>, IDisposable
  {
    public void Dispose() { Clear(); }
  }

  /// <summary>SAX attributes as a list of (uri, local name, qualified name, type, value).</summary>
  public interface IVBSAXAttributes
  {
    int length { get; }
    string getQName(int _index);
    string getValue(int _index);
  }

  public partial class SAXAttributes : IVBSAXAttributes
  {
    private readonly List<string[]> items = new List<string[]>();
    public int length { get { return items.Count; } }
    public string getQName(int _index) { return items[_index][2]; }
    public string getLocalName(int _index) { return items[_index][1]; }
    public string getValue(int _index) { return items[_index][4]; }
    public void AddAttribute(string _uri, string _localName, string _qName, string _type, string _value)
    {
      items.Add(new[] { _uri, _localName, _qName, _type, _value });
    }
    public void RemoveAttribute(int _index) { items.RemoveAt(_index); }
    public void Clear() { items.Clear(); }
  }

  /// <summary>The SAX reader and writer pair of an XML layer.</summary>
  public partial class DRAROVEL_XML : IDisposable
  {
    public readonly T_SAXReader SAX;
    public readonly T_SAXWriter Writer = new T_SAXWriter();
    public string ErrorMessage = "";
    public int ErrorLine;

    public DRAROVEL_XML(DRAROVEL_LayerGML _handler) { SAX = new T_SAXReader(this, _handler); }

    public void Dispose() { }

    /// <summary>Reads a document and hands its elements and text to the layer's callbacks.</summary>
    public class T_SAXReader
    {
      private readonly DRAROVEL_XML owner;
      private readonly DRAROVEL_LayerGML handler;
      private readonly T_SaxHandler saxHandler;
      internal T_SAXReader(DRAROVEL_XML _owner, DRAROVEL_LayerGML _handler) { owner = _owner; handler = _handler; }
      internal T_SAXReader(DRAROVEL_XML _owner, T_SaxHandler _handler) { owner = _owner; saxHandler = _handler; }

      public void ParseURL(string _url)
      {
        using (XmlReader r = XmlReader.Create(_url, settings())) parse(r);
      }

      /// <summary>Parses a stream or a string of XML.</summary>
      public void Parse(object _data)
      {
        XmlReader r = _data is Stream ? XmlReader.Create((Stream)_data, settings())
                                      : XmlReader.Create(new StringReader(Convert.ToString(_data)), settings());
        using (r) parse(r);
      }

      private static XmlReaderSettings settings()
      {
        return new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
      }

      private void parse(XmlReader _r)
      {
        owner.ErrorMessage = "";
        try
        {
          while (_r.Read())
          {
            switch (_r.NodeType)
            {
              case XmlNodeType.Element:
                bool empty = _r.IsEmptyElement;
                var attr = new SAXAttributes();
                if (_r.MoveToFirstAttribute())
                {
                  do attr.AddAttribute(_r.NamespaceURI, _r.LocalName, _r.Name, "", _r.Value); while (_r.MoveToNextAttribute());
                  _r.MoveToElement();
                }
                string uri = _r.NamespaceURI, ln = _r.LocalName, qn = _r.Name;
                if (saxHandler != null) saxHandler.StartElement(ref uri, ref ln, ref qn, attr); else handler.startElement(uri, ln, qn, attr);
                if (empty) { if (saxHandler != null) saxHandler.EndElement(ref uri, ref ln, ref qn); else handler.endElement(uri, ln, qn); }
                break;
              case XmlNodeType.EndElement:
                string euri = _r.NamespaceURI, eln = _r.LocalName, eqn = _r.Name;
                if (saxHandler != null) saxHandler.EndElement(ref euri, ref eln, ref eqn); else handler.endElement(euri, eln, eqn);
                break;
              case XmlNodeType.Text:
              case XmlNodeType.CDATA:
              case XmlNodeType.SignificantWhitespace:
                string text = _r.Value;
                if (saxHandler != null) saxHandler.Characters(ref text); else handler.characters(text);
                break;
            }
          }
        }
        catch (XmlException e)
        {
          owner.ErrorMessage = e.Message;
          owner.ErrorLine = e.LineNumber;
          throw;
        }
      }
    }

    /// <summary>Writes elements, attributes and text to DocumentWriter.Stream.</summary>
    public class T_SAXWriter
    {
      public class T_DocumentWriter { public Stream Stream; public bool Indent; }
      public readonly T_DocumentWriter DocumentWriter = new T_DocumentWriter();
      private XmlWriter w;

      public void StartDocument()
      {
        w = XmlWriter.Create(DocumentWriter.Stream, new XmlWriterSettings { Indent = DocumentWriter.Indent, CloseOutput = false });
        w.WriteStartDocument();
      }

      public void StartElement(ref string _uri, ref string _localName, ref string _qName, IVBSAXAttributes _attributes)
      {
        w.WriteStartElement(_qName);
        if (_attributes != null)
          for (int i = 0; i < _attributes.length; i++) w.WriteAttributeString(_attributes.getQName(i), _attributes.getValue(i));
      }

      public void Characters(ref string _text) { w.WriteString(_text); }

      public void EndElement(ref string _uri, ref string _localName, ref string _qName) { w.WriteEndElement(); }

      public void EndDocument() { w.WriteEndDocument(); w.Flush(); w.Close(); w = null; }
    }
  }

  public partial class DRAROVEL_LayerGML
  {
    private System.Text.StringBuilder chars = new System.Text.StringBuilder();
    private int geometryDepth;

    public DRAROVEL_LayerGML()
    {
      FXML = new DRAROVEL_XML(this);
      FXMLPath = new DRAROVEL_StringList();
      FXMLFields = new DRAROVEL_StringList();
      FSchemaTypes = new DRAROVEL_StringList();
      FFeatures = new DRAROVEL_StringList();
      shpList = new DRAROVEL_List();
      ptgList = new DRAROVEL_Point3DList();
      coordDim = 2;
      firstCoord = true;
      FSaveFields = true;
    }

    /// <summary>The layer's hidden texts (their table is not in the tree): a placeholder from the key,
    /// made so that it stands as an XML name.</summary>
    internal static string _rt(int _key) { return "_" + _key.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    internal static string _rtl(int _key) { return _rt(_key); }

    /// <summary>SAX: an element opens. Features open their attribute collection; elements of the GML
    /// namespace go to the geometry builders; other elements inside a feature are its fields.</summary>
    internal void startElement(string _uri, string _localName, string _qName, IVBSAXAttributes _attributes)
    {
      FDepth++;
      pushPath(_localName);
      chars.Length = 0;
      hasGeomPrefix = _uri == _rt(28060);

      if (!addingMember && isFeature(_localName, _qName))
      {
        addingMember = true;
        addingObject = true;
        FDepthAttribute = FDepth;
        for (int i = 0; i < _attributes.length; i++) addAtrToArray(_attributes.getQName(i), _attributes.getValue(i));
        return;
      }
      if (!addingMember) return;

      if (isMultiGeometry(_localName)) addingMultiGeo = true;
      if (hasGeomPrefix)
      {
        if (isGeometry(_localName) && geometryDepth == 0) { geometryDepth = FDepth; firstCoord = true; }
        prepareGeometry(_localName);
      }
      else if (geometryDepth == 0)
      {
        fieldName = _localName;
        for (int i = 0; i < _attributes.length; i++) addAtrToArray(_attributes.getQName(i), _attributes.getValue(i));
      }
    }

    /// <summary>SAX: text of the current element.</summary>
    internal void characters(string _text) { chars.Append(_text); }

    /// <summary>SAX: an element closes. Coordinates are added to the shape; a field gets its text; the
    /// feature's end gives its shapes their attributes.</summary>
    internal void endElement(string _uri, string _localName, string _qName)
    {
      string text = chars.ToString().Trim();
      chars.Length = 0;
      try
      {
        if (!addingMember) return;
        if (FDepth == FDepthAttribute)
        {
          addingMultiGeo = false;
          unprepareGeometry();
          geometryDepth = 0;
          if (FAfterAddingMember != null && currShp != null) FAfterAddingMember(this, currShp);
          return;
        }
        if (addingCoords && currShp != null && !__Global.IsStringEmpty(text))
        {
          addPointsToShape(text);
          addingCoords = false;
        }
        else if (addingCircle && currShp != null && !__Global.IsStringEmpty(text))
          addCirclePointsToShape(text);
        else if (geometryDepth == 0 && fieldName == _localName)
          addAtrToArray(_localName, text, UseAttrName);
        if (FDepth == geometryDepth) geometryDepth = 0;
      }
      finally
      {
        popPath();
        FDepth--;
      }
    }
  }
}

namespace LorlaRel.NDK
{
  public enum DRAROVEL_XMLDateTimeType { gisXMLDate, gisXMLTime, gisXMLDateTime }

  public abstract partial class DRAROVEL_Shape
  {
    /// <summary>Whether the shape holds a value of its own for the field of that number.</summary>
    public bool IsFieldModifiedEx(int _field) { return _field >= 0 && _field < fieldValues.Count && fieldValues[_field] != null; }
    public object GetFieldEx(string _name) { return GetField(_name); }
  }

  public partial class DRAROVEL_LayerVector
  {
    /// <summary>A setting of the layer's format, from the global metadata (Metadata[name]).</summary>
    protected internal string ReadConfigParam(string _name) { return __Global.GisMetadata().get_Values(_name); }
  }

  /// <summary>Settings by name shared by all layers.</summary>
  public class DRAROVEL_Metadata
  {
    private readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    public string get_Values(string _name) { string v; return _name != null && values.TryGetValue(_name, out v) ? v : ""; }
    public void set_Values(string _name, string _value) { values[_name] = _value; }
  }

  public static partial class __Global
  {
    private static readonly DRAROVEL_Metadata metadata = new DRAROVEL_Metadata();
    public static DRAROVEL_Metadata GisMetadata() { return metadata; }

    /// <summary>"true"/"1"/"yes" and "false"/"0"/"no"; anything else gives _default.</summary>
    public static bool ParamBoolean(string _value, bool _default)
    {
      string v = (_value ?? "").Trim().ToUpperInvariant();
      if (v == "TRUE" || v == "1" || v == "YES" || v == "T") return true;
      if (v == "FALSE" || v == "0" || v == "NO" || v == "F") return false;
      return _default;
    }

    public static bool IsServerPath(string _path)
    {
      return !string.IsNullOrEmpty(_path) && (_path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || _path.StartsWith("https://", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>A name as SQL takes it unquoted: letters, digits and '_' (others become '_'); not starting with a digit.</summary>
    public static string CanonicalSQLName(string _name)
    {
      var sb = new System.Text.StringBuilder();
      foreach (char c in _name ?? "") sb.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
      if (sb.Length > 0 && char.IsDigit(sb[0])) sb.Insert(0, '_');
      return sb.ToString();
    }

    /// <summary>Whether a file may be written: its folder exists (or may be made) and the file is not read-only.</summary>
    public static bool CheckFileWriteAccessEx(string _path, bool _checkFile, bool _createDir, bool _checkDir)
    {
      if (string.IsNullOrEmpty(_path)) return false;
      string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(_path));
      if (_checkDir && !System.IO.Directory.Exists(dir))
      {
        if (!_createDir) return false;
        System.IO.Directory.CreateDirectory(dir);
      }
      if (_checkFile && System.IO.File.Exists(_path) && (System.IO.File.GetAttributes(_path) & System.IO.FileAttributes.ReadOnly) != 0) return false;
      return true;
    }

    public static string DateTimeToXMLString(DateTime _dt, DRAROVEL_XMLDateTimeType _type, bool _utc)
    {
      switch (_type)
      {
        case DRAROVEL_XMLDateTimeType.gisXMLDate: return _dt.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        case DRAROVEL_XMLDateTimeType.gisXMLTime: return _dt.ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        default: return XmlConvert.ToString(_dt, _utc ? XmlDateTimeSerializationMode.Utc : XmlDateTimeSerializationMode.Unspecified);
      }
    }

    public static DateTime XMLStringToDateTime(string _s) { return XmlConvert.ToDateTime(_s, XmlDateTimeSerializationMode.Unspecified); }

    /// <summary>GisArcFrom3Points on X/Y; the centre takes the Z of the start.</summary>
    public static bool GisArcFrom3Points3D(DRAROVEL_Point3D _p1, DRAROVEL_Point3D _p2, DRAROVEL_Point3D _p3,
                                           ref DRAROVEL_Point3D _center, ref double _radius, ref double _start, ref double _stop)
    {
      DRAROVEL_Point c = GisPoint(0, 0);
      if (!GisArcFrom3Points(GisPoint2DFrom3D(_p1), GisPoint2DFrom3D(_p2), GisPoint2DFrom3D(_p3), ref c, ref _radius, ref _start, ref _stop)) return false;
      _center = GisPoint3D(c.X, c.Y, _p1.Z);
      return true;
    }
  }
}

namespace LorlaRel.RTL
{
  public static partial class SysUtils
  {
    public static bool DeleteFile(string _path) { return __Global.DeleteFile(_path); }
    public static bool RenameFile(string _old, string _new) { return __Global.RenameFile(_old, _new); }
  }
}
