// The kit's lists: strings (with names=values, text, delimited text), plain and object lists, a hash list,
// the tokenizer and a little-endian byte block.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LorlaRel.NDK
{
  /// <summary>A list of strings, each with an object, as Delphi's TStrings.</summary>
  public abstract class DRAROVEL_Strings : IDisposable, IEnumerable<string>
  {
    /// <summary>
    /// FItems and FObjects run in parallel: every add, insert, delete and clear here touches both,
    /// so the object at index i always belongs to the string at index i.
    /// </summary>
    protected readonly List<string> FItems = new List<string>();
    protected readonly List<object> FObjects = new List<object>();
    /// <summary>
    /// CommaText sets this to ',' for the length of one call and then puts the old value back.
    /// </summary>
    private char FDelimiter = ',';
    private char FNameValueSeparator = '=';

    public int Count { get { return FItems.Count; } }

    public virtual string this[int _index]
    {
      get { return FItems[_index]; }
      set { FItems[_index] = value; }
    }

    public char Delimiter { get { return FDelimiter; } set { FDelimiter = value; } }
    public char NameValueSeparator { get { return FNameValueSeparator; } set { FNameValueSeparator = value; } }
    public bool StrictDelimiter { get; set; }

    /// <summary>
    /// Goes through the virtual AddObject, so a sorted DRAROVEL_StringList places the new line in
    /// order rather than at the end.
    /// </summary>
    public virtual int Add(string _s) { return AddObject(_s, null); }

    public virtual int AddObject(string _s, object _obj)
    {
      FItems.Add(_s); FObjects.Add(_obj);
      return FItems.Count - 1;
    }

    /// <summary>
    /// The new line gets a null object, which keeps the two lists the same length.
    /// </summary>
    public virtual void Insert(int _index, string _s) { FItems.Insert(_index, _s); FObjects.Insert(_index, null); }
    public virtual void Delete(int _index) { FItems.RemoveAt(_index); FObjects.RemoveAt(_index); }
    public virtual void Clear() { FItems.Clear(); FObjects.Clear(); }
    public void AddStrings(DRAROVEL_Strings _src) { for (int i = 0; i < _src.Count; i++) AddObject(_src[i], _src.GetObject(i)); }
    public void Assign(DRAROVEL_Strings _src) { Clear(); AddStrings(_src); }

    public object GetObject(int _index) { return FObjects[_index]; }
    public void SetObject(int _index, object _obj) { FObjects[_index] = _obj; }

    /// <summary>
    /// Returns the first match, ignoring case by ordinal comparison, or -1 when nothing matches.
    /// </summary>
    public virtual int IndexOf(string _s)
    {
      for (int i = 0; i < FItems.Count; i++) if (string.Compare(FItems[i], _s, StringComparison.OrdinalIgnoreCase) == 0) return i;
      return -1;
    }

    /// <summary>
    /// A line with no separator has the name "", so IndexOfName("") finds the first such line.
    /// </summary>
    public int IndexOfName(string _name)
    {
      for (int i = 0; i < FItems.Count; i++) if (string.Compare(GetName(i), _name, StringComparison.OrdinalIgnoreCase) == 0) return i;
      return -1;
    }

    public int IndexOfObject(object _obj) { return FObjects.IndexOf(_obj); }

    /// <summary>The name part of a "name=value" line (empty when the line has no separator).</summary>
    public string GetName(int _index)
    {
      string s = FItems[_index]; int p = s.IndexOf(FNameValueSeparator);
      return p < 0 ? "" : s.Substring(0, p);
    }

    /// <summary>The value part of a "name=value" line.</summary>
    public string GetValueFromIndex(int _index)
    {
      string s = FItems[_index]; int p = s.IndexOf(FNameValueSeparator);
      return p < 0 ? "" : s.Substring(p + 1);
    }

    public string get_Names(int _index) { return GetName(_index); }
    public string GetValue(string _name) { int i = IndexOfName(_name); return i < 0 ? "" : GetValueFromIndex(i); }

    /// <summary>
    /// A null or empty value removes the named line, when there is one, rather than storing
    /// "name=". Otherwise the first line with that name is rewritten in place, keeping its object,
    /// or a new line is appended.
    /// </summary>
    public void SetValue(string _name, string _value)
    {
      int i = IndexOfName(_name);
      if (string.IsNullOrEmpty(_value)) { if (i >= 0) Delete(i); return; }
      if (i < 0) Add(_name + FNameValueSeparator + _value); else FItems[i] = _name + FNameValueSeparator + _value;
    }

    /// <summary>Names[i] and Values[name] as in Delphi.</summary>
    public NamesAccess Names { get { return new NamesAccess(this); } }
    /// <summary>
    /// Each accessor is a small struct that holds only a reference to this list; reads and writes
    /// go straight to the list's own methods.
    /// </summary>
    public ValuesAccess Values { get { return new ValuesAccess(this); } }
    public ObjectsAccess Objects { get { return new ObjectsAccess(this); } }
    public ValuesFromIndexAccess ValueFromIndex { get { return new ValuesFromIndexAccess(this); } }

    public struct NamesAccess { readonly DRAROVEL_Strings o; public NamesAccess(DRAROVEL_Strings _o) { o = _o; } public string this[int _i] { get { return o.GetName(_i); } } }
    public struct ValuesAccess { readonly DRAROVEL_Strings o; public ValuesAccess(DRAROVEL_Strings _o) { o = _o; } public string this[string _n] { get { return o.GetValue(_n); } set { o.SetValue(_n, value); } } }
    public struct ObjectsAccess { readonly DRAROVEL_Strings o; public ObjectsAccess(DRAROVEL_Strings _o) { o = _o; } public object this[int _i] { get { return o.GetObject(_i); } set { o.SetObject(_i, value); } } }
    public struct ValuesFromIndexAccess { readonly DRAROVEL_Strings o; public ValuesFromIndexAccess(DRAROVEL_Strings _o) { o = _o; } public string this[int _i] { get { return o.GetValueFromIndex(_i); } } }

    /// <summary>The lines joined by line breaks (each line ended by one).</summary>
    public string Text
    {
      // Every line is followed by "\r\n", so ["a","b"] gives "a\r\nb\r\n".
      get { var sb = new StringBuilder(); foreach (string s in FItems) sb.Append(s).Append("\r\n"); return sb.ToString(); }
      set
      {
        Clear();
        if (string.IsNullOrEmpty(value)) return;
        // Line ends are normalised first, so CRLF, a lone CR and LF all split the same way.
        string[] lines = value.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        int n = lines.Length;
        // Only one trailing empty piece is dropped, which makes the getter's output read back
        // unchanged: "a\n\n" splits into "a","","" and gives the lines "a" and "".
        if (n > 0 && lines[n - 1].Length == 0) n--;
        for (int i = 0; i < n; i++) Add(lines[i]);
      }
    }

    /// <summary>The lines joined by Delimiter; a line holding the delimiter, a quote or (unless strict) a space is quoted.</summary>
    public string DelimitedText
    {
      get
      {
        var sb = new StringBuilder();
        for (int i = 0; i < FItems.Count; i++)
        {
          if (i > 0) sb.Append(FDelimiter);
          string s = FItems[i];
          // With StrictDelimiter off, a space also forces quoting, because the setter treats a
          // bare space as a separator; embedded quotes are doubled, so a"b becomes "a""b".
          bool quote = s.IndexOf(FDelimiter) >= 0 || s.IndexOf('"') >= 0 || (!StrictDelimiter && s.IndexOf(' ') >= 0);
          sb.Append(quote ? "\"" + s.Replace("\"", "\"\"") + "\"" : s);
        }
        return sb.ToString();
      }
      set
      {
        Clear();
        if (value == null) return;
        int i = 0, n = value.Length;
        // The loop runs while i <= n so that a piece after a trailing delimiter is still reached.
        while (i <= n)
        {
          var sb = new StringBuilder();
          if (i < n && value[i] == '"')
          {
            i++;
            // Inside quotes a doubled quote gives one quote and a single quote closes the part;
            // the following loop then skips whatever lies between the closing quote and the next
            // delimiter.
            while (i < n) { if (value[i] == '"') { if (i + 1 < n && value[i + 1] == '"') { sb.Append('"'); i += 2; } else { i++; break; } } else sb.Append(value[i++]); }
            while (i < n && value[i] != FDelimiter) i++;
          }
          else
            while (i < n && value[i] != FDelimiter && (StrictDelimiter || value[i] != ' ')) sb.Append(value[i++]);
          // This test keeps an empty string from producing a line while still keeping empty pieces
          // between delimiters: "" gives no lines, and "a," gives "a" and "".
          if (i < n || sb.Length > 0 || FItems.Count > 0) Add(sb.ToString());
          i++;
        }
      }
    }

    public string CommaText
    {
      // The finally restores the caller's delimiter even when the getter or setter throws.
      get { char d = FDelimiter; FDelimiter = ','; try { return DelimitedText; } finally { FDelimiter = d; } }
      set { char d = FDelimiter; FDelimiter = ','; try { DelimitedText = value; } finally { FDelimiter = d; } }
    }

    public void LoadFromFile(string _path) { Text = File.ReadAllText(_path); }
    public void LoadFromFile(string _path, Encoding _encoding) { Text = File.ReadAllText(_path, _encoding); }
    public void SaveToFile(string _path) { File.WriteAllText(_path, Text); }
    public void SaveToFile(string _path, Encoding _encoding) { File.WriteAllText(_path, Text, _encoding); }
    /// <summary>
    /// The reader detects a byte order mark, falling back to UTF-8, and leaves the stream open (its
    /// last argument) so the caller still owns it.
    /// </summary>
    public void LoadFromStream(Stream _stream) { using (var r = new StreamReader(_stream, Encoding.UTF8, true, 4096, true)) Text = r.ReadToEnd(); }
    /// <summary>
    /// Encoding.GetBytes writes no byte order mark; the text is written from the stream's current
    /// position.
    /// </summary>
    public void SaveToStream(Stream _stream) { var b = Encoding.UTF8.GetBytes(Text); _stream.Write(b, 0, b.Length); }

    public string[] ToArray() { return FItems.ToArray(); }

    /// <summary>
    /// This enumerates FItems directly, so adding or deleting lines during a foreach makes the list
    /// enumerator throw.
    /// </summary>
    public IEnumerator<string> GetEnumerator() { return FItems.GetEnumerator(); }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

    /// <summary>
    /// Does nothing here; DRAROVEL_StringList overrides it to clear, and so free, owned objects.
    /// </summary>
    public virtual void Dispose() { }
  }

  /// <summary>
  /// Consulted only when a sorted DRAROVEL_StringList is given a string it already holds.
  /// </summary>
  public enum DRAROVEL_Duplicates { dupIgnore, dupAccept, dupError }

  /// <summary>A string list that can keep itself sorted (case-insensitive unless CaseSensitive).</summary>
  public class DRAROVEL_StringList : DRAROVEL_Strings
  {
    private bool FSorted;
    public DRAROVEL_Duplicates Duplicates { get; set; } = DRAROVEL_Duplicates.dupAccept;
    public bool CaseSensitive { get; set; }
    public bool OwnsObjects { get; set; }

    public DRAROVEL_StringList() { }
    public DRAROVEL_StringList(bool _ownsObjects) { OwnsObjects = _ownsObjects; }

    /// <summary>
    /// The one comparison used for sorting, searching and IndexOf, so CaseSensitive affects all
    /// three together.
    /// </summary>
    int cmp(string _a, string _b) { return string.Compare(_a, _b, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase); }

    public bool Sorted
    {
      get { return FSorted; }
      // Switching sorting on sorts once. Switching it off only clears the flag and keeps the
      // current order.
      set { if (value && !FSorted) { FSorted = true; Sort(); } else FSorted = value; }
    }

    /// <summary>
    /// List.Sort is not stable, so the original index breaks ties. Sorting ["b","A","a"] without
    /// case gives "A","a","b" and keeps each object with its string. Items and objects are copied
    /// first so the originals can be read while the lists are rewritten.
    /// </summary>
    public void Sort()
    {
      var idx = new List<int>(); for (int i = 0; i < FItems.Count; i++) idx.Add(i);
      var items = new List<string>(FItems); var objs = new List<object>(FObjects);
      idx.Sort((a, b) => { int c = cmp(items[a], items[b]); return c != 0 ? c : a.CompareTo(b); });
      for (int i = 0; i < idx.Count; i++) { FItems[i] = items[idx[i]]; FObjects[i] = objs[idx[i]]; }
    }

    /// <summary>Where _s stands in a sorted list (true) or would go (false).</summary>
    public bool Find(string _s, out int _index)
    {
      // Binary search, valid only while the list is in cmp order. Searching ["a","c"] for "b": mid
      // 0 sets lo to 1, mid 1 sets hi to 0, and the result is false with index 1. When duplicates
      // exist, any one of them may be found.
      int lo = 0, hi = FItems.Count - 1;
      while (lo <= hi)
      {
        int mid = (lo + hi) / 2, c = cmp(FItems[mid], _s);
        if (c == 0) { _index = mid; return true; }
        if (c < 0) lo = mid + 1; else hi = mid - 1;
      }
      _index = lo; return false;
    }

    /// <summary>
    /// Unlike the base version, this follows CaseSensitive, and a sorted list is searched by Find.
    /// </summary>
    public override int IndexOf(string _s)
    {
      if (!FSorted)
      {
        for (int i = 0; i < FItems.Count; i++) if (cmp(FItems[i], _s) == 0) return i;
        return -1;
      }
      int idx; return Find(_s, out idx) ? idx : -1;
    }

    /// <summary>
    /// Sorted lists insert at Find's position. With dupIgnore the existing index is returned and
    /// nothing is added; with dupAccept the copy goes next to the one found; with dupError an
    /// EGIS_Exception names the string.
    /// </summary>
    public override int AddObject(string _s, object _obj)
    {
      if (!FSorted) return base.AddObject(_s, _obj);
      int idx;
      if (Find(_s, out idx))
      {
        if (Duplicates == DRAROVEL_Duplicates.dupIgnore) return idx;
        if (Duplicates == DRAROVEL_Duplicates.dupError) throw new EGIS_Exception("List does not allow duplicates", _s, 0);
      }
      FItems.Insert(idx, _s); FObjects.Insert(idx, _obj);
      return idx;
    }

    public override void Delete(int _index)
    {
      // The owned object is freed before the line is removed.
      if (OwnsObjects) { object o = FObjects[_index]; __Global.FreeObject(ref o); }
      base.Delete(_index);
    }

    public override void Clear()
    {
      // Every owned object is freed before both lists are emptied.
      if (OwnsObjects) for (int i = 0; i < FObjects.Count; i++) { object o = FObjects[i]; __Global.FreeObject(ref o); }
      base.Clear();
    }

    public override void Dispose() { Clear(); }
  }

  /// <summary>A plain list of objects (Delphi's TList).</summary>
  public class DRAROVEL_List : List<object>
  {
    /// <summary>
    /// Delete frees nothing, and First and Last throw on an empty list.
    /// </summary>
    public void Delete(int _index) { RemoveAt(_index); }
    public object First() { return this[0]; }
    public object Last() { return this[Count - 1]; }
    public void Exchange(int _a, int _b) { object t = this[_a]; this[_a] = this[_b]; this[_b] = t; }
    /// <summary>
    /// Removes only the first occurrence, without freeing it, and returns its old index or -1.
    /// </summary>
    public int Extract(object _obj) { int i = IndexOf(_obj); if (i >= 0) RemoveAt(i); return i; }
  }

  /// <summary>A list of objects that, when it owns them, frees what it deletes or clears.</summary>
  public class DRAROVEL_ObjectList : DRAROVEL_List, IDisposable
  {
    public bool OwnsObjects { get; set; }

    /// <summary>
    /// A list made without arguments owns its objects.
    /// </summary>
    public DRAROVEL_ObjectList() : this(true) { }
    public DRAROVEL_ObjectList(bool _ownsObjects) { OwnsObjects = _ownsObjects; }

    /// <summary>
    /// These hide rather than override the base members, so calls made through a DRAROVEL_List or
    /// List&lt;object&gt; reference remove items without freeing them.
    /// </summary>
    public new void Delete(int _index)
    {
      if (OwnsObjects) { object o = this[_index]; __Global.FreeObject(ref o); }
      RemoveAt(_index);
    }

    public new void Clear()
    {
      if (OwnsObjects) for (int i = 0; i < Count; i++) { object o = this[i]; __Global.FreeObject(ref o); }
      base.Clear();
    }

    public void Dispose() { Clear(); }
  }

  /// <summary>Objects found by a key (its text, case-sensitive): a number finds what its digits were added under.</summary>
  public class DRAROVEL_HashList : IDisposable
  {
    /// <summary>
    /// Keys are stored as invariant-culture text, so 12 and "12" share a key and 1.5 becomes "1.5"
    /// under any culture.
    /// </summary>
    private readonly Dictionary<string, object> FItems = new Dictionary<string, object>();

    /// <summary>Kept for the callers that set it before adding many items.</summary>
    public bool FastAdding { get; set; }
    public int Count { get { return FItems.Count; } }

    static string key(object _key) { return Convert.ToString(_key, System.Globalization.CultureInfo.InvariantCulture) ?? ""; }

    /// <summary>
    /// Adding under an existing key replaces the object stored there.
    /// </summary>
    public void Add(object _key, object _obj) { FItems[key(_key)] = _obj; }
    public bool Find(object _key, out object _obj) { return FItems.TryGetValue(key(_key), out _obj); }

    public void Clear() { FItems.Clear(); }

    /// <summary>Frees each object, then empties the list.</summary>
    public void ClearAndFree()
    {
      // Clear only drops the references; this frees each object first.
      foreach (var o in FItems.Values) { object x = o; __Global.FreeObject(ref x); }
      FItems.Clear();
    }

    public void Dispose() { ClearAndFree(); }
  }

  /// <summary>Splits text into tokens; the tokens are in Result.</summary>
  public class DRAROVEL_Tokenizer : IDisposable
  {
    /// <summary>
    /// A default DRAROVEL_StringList, unsorted and accepting duplicates, so tokens keep their order
    /// and repeats.
    /// </summary>
    private readonly DRAROVEL_StringList FResult = new DRAROVEL_StringList();

    public DRAROVEL_StringList Result { get { return FResult; } }

    public void Execute(string _str, char _separator) { Execute(_str, new[] { _separator }, true); }
    public void Execute(string _str, char[] _separators) { Execute(_str, _separators, true); }

    /// <summary>Splits _str on any of _separators; empty tokens are left out when _skipEmpty.</summary>
    public void Execute(string _str, char[] _separators, bool _skipEmpty)
    {
      // Each call replaces the previous tokens.
      FResult.Clear();
      if (string.IsNullOrEmpty(_str)) return;
      // With _skipEmpty, "a,,b" gives "a","b"; without it, "a","","b".
      foreach (string s in _str.Split(_separators))
        if (!_skipEmpty || s.Length > 0) FResult.Add(s);
    }

    /// <summary>Splits _str on _separator, keeping a "quoted" part whole (two quotes stand for one) and trimming
    /// _trim from both ends of each token.</summary>
    public void ExecuteEx(string _str, char _separator, char _trim = ' ')
    {
      FResult.Clear();
      if (string.IsNullOrEmpty(_str)) return;
      var sb = new StringBuilder(); bool quoted = false;
      // Quote characters are never copied into a token; they only switch the quoted state, so a
      // separator inside quotes stays in the token.
      for (int i = 0; i < _str.Length; i++)
      {
        char c = _str[i];
        if (c == '"')
        {
          // A doubled quote inside a quoted part gives one quote; outside a quoted part, ""
          // switches the state twice and adds nothing.
          if (quoted && i + 1 < _str.Length && _str[i + 1] == '"') { sb.Append('"'); i++; }
          else quoted = !quoted;
        }
        else if (c == _separator && !quoted) { FResult.Add(sb.ToString().Trim(_trim)); sb.Clear(); }
        else sb.Append(c);
      }
      // The last token is always added, so "a," gives "a" and "". Trimming happens after the
      // quotes are removed, so with the default trim the token " x " in quotes gives "x".
      FResult.Add(sb.ToString().Trim(_trim));
    }

    public void Dispose() { FResult.Clear(); }
  }

  /// <summary>A little-endian byte block seen from a position in a shared array.</summary>
  public class DRAROVEL_Bytes
  {
    /// <summary>
    /// With the second constructor the array can be shared with other instances, and writes through
    /// one are seen by the others.
    /// </summary>
    public byte[] Memory;
    public int Position;

    public DRAROVEL_Bytes(int _size) { Memory = new byte[_size]; Position = 0; }
    public DRAROVEL_Bytes(byte[] _memory, int _position) { Memory = _memory; Position = _position; }

    /// <summary>
    /// Every offset is relative to Position, so the same record layout can be read at any place in
    /// the array.
    /// </summary>
    public double ReadDouble(int _off) { return BitConverter.ToDouble(Memory, Position + _off); }
    public int ReadInt32(int _off) { return BitConverter.ToInt32(Memory, Position + _off); }
    public uint ReadUInt32(int _off) { return BitConverter.ToUInt32(Memory, Position + _off); }
    public float ReadSingle(int _off) { return BitConverter.ToSingle(Memory, Position + _off); }
    public byte ReadByte(int _off) { return Memory[Position + _off]; }
    public ushort ReadWord(int _off) { return BitConverter.ToUInt16(Memory, Position + _off); }
    public void CopyTo(byte[] _dst, int _dstOff, int _off, int _count) { Array.Copy(Memory, Position + _off, _dst, _dstOff, _count); }
    public void WriteDouble(int _off, double _v) { Array.Copy(BitConverter.GetBytes(_v), 0, Memory, Position + _off, 8); }
    public void WriteInt32(int _off, int _v) { Array.Copy(BitConverter.GetBytes(_v), 0, Memory, Position + _off, 4); }
    /// <summary>
    /// Read, add one, write back, on the 32-bit integer at _off.
    /// </summary>
    public void Inc(int _off) { WriteInt32(_off, ReadInt32(_off) + 1); }
    /// <summary>
    /// Array.Copy within one array handles overlapping ranges, so blocks can be shifted either way;
    /// a count of zero or less does nothing.
    /// </summary>
    public void Move(int _from, int _to, int _count) { if (_count > 0) Array.Copy(Memory, Position + _from, Memory, Position + _to, _count); }
    /// <summary>Makes room for _size bytes from Position (a private copy when it grows).</summary>
    public void Grow(int _size)
    {
      // With a length of 100, Position 40 and _size 100, only 60 bytes are free, so a new array of
      // max(100, 120) = 120 bytes receives those 60 bytes and Position becomes 0; from then on
      // this block no longer shares the old array.
      if (Memory.Length - Position >= _size) return;
      byte[] m = new byte[Math.Max(_size, 2 * (Memory.Length - Position))];
      Array.Copy(Memory, Position, m, 0, Memory.Length - Position);
      Memory = m; Position = 0;
    }
    /// <summary>
    /// Drops the array for an empty one; any later write needs Grow first.
    /// </summary>
    public void Reset() { Memory = new byte[0]; Position = 0; }
  }
}
