// Stand-in for System.Data.SqlClient.SqlParameterCollection (SQL Server can't be had here; see SqlConnection.cs).
using System.Collections.Generic;

namespace System.Data.SqlClient
{
    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqlParameter(parameterName, value);
            Items.Add(p);
            return p;
        }
    }
}
