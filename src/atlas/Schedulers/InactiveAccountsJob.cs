/*
 * Quartz job that asks the tenant service to process inactive users, inside a DI scope created for
 * the run, between console banners.
 */
using Atlas.ServiceContracts;
using Microsoft.Extensions.DependencyInjection;
using Quartz;

namespace atlas.Schedulers
{
    public class InactiveAccountsJob : IJob
    {
        private readonly IServiceProvider _provider;

        public InactiveAccountsJob(IServiceProvider provider)
        {
            _provider = provider;
        }

        public Task Execute(IJobExecutionContext context)
        {
            Console.ForegroundColor = ConsoleColor.Magenta;

            Console.WriteLine("Inactive Accounts Job Started");
            Console.ForegroundColor = ConsoleColor.White;

            using (var scope = _provider.CreateScope())
            {
                ITenantService tenantService = scope.ServiceProvider.GetService<ITenantService>()!;
                // Blocks on .Result, so the job completes synchronously and then returns
                // Task.CompletedTask. A failure in ProcessInactiveUsers surfaces here as an
                // AggregateException.
                bool result = tenantService.ProcessInactiveUsers().Result;
            }

            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("Inactive Accounts Job Completed");
            Console.ForegroundColor = ConsoleColor.White;

            return Task.CompletedTask;
        }
    }
}
