using atlas.Schedulers;

using Microsoft.Extensions.DependencyInjection;

namespace Atlas.Launcher;

using System;

using Quartz;
using Quartz.Impl;
using Quartz.Spi;


public static class SchedulerInjection
{
    /// <summary>
    /// Add the defined schedulers.
    /// </summary>
    /// <param name="serviceCollection">The <see cref="IServiceCollection"/> to add the schedulers to.</param>
    /// <returns>A <see cref="IServiceCollection"/> representing the schedulers to uses.</returns>
    public static IServiceCollection AddSchedulers(this IServiceCollection serviceCollection)
    {
        _ = serviceCollection.AddHostedService<QuartzHostedService>();
        _ = serviceCollection.AddSingleton<IJobFactory, SingletonJobFactory>();
        _ = serviceCollection.AddSingleton<ISchedulerFactory, StdSchedulerFactory>();

        // 1. ADSyncJob - time offset randomly generated
        var rand = new Random();
        var offSetRandom = rand.Next(0, 59);
        _ = serviceCollection.AddSingleton<ADSyncJob>();
        _ = serviceCollection.AddSingleton(new JobSchedule(typeof(ADSyncJob), $"{offSetRandom} 0 0/4 ? * *")); // At the random second of minute 0, every 4th hour, every day

        // 2. LogEventsJob - time offset randomly generated
        _ = serviceCollection.AddSingleton<LogEventsJob>();
        _ = serviceCollection.AddSingleton(new JobSchedule(typeof(LogEventsJob), $"{offSetRandom} 0 1 ? * *")); // At the random second of 01:00, every day

        _ = serviceCollection.AddSingleton<InactiveAccountsJob>();
        _ = serviceCollection.AddSingleton(new JobSchedule(typeof(InactiveAccountsJob), $"{offSetRandom} 0 3 ? * *")); // At the random second of 03:00, every day
        _ = serviceCollection.AddSingleton<EvaluateScheduledQuestionnairesJob>();
        _ = serviceCollection.AddSingleton(new JobSchedule(typeof(EvaluateScheduledQuestionnairesJob), $"{offSetRandom} 0 2 ? * *")); // At the random second of 02:00, every day

        // 3. ReportSubscriptions - time offset randomly generated - scheduled daily
        _ = serviceCollection.AddSingleton<ReportSubscriptionsJob>();
        _ = serviceCollection.AddSingleton(new JobSchedule(typeof(ReportSubscriptionsJob), $"{offSetRandom} 0 8 ? * *")); // At the random second of 08:00, every day

        if (ShouldScheduleIndexMaintenanceJob())
        {
            // DatabaseIndexMaintenance schedule is configurable to give flexibility to determine best timings to handle cases such as DST changes.
            // Default cron expression is syntax for 'At the random second of 05:00 on day of week 6, every week'
            var indexMaintenanceJobCron = Environment.GetEnvironmentVariable("IndexMaintenanceJobCronExpression") ?? $"{offSetRandom} 0 5 ? * 6";
            _ = serviceCollection.AddSingleton<DatabaseIndexMaintenanceJob>();
            _ = serviceCollection.AddSingleton(new JobSchedule(typeof(DatabaseIndexMaintenanceJob), indexMaintenanceJobCron, TimeZoneInfo.Utc));
        }

        return serviceCollection;
    }

    /// <summary>
    /// Checks the environment whether the index maintenance job is disabled.
    /// </summary>
    /// <returns>Whether the index maintenance job should be scheduled.</returns>
    private static bool ShouldScheduleIndexMaintenanceJob()
    {
        var enableJob = true;
        if (bool.TryParse(Environment.GetEnvironmentVariable("IndexMaintenanceJobDisable"), out var isIndexMaintenanceJobDisabled))
        {
            enableJob = !isIndexMaintenanceJobDisabled;
        }

        return enableJob;
    }
}
