// Stand-in for System.Data.SqlClient.SqlDataAdapter (SQL Server can't be had here; see SqlConnection.cs):
// fills a DataSet through Mono.Data.Sqlite's adapter, opening and closing a closed connection itself.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter() { }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            // With no SelectCommand this stub throws NullReferenceException, unlike SqlClient,
            // which throws InvalidOperationException.
            var connection = SelectCommand.Connection;
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                using (var cmd = SelectCommand.Prepare())
                using (var adapter = new SqliteDataAdapter(cmd))
                    return adapter.Fill(dataSet, srcTable);
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        public void Dispose() { }
    }
}
