/*
 * Wraps a Mono SQLite connection to one file and opens it on the first command it builds. The
 * create flag decides whether a missing file is created or makes the open fail.
 */
using Mono.Data.Sqlite;

namespace SQLite
{
    /// <summary>A SQLite file connection; it is opened by its first user.</summary>
    public class SQLiteConnectionEx
    {
        public SQLiteConnectionEx(string databasePath, bool create)
        {
            DatabasePath = databasePath;
            Connection = new SqliteConnection("Data Source=" + databasePath + ";Version=3;FailIfMissing=" + (create ? "False" : "True"));
        }

        public string DatabasePath { get; }
        public SqliteConnection Connection { get; }

        public SqliteCommand CreateCommand(string sql, params object[] args)
        {
            // The open happens lazily here, so the constructor never touches the file.
            if (Connection.State != System.Data.ConnectionState.Open)
                Connection.Open();
            var cmd = Connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }
    }
}
