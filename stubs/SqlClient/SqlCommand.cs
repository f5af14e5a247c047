// Stand-in for System.Data.SqlClient.SqlCommand (SQL Server can't be had here; see SqlConnection.cs).
// The command text goes to SQLite unchanged. A stored procedure is the SELECT kept under its name in
// the table sqlProcedures of the database (the creation script puts it there), run with the
// command's parameters.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand() { }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        /// <summary>
        /// Never set, this gives null in this stub, where SqlClient's getter gives an empty string.
        /// </summary>
        public string CommandText { get; set; }

        public SqlConnection Connection { get; set; }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public SqlParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = Prepare())
                return cmd.ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(Prepare().ExecuteReader());
        }

        public void Dispose() { }

        internal SqliteCommand Prepare()
        {
            // Here the message names ExecuteReader for every call, ExecuteNonQuery and adapter
            // fills included, where SqlClient names the method that was called.
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            var cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = CommandType == CommandType.StoredProcedure ? ProcedureText(Connection.Inner, CommandText) : CommandText;
            foreach (var p in parameters.Items)
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.SqliteValue));
            return cmd;
        }

        internal static string ProcedureText(SqliteConnection connection, string name)
        {
            using (var cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT body FROM sqlProcedures WHERE name = @name";
                cmd.Parameters.Add(new SqliteParameter("@name", name));
                var body = cmd.ExecuteScalar() as string;
                if (body == null)
                    throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
                return body;
            }
        }
    }
}
