using System.Data.Common;

using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Atlas.Launcher;

/// <summary>
/// On SQLite only (CoreSettings:DatabaseEngine "Sqlite"): the services hand EF's raw SQL
/// (Database.SqlQueryRaw, ExecuteSqlRaw, FromSqlRaw) SQL Server parameters (Microsoft.Data.SqlClient
/// SqlParameter), which Microsoft.Data.Sqlite's parameter list refuses ("Unable to cast ... SqlParameter
/// to SqliteParameter"). EF's commands are made here instead, and each SqlParameter added to one is
/// bound as a SqliteParameter of the same name and value.
/// </summary>
public sealed class SqliteSqlParameterInterceptor : DbCommandInterceptor
{
    public override InterceptionResult<DbCommand> CommandCreating(CommandCorrelatedEventData eventData, InterceptionResult<DbCommand> result)
        => InterceptionResult<DbCommand>.SuppressWithResult(new Command { Connection = (SqliteConnection)eventData.Connection });

    /// <summary>A SQLite command whose parameter list (the one EF adds to) takes SqlParameter objects.</summary>
    private sealed class Command : SqliteCommand
    {
        private ParameterList? _parameters;

        public override SqliteParameterCollection Parameters => _parameters ??= new ParameterList(base.Parameters);
    }

    /// <summary>
    /// Holds what EF adds, a SqlParameter as a SqliteParameter, and puts the same into the command's
    /// own list, the one SqliteCommand binds when it runs.
    /// </summary>
    private sealed class ParameterList(SqliteParameterCollection bound) : SqliteParameterCollection
    {
        public override int Add(object value)
        {
            var parameter = value is SqlParameter sql ? new SqliteParameter(sql.ParameterName, sql.Value) : value;
            bound.Add(parameter);
            return base.Add(parameter);
        }

        public override void Clear()
        {
            bound.Clear();
            base.Clear();
        }
    }
}
