/*
 * Quartz job that, on each run, opens a service scope, resolves the LDAP service and waits for its
 * tenant sync, printing magenta start and completion messages around it.
 */
using Quartz;
using Microsoft.Extensions.DependencyInjection;
using Atlas.ServiceContracts;
using atlas.Models;


namespace atlas.Schedulers
{
    public class ADSyncJob : IJob
    {
        private readonly IServiceProvider _provider;

        public ADSyncJob(IServiceProvider provider)
        {
            _provider = provider;
        }

        public Task Execute(IJobExecutionContext context)
        {
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("AD Sync Job Started");
            Console.ForegroundColor = ConsoleColor.White;

            // The scope disposes the services resolved inside it once the sync returns.
            using (var scope = _provider.CreateScope())
            {
                var ldapServ = scope.ServiceProvider.GetService<ILdapService>();

                // Waiting on Result holds this call until the sync finishes, so the completion
                // message prints after it.
                List<tenants> r = ldapServ.SyncLdapTenants().Result;
            }
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("AD Sync Job Completed");
            Console.ForegroundColor = ConsoleColor.White;

            return Task.CompletedTask;
        }
    }
}
