// The LorlaRel.RTL runtime types the kit uses: lists, dictionaries, persistent objects, streams, XML over System.Xml, colour records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace LorlaRel.RTL
{
  /// <summary>A generic list with the Delphi names: Delete, Exchange, Extract, First, Last.</summary>
  public class TList<T> : List<T>
  {
    public TList() { }
    public void Delete(int _index) { RemoveAt(_index); }
    public void Exchange(int _a, int _b) { T t = this[_a]; this[_a] = this[_b]; this[_b] = t; }
    public T Extract(T _item) { int i = IndexOf(_item); if (i < 0) return default(T); RemoveAt(i); return _item; }
    public T First() { return this[0]; }
    public T Last() { return this[Count - 1]; }
  }

  /// <summary>A dictionary with Delphi's AddOrSetValue; Add raises on a key already present.</summary>
  public class TDictionary<K, V> : Dictionary<K, V>
  {
    public TDictionary() { }
    public TDictionary(IEqualityComparer<K> _cmp) : base(_cmp) { }
    public void AddOrSetValue(K _key, V _value) { this[_key] = _value; }
  }

  /// <summary>An object that copies its state from another through Assign.</summary>
  public class TPersistent
  {
    /// <summary>Copies _source into this object; a class that can't do it raises, as in Delphi.</summary>
    public virtual void Assign(TPersistent _source)
    {
      if (_source == null) throw new InvalidCastException("Cannot assign nil to a " + GetType().Name);
      throw new InvalidCastException("Cannot assign a " + _source.GetType().Name + " to a " + GetType().Name);
    }
  }

  /// <summary>The stream root of the runtime.</summary>
  public abstract class TStream : Stream { }

  // --- XML over System.Xml --------------------------------------------------------------
  public class IXMLNode
  {
    internal readonly XmlNode node;
    internal IXMLNode(XmlNode _node) { node = _node; }
    public string NodeName { get { return node.Name; } }
    public string LocalName { get { return node.LocalName; } }
    /// <summary>The text of the node (its inner text).</summary>
    public string Text { get { return node.InnerText; } set { node.InnerText = value; } }
    public object NodeValue { get { return node.Value ?? node.InnerText; } }
    /// <summary>The value of an attribute (null when absent).</summary>
    public object this[string _attr] { get { var a = node.Attributes == null ? null : node.Attributes[_attr]; return a == null ? null : a.Value; } }
    public IXMLNodeList ChildNodes { get { return new IXMLNodeList(node.ChildNodes); } }
    public IXMLNodeList AttributeNodes { get { return new IXMLNodeList(node.Attributes); } }
    public bool HasAttribute(string _name) { return node.Attributes != null && node.Attributes[_name] != null; }
    public string GetAttribute(string _name) { var a = node.Attributes == null ? null : node.Attributes[_name]; return a == null ? "" : a.Value; }
    public IXMLNode ParentNode { get { return node.ParentNode == null ? null : new IXMLNode(node.ParentNode); } }
  }

  public class IXMLNodeList
  {
    readonly List<XmlNode> nodes = new List<XmlNode>();
    internal IXMLNodeList(System.Collections.IEnumerable _nodes)
    {
      if (_nodes != null) foreach (XmlNode n in _nodes) nodes.Add(n);
    }
    public int Count { get { return nodes.Count; } }
    public IXMLNode this[int _index] { get { return new IXMLNode(nodes[_index]); } }
    /// <summary>The first node of that name, or null.</summary>
    public IXMLNode FindNode(string _name)
    {
      foreach (var n in nodes) if (n.Name == _name || n.LocalName == _name) return new IXMLNode(n);
      return null;
    }
  }

  public class IXMLDocument
  {
    readonly XmlDocument doc = new XmlDocument();
    public IXMLDocument(string _file) { if (!string.IsNullOrEmpty(_file)) LoadFromFile(_file); }
    public bool Active { get; set; }
    public string Version { get; set; }
    public string Encoding { get; set; }
    public void LoadFromFile(string _path) { doc.Load(_path); Active = true; }
    public void LoadFromStream(Stream _stream) { doc.Load(_stream); Active = true; }
    public void LoadFromXML(string _xml) { doc.LoadXml(_xml); Active = true; }
    public IXMLNode DocumentElement { get { return doc.DocumentElement == null ? null : new IXMLNode(doc.DocumentElement); } }
  }

  // --- colour records -------------------------------------------------------------------
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct TRGBTriple { public byte rgbtBlue; public byte rgbtGreen; public byte rgbtRed; }

  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct TRGBQuad { public byte rgbBlue; public byte rgbGreen; public byte rgbRed; public byte rgbReserved; }

  /// <summary>Stream helpers of the runtime: whole-buffer writes, copies, sizes.</summary>
  public static class TStreamExtender
  {
    public static void WriteBuffer(Stream _stream, byte[] _buf, int _count) { _stream.Write(_buf, 0, _count); }
    public static int Read(Stream _stream, byte[] _buf, int _count) { return _stream.Read(_buf, 0, _count); }
    public static Int64 Size(Stream _stream) { return _stream.Length; }
    /// <summary>Copies _count bytes of _src from its position into _dst (all of _src, from its start, when _count is 0).</summary>
    public static Int64 CopyFrom(Stream _dst, Stream _src, Int64 _count)
    {
      if (_count == 0) { _src.Position = 0; _count = _src.Length; }
      var buf = new byte[81920];
      Int64 left = _count;
      while (left > 0)
      {
        int n = _src.Read(buf, 0, (int)Math.Min(buf.Length, left));
        if (n <= 0) throw new EndOfStreamException("Stream read error");
        _dst.Write(buf, 0, n); left -= n;
      }
      return _count;
    }
  }

  public static class SystemUnit
  {
    public static void SetLength<T>(ref T[] _arr, int _len) { __Global.SetLength(ref _arr, _len); }
    public static void SetLength<T>(ref T[][] _arr, int _len1, int _len2) { __Global.SetLength(ref _arr, _len1, _len2); }
  }
}

/// <summary>The element conversions of SetTypes.Set.</summary>
public delegate R SetFunc<T, R>(T _arg);
