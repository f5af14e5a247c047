/*
 * Quartz job that runs recurring report subscription processing. Each execution opens a DI scope,
 * resolves IReportSubscriptionService, awaits ProcessRecurringAssignmentJobs, and disposes the
 * scope before printing the completion banner. An exception from the service propagates out of
 * Execute.
 */
using Atlas.Application.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Quartz;

namespace atlas.Schedulers
{
    public class ReportSubscriptionsJob : IJob
    {
        private readonly IServiceProvider _provider;

        public ReportSubscriptionsJob(System.IServiceProvider provider)
        {
            _provider = provider;
        }

        public async Task Execute(IJobExecutionContext context)
        {
            Console.ForegroundColor = ConsoleColor.Magenta;

            Console.WriteLine("Report Subscriptions Job Started");
            Console.ForegroundColor = ConsoleColor.White;

            // A fresh scope per run keeps resolved services from outliving this execution.
            using (var scope = _provider.CreateScope())
            {
                IReportSubscriptionService reportSubscriptionService = scope.ServiceProvider.GetService<IReportSubscriptionService>()!;
                bool result = await reportSubscriptionService.ProcessRecurringAssignmentJobs();
            }

            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("Report Subscriptions Job Completed");
            Console.ForegroundColor = ConsoleColor.White;
        }
    }
}
