// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono lacks: the SQL runs on
// Mono.Data.Sqlite. A Data Source ending in .sql is a script, loaded into an in-memory database
// at each Open. '?' placeholders take the parameters in the order they were added, as Jet does.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        /// <summary>
        /// Calling Open twice here just replaces the SQLite connection, whereas the real
        /// OleDbConnection throws InvalidOperationException when it is already open.
        /// </summary>
        public void Open()
        {
            string source = "";
            foreach (string part in ConnectionString.Split(';'))
            {
                if (part.Trim().StartsWith("Data Source=", StringComparison.OrdinalIgnoreCase)) { source = part.Substring(part.IndexOf('=') + 1).Trim(); }
            }
            bool script = source.EndsWith(".sql", StringComparison.OrdinalIgnoreCase);
            Sqlite = new SqliteConnection("Data Source=" + (script ? ":memory:" : source));
            Sqlite.Open();
            if (script)
            {
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(source), Sqlite)) { command.ExecuteNonQuery(); }
            }
        }

        public void Close()
        {
            if (Sqlite != null) { Sqlite.Close(); Sqlite = null; }
        }
    }

    /// <summary>
    /// AddWithValue returns nothing in this stub, whereas the real one returns the OleDbParameter
    /// it creates.
    /// </summary>
    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // Jet ignores the name: values bind to '?' by position.
        public void AddWithValue(string name, object value) { Values.Add(value); }
    }

    public class OleDbCommand
    {
        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbCommand(string sql, OleDbConnection connection) { this.sql = sql; this.connection = connection; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal SqliteCommand Sqlite()
        {
            SqliteCommand command = new SqliteCommand(sql, connection.Sqlite);
            foreach (object value in Parameters.Values) { command.Parameters.Add(new SqliteParameter { Value = value }); }
            return command;
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(Sqlite()); }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Sqlite()) { return command.ExecuteNonQuery(); }
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command) { this.command = command; reader = command.ExecuteReader(); }

        public bool HasRows { get { return reader.HasRows; } }
        public bool Read() { return reader.Read(); }
        public object GetValue(int i) { return reader.GetValue(i); }
        public void Close() { reader.Close(); command.Dispose(); }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string table)
        {
            using (SqliteCommand command = SelectCommand.Sqlite()) { return new SqliteDataAdapter(command).Fill(dataSet, table); }
        }
    }
}
