// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which runs only on Windows.
// It hands on to SQLite through Mono.Data.Sqlite; the database file keeps its .sdf name.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal readonly SqliteConnection connection;

        public SqlCeConnection(string connectionString)
        {
            connection = new SqliteConnection("Data Source=" + FileName(connectionString));
        }

        // The file named by "Data Source=", with |DataDirectory| and backslashes resolved.
        internal static string FileName(string connectionString)
        {
            string file = Regex.Match(connectionString, @"Data Source=([^;]*)").Groups[1].Value;
            file = file.Replace("|DataDirectory|", AppDomain.CurrentDomain.GetData("DataDirectory") as string);
            return file.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Open() { connection.Open(); }
        public void Close() { connection.Close(); }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand command = new SqliteCommand();
        private SqlCeConnection connection;

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCeConnection Connection
        {
            get { return connection; }
            // A null connection throws here, unlike SQL Server Compact, which accepts null.
            set { connection = value; command.Connection = value.connection; }
        }

        // SQLite has no TOP(n): it becomes LIMIT n at the end.
        public string CommandText
        {
            get { return command.CommandText; }
            set
            {
                Match top = Regex.Match(value, @"\bTOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
                command.CommandText = top.Success ? value.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value : value;
            }
        }

        public SqliteParameterCollection Parameters { get { return command.Parameters; } }

        public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(command.ExecuteReader()); }
        public int ExecuteNonQuery() { return command.ExecuteNonQuery(); }
        public void Dispose() { command.Dispose(); }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteDataReader reader) { this.reader = reader; }

        public bool HasRows { get { return reader.HasRows; } }
        public object this[string name] { get { return reader[name]; } }
        public bool Read() { return reader.Read(); }
        public void Close() { reader.Close(); }
        public void Dispose() { reader.Dispose(); }
    }

    public class SqlCeEngine
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString) { this.connectionString = connectionString; }

        /// <summary>
        /// An existing file is replaced here by an empty one, whereas SQL Server Compact throws
        /// when the database file already exists.
        /// </summary>
        public void CreateDatabase() { SqliteConnection.CreateFile(SqlCeConnection.FileName(connectionString)); }
    }
}
