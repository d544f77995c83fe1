// The kit's INI file: sections of name=value lines held in memory (names without regard to case), read
// from the file when made and written back by UpdateFile.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Sections are kept in a list in file order. Each holds "name=value" lines, and names of
  /// sections are compared without regard to case. Every change stays in memory until UpdateFile
  /// writes it.
  /// </summary>
  public class DRAROVEL_IniFile : IDisposable
  {
    private readonly string FFileName;
    private readonly List<KeyValuePair<string, DRAROVEL_StringList>> FSections = new List<KeyValuePair<string, DRAROVEL_StringList>>();

    public DRAROVEL_IniFile(string _fileName)
    {
      // A null name becomes "", and with it no file is read.
      FFileName = _fileName ?? "";
      if (FFileName.Length > 0 && File.Exists(FFileName))
      {
        var lines = new DRAROVEL_StringList();
        // Encoding.Default is used both here and in UpdateFile, so the file is written back in the
        // code page it was read in.
        lines.Text = File.ReadAllText(FFileName, Encoding.Default);
        SetStrings(lines);
      }
    }

    public string FileName { get { return FFileName; } }

    /// <summary>
    /// A linear search in which the first matching section wins; with _create, a missing section is
    /// added at the end.
    /// </summary>
    DRAROVEL_StringList section(string _section, bool _create)
    {
      foreach (var s in FSections) if (string.Compare(s.Key, _section, StringComparison.OrdinalIgnoreCase) == 0) return s.Value;
      if (!_create) return null;
      var l = new DRAROVEL_StringList();
      FSections.Add(new KeyValuePair<string, DRAROVEL_StringList>(_section, l));
      return l;
    }

    public bool TestSection(string _section) { return section(_section, false) != null; }
    public bool SectionExists(string _section) { return TestSection(_section); }

    public string ReadString(string _section, string _key, string _default)
    {
      var s = section(_section, false);
      if (s == null) return _default;
      int i = s.IndexOfName(_key);
      return i < 0 ? _default : s.GetValueFromIndex(i);
    }

    public void WriteString(string _section, string _key, string _value)
    {
      var s = section(_section, true);
      int i = s.IndexOfName(_key);
      // An existing key keeps the spelling of its name, and only its value is replaced.
      if (i < 0) s.Add(_key + "=" + _value); else s[i] = s.GetName(i) + "=" + _value;
    }

    public void DeleteKey(string _section, string _key)
    {
      var s = section(_section, false);
      if (s == null) return;
      int i = s.IndexOfName(_key);
      if (i >= 0) s.Delete(i);
    }

    public void EraseSection(string _section)
    {
      // Removes every section whose name matches.
      FSections.RemoveAll(s => string.Compare(s.Key, _section, StringComparison.OrdinalIgnoreCase) == 0);
    }

    /// <summary>The names=values of _section into _list.</summary>
    public void ReadSection(string _section, DRAROVEL_Strings _list)
    {
      _list.Clear();
      var s = section(_section, false);
      if (s != null) _list.AddStrings(s);
    }

    public void ReadSections(DRAROVEL_Strings _list)
    {
      _list.Clear();
      foreach (var s in FSections) _list.Add(s.Key);
    }

    /// <summary>The whole file as lines.</summary>
    public void GetStrings(DRAROVEL_Strings _list)
    {
      _list.Clear();
      foreach (var s in FSections)
      {
        _list.Add("[" + s.Key + "]");
        _list.AddStrings(s.Value);
        // A blank line follows each section.
        _list.Add("");
      }
    }

    /// <summary>Takes the sections from lines of an INI text.</summary>
    public void SetStrings(DRAROVEL_Strings _list)
    {
      FSections.Clear();
      DRAROVEL_StringList cur = null;
      for (int i = 0; i < _list.Count; i++)
      {
        string line = _list[i].Trim();
        // Blank lines and ';' comments are dropped, so UpdateFile does not write them back.
        if (line.Length == 0 || line[0] == ';') continue;
        // A repeated header adds to the section it first opened.
        if (line[0] == '[' && line.EndsWith("]")) { cur = section(line.Substring(1, line.Length - 2), true); continue; }
        // A line before any header, or one with no '=' or a leading '=', is dropped.
        if (cur != null && line.IndexOf('=') > 0) cur.Add(line);
      }
    }

    /// <summary>Writes the sections to the file.</summary>
    public void UpdateFile()
    {
      var l = new DRAROVEL_StringList();
      GetStrings(l);
      // The whole file is replaced.
      File.WriteAllText(FFileName, l.Text, Encoding.Default);
    }

    /// <summary>
    /// Only the memory is cleared; nothing is written to the file.
    /// </summary>
    public void Dispose() { FSections.Clear(); }
  }
}
