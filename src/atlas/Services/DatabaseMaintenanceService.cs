/*
 * Runs the Maintenance.MaintainIndexes stored procedure on an unpooled SQL connection and maps its
 * outcome to a Result value. The procedure receives the time limit in seconds, while the command
 * timeout adds six hours so the procedure's own limit is reached first. Every exception is logged
 * and reported as ERROR instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using Microsoft.Data.SqlClient;
using System.Data;
using Atlas.Launcher;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;

namespace atlas.Services;

public class DatabaseMaintenanceService : IDatabaseMaintenanceService
{
    private readonly IOptions<CoreSettings> _coreSettings;
    private readonly ILogger<DatabaseMaintenanceService> _logger;

    public DatabaseMaintenanceService(IOptions<CoreSettings> coreSettings, ILogger<DatabaseMaintenanceService> logger)
    {
        _coreSettings = coreSettings;
        _logger = logger;
    }
    
    public async Task<IDatabaseMaintenanceService.Result> MaintainIndexes(TimeSpan timeLimit)
    {
        try
        {
            // Create procedure timeout that should be longer than procedure time limit
            var commandTimeout = timeLimit + TimeSpan.FromHours(6);
            
            // Create time limit parameter for the database procedure
            var timeLimitParam = new SqlParameter
            {
                ParameterName = "@TimeLimitInSeconds",
                Direction = ParameterDirection.Input,
                DbType = DbType.Int32,
                Value = Convert.ToInt32(timeLimit.TotalSeconds)
            };

            // Create return value parameter
            var returnValue = new SqlParameter
            {
                ParameterName = "@ReturnValue",
                Direction = ParameterDirection.ReturnValue,
                DbType = DbType.Int32
            };

            // Create connection
            var connBuilder = new SqlConnectionStringBuilder(_coreSettings.Value.SQLConn) {Pooling = false};
            // Pooling is off, so this connection is opened fresh rather than taken from a pool.
            using var conn = new SqlConnection(connBuilder.ConnectionString);
            using var command = conn.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "Maintenance.MaintainIndexes";
            // A 90-minute limit sends 5400 seconds to the procedure and sets a 27000-second
            // command timeout; a limit beyond the Int32 range of seconds makes Convert.ToInt32
            // throw and ends in ERROR.
            command.CommandTimeout = Convert.ToInt32(commandTimeout.TotalSeconds);
            command.Parameters.Add(timeLimitParam);
            command.Parameters.Add(returnValue);

            // Execute procedure
            await conn.OpenAsync();
            // The return value parameter is only filled once execution completes, which is why it
            // is read afterwards.
            await command.ExecuteNonQueryAsync();
            await conn.CloseAsync();

            // DB procedure return values: 0 = OK, 1 = Time Limit exceeded
            return (int)returnValue.Value == 0 ? IDatabaseMaintenanceService.Result.SUCCESS : IDatabaseMaintenanceService.Result.TIME_LIMIT_EXCEEDED;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error has occurred during index maintenance");
            // Connection, timeout and procedure failures all look the same to callers; details
            // exist only in the log.
            return IDatabaseMaintenanceService.Result.ERROR;
        }
    }
}
