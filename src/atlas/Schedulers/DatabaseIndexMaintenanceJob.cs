/*
 * Quartz job that runs database index maintenance under a time limit and logs how it ended. Each
 * run opens a DI scope and resolves the maintenance service and a logger from it. It picks the
 * limit from an environment variable or the 180-minute default, times the awaited MaintainIndexes
 * call, and reports the returned result, with console banners marking the start and end.
 */
using Atlas.ServiceContracts;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Quartz;

namespace atlas.Schedulers;

public class DatabaseIndexMaintenanceJob : IJob
{
    private const int DEFAULT_TIME_LIMIT_IN_MINUTES = 180;

    private readonly IServiceProvider _provider;

    public DatabaseIndexMaintenanceJob(IServiceProvider provider)
    {
        _provider = provider;
    }

    public async Task Execute(IJobExecutionContext context)
    {
        Console.ForegroundColor = ConsoleColor.Magenta;
        Console.WriteLine("Recurring Database Index Maintenance Job Started");
        Console.ForegroundColor = ConsoleColor.White;

        using var scope = _provider.CreateScope();

        IDatabaseMaintenanceService databaseMaintenanceService = scope.ServiceProvider.GetService<IDatabaseMaintenanceService>()!;

        ILogger<DatabaseIndexMaintenanceJob> logger = scope.ServiceProvider.GetService<ILogger<DatabaseIndexMaintenanceJob>>()!;
        
        logger.LogError("DatabaseIndexMaintenanceJob: Beginning execution of job.");

        // A value such as "90" in IndexMaintenanceJobTimeLimitInMinutes gives 90 minutes; an unset
        // or non-integer value falls back to the default.
        TimeSpan timeLimit = TryGetTimeLimitEnvironmentVariable() ?? TimeSpan.FromMinutes(DEFAULT_TIME_LIMIT_IN_MINUTES);

        DateTime startTime = DateTime.UtcNow;
        IDatabaseMaintenanceService.Result result = await databaseMaintenanceService.MaintainIndexes(timeLimit);
        TimeSpan duration = DateTime.UtcNow - startTime;

        switch (result)
        {
            case IDatabaseMaintenanceService.Result.SUCCESS:
                // Uses the hours, minutes and seconds components, so a 1:05:30 run prints "1 hours
                // / 5 minutes / 30 seconds"; whole days are not shown.
                string formattedDuration = $"{duration.Hours} hours / {duration.Minutes} minutes / {duration.Seconds} seconds";
                logger.LogError("DatabaseIndexMaintenanceJob: Index maintenance successfully completed in {FormattedDuration}", formattedDuration);
                break;
            case IDatabaseMaintenanceService.Result.LOCK_NOT_ACQUIRED:
                logger.LogError("DatabaseIndexMaintenanceJob: Index maintenance was skipped because another process is already performing maintenance.");
                break;
            // This outcome goes to the console, not the logger; details come from the service's
            // own earlier log entries.
            case IDatabaseMaintenanceService.Result.ERROR:
                Console.WriteLine($"DatabaseIndexMaintenanceJob: An error occurred during index maintenance. Inspect earlier log messages for details.");
                break;
        }

        Console.ForegroundColor = ConsoleColor.Magenta;
        Console.WriteLine("Recurring Database Index Maintenance Job Completed");
        Console.ForegroundColor = ConsoleColor.White;
    }

    private TimeSpan? TryGetTimeLimitEnvironmentVariable()
    {
        TimeSpan? timeLimit = null;

        // int.TryParse accepts any integer, including zero or negative values, and these are
        // passed on unchanged.
        if (int.TryParse(Environment.GetEnvironmentVariable("IndexMaintenanceJobTimeLimitInMinutes"), out int minutes))
        {
            timeLimit = TimeSpan.FromMinutes(minutes);
        }

        return timeLimit;
    }
}
