// Stand-in for System.Data.SqlClient.SqlDataReader (SQL Server can't be had here; see SqlConnection.cs):
// reads the rows of the SQLite reader.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool HasRows
        {
            get { return inner.HasRows; }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public object GetValue(int i)
        {
            return inner.GetValue(i);
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }
}
