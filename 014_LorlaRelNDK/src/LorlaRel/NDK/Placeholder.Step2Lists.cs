// PLACEHOLDER until step 2 (branch t014b) brings the kit's buffered streams and lists: only the members
// the XYZ layer calls. Drop this file when t014b is merged.
using System.Collections.Generic;

namespace LorlaRel.NDK
{
  public enum DRAROVEL_StreamMode { gisStreamRead, gisStreamCreate }

  /// <summary>A file stream opened by mode (read: shared read; create: a new file).</summary>
  public class DRAROVEL_BufferedFileStream : DRAROVEL_FileStream
  {
    public DRAROVEL_BufferedFileStream(string _path, DRAROVEL_StreamMode _mode)
      : base(_path, _mode == DRAROVEL_StreamMode.gisStreamRead ? 0x00u : 0xFF00u) { }
  }

  /// <summary>A list of strings.</summary>
  public class DRAROVEL_StringList : List<string> { }

  /// <summary>Splits a text at any of the separators, dropping empty tokens.</summary>
  public class DRAROVEL_Tokenizer
  {
    public readonly DRAROVEL_StringList Result = new DRAROVEL_StringList();
    public void Execute(string _text, char[] _separators) { Execute(_text, _separators, true); }
    public void Execute(string _text, char[] _separators, bool _trim)
    {
      Result.Clear();
      foreach (string t in (_text ?? "").Split(_separators, System.StringSplitOptions.RemoveEmptyEntries))
        Result.Add(_trim ? t.Trim() : t);
    }
  }
}

namespace LorlaRel.NDK
{
  /// <summary>Objects by name (last added wins).</summary>
  public class DRAROVEL_HashList
  {
    private readonly Dictionary<string, object> items = new Dictionary<string, object>();
    public bool FastAdding;
    public void Add(object _name, object _obj) { Add(System.Convert.ToString(_name, System.Globalization.CultureInfo.InvariantCulture), _obj); }
    public void Add(string _name, object _obj) { items[_name ?? ""] = _obj; }
    public bool Find(object _name, out object _obj) { return items.TryGetValue(System.Convert.ToString(_name, System.Globalization.CultureInfo.InvariantCulture) ?? "", out _obj); }
    public void ClearAndFree() { items.Clear(); }
  }
}
