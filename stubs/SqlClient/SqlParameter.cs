// Stand-in for System.Data.SqlClient.SqlParameter (SQL Server can't be had here; see SqlConnection.cs).
// It turns the value into the form the SQLite database stores for the SQL Server type: bit as the
// text 'True'/'False', datetime as 'yyyy-MM-dd HH:mm:ss', decimal as a number.
using System.Globalization;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }

        internal object SqliteValue
        {
            get
            {
                var v = Value;
                if (v == null)
                    return DBNull.Value;
                if (v is bool)
                    return (bool)v ? "True" : "False";
                if (v is DateTime)
                    return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                if (v is decimal)
                    return (double)(decimal)v;
                return v;
            }
        }
    }
}
