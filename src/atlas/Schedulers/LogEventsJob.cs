/*
 * Quartz job that deletes log events older than a configured number of days. The age is read from
 * CoreSettings once, in the constructor. Each run opens a DI scope, calls the logging service and
 * prints how many records it removed, with UTC timestamps at start and end.
 */
using Atlas.Application.Interfaces;
using Atlas.Launcher;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Quartz;

namespace atlas.Schedulers
{
    public class LogEventsJob : IJob
    {
        private readonly IServiceProvider _provider;
        private readonly int _maxLogEventsAgeInDays;

        public LogEventsJob(
            IServiceProvider provider,
            IOptions<CoreSettings> settings)
        {
            _provider = provider;
            // An unset MaxLogEventsAgeInDays falls back to
            // CoreSettings.MaxLogEventsAgeInDaysDefault.
            _maxLogEventsAgeInDays = settings.Value.MaxLogEventsAgeInDays ?? CoreSettings.MaxLogEventsAgeInDaysDefault;
        }

        public Task Execute(IJobExecutionContext context)
        {
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("LogEvents Cleanup Job Started: " + DateTime.UtcNow.ToString());

            // Create a scope inside the job where IoC is available.
            using (var scope = _provider.CreateScope())
            {
                ILoggingService loggingService = scope.ServiceProvider.GetService<ILoggingService>()!;
                // Blocks on the deletion, so Execute finishes only after it completes and then
                // returns an already completed task.
                int recordsRemoved = loggingService.RemoveOlderLogEvents(_maxLogEventsAgeInDays).Result;
                Console.WriteLine($"LogEvents Deleted: " + recordsRemoved.ToString());
            }

            Console.WriteLine("LogEvents Cleanup Job Completed: " + DateTime.UtcNow.ToString());
            Console.ForegroundColor = ConsoleColor.White;

            return Task.CompletedTask;
        }
    }
}
