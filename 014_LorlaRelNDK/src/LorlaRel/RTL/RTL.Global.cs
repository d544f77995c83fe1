// The LorlaRel.RTL runtime helpers the kit calls (Delphi RTL semantics, strings indexed from StringFirst() = 0).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace LorlaRel.RTL
{
  public static partial class __Global
  {
    /// <summary>
    /// Integer parsing and printing use this so results do not depend on the user's locale; the
    /// float formatters below use CurrentCulture instead.
    /// </summary>
    static readonly CultureInfo inv = CultureInfo.InvariantCulture;

    // --- arrays -------------------------------------------------------------------------
    public static void SetLength<T>(ref T[] _arr, int _len)
    {
      // A negative length clamps to zero; Array.Resize keeps the first min(old, new) elements and
      // fills new slots with default(T).
      if (_len < 0) _len = 0;
      if (_arr == null) { _arr = new T[_len]; return; }
      Array.Resize(ref _arr, _len);
    }
    public static void SetLength<T>(ref T[,] _arr, int _len1, int _len2)
    {
      // A rectangular array cannot be resized in place, so a new one is built and the overlapping
      // block copied: 3x4 to 2x5 keeps [0..1, 0..3].
      var a = new T[Math.Max(_len1, 0), Math.Max(_len2, 0)];
      if (_arr != null)
        for (int i = 0; i < Math.Min(_len1, _arr.GetLength(0)); i++)
          for (int j = 0; j < Math.Min(_len2, _arr.GetLength(1)); j++)
            a[i, j] = _arr[i, j];
      _arr = a;
    }
    public static void SetLength<T>(ref T[][] _arr, int _len1, int _len2)
    {
      SetLength(ref _arr, _len1);
      // Every row, kept or new, is set to _len2.
      for (int i = 0; i < _arr.Length; i++) SetLength(ref _arr[i], _len2);
    }
    public static void SetLength(ref string _s, int _len)
    {
      // Null counts as empty; a short string is padded with '\0' characters, so "ab" at length 4
      // becomes "ab\0\0", and a long one is cut.
      _s = (_s ?? "").Length >= _len ? (_s ?? "").Substring(0, _len) : (_s ?? "").PadRight(_len, '\0');
    }

    // --- numbers ------------------------------------------------------------------------
    // Round: half to even, as Delphi's Round under the default FPU mode.
    public static int Round(double _v) { return (int)Math.Round(_v, MidpointRounding.ToEven); }
    /// <summary>
    /// Trunc goes toward zero (-2.7 gives -2), Floor goes down (-2.7 gives -3), and Ceil goes up
    /// (-2.3 gives -2).
    /// </summary>
    public static int Trunc(double _v) { return (int)Math.Truncate(_v); }
    public static int Floor(double _v) { return (int)Math.Floor(_v); }
    public static int Ceil(double _v) { return (int)Math.Ceiling(_v); }
    // RoundTo(v, -2) rounds to hundredths, half away from zero is not Delphi's: half to even.
    public static double RoundTo(double _v, int _digit)
    {
      // An _digit of -2 gives f = 100: 0.125 becomes 12.5, rounds to 12 under half to even, and
      // returns 0.12.
      double f = Math.Pow(10, -_digit);
      return Math.Round(_v * f, MidpointRounding.ToEven) / f;
    }
    public static double Abs(double _v) { return Math.Abs(_v); }
    public static int Abs(int _v) { return Math.Abs(_v); }
    /// <summary>
    /// Math.Abs throws OverflowException for the minimum value of int or Int64, which has no
    /// positive counterpart.
    /// </summary>
    public static Int64 Abs(Int64 _v) { return Math.Abs(_v); }
    public static double Sqr(double _v) { return _v * _v; }
    public static int Sqr(int _v) { return _v * _v; }
    public static double Sqrt(double _v) { return Math.Sqrt(_v); }
    public static double Sin(double _v) { return Math.Sin(_v); }
    public static double Cos(double _v) { return Math.Cos(_v); }
    public static double Tan(double _v) { return Math.Tan(_v); }
    public static double ArcTan(double _v) { return Math.Atan(_v); }
    public static double ArcTan2(double _y, double _x) { return Math.Atan2(_y, _x); }
    public static double ArcSin(double _v) { return Math.Asin(_v); }
    public static void SinCos(double _v, ref double _sin, ref double _cos) { _sin = Math.Sin(_v); _cos = Math.Cos(_v); }
    public static double Power(double _b, double _e) { return Math.Pow(_b, _e); }
    public static double IntPower(double _b, int _e) { return Math.Pow(_b, _e); }
    public static double Hypot(double _x, double _y) { return Math.Sqrt(_x * _x + _y * _y); }
    public static double DegToRad(double _v) { return _v * Math.PI / 180.0; }
    public static double RadToDeg(double _v) { return _v * 180.0 / Math.PI; }
    public static int Min(int _a, int _b) { return _a < _b ? _a : _b; }
    public static int Max(int _a, int _b) { return _a > _b ? _a : _b; }
    public static Int64 Min(Int64 _a, Int64 _b) { return _a < _b ? _a : _b; }
    public static Int64 Max(Int64 _a, Int64 _b) { return _a > _b ? _a : _b; }
    public static double Min(double _a, double _b) { return _a < _b ? _a : _b; }
    public static double Max(double _a, double _b) { return _a > _b ? _a : _b; }
    /// <summary>
    /// Exchanges the two bytes, so 0x1234 becomes 0x3412; bits shifted above 16 are dropped by the
    /// cast.
    /// </summary>
    public static UInt16 Swap(UInt16 _v) { return (UInt16)((_v >> 8) | (_v << 8)); }
    /// <summary>
    /// The Int16 is reinterpreted bit for bit, so a negative value swaps like its unsigned pattern.
    /// </summary>
    public static Int16 Swap(Int16 _v) { return (Int16)Swap((UInt16)_v); }

    // --- conversions --------------------------------------------------------------------
    // StrToInt: decimal or $hex, surrounding blanks allowed; anything else raises.
    public static int StrToInt(string _s) { return (int)StrToInt64(_s); }
    public static Int64 StrToInt64(string _s)
    {
      // After trimming, a $ or 0x prefix parses the rest as hexadecimal, with "$FF" giving 255.
      // Convert reads sixteen hex digits as two's complement, so "$FFFFFFFFFFFFFFFF" gives -1.
      string s = (_s ?? "").Trim();
      if (s.StartsWith("$")) return Convert.ToInt64(s.Substring(1), 16);
      if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt64(s.Substring(2), 16);
      Int64 v;
      // Only a leading sign is allowed, so "1,000", "1.0" and an empty string raise
      // FormatException, as does a decimal value beyond Int64's range.
      if (!Int64.TryParse(s, NumberStyles.AllowLeadingSign, inv, out v))
        throw new FormatException(string.Format("'{0}' is not a valid integer value", _s));
      return v;
    }
    public static int StrToIntDef(string _s, int _def)
    {
      // Hex overflow raises OverflowException from Convert, so both kinds of failure fall back to
      // _def.
      try { return StrToInt(_s); } catch (FormatException) { return _def; } catch (OverflowException) { return _def; }
    }
    public static string IntToStr(Int64 _v) { return _v.ToString(inv); }
    /// <summary>
    /// Uses uppercase digits, at least _digits of them; a negative value prints as 16 digits, with
    /// -1 giving FFFFFFFFFFFFFFFF.
    /// </summary>
    public static string IntToHex(Int64 _v, int _digits) { return _v.ToString("X" + _digits); }
    /// <summary>
    /// "R" round-trips the double, with the current culture's decimal separator.
    /// </summary>
    public static string FloatToStr(double _v) { return _v.ToString("R", CultureInfo.CurrentCulture); }

    // Format: Delphi format strings: %[index:][-][width][.prec]type, type one of d u x e f g n m p s.
    static readonly Regex fmtRx = new Regex(@"%(?:(\d+|\*):)?(-)?(\d+|\*)?(?:\.(\d+|\*))?([dDuUxXeEfFgGnNmMpPsS%])");
    public static string Format(string _fmt, object[] _args)
    {
      // the converted files also pass .NET composite formats ("{0}..{1}"), which hold no Delphi directive
      if (_fmt != null && _fmt.IndexOf('%') < 0 && _fmt.IndexOf('{') >= 0) return string.Format(inv, _fmt, _args);
      // next is the argument cursor, shared by every directive through the closure. An index group
      // moves it, and later directives continue from there, so "%1:s %s" over a, b, c gives "b c".
      int next = 0;
      return fmtRx.Replace(_fmt ?? "", m =>
      {
        // The type is lowercased so %D and %d match; %% yields one percent sign and takes no
        // argument.
        char t = char.ToLowerInvariant(m.Groups[5].Value[0]);
        if (t == '%') return "%";
        if (m.Groups[1].Success) next = int.Parse(m.Groups[1].Value);
        // A * width or precision is read from the next argument, before the value itself.
        Func<string, int> num = g => g == "*" ? Convert.ToInt32(_args[next++]) : int.Parse(g, inv);
        int width = m.Groups[3].Success ? num(m.Groups[3].Value) : 0;
        // -1 marks no precision, since 0 is a valid one.
        int prec = m.Groups[4].Success ? num(m.Groups[4].Value) : -1;
        object a = _args[next++];
        string r;
        switch (t)
        {
          case 'd':
          case 'u':
            r = Convert.ToInt64(a).ToString(inv);
            // Precision is the minimum digit count, with zeros going after the sign: %.4d of -7
            // gives -0007.
            if (prec > 0) r = r.StartsWith("-") ? "-" + r.Substring(1).PadLeft(prec, '0') : r.PadLeft(prec, '0');
            break;
          // Precision again gives the minimum count of hex digits.
          case 'x': r = Convert.ToInt64(a).ToString("X" + (prec > 0 ? prec : 0)); break;
          // f, n and m default to two decimals.
          case 'f': r = Convert.ToDouble(a).ToString("F" + (prec < 0 ? 2 : prec), CultureInfo.CurrentCulture); break;
          case 'n': r = Convert.ToDouble(a).ToString("N" + (prec < 0 ? 2 : prec), CultureInfo.CurrentCulture); break;
          case 'm': r = Convert.ToDouble(a).ToString("C" + (prec < 0 ? 2 : prec), CultureInfo.CurrentCulture); break;
          // Precision counts significant digits, one before the point: %.3e of 1234.5 gives
          // 1.23E+003; without a precision, 15 digits are shown.
          case 'e': r = Convert.ToDouble(a).ToString((prec < 0 ? "0.00000000000000" : "0." + new string('0', Math.Max(prec - 1, 0))) + "E+000", CultureInfo.CurrentCulture); break;
          case 'g': r = Convert.ToDouble(a).ToString("G" + (prec < 0 ? 15 : prec), CultureInfo.CurrentCulture); break;
          case 'p': r = Convert.ToInt64(a).ToString("X8"); break;
          default:
            // s, and any type not listed above, is converted with the current culture; precision
            // is the most characters kept.
            r = Convert.ToString(a, CultureInfo.CurrentCulture);
            if (prec >= 0 && r.Length > prec) r = r.Substring(0, prec);
            break;
        }
        // Width pads with spaces, on the right when the - flag is given; longer text is not cut.
        return m.Groups[2].Success ? r.PadRight(width) : r.PadLeft(width);
      });
    }

    // --- strings (index of the first char is StringFirst() = 0) -------------------------
    public static int StringFirst() { return 0; }
    public static bool IsStringEmpty(string _s) { return string.IsNullOrEmpty(_s); }
    // Copy: like Delphi's, clipped to the string; never raises for an index or count outside it.
    public static string Copy(string _s, int _index, int _count)
    {
      if (_s == null) return "";
      // A negative index shortens the count by the same amount, so Copy("abcdef", -2, 4) gives
      // "ab"; an index at or past the end, or a count of zero or less, gives "".
      if (_index < 0) { _count += _index; _index = 0; }
      if (_index >= _s.Length || _count <= 0) return "";
      return _s.Substring(_index, Math.Min(_count, _s.Length - _index));
    }
    public static T[] Copy<T>(T[] _a, int _index, int _count)
    {
      if (_a == null) return new T[0];
      if (_index < 0) { _count += _index; _index = 0; }
      // n is at most the number of elements left after _index, and zero when _index lies past the
      // end.
      int n = Math.Max(0, Math.Min(_count, _a.Length - _index));
      var r = new T[n];
      if (n > 0) Array.Copy(_a, _index, r, 0, n);
      return r;
    }
    // Pos: index of _sub in _s, or StringFirst() - 1 when absent.
    public static int Pos(string _sub, string _s)
    {
      // An empty _sub gives -1, where IndexOf would give 0; the search is ordinal.
      if (string.IsNullOrEmpty(_sub) || _s == null) return -1;
      return _s.IndexOf(_sub, StringComparison.Ordinal);
    }
    public static string Trim(string _s) { return (_s ?? "").Trim(); }
    public static string TrimRight(string _s) { return (_s ?? "").TrimEnd(); }
    public static string UpperCase(string _s) { return (_s ?? "").ToUpperInvariant(); }
    public static int CompareText(string _a, string _b) { return string.Compare(_a ?? "", _b ?? "", StringComparison.OrdinalIgnoreCase); }
    /// <summary>Replaces _old by _new: the first one, or all with rfReplaceAll; any case with rfIgnoreCase.</summary>
    public static string StringReplace(string _s, string _old, string _new, ICollection<TReplaceFlag> _flags)
    {
      if (string.IsNullOrEmpty(_s) || string.IsNullOrEmpty(_old)) return _s ?? "";
      var opt = _flags.Contains(TReplaceFlag.rfIgnoreCase) ? RegexOptions.IgnoreCase : RegexOptions.None;
      // _old is escaped so it is matched as literal text.
      var rx = new Regex(Regex.Escape(_old), opt);
      // $ is doubled so the replacement is inserted as written, not read as a group reference like
      // $1.
      string rep = (_new ?? "").Replace("$", "$$");
      return _flags.Contains(TReplaceFlag.rfReplaceAll) ? rx.Replace(_s, rep) : rx.Replace(_s, rep, 1);
    }
    public static string StringReplace(string _s, string _old, string _new, SetTypes.Set<TReplaceFlag> _flags)
    {
      // The Set is copied into a HashSet to reach the overload above.
      return StringReplace(_s, _old, _new, new HashSet<TReplaceFlag>(_flags));
    }

    // --- files --------------------------------------------------------------------------
    public static bool FileExists(string _path) { return File.Exists(_path); }
    public static bool DirectoryExists(string _path) { return Directory.Exists(_path); }
    public static bool DeleteFile(string _path)
    {
      if (!File.Exists(_path)) return false;
      File.Delete(_path); return true;
    }
    public static bool RenameFile(string _old, string _new)
    {
      // Returns false rather than raising when the source is missing or the target exists.
      if (!File.Exists(_old) || File.Exists(_new)) return false;
      File.Move(_old, _new); return true;
    }
    public static bool CopyFile(string _src, string _dst, bool _failIfExists)
    {
      if (_failIfExists && File.Exists(_dst)) return false;
      // Overwrite is always passed, so when _failIfExists is false an existing target is replaced.
      File.Copy(_src, _dst, true); return true;
    }
    public static string ExtractFileName(string _path) { return Path.GetFileName(_path ?? ""); }
    /// <summary>
    /// GetDirectoryName gives null for a root path, which is returned here as "".
    /// </summary>
    public static string ExtractFileDir(string _path) { return Path.GetDirectoryName(_path ?? "") ?? ""; }
    public static string GetFileName(string _path) { return Path.GetFileName(_path ?? ""); }
    public static string GetFileNameNoExt(string _path) { return Path.GetFileNameWithoutExtension(_path ?? ""); }

    // --- misc ---------------------------------------------------------------------------
    public static void FreeObject<T>(ref T _obj) where T : class
    {
      var d = _obj as IDisposable;
      // The reference is cleared before Dispose, so it is null even if Dispose throws.
      _obj = null;
      if (d != null) d.Dispose();
    }
    public static System.Drawing.Rectangle Rect(int _left, int _top, int _right, int _bottom)
    {
      return System.Drawing.Rectangle.FromLTRB(_left, _top, _right, _bottom);
    }
    public static System.Drawing.Point Point(int _x, int _y) { return new System.Drawing.Point(_x, _y); }
    // RGB: a TColor value, red in the low byte.
    public static int RGB(int _r, int _g, int _b) { return (_r & 255) | ((_g & 255) << 8) | ((_b & 255) << 16); }
    public static byte GetRValue(int _c) { return (byte)(_c & 255); }
    public static byte GetGValue(int _c) { return (byte)((_c >> 8) & 255); }
    public static byte GetBValue(int _c) { return (byte)((_c >> 16) & 255); }
    /// <summary>
    /// Environment.TickCount turns negative after about 24.9 days; the cast reads it as an unsigned
    /// count that wraps after about 49.7 days.
    /// </summary>
    public static UInt32 GetTickCount() { return (UInt32)Environment.TickCount; }
    public static int GetLastError() { return System.Runtime.InteropServices.Marshal.GetLastWin32Error(); }
    public static void Abort() { throw new EAbort(); }
    public static object Unassigned() { return null; }
    public static bool VarIsNull(object _v) { return _v is DBNull; }
    public static bool VarIsEmpty(object _v) { return _v == null; }
    public static int VarToInt32(object _v) { return Convert.ToInt32(_v, inv); }
    /// <summary>
    /// _bounds holds low and high; the array is zero-based with high - low + 1 elements, so [0, 9]
    /// gives 10.
    /// </summary>
    public static object VarArrayCreate(int[] _bounds, Type _type) { return Array.CreateInstance(_type, _bounds[1] - _bounds[0] + 1); }
    public static int VarArrayHighBound(object _v, int _dim) { return ((Array)_v).GetUpperBound(_dim - 1); }
    public static object VarArrayGetItem(object _v, int _i) { return ((Array)_v).GetValue(_i); }
    public static DateTime EncodeDateTime(int _y, int _mo, int _d, int _h, int _mi, int _s, int _ms) { return new DateTime(_y, _mo, _d, _h, _mi, _s, _ms); }
    // An on/off switch of the hidden-string tables (see HiddenStrings.cs).
    public static bool IsAutoTestActive(int _key) { return LorlaRel.NDK.HiddenSwitches.On(_key); }
  }

  /// <summary>Silent exception raised by Abort.</summary>
  public class EAbort : Exception { public EAbort() : base("Operation aborted") { } }
}
