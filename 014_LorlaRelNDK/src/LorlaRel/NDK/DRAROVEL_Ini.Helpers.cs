// What DRAROVEL_Ini and the params classes call and no file holds: the typed value texts of the INI
// (Param* reads a text back into its value, ConstructParam* makes the text), the reader context that
// LoadFromIni fills (T_read*, T_set*), the project INI, bitmaps and SQL queries as the params keep
// them, and GisValidator, whose check refuses.
using System;
using System.Drawing;
using System.Globalization;

namespace LorlaRel.NDK
{
  /// <summary>
  /// Each T_set* delegate is the setter that the matching T_read* class below calls once, with the
  /// value read or its default.
  /// </summary>
  public delegate void T_setString(string _value);
  public delegate void T_setInteger(int _value);
  public delegate void T_setFloat(double _value);
  public delegate void T_setBoolean(bool _value);
  public delegate void T_setColor(Color _value);
  public delegate void T_setPen(DRAROVEL_PenStyle _value);
  public delegate void T_setPattern(DRAROVEL_BrushStyle _value);
  public delegate void T_setMarker(DRAROVEL_MarkerStyle _value);
  public delegate void T_setChart(DRAROVEL_ChartStyle _value);
  public delegate void T_setSymbol(DRAROVEL_SymbolAbstract _value);
  public delegate void T_setBitmapSafe(DRAROVEL_Bitmap _value);
  public delegate void T_setAlignment(DRAROVEL_LabelAlignment _value);
  public delegate void T_setPosition(DRAROVEL_LabelPositions _value);
  public delegate void T_setGround(DRAROVEL_3DGroundType _value);
  public delegate void T_setBasement(DRAROVEL_3DBasementType _value);

  /// <summary>A value LoadFromIni registers: read under its name when the context is finalized.</summary>
  public abstract class T_read { internal abstract void Read(DRAROVEL_Ini _ini, string _name); }

  /// <summary>
  /// Each reader keeps a setter and a default. Read asks the INI for its name with that default and
  /// hands the answer to the setter, so the target is assigned only when finalizeIniContext runs,
  /// not when LoadFromIni registers the reader.
  /// </summary>
  public class T_readString : T_read { readonly T_setString s; readonly string d; public T_readString(T_setString _s, string _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadString(_name, d)); } }
  public class T_readInteger : T_read { readonly T_setInteger s; readonly int d; public T_readInteger(T_setInteger _s, int _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadInteger(_name, d)); } }
  public class T_readFloat : T_read { readonly T_setFloat s; readonly double d; public T_readFloat(T_setFloat _s, double _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadFloat(_name, d)); } }
  public class T_readBoolean : T_read { readonly T_setBoolean s; readonly bool d; public T_readBoolean(T_setBoolean _s, bool _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadBoolean(_name, d)); } }
  public class T_readColor : T_read { readonly T_setColor s; readonly Color d; public T_readColor(T_setColor _s, Color _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadColor(_name, d)); } }
  public class T_readPen : T_read { readonly T_setPen s; readonly DRAROVEL_PenStyle d; public T_readPen(T_setPen _s, DRAROVEL_PenStyle _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadPen(_name, d)); } }
  public class T_readPattern : T_read { readonly T_setPattern s; readonly DRAROVEL_BrushStyle d; public T_readPattern(T_setPattern _s, DRAROVEL_BrushStyle _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadPattern(_name, d)); } }
  public class T_readMarker : T_read { readonly T_setMarker s; readonly DRAROVEL_MarkerStyle d; public T_readMarker(T_setMarker _s, DRAROVEL_MarkerStyle _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadMarker(_name, d)); } }
  public class T_readChart : T_read { readonly T_setChart s; readonly DRAROVEL_ChartStyle d; public T_readChart(T_setChart _s, DRAROVEL_ChartStyle _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadChart(_name, d)); } }
  public class T_readSymbol : T_read { readonly T_setSymbol s; readonly DRAROVEL_SymbolAbstract d; public T_readSymbol(T_setSymbol _s, DRAROVEL_SymbolAbstract _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadSymbol(_name, d)); } }
  public class T_readBitmapSafe : T_read { readonly T_setBitmapSafe s; readonly DRAROVEL_Bitmap d; public T_readBitmapSafe(T_setBitmapSafe _s, DRAROVEL_Bitmap _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadBitmap(_name, d)); } }
  public class T_readAlignment : T_read { readonly T_setAlignment s; readonly DRAROVEL_LabelAlignment d; public T_readAlignment(T_setAlignment _s, DRAROVEL_LabelAlignment _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadAlignment(_name, d)); } }
  public class T_readPosition : T_read { readonly T_setPosition s; readonly DRAROVEL_LabelPositions d; public T_readPosition(T_setPosition _s, DRAROVEL_LabelPositions _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadPosition(_name, d)); } }
  public class T_readGround : T_read { readonly T_setGround s; readonly DRAROVEL_3DGroundType d; public T_readGround(T_setGround _s, DRAROVEL_3DGroundType _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadGround(_name, d)); } }
  public class T_readBasement : T_read { readonly T_setBasement s; readonly DRAROVEL_3DBasementType d; public T_readBasement(T_setBasement _s, DRAROVEL_3DBasementType _d) { s = _s; d = _d; } internal override void Read(DRAROVEL_Ini _ini, string _name) { s(_ini.ReadBasement(_name, d)); } }
  /// <summary>A field binding (…Ex) read through the INI's ReadField.</summary>
  public class T_readField : T_read
  {
    readonly DRAROVEL_ParamsField f, d;
    public T_readField(DRAROVEL_Ini _ini, DRAROVEL_ParamsField _field, DRAROVEL_ParamsField _default) { f = _field; d = _default; }
    /// <summary>
    /// Unlike the typed readers, no setter is involved: ReadField gets the bound field, the name
    /// and the default, and does the assignment itself.
    /// </summary>
    internal override void Read(DRAROVEL_Ini _ini, string _name) { _ini.ReadField(f, _name, d); }
  }

  /// <summary>The readers of one LoadFromIni level; the level it was opened in stays beneath it.</summary>
  internal class T_iniContext : LorlaRel.RTL.TDictionary<string, T_read>
  {
    /// <summary>
    /// Typed as object so it can hold whatever InternalContext held before this level opened, even
    /// a non-T_iniContext. finalizeIniContext restores it.
    /// </summary>
    internal readonly object Previous;
    internal T_iniContext(object _previous) { Previous = _previous; }
  }

  /// <summary>The INI of a project: its layer 0 has one params section.</summary>
  public class DRAROVEL_IniProject : DRAROVEL_Ini
  {
    public DRAROVEL_IniProject(object _layer, string _path) : base(_layer, _path) { }
  }

  /// <summary>A bitmap the params name by its file.</summary>
  public class DRAROVEL_Bitmap : DRAROVEL_Object
  {
    /// <summary>
    /// Path changes only after the Bitmap constructor succeeds, so a failed load keeps the old
    /// Path.
    /// </summary>
    public string Path = "";
    public Bitmap Bitmap;
    public void LoadFromFile(string _path) { Bitmap = new Bitmap(_path); Path = _path; }
    /// <summary>
    /// Setting Bitmap to null after disposing makes a second destroy do nothing.
    /// </summary>
    protected override void doDestroy() { if (Bitmap != null) Bitmap.Dispose(); Bitmap = null; }
  }

  /// <summary>A SQL query (a filter or an expression) as the params keep it.</summary>
  public class DRAROVEL_SqlQuery : DRAROVEL_Object
  {
    private string query = "";
    public string Query { get { return query; } }
    /// <summary>
    /// A null query is kept as "", so Query never answers null.
    /// </summary>
    public void Prepare(string _query) { query = _query ?? ""; }
  }

  /// <summary>The kit's integrity check: it stays in force and refuses.</summary>
  public static class GisValidator
  {
    public static void validate() { HiddenSwitches.Halt(); }
  }

  public static partial class __Global
  {
    /// <summary>
    /// The integer, float and colour readers and writers below parse and format with this culture,
    /// so a stored "1.5" reads the same on every machine.
    /// </summary>
    private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

    /// <summary>
    /// Only the exact runtime type matches, so an instance of a subclass of _type gives false. A
    /// null object also gives false.
    /// </summary>
    public static bool IsSameType(object _obj, Type _type) { return _obj != null && _obj.GetType() == _type; }

    /// <summary>A layer name as the INI lists it: without blanks around it.</summary>
    public static string clear_name(string _name) { return (_name ?? "").Trim(); }

    /// <summary>A field name without the brackets or quotes SQL puts around it.</summary>
    public static string DeNormalizedSQLName(string _name)
    {
      string n = _name ?? "";
      // Only one outer pair is removed, and only when both ends match: "[Name]" gives "Name",
      // "\"Name\"" gives "Name", "[Name" is unchanged.
      if (n.Length >= 2 && ((n[0] == '[' && n[n.Length - 1] == ']') || (n[0] == '"' && n[n.Length - 1] == '"'))) n = n.Substring(1, n.Length - 2);
      return n;
    }

    /// <summary>A path relative to a folder when it lies in it or below; else the path.</summary>
    public static string GetPathRelative(string _dir, string _path)
    {
      if (IsStringEmpty(_dir) || IsStringEmpty(_path) || !System.IO.Path.IsPathRooted(_path)) return _path;
      // The trailing separator stops a sibling folder with a longer name from matching. With _dir
      // "C:\data", the path "C:\database\x" is kept whole, while "C:\data\maps\a.tif" gives
      // "maps\a.tif".
      string dir = System.IO.Path.GetFullPath(_dir).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
      string full = System.IO.Path.GetFullPath(_path);
      // The comparison is ordinal and case-sensitive, so a path that differs from the folder only
      // in letter case is answered unchanged.
      return full.StartsWith(dir, StringComparison.Ordinal) ? full.Substring(dir.Length) : _path;
    }

    /// <summary>Opens a reader level on the INI; LoadFromIni registers its values in it.</summary>
    public static void prepareIniContext(DRAROVEL_Ini _ini)
    {
      // Levels nest: the new context links to the current one through Previous. Each prepare must
      // be paired with exactly one finalizeIniContext, or InternalContextLevel and the context
      // chain drift apart.
      _ini.InternalContext = new T_iniContext(_ini.InternalContext);
      _ini.InternalContextLevel++;
    }

    /// <summary>Reads every value registered in the level and closes it.</summary>
    public static void finalizeIniContext(DRAROVEL_Ini _ini)
    {
      // If the current context is not a T_iniContext, nothing is read and InternalContext becomes
      // null.
      T_iniContext ctx = _ini.InternalContext as T_iniContext;
      // The finally block restores the outer level and decrements the count even when a reader
      // throws, so a failed read does not leave the level open.
      try { if (ctx != null) foreach (var kv in ctx) kv.Value.Read(_ini, kv.Key); }
      finally { _ini.InternalContext = ctx == null ? null : ctx.Previous; _ini.InternalContextLevel--; }
    }

    // readParam's texts for "no value": the key is absent, or there is no section
    private static bool noValue(string _text)
    {
      // A null text, or either of these two texts, makes every Param* reader below answer its
      // default.
      return _text == null || _text == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282018) || _text == eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(282028);
    }

    private static T paramEnum<T>(string _text, T _default) where T : struct
    {
      T v;
      // Enum.TryParse ignores case here and also accepts a number or comma-separated names. So "3"
      // parses even when no member has that value.
      if (noValue(_text) || !Enum.TryParse((_text ?? "").Trim(), true, out v)) return _default;
      return v;
    }

    /// <summary>
    /// Any other text is answered as it stands, including "", so an empty stored string replaces
    /// the default.
    /// </summary>
    public static string ParamString(string _text, string _default) { return noValue(_text) ? _default : _text; }
    public static string ConstructParamString(string _value) { return _value ?? ""; }

    public static int ParamInteger(string _text, int _default)
    {
      int v;
      // noValue is checked first, so Trim is never called on null. A text such as "12abc" fails to
      // parse and gives the default.
      return !noValue(_text) && int.TryParse(_text.Trim(), NumberStyles.Integer, inv, out v) ? v : _default;
    }
    public static string ConstructParamInteger(int _value) { return _value.ToString(inv); }

    public static double ParamFloat(string _text, double _default)
    {
      double v;
      return !noValue(_text) && double.TryParse(_text.Trim(), NumberStyles.Float, inv, out v) ? v : _default;
    }
    /// <summary>
    /// No ParamBoolean appears alongside the writer below; booleans are read back through the INI's
    /// ReadBoolean.
    /// </summary>
    public static string ConstructParamFloat(double _value) { return DotFloatToStr(_value); }

    public static string ConstructParamBoolean(bool _value) { return _value ? "TRUE" : "FALSE"; }

    /// <summary>"RGB:RRGGBB", a "$"-hex or decimal colour value (red in the low byte), or a colour name.</summary>
    public static Color ParamColor(string _text, Color _default)
    {
      if (noValue(_text)) return _default;
      string t = _text.Trim();
      int v;
      // The six hex digits are red, green, blue from left to right: "RGB:FF8000" gives v =
      // 0xFF8000, so red 0xFF, green 0x80 and blue 0x00.
      if (t.StartsWith("RGB:", StringComparison.OrdinalIgnoreCase) && int.TryParse(t.Substring(4), NumberStyles.HexNumber, inv, out v))
        return Color.FromArgb((v >> 16) & 0xFF, (v >> 8) & 0xFF, v & 0xFF);
      // The "$" hex form and the plain decimal form are handed to ConvertColor as a whole integer
      // value. Only the "RGB:" form is split here.
      if (t.StartsWith("$") && int.TryParse(t.Substring(1), NumberStyles.HexNumber, inv, out v)) return ConvertColor(v);
      if (int.TryParse(t, NumberStyles.Integer, inv, out v)) return ConvertColor(v);
      // Any text that none of the numeric forms parses, and that is not a known colour name, gives
      // the default.
      Color c = Color.FromName(t);
      return c.IsKnownColor ? c : _default;
    }
    /// <summary>The text of a colour value (red in the low byte).</summary>
    public static string ConstructParamColor(int _color)
    {
      // The integer holds red in its low byte, but the text writes red first: 0x0080FF gives
      // "RGB:FF8000", which ParamColor reads back as red 0xFF, green 0x80, blue 0x00.
      return "RGB:" + (_color & 0xFF).ToString("X2") + ((_color >> 8) & 0xFF).ToString("X2") + ((_color >> 16) & 0xFF).ToString("X2");
    }

    public static FontStyle ParamFontStyle(string _text, FontStyle _default) { return paramEnum(_text, _default); }
    public static string ConstructParamFontStyle(FontStyle _value) { return _value.ToString(); }
    /// <summary>
    /// The integer is cast to byte, so in the default unchecked context a stored 300 becomes 44.
    /// </summary>
    public static byte ParamFontCharset(string _text, byte _default) { return (byte)ParamInteger(_text, _default); }
    public static string ConstructParamFontCharset(byte _value) { return ConstructParamInteger(_value); }

    /// <summary>
    /// Each enum reader and writer pair round-trips through member names: the writer gives
    /// ToString(), and paramEnum parses it back without regard to case.
    /// </summary>
    public static DRAROVEL_LabelAlignment ParamAlignment(string _text, DRAROVEL_LabelAlignment _default) { return paramEnum(_text, _default); }
    public static string ConstructParamAlignment(DRAROVEL_LabelAlignment _value) { return _value.ToString(); }
    public static DRAROVEL_LabelPositions ParamPosition(string _text, DRAROVEL_LabelPositions _default) { return paramEnum(_text, _default); }
    public static string ConstructParamPosition(DRAROVEL_LabelPositions _value) { return _value.ToString(); }
    public static DRAROVEL_LayerDormantMode ParamDormant(string _text, DRAROVEL_LayerDormantMode _default) { return paramEnum(_text, _default); }
    public static string ConstructParamDormant(DRAROVEL_LayerDormantMode _value) { return _value.ToString(); }
    public static DRAROVEL_MarkerStyle ParamMarker(string _text, DRAROVEL_MarkerStyle _default) { return paramEnum(_text, _default); }
    public static string ConstructParamMarker(DRAROVEL_MarkerStyle _value) { return _value.ToString(); }
    public static DRAROVEL_BrushStyle ParamPattern(string _text, DRAROVEL_BrushStyle _default) { return paramEnum(_text, _default); }
    public static string ConstructParamPattern(DRAROVEL_BrushStyle _value) { return _value.ToString(); }
    public static DRAROVEL_PenStyle ParamPen(string _text, DRAROVEL_PenStyle _default) { return paramEnum(_text, _default); }
    public static string ConstructParamPen(DRAROVEL_PenStyle _value) { return _value.ToString(); }
    public static DRAROVEL_ChartStyle ParamChart(string _text, DRAROVEL_ChartStyle _default) { return paramEnum(_text, _default); }
    public static string ConstructParamChart(DRAROVEL_ChartStyle _value) { return _value.ToString(); }
    public static DRAROVEL_3DGroundType ParamGround(string _text, DRAROVEL_3DGroundType _default) { return paramEnum(_text, _default); }
    public static string ConstructParamGround(DRAROVEL_3DGroundType _value) { return _value.ToString(); }
    public static DRAROVEL_3DBasementType ParamBasement(string _text, DRAROVEL_3DBasementType _default) { return paramEnum(_text, _default); }
    public static string ConstructParamBasement(DRAROVEL_3DBasementType _value) { return _value.ToString(); }
    public static DRAROVEL_3DLayerType Param3DLayerType(string _text, DRAROVEL_3DLayerType _default) { return paramEnum(_text, _default); }
    public static string ConstructParam3DLayerType(DRAROVEL_3DLayerType _value) { return _value.ToString(); }

    /// <summary>The bitmap of a file; an empty text is no bitmap; a file that is not there gives the default.</summary>
    public static DRAROVEL_Bitmap ParamBitmap(string _path, DRAROVEL_Bitmap _default)
    {
      // The order decides the answer: a no-value text gives the default, an empty path means no
      // bitmap (null), and a missing file falls back to the default.
      if (noValue(_path)) return _default;
      if (IsStringEmpty(_path)) return null;
      if (!SafeFileExists(_path)) return _default;
      var bmp = new DRAROVEL_Bitmap();
      // A new bitmap is made for each call and belongs to the caller. A file that exists but is
      // not an image lets the Bitmap constructor's exception pass out.
      bmp.LoadFromFile(_path);
      return bmp;
    }

    /// <summary>The symbol of a name: the kit holds no symbol list, so only the default is found by its name.</summary>
    public static DRAROVEL_SymbolAbstract ParamSymbol(string _path, DRAROVEL_SymbolAbstract _default)
    {
      if (noValue(_path)) return _default;
      if (IsStringEmpty(_path)) return null;
      // The name is matched without case. Any other name answers null, not the default, so an
      // unknown symbol name clears the symbol.
      return _default != null && string.Equals(_default.Name, _path, StringComparison.OrdinalIgnoreCase) ? _default : null;
    }
  }
}
