// Stand-ins for the kit's hidden-string decoders and their on/off switches. The encoded tables are not in
// the tree: nothing here decodes; every text is a placeholder made from its key ("#" + key), the same for
// the same key. The switches answer so that the code after them runs. The integrity helpers (public-key
// token hashes) compute a real hash that matches none of the stored ones, and their Halt refuses; the
// licence helpers refuse.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LorlaRel.NDK
{
  /// <summary>The common core of the stand-ins below.</summary>
  public static class HiddenSwitches
  {
    // The switches whose call sites skip their code when the switch answers true.
    static readonly System.Collections.Generic.HashSet<int> off = new System.Collections.Generic.HashSet<int> {
      736, 740, 7856, 13792, 13880, 14052, 7860, 7864, 7868, 7872, 7876, 7880, 7892, 7896, 10112, 10116, 10124, 10128, 10180, 10192, 10196, 10208, 10240, 10248, 10252, 10376, 10388, 11304, 11316, 11324, 13652, 13948, 13964, 14068, 14076, 14204, 14208, 14252, 14408, 14412, 14420, 14456, 14460, 14468, 14480, 10188, 10244, 2896, 2900, 2904, 2908, 2912, 2928, 2944 };

    /// <summary>
    /// True for any key not in the off set and false for each key listed there, so On(736) is false
    /// while On(737) is true; every wrapper below that forwards to On answers the same way,
    /// whatever its own name suggests.
    /// </summary>
    public static bool On(int _key) { return !off.Contains(_key); }
    /// <summary>
    /// The text is built from the key alone with the invariant culture, so a key always gives the
    /// same string: Text(42) is "#42" and Text(-7) is "#-7"; no table is read.
    /// </summary>
    public static string Text(int _key) { return "#" + _key.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    /// <summary>
    /// The string overload only prefixes "#": Text("Ab") is "#Ab", and a null key gives "#" because
    /// concatenating null adds nothing; an int key and its decimal string, such as 42 and "42",
    /// give equal texts.
    /// </summary>
    public static string Text(string _key) { return "#" + _key; }

    /// <summary>SHA-256 of token and salt, as base64.</summary>
    public static string Hash(string _token, string _salt)
    {
      // Token and salt are joined before hashing, with null read as empty, so only their
      // concatenation counts: Hash("ab", "c") equals Hash("a", "bc"), and Hash(null, null) is the
      // hash of no bytes. The 32-byte digest becomes a 44-character base64 string ending in one
      // "=".
      using (var sha = SHA256.Create())
        return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes((_token ?? "") + (_salt ?? ""))));
    }

    /// <summary>An integrity check failed: refuse.</summary>
    public static void Halt() { throw new System.Security.SecurityException("integrity check failed"); }
  }

  /// <summary>
  /// Each string getter of this class and its nested classes returns HiddenSwitches.Text of its
  /// key, and each bool member returns HiddenSwitches.On, so it answers exactly as the other
  /// int-keyed classes do.
  /// </summary>
  public static class EncodedStrings
  {
    /// <summary>
    /// The key reaches HiddenSwitches.Text unchanged, so Get(5) is "#5" here as in every Get taking
    /// an int in this document.
    /// </summary>
    public static string Get(int _key) { return HiddenSwitches.Text(_key); }
    /// <summary>
    /// Table and Decoder hold no state of their own; their members reach the same two
    /// HiddenSwitches methods as the outer Get.
    /// </summary>
    public static class Table
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// Flag(736) is false because 736 is in the off set; a key outside it, such as 1, gives true.
      /// </summary>
      public static bool Flag(int _key) { return HiddenSwitches.On(_key); }
    }
    public static class Decoder
    {
      /// <summary>
      /// Get and GetString below give the same text for the same key.
      /// </summary>
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// Check and CheckFlag forward to On and so answer alike for every key.
      /// </summary>
      public static bool Check(int _key) { return HiddenSwitches.On(_key); }
      public static bool CheckFlag(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  /// <summary>
  /// StringProtection nests its own EncodedStrings, so inside it the simple name reaches the nested
  /// class rather than LorlaRel.NDK.EncodedStrings; both return the same texts for the same key.
  /// </summary>
  public static class StringProtection
  {
    public static class EncodedStrings
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// ShouldSkip returns On, so it is false only for keys in the off set: ShouldSkip(740) is
      /// false and ShouldSkip(741) is true.
      /// </summary>
      public static bool ShouldSkip(int _key) { return HiddenSwitches.On(_key); }
    }
    public static class Strings
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// Gives the same answer as EncodedStrings.ShouldSkip beside it for each key.
      /// </summary>
      public static bool ShouldSkip(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  public static class StringResources
  {
    public static string Get(int _key) { return HiddenSwitches.Text(_key); }
    /// <summary>
    /// IsDisabled returns On unchanged, so it is true for every key outside the off set and false
    /// for those in it; IsDisabled(7856) is false.
    /// </summary>
    public static bool IsDisabled(int _key) { return HiddenSwitches.On(_key); }
    public static class Decoder
    {
      public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// IsAvailable, IsEnabled and IsSuppressed return the same value for a given key, since each
      /// forwards to On.
      /// </summary>
      public static bool IsAvailable(int _key) { return HiddenSwitches.On(_key); }
      public static bool IsEnabled(int _key) { return HiddenSwitches.On(_key); }
      public static bool IsSuppressed(int _key) { return HiddenSwitches.On(_key); }
    }
    public static class Table
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// Lookup and Get are interchangeable: both give "#" followed by the key.
      /// </summary>
      public static string Lookup(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// IsLoaded and IsExcluded both forward to On, so for a key such as 10116, which is in the
      /// off set, both are false.
      /// </summary>
      public static bool IsLoaded(int _key) { return HiddenSwitches.On(_key); }
      public static bool IsExcluded(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  public static class AliasResources
  {
    /// <summary>
    /// None of the checks here reads a stored key: each of its five bool members is On of the key,
    /// and its two string members are Text of it.
    /// </summary>
    public static class KeyVerifier
    {
      public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// eRBOVaylL gives the same text as GetString above it; the member of the same name in
      /// eFWJQUKe0nZ4I7fibS answers identically.
      /// </summary>
      public static string eRBOVaylL(int _key) { return HiddenSwitches.Text(_key); }
      public static bool Check(int _key) { return HiddenSwitches.On(_key); }
      public static bool CheckKey(int _key) { return HiddenSwitches.On(_key); }
      public static bool IsValid(int _key) { return HiddenSwitches.On(_key); }
      public static bool Verify(int _key) { return HiddenSwitches.On(_key); }
      /// <summary>
      /// eIyZVkxnm answers as On does, and so matches its namesake in eFWJQUKe0nZ4I7fibS for every
      /// key.
      /// </summary>
      public static bool eIyZVkxnm(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  public static class StringTable
  {
    public static string Get(int _key) { return HiddenSwitches.Text(_key); }
    /// <summary>
    /// The nested Decoder and the outer Get reach the same Text, so StringTable.Get(9) and
    /// StringTable.Decoder.GetString(9) are both "#9".
    /// </summary>
    public static class Decoder
    {
      public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
      public static bool Check(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  /// <summary>
  /// StringStore has no nested classes: one text getter and one switch, both forwarding to
  /// HiddenSwitches.
  /// </summary>
  public static class StringStore
  {
    public static string Get(int _key) { return HiddenSwitches.Text(_key); }
    public static bool Check(int _key) { return HiddenSwitches.On(_key); }
  }

  /// <summary>
  /// StringPool is the one class here used through an instance; it holds no field but Instance, so
  /// every instance answers alike.
  /// </summary>
  public sealed class StringPool
  {
    /// <summary>
    /// Created once, when the class is first used; since Get and Has read nothing from the object,
    /// making other instances with the default constructor changes no answer.
    /// </summary>
    public static readonly StringPool Instance = new StringPool();
    public string Get(int _key) { return HiddenSwitches.Text(_key); }
    public bool Has(int _key) { return HiddenSwitches.On(_key); }
  }

  /// <summary>
  /// Each of the four nested classes pairs one string getter with one switch, and all four pairs
  /// answer the same for a given key.
  /// </summary>
  public static class ProtectedStrings
  {
    public static class Store
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// IsHidden is true for keys outside the off set, for example 1, and false for keys in it,
      /// such as 13792.
      /// </summary>
      public static bool IsHidden(int _key) { return HiddenSwitches.On(_key); }
    }
    public static class Resolver
    {
      public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
      public static bool Check(int _key) { return HiddenSwitches.On(_key); }
    }
    public static class Provider
    {
      public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
      public static bool IsAvailable(int _key) { return HiddenSwitches.On(_key); }
    }
    public static class Table
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      /// <summary>
      /// IsAvailable here matches Provider.IsAvailable above for every key.
      /// </summary>
      public static bool IsAvailable(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  /// <summary>
  /// The single nested TextTable follows the same pattern: Text for strings, On for switches.
  /// </summary>
  public static class EncodedText
  {
    public static class TextTable
    {
      public static string Get(int _key) { return HiddenSwitches.Text(_key); }
      public static bool IsAvailable(int _key) { return HiddenSwitches.On(_key); }
    }
  }

  public static class CodeGuard
  {
    /// <summary>
    /// IsSet(2896) is false because 2896 is in the off set; IsSet(2897) is true.
    /// </summary>
    public static class Switches { public static bool IsSet(int _key) { return HiddenSwitches.On(_key); } }
  }

  /// <summary>
  /// Security gathers three kinds of member: text, switch, and the hash and halt of HiddenSwitches.
  /// </summary>
  public static class Security
  {
    public static string GetString(int _key) { return HiddenSwitches.Text(_key); }
    public static bool Check(int _key) { return HiddenSwitches.On(_key); }
    /// <summary>
    /// HashKey adds nothing to HiddenSwitches.Hash: HashKey("a", "b") equals HashKey("ab", null),
    /// since both hash the bytes of "ab".
    /// </summary>
    public static string HashKey(string _token, string _salt) { return HiddenSwitches.Hash(_token, _salt); }
    /// <summary>
    /// Halt never returns normally: it throws SecurityException, so statements after a call to it
    /// do not run unless a caller catches that exception.
    /// </summary>
    public static void Halt() { HiddenSwitches.Halt(); }
  }

  /// <summary>
  /// GuardRuntime has the same four members as Security under other names: Text, Check, Hash and
  /// Halt.
  /// </summary>
  public static class GuardRuntime
  {
    public static string Text(int _key) { return HiddenSwitches.Text(_key); }
    public static bool Check(int _key) { return HiddenSwitches.On(_key); }
    public static string Hash(string _token, string _salt) { return HiddenSwitches.Hash(_token, _salt); }
    public static void Halt() { HiddenSwitches.Halt(); }
  }

  /// <summary>
  /// Enter returns On, so Enter(10112) is false and keys outside the off set give true.
  /// </summary>
  public static class __DummyEnter { public static bool Enter(int _key) { return HiddenSwitches.On(_key); } }
  /// <summary>
  /// This is LorlaRel.NDK.RuntimeGuard with IsDisabled; Protection.RuntimeGuard further down has
  /// only Initialize, so a file that imports both namespaces must qualify the name.
  /// </summary>
  public static class RuntimeGuard { public static bool IsDisabled(int _key) { return HiddenSwitches.On(_key); } }
  public static class RuntimeSupport
  {
    /// <summary>
    /// Guard.IsEnabled and Helper.IsEnabled give the same value for each key.
    /// </summary>
    public static class Guard { public static bool IsEnabled(int _key) { return HiddenSwitches.On(_key); } }
    public static class Helper { public static bool IsEnabled(int _key) { return HiddenSwitches.On(_key); } }
  }
  /// <summary>
  /// ManualCtor has an empty body: calling it changes no state and cannot throw.
  /// </summary>
  public static class __GENERATEDCODE { public static void ManualCtor() { } }

  /// <summary>The hidden texts read as named members.</summary>
  public static class Strings
  {
    /// <summary>
    /// Each property passes its own name as the key, so LorlaRel_NDK_9C reads "#LorlaRel_NDK_9C";
    /// the string is concatenated anew on each read, nothing is cached, and every property in this
    /// class follows this pattern.
    /// </summary>
    public static string LorlaRel_NDK_9C { get { return HiddenSwitches.Text("LorlaRel_NDK_9C"); } }
    public static string LorlaRel_NDK_9T { get { return HiddenSwitches.Text("LorlaRel_NDK_9T"); } }
    public static string LorlaRel_NDK_9U { get { return HiddenSwitches.Text("LorlaRel_NDK_9U"); } }
    public static string LorlaRel_NDK_9V { get { return HiddenSwitches.Text("LorlaRel_NDK_9V"); } }
    public static string LorlaRel_NDK_9W { get { return HiddenSwitches.Text("LorlaRel_NDK_9W"); } }
    public static string LorlaRel_NDK_9X { get { return HiddenSwitches.Text("LorlaRel_NDK_9X"); } }
    public static string LorlaRel_NDK_9Y { get { return HiddenSwitches.Text("LorlaRel_NDK_9Y"); } }
    public static string LorlaRel_NDK_9Z { get { return HiddenSwitches.Text("LorlaRel_NDK_9Z"); } }
    public static string LorlaRel_NDK_9aa { get { return HiddenSwitches.Text("LorlaRel_NDK_9aa"); } }
    public static string LorlaRel_NDK_9ab { get { return HiddenSwitches.Text("LorlaRel_NDK_9ab"); } }
    public static string LorlaRel_NDK_9ac { get { return HiddenSwitches.Text("LorlaRel_NDK_9ac"); } }
    public static string LorlaRel_NDK_9ad { get { return HiddenSwitches.Text("LorlaRel_NDK_9ad"); } }
    public static string LorlaRel_NDK_9ae { get { return HiddenSwitches.Text("LorlaRel_NDK_9ae"); } }
    public static string LorlaRel_NDK_9af { get { return HiddenSwitches.Text("LorlaRel_NDK_9af"); } }
    public static string LorlaRel_NDK_9ag { get { return HiddenSwitches.Text("LorlaRel_NDK_9ag"); } }
    public static string LorlaRel_NDK_9ah { get { return HiddenSwitches.Text("LorlaRel_NDK_9ah"); } }
    public static string LorlaRel_NDK_9ai { get { return HiddenSwitches.Text("LorlaRel_NDK_9ai"); } }
    public static string LorlaRel_NDK_9aj { get { return HiddenSwitches.Text("LorlaRel_NDK_9aj"); } }
    public static string LorlaRel_NDK_9ak { get { return HiddenSwitches.Text("LorlaRel_NDK_9ak"); } }
    public static string LorlaRel_NDK_9al { get { return HiddenSwitches.Text("LorlaRel_NDK_9al"); } }
    public static string LorlaRel_NDK_9am { get { return HiddenSwitches.Text("LorlaRel_NDK_9am"); } }
    public static string LorlaRel_NDK_9an { get { return HiddenSwitches.Text("LorlaRel_NDK_9an"); } }
    public static string LorlaRel_NDK_9ao { get { return HiddenSwitches.Text("LorlaRel_NDK_9ao"); } }
    public static string LorlaRel_NDK_9ap { get { return HiddenSwitches.Text("LorlaRel_NDK_9ap"); } }
    public static string LorlaRel_NDK_9aq { get { return HiddenSwitches.Text("LorlaRel_NDK_9aq"); } }
    public static string LorlaRel_NDK_9ar { get { return HiddenSwitches.Text("LorlaRel_NDK_9ar"); } }
    public static string LorlaRel_NDK_9as { get { return HiddenSwitches.Text("LorlaRel_NDK_9as"); } }
    public static string LorlaRel_NDK_9at { get { return HiddenSwitches.Text("LorlaRel_NDK_9at"); } }
    public static string LorlaRel_NDK_9au { get { return HiddenSwitches.Text("LorlaRel_NDK_9au"); } }
    public static string LorlaRel_NDK_9av { get { return HiddenSwitches.Text("LorlaRel_NDK_9av"); } }
    public static string LorlaRel_NDK_9aw { get { return HiddenSwitches.Text("LorlaRel_NDK_9aw"); } }
    public static string LorlaRel_NDK_9ax { get { return HiddenSwitches.Text("LorlaRel_NDK_9ax"); } }
    public static string LorlaRel_NDK_9ay { get { return HiddenSwitches.Text("LorlaRel_NDK_9ay"); } }
    public static string LorlaRel_NDK_9az { get { return HiddenSwitches.Text("LorlaRel_NDK_9az"); } }
    public static string LorlaRel_NDK_9ba { get { return HiddenSwitches.Text("LorlaRel_NDK_9ba"); } }
    public static string LorlaRel_NDK_9bb { get { return HiddenSwitches.Text("LorlaRel_NDK_9bb"); } }
    public static string LorlaRel_NDK_9bc { get { return HiddenSwitches.Text("LorlaRel_NDK_9bc"); } }
    public static string LorlaRel_NDK_9bd { get { return HiddenSwitches.Text("LorlaRel_NDK_9bd"); } }
    public static string LorlaRel_NDK_9be { get { return HiddenSwitches.Text("LorlaRel_NDK_9be"); } }
    public static string LorlaRel_NDK_9bf { get { return HiddenSwitches.Text("LorlaRel_NDK_9bf"); } }
    public static string LorlaRel_NDK_9bg { get { return HiddenSwitches.Text("LorlaRel_NDK_9bg"); } }
    public static string LorlaRel_NDK_9bh { get { return HiddenSwitches.Text("LorlaRel_NDK_9bh"); } }
    public static string LorlaRel_NDK_9bi { get { return HiddenSwitches.Text("LorlaRel_NDK_9bi"); } }
    public static string LorlaRel_NDK_9bj { get { return HiddenSwitches.Text("LorlaRel_NDK_9bj"); } }
    public static string LorlaRel_NDK_9bk { get { return HiddenSwitches.Text("LorlaRel_NDK_9bk"); } }
    public static string LorlaRel_NDK_9bl { get { return HiddenSwitches.Text("LorlaRel_NDK_9bl"); } }
    public static string LorlaRel_NDK_9bm { get { return HiddenSwitches.Text("LorlaRel_NDK_9bm"); } }
    public static string LorlaRel_NDK_9bn { get { return HiddenSwitches.Text("LorlaRel_NDK_9bn"); } }
    public static string LorlaRel_NDK_9bo { get { return HiddenSwitches.Text("LorlaRel_NDK_9bo"); } }
    public static string LorlaRel_NDK_9bp { get { return HiddenSwitches.Text("LorlaRel_NDK_9bp"); } }
    public static string LorlaRel_NDK_9bq { get { return HiddenSwitches.Text("LorlaRel_NDK_9bq"); } }
    public static string LorlaRel_NDK_9br { get { return HiddenSwitches.Text("LorlaRel_NDK_9br"); } }
    public static string LorlaRel_NDK_9bs { get { return HiddenSwitches.Text("LorlaRel_NDK_9bs"); } }
    public static string LorlaRel_NDK_9bt { get { return HiddenSwitches.Text("LorlaRel_NDK_9bt"); } }
    public static string LorlaRel_NDK_9bu { get { return HiddenSwitches.Text("LorlaRel_NDK_9bu"); } }
    public static string LorlaRel_NDK_9bv { get { return HiddenSwitches.Text("LorlaRel_NDK_9bv"); } }
    public static string LorlaRel_NDK_9bw { get { return HiddenSwitches.Text("LorlaRel_NDK_9bw"); } }
    public static string LorlaRel_NDK_9bx { get { return HiddenSwitches.Text("LorlaRel_NDK_9bx"); } }
    public static string LorlaRel_NDK_9by { get { return HiddenSwitches.Text("LorlaRel_NDK_9by"); } }
    public static string LorlaRel_NDK_9bz { get { return HiddenSwitches.Text("LorlaRel_NDK_9bz"); } }
    /// <summary>
    /// Keys are compared as ordinal strings, so LorlaRel_NDK_9C and LorlaRel_NDK_9c0 give different
    /// texts; no two properties here share a key.
    /// </summary>
    public static string LorlaRel_NDK_9c0 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c0"); } }
    public static string LorlaRel_NDK_9c1 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c1"); } }
    public static string LorlaRel_NDK_9c2 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c2"); } }
    public static string LorlaRel_NDK_9c3 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c3"); } }
    public static string LorlaRel_NDK_9c4 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c4"); } }
    public static string LorlaRel_NDK_9c5 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c5"); } }
    public static string LorlaRel_NDK_9c6 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c6"); } }
    public static string LorlaRel_NDK_9c7 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c7"); } }
    public static string LorlaRel_NDK_9c8 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c8"); } }
    public static string LorlaRel_NDK_9c9 { get { return HiddenSwitches.Text("LorlaRel_NDK_9c9"); } }
    public static string LorlaRel_NDK_9ca { get { return HiddenSwitches.Text("LorlaRel_NDK_9ca"); } }
    public static string LorlaRel_NDK_9cb { get { return HiddenSwitches.Text("LorlaRel_NDK_9cb"); } }
    public static string LorlaRel_NDK_9cc { get { return HiddenSwitches.Text("LorlaRel_NDK_9cc"); } }
    public static string LorlaRel_NDK_9cd { get { return HiddenSwitches.Text("LorlaRel_NDK_9cd"); } }
    public static string LorlaRel_NDK_9ce { get { return HiddenSwitches.Text("LorlaRel_NDK_9ce"); } }
    public static string LorlaRel_NDK_9cf { get { return HiddenSwitches.Text("LorlaRel_NDK_9cf"); } }
    public static string LorlaRel_NDK_9cg { get { return HiddenSwitches.Text("LorlaRel_NDK_9cg"); } }
    public static string LorlaRel_NDK_9ch { get { return HiddenSwitches.Text("LorlaRel_NDK_9ch"); } }
    public static string LorlaRel_NDK_9ci { get { return HiddenSwitches.Text("LorlaRel_NDK_9ci"); } }
    public static string LorlaRel_NDK_9cj { get { return HiddenSwitches.Text("LorlaRel_NDK_9cj"); } }
    public static string LorlaRel_NDK_9ck { get { return HiddenSwitches.Text("LorlaRel_NDK_9ck"); } }
    public static string LorlaRel_NDK_9cl { get { return HiddenSwitches.Text("LorlaRel_NDK_9cl"); } }
    public static string LorlaRel_NDK_9cm { get { return HiddenSwitches.Text("LorlaRel_NDK_9cm"); } }
    public static string LorlaRel_NDK_9cn { get { return HiddenSwitches.Text("LorlaRel_NDK_9cn"); } }
    public static string LorlaRel_NDK_9co { get { return HiddenSwitches.Text("LorlaRel_NDK_9co"); } }
    public static string LorlaRel_NDK_9cp { get { return HiddenSwitches.Text("LorlaRel_NDK_9cp"); } }
    public static string LorlaRel_NDK_9cq { get { return HiddenSwitches.Text("LorlaRel_NDK_9cq"); } }
    public static string LorlaRel_NDK_9cr { get { return HiddenSwitches.Text("LorlaRel_NDK_9cr"); } }
    public static string LorlaRel_NDK_9cs { get { return HiddenSwitches.Text("LorlaRel_NDK_9cs"); } }
    public static string LorlaRel_NDK_9ct { get { return HiddenSwitches.Text("LorlaRel_NDK_9ct"); } }
    public static string LorlaRel_NDK_9cu { get { return HiddenSwitches.Text("LorlaRel_NDK_9cu"); } }
    public static string LorlaRel_NDK_9cv { get { return HiddenSwitches.Text("LorlaRel_NDK_9cv"); } }
    public static string LorlaRel_NDK_9cw { get { return HiddenSwitches.Text("LorlaRel_NDK_9cw"); } }
    public static string LorlaRel_NDK_9cx { get { return HiddenSwitches.Text("LorlaRel_NDK_9cx"); } }
    public static string LorlaRel_NDK_9cy { get { return HiddenSwitches.Text("LorlaRel_NDK_9cy"); } }
    public static string LorlaRel_NDK_9cz { get { return HiddenSwitches.Text("LorlaRel_NDK_9cz"); } }
    public static string LorlaRel_NDK_9d0 { get { return HiddenSwitches.Text("LorlaRel_NDK_9d0"); } }
    public static string LorlaRel_NDK_9d1 { get { return HiddenSwitches.Text("LorlaRel_NDK_9d1"); } }
    public static string LorlaRel_NDK_9d2 { get { return HiddenSwitches.Text("LorlaRel_NDK_9d2"); } }
    public static string LorlaRel_NDK_9d3 { get { return HiddenSwitches.Text("LorlaRel_NDK_9d3"); } }
    public static string LorlaRel_NDK_9d4 { get { return HiddenSwitches.Text("LorlaRel_NDK_9d4"); } }
  }

  /// <summary>Licence helper: refuses (answers that the licence check failed).</summary>
  public static class LicenseHelper { public static bool Check(int _key) { return true; } }

  /// <summary>Licence key flags: every flag is off.</summary>
  public static class GISLicense { public static bool GetKeyFlag(string _flag) { return false; } }

  /// <summary>Evaluation check: the evaluation fails.</summary>
  public static partial class NativeMethods { public static bool VerifyEvaluation(string _key) { return false; } }
}

namespace LorlaRel.RTL
{
  /// <summary>
  /// CRC computes no checksum: CRC(12) is "#12", the same text HiddenSwitches.Text(12) gives.
  /// </summary>
  public static class CRC32 { public static string CRC(int _key) { return LorlaRel.NDK.HiddenSwitches.Text(_key); } }

  /// <summary>
  /// Bridge lives in LorlaRel.RTL, so its members reach HiddenSwitches by its full name.
  /// </summary>
  public static class Bridge
  {
    public static class Protection
    {
      /// <summary>
      /// HashToken(t, s) equals HiddenSwitches.Hash(t, s) for every pair, nulls included.
      /// </summary>
      public static string HashToken(string _token, string _salt) { return LorlaRel.NDK.HiddenSwitches.Hash(_token, _salt); }
      /// <summary>
      /// Throws SecurityException like every Halt in this document; nothing after the call runs
      /// unless the caller catches it.
      /// </summary>
      public static void Halt() { LorlaRel.NDK.HiddenSwitches.Halt(); }
      /// <summary>
      /// IsLicensed returns false for every key, keys outside the off set included, unlike the
      /// switches that call On.
      /// </summary>
      public static bool IsLicensed(int _key) { return false; }
    }
  }
}

namespace eRcOvOehnaOwWvffFI
{
  /// <summary>
  /// Forwards four members to HiddenSwitches: a text getter, a switch, a hash and a halt.
  /// </summary>
  public static class eFWJQUKe0nZ4I7fibS
  {
    public static string eRBOVaylL(int _key) { return LorlaRel.NDK.HiddenSwitches.Text(_key); }
    public static bool eIyZVkxnm(int _key) { return LorlaRel.NDK.HiddenSwitches.On(_key); }
    /// <summary>
    /// eCJXyQmvT hashes like HiddenSwitches.Hash: a null token or salt counts as empty, and only
    /// the joined string matters.
    /// </summary>
    public static string eCJXyQmvT(string _token, string _salt) { return LorlaRel.NDK.HiddenSwitches.Hash(_token, _salt); }
    /// <summary>
    /// Throws SecurityException through HiddenSwitches.Halt; the method of the same name in
    /// erdrg8r7JKZytuAh5F does the same.
    /// </summary>
    public static void ce4DmfsmSrOT856tDgfrkMb() { LorlaRel.NDK.HiddenSwitches.Halt(); }
  }
}

namespace e2rUp6TJM8DlbQfiat
{
  /// <summary>
  /// Matches eFWJQUKe0nZ4I7fibS member for member under other names: eqv82WI1g gives the text,
  /// ejGkMmwep the switch and euyL6rM4V the hash.
  /// </summary>
  public static class erdrg8r7JKZytuAh5F
  {
    public static string eqv82WI1g(int _key) { return LorlaRel.NDK.HiddenSwitches.Text(_key); }
    public static bool ejGkMmwep(int _key) { return LorlaRel.NDK.HiddenSwitches.On(_key); }
    public static string euyL6rM4V(string _token, string _salt) { return LorlaRel.NDK.HiddenSwitches.Hash(_token, _salt); }
    public static void ce4DmfsmSrOT856tDgfrkMb() { LorlaRel.NDK.HiddenSwitches.Halt(); }
  }
}

namespace eB5H6EOjMBqW3SU7iM
{
  /// <summary>
  /// The token parameter is never read, so every token, 0 or negative included, yields the handle
  /// of this same class.
  /// </summary>
  public static class eRUKE9oZtd5xlEE9Xg
  {
    // A type by its metadata token: the tokens are of the first build; this answers with a type of this assembly.
    public static RuntimeTypeHandle e53w34m968awCm9P85taUZe(int _token) { return typeof(eRUKE9oZtd5xlEE9Xg).TypeHandle; }
  }
}

namespace Protection
{
  public static class TypeResolver
  {
    /// <summary>
    /// The token is ignored: GetTypeHandle(1) and GetTypeHandle(999) both give TypeResolver's own
    /// handle.
    /// </summary>
    public static RuntimeTypeHandle GetTypeHandle(int _token) { return typeof(TypeResolver).TypeHandle; }
  }
  /// <summary>
  /// Initialize does nothing; calling it any number of times, in any order, has no effect.
  /// </summary>
  public static class RuntimeGuard { public static void Initialize() { } }
  /// <summary>
  /// IntegrityGuard offers only the hash and the halt, with the same behaviour as
  /// HiddenSwitches.Hash and HiddenSwitches.Halt.
  /// </summary>
  public static class IntegrityGuard
  {
    /// <summary>
    /// ComputeHash("x", "y") and ComputeHash("xy", "") give the same 44-character base64 string.
    /// </summary>
    public static string ComputeHash(string _token, string _salt) { return LorlaRel.NDK.HiddenSwitches.Hash(_token, _salt); }
    public static void Halt() { LorlaRel.NDK.HiddenSwitches.Halt(); }
  }
}

namespace eTayS3GKPa1IAl8oRg
{
  /// <summary>
  /// Like eRUKE9oZtd5xlEE9Xg, but the handle is this class's own, so the two classes answer with
  /// different handles for the same token.
  /// </summary>
  public static class eSULUSanMQBSRo6jhj
  {
    // A type by its metadata token: answers with a type of this assembly, as eRUKE9oZtd5xlEE9Xg does.
    public static RuntimeTypeHandle e53w34m968awCm9P85taUZe(int _token) { return typeof(eSULUSanMQBSRo6jhj).TypeHandle; }
  }
}

namespace ejPcHDdlodh07NoeFn
{
  /// <summary>
  /// The entry hook has an empty body, so a constructor that calls it goes on at once with no state
  /// set.
  /// </summary>
  public static class eRcFPtYr3upGjy7X7U
  {
    // The entry hook the constructors call first: nothing to do here.
    public static void SLV0fFIsptsZtjvFft17() { }
  }
}
