// The kit's SQL access over SQLite (Mono.Data.Sqlite) as the OSM provider uses it: numbered query
// cursors, numbered table slots whose rows are posted as parameterised INSERT (append) or UPDATE
// (open for write, the row found by its ID), a global transaction, and geometry kept as blobs.
// Also the SAX handler base the OSM import hands its elements to.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;

namespace LorlaRel.RTL
{
  /// <summary>Receives a text (log lines and the like).</summary>
  public delegate void TGetStrProc(string _text);

  /// <summary>SAX attributes, read by qualified name.</summary>
  public interface IVBSAXAttributes : LorlaRel.NDK.IVBSAXAttributes
  {
    string GetValueFromQName(string _qName);
  }
}

namespace LorlaRel.NDK
{
  public partial class SAXAttributes : LorlaRel.RTL.IVBSAXAttributes
  {
    /// <summary>The value of the attribute of that qualified name ("" when absent).</summary>
    public string GetValueFromQName(string _qName)
    {
      for (int i = 0; i < length; i++) if (getQName(i) == _qName) return getValue(i);
      return "";
    }
  }

  /// <summary>SAX content handler: DRAROVEL_XML's reader hands it each element and text.</summary>
  public class T_SaxHandler
  {
    public virtual void StartElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname,
                                     LorlaRel.RTL.IVBSAXAttributes _oattributes) { }
    public virtual void EndElement(ref string _strnamespaceuri, ref string _strlocalname, ref string _strqname) { }
    public virtual void Characters(ref string _strchars) { }
  }

  public partial class DRAROVEL_XML
  {
    public DRAROVEL_XML(T_SaxHandler _handler) { SAX = new T_SAXReader(this, _handler); }
  }

  public static partial class __Global
  {
    /// <summary>The dialect entry of a SQL layer's settings for a database kind.</summary>
    public static string GetSQLDialect(string _name) { return "DIALECT=" + _name; }

    public static void set_Values(this DRAROVEL_Strings _list, string _name, string _value) { _list.SetValue(_name, _value); }
  }

  /// <summary>SQL access with query cursors and table slots by number.</summary>
  public abstract class DRAROVEL_DbAbstract : IDisposable
  {
    private class TableSlot
    {
      public string Table;
      public bool Update;
      public readonly List<KeyValuePair<string, object>> Fields = new List<KeyValuePair<string, object>>();
    }

    private class Cursor
    {
      public IDbCommand Command;
      public IDataReader Reader;
      public bool Eof = true;
    }

    protected IDbConnection FConnection;
    private IDbTransaction FTransaction;
    private readonly Dictionary<int, Cursor> cursors = new Dictionary<int, Cursor>();
    private readonly Dictionary<int, TableSlot> tables = new Dictionary<int, TableSlot>();
    private readonly Dictionary<string, IDbCommand> batch = new Dictionary<string, IDbCommand>();
    private bool FInBatchMode;
    protected readonly DRAROVEL_StringList FParams = new DRAROVEL_StringList();
    protected readonly DRAROVEL_StringList FDialect = new DRAROVEL_StringList();

    /// <summary>Code page of the texts handed out.</summary>
    public int iOutCodePage;

    /// <summary>While on, posts of the same table and fields reuse one prepared command.</summary>
    public bool InBatchMode
    {
      get { return FInBatchMode; }
      set { FInBatchMode = value; if (!value) { foreach (var c in batch.Values) c.Dispose(); batch.Clear(); } }
    }

    /// <summary>Sets up the provider's settings before the first connection.</summary>
    public virtual void InitializeProvider() { iOutCodePage = 0; FParams.Clear(); FDialect.Clear(); }

    /// <summary>Takes the connection settings and the SQL dialect ("name=value" lines, entries of a line
    /// separated by ';').</summary>
    public void sqlInitialize(DRAROVEL_StringList _sqlParameters, DRAROVEL_StringList _sqlDialect)
    {
      load(FParams, _sqlParameters);
      load(FDialect, _sqlDialect);
    }

    private static void load(DRAROVEL_StringList _to, DRAROVEL_StringList _from)
    {
      _to.Clear();
      foreach (string line in _from)
        foreach (string s in line.Split(';'))
          if (s.IndexOf('=') > 0) _to.SetValue(s.Substring(0, s.IndexOf('=')).Trim(), s.Substring(s.IndexOf('=') + 1).Trim());
    }

    protected abstract IDbConnection createConnection(DRAROVEL_StringList _params);

    public void sqlConnect(DRAROVEL_StringList _sqlParameters)
    {
      sqlDisconnect();
      load(FParams, _sqlParameters);
      FConnection = createConnection(FParams);
      FConnection.Open();
    }

    public void sqlDisconnect()
    {
      foreach (int c in cursors.Keys.ToList()) cursorClose(c);
      tables.Clear();
      InBatchMode = false;
      if (FTransaction != null) { FTransaction.Dispose(); FTransaction = null; }
      if (FConnection != null) { FConnection.Dispose(); FConnection = null; }
    }

    private IDbCommand command(string _sql)
    {
      IDbCommand cmd = FConnection.CreateCommand();
      cmd.CommandText = _sql;
      cmd.Transaction = FTransaction;
      return cmd;
    }

    public void sqlExec(string _sql)
    {
      using (IDbCommand cmd = command(_sql)) cmd.ExecuteNonQuery();
    }

    public void sqlTransactGlobalUpdateStart()
    {
      if (FTransaction == null) FTransaction = FConnection.BeginTransaction();
    }

    public void sqlTransactGlobalUpdateCommit()
    {
      if (FTransaction == null) return;
      foreach (var c in batch.Values) c.Dispose();
      batch.Clear();
      FTransaction.Commit();
      FTransaction.Dispose();
      FTransaction = null;
    }

    // --- query cursors ---------------------------------------------------------------------
    public void cursorOpen(int _cursor) { if (!cursors.ContainsKey(_cursor)) cursors[_cursor] = new Cursor(); }

    public void cursorClose(int _cursor) { sqlQueryClose(_cursor); cursors.Remove(_cursor); }

    public void sqlQueryOpen(string _sql, int _cursor)
    {
      cursorOpen(_cursor);
      sqlQueryClose(_cursor);
      Cursor c = cursors[_cursor];
      c.Command = command(_sql);
      c.Reader = c.Command.ExecuteReader();
      c.Eof = !c.Reader.Read();
    }

    public void sqlQueryClose(int _cursor)
    {
      Cursor c;
      if (!cursors.TryGetValue(_cursor, out c)) return;
      if (c.Reader != null) { c.Reader.Dispose(); c.Reader = null; }
      if (c.Command != null) { c.Command.Dispose(); c.Command = null; }
      c.Eof = true;
    }

    public bool sqlQueryEof(int _cursor) { Cursor c; return !cursors.TryGetValue(_cursor, out c) || c.Eof; }

    public void sqlQueryMoveNext(int _cursor) { Cursor c = cursors[_cursor]; c.Eof = !c.Reader.Read(); }

    public object sqlQueryGetFieldById(int _id, int _cursor) { return cursors[_cursor].Reader.GetValue(_id); }

    public object sqlQueryGetField(string _name, int _cursor) { return cursors[_cursor].Reader[_name]; }

    /// <summary>The geometry blob of the named column of the current row; null when the query has no
    /// such column.</summary>
    public object sqlQueryGetGeomVAR(string _name, string _tableName, int _cursor, bool _forceValue)
    {
      IDataReader r = cursors[_cursor].Reader;
      for (int i = 0; i < r.FieldCount; i++)
        if (string.Equals(r.GetName(i), _name, StringComparison.OrdinalIgnoreCase)) return r.IsDBNull(i) ? null : r.GetValue(i);
      return null;
    }

    // --- table slots -----------------------------------------------------------------------
    /// <summary>Starts a new row of the table in the slot; sqlTablePost inserts it.</summary>
    public void sqlTableAppend(int _id, string _table) { tables[_id] = new TableSlot { Table = _table }; }

    /// <summary>Starts a change of a row of the table in the slot; sqlTablePost updates the row whose ID
    /// is the ID field set.</summary>
    public void sqlTableOpenWrite(int _id, string _table) { tables[_id] = new TableSlot { Table = _table, Update = true }; }

    public void sqlTableClose(int _id) { tables.Remove(_id); }

    public void sqlTableSetField(int _id, string _name, object _value, int _width = -1)
    {
      TableSlot t = tables[_id];
      t.Fields.RemoveAll(f => string.Equals(f.Key, _name, StringComparison.OrdinalIgnoreCase));
      t.Fields.Add(new KeyValuePair<string, object>(_name, _value ?? DBNull.Value));
    }

    /// <summary>Sets a geometry (shape bytes) column; a table without that column gets it as a blob.</summary>
    public void sqlTableSetGeometry(int _id, string _name, object _data, object _shape)
    {
      TableSlot t = tables[_id];
      bool has = false;
      using (IDbCommand cmd = command("PRAGMA table_info(" + quote(t.Table) + ")"))
      using (IDataReader r = cmd.ExecuteReader())
        while (r.Read()) has |= string.Equals(Convert.ToString(r["name"]), _name, StringComparison.OrdinalIgnoreCase);
      if (!has) sqlExec("ALTER TABLE " + quote(t.Table) + " ADD COLUMN " + quote(_name) + " BLOB");
      sqlTableSetField(_id, _name, _data);
    }

    public void sqlTablePost(int _id)
    {
      TableSlot t = tables[_id];
      List<string> names = t.Fields.Select(f => f.Key).ToList();
      string sql = t.Update
        ? "UPDATE " + quote(t.Table) + " SET " + string.Join(", ", names.Select((n, i) => quote(n) + " = @p" + i)) +
          " WHERE ID = @id"
        : "INSERT INTO " + quote(t.Table) + " (" + string.Join(", ", names.Select(quote)) + ") VALUES (" +
          string.Join(", ", names.Select((n, i) => "@p" + i)) + ")";
      IDbCommand cmd;
      if (!FInBatchMode || !batch.TryGetValue(sql, out cmd))
      {
        cmd = command(sql);
        for (int i = 0; i < names.Count; i++) addParam(cmd, "@p" + i);
        if (t.Update) addParam(cmd, "@id");
        if (FInBatchMode) batch[sql] = cmd;
      }
      for (int i = 0; i < names.Count; i++) ((IDataParameter)cmd.Parameters[i]).Value = t.Fields[i].Value;
      if (t.Update)
        ((IDataParameter)cmd.Parameters[names.Count]).Value = t.Fields.First(f => string.Equals(f.Key, "ID", StringComparison.OrdinalIgnoreCase)).Value;
      try { cmd.ExecuteNonQuery(); }
      finally { if (!FInBatchMode) cmd.Dispose(); }
      t.Fields.Clear();
    }

    private static void addParam(IDbCommand _cmd, string _name)
    {
      IDbDataParameter p = _cmd.CreateParameter();
      p.ParameterName = _name;
      _cmd.Parameters.Add(p);
    }

    private static string quote(string _name) { return "\"" + _name.Replace("\"", "\"\"") + "\""; }

    public void Dispose() { sqlDisconnect(); }
  }

  /// <summary>SQL access to a SQLite file (setting DB: its path).</summary>
  public class DRAROVEL_DbSqlite : DRAROVEL_DbAbstract
  {
    protected override IDbConnection createConnection(DRAROVEL_StringList _params)
    {
      var b = new SqliteConnectionStringBuilder { DataSource = _params.GetValue("DB") };
      return new SqliteConnection(b.ToString());
    }
  }
}
