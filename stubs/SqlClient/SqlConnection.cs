// Stand-in for System.Data.SqlClient.SqlConnection: SQL Server can't be had here, so the stock
// program's connections are served by an SQLite database file (Mono.Data.Sqlite). Only the members
// the program calls are here. The server named in the connection string is not contacted: the
// database named by "Initial Catalog" is the file <catalog>.db in the folder ATLAS_SQL_DATA (or
// beside the program), made on first use from the creation script <catalog>.sql shipped with it.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        private static readonly object creating = new object();
        internal SqliteConnection Inner;

        public SqlConnection() { }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            var path = DatabaseFile(ConnectionString);
            lock (creating)
            {
                if (!File.Exists(path))
                    Create(path);
            }
            Inner = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30;Journal Mode=WAL");
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
                Inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        internal static string DatabaseFile(string connectionString)
        {
            var builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString ?? "";
            object catalog;
            if (!builder.TryGetValue("Initial Catalog", out catalog) && !builder.TryGetValue("Database", out catalog))
                throw new InvalidOperationException("The connection string names no database (Initial Catalog).");
            var folder = Environment.GetEnvironmentVariable("ATLAS_SQL_DATA");
            if (string.IsNullOrEmpty(folder))
                folder = AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(folder, catalog + ".db");
        }

        // Runs the creation script shipped beside the program (<catalog>.sql) into a new file.
        private static void Create(string path)
        {
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileNameWithoutExtension(path) + ".sql");
            if (!File.Exists(script))
                throw new InvalidOperationException("Cannot open database \"" + Path.GetFileNameWithoutExtension(path) + "\": no creation script " + script);
            var dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            var temp = path + ".new";
            File.Delete(temp);
            using (var c = new SqliteConnection("Data Source=" + temp + ";Version=3"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    // Readers don't block writers (the program leaves readers open while it writes
                    // on other connections, which SQL Server allows).
                    cmd.CommandText = "PRAGMA journal_mode = WAL";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = File.ReadAllText(script);
                    cmd.ExecuteNonQuery();
                }
            }
            File.Move(temp, path);
        }
    }
}
