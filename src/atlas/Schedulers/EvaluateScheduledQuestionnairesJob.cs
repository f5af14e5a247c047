/*
 * Quartz job that triggers processing of recurring questionnaire assignments. Each run creates a
 * DI scope, resolves QuestionnaireService from it, awaits ProcessRecurringAssignmentJobs and
 * prints start and completion banners.
 */
using atlas.Services;
using Microsoft.Extensions.DependencyInjection;
using Quartz;

namespace atlas.Schedulers
{
    public class EvaluateScheduledQuestionnairesJob : IJob
    {
        private readonly IServiceProvider _provider;

        public EvaluateScheduledQuestionnairesJob(IServiceProvider provider) => _provider = provider;

        public async Task Execute(IJobExecutionContext context)
        {
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("Recurring Questionnaire Assignment Job Started");
            Console.ForegroundColor = ConsoleColor.White;

            // The scope is disposed once the call finishes, so services resolved here last only
            // for this run and are not shared with other executions.
            using (var scope = _provider.CreateScope())
            {
                QuestionnaireService questionnaireService = scope.ServiceProvider.GetService<QuestionnaireService>()!;
                bool result = await questionnaireService.ProcessRecurringAssignmentJobs();
            }

            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("Recurring Questionnaire Assignment Job Completed");
            Console.ForegroundColor = ConsoleColor.White;
        }
    }
}
