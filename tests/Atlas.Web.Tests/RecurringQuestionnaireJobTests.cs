/*
 * The same service graph as the questionnaire controller test is registered, and the test seeds a
 * tenant with a domain config, an active questionnaire with one question, and two weekly recurring
 * assignments. EvaluateScheduledQuestionnairesJob gets only the root provider and runs twice in a
 * row. Seeding and checking each use their own scope, so the assertions read what the job
 * committed. The checks are: one instance for the due assignment, LastSent stamped on that
 * assignment only, and one finished job-run row.
 */
using atlas.Helpers;
using atlas.Models;
using atlas.Schedulers;
using atlas.Services;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Mappings;
using Atlas.Models;
using Atlas.Providers;
using Atlas.Repositories;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Schedulers/EvaluateScheduledQuestionnairesJob through QuestionnaireService.ProcessRecurringAssignmentJobs:
/// a recurring assignment due today gets an instance of its questionnaire for its address, one not due
/// gets none, and a second run the same day does nothing.
/// </summary>
public class RecurringQuestionnaireJobTests
{
    [Fact]
    public async Task Job_issues_an_instance_for_each_assignment_due_today_once_a_day()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        var services = new ServiceCollection()
            .AddLogging()
            .AddMemoryCache()
            .AddHttpContextAccessor()
            .AddDbContext<ATLASDbContext>(o => o.UseSqlite(connection))
            .AddSingleton<IConfiguration>(new ConfigurationBuilder().Build())
            .Configure<CoreSettings>(_ => { })
            .AddSingleton(new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>()).CreateMapper())
            .AddSingleton<ThreadLevelRequestContextProvider>()
            .AddScoped<RequestContextAccessor>()
            .AddSingleton<TablePropertyCache>()
            .AddScoped<IAtlasDataRepository, AtlasDataRepository>()
            .AddScoped<IUserService, UserService>()
            .AddScoped<IEmailService, EmailService>()
            .AddScoped<QuestionnaireService>();
        // Identity is added on a separate statement because AddIdentityCore returns an
        // IdentityBuilder, not the service collection.
        services.AddIdentityCore<atlasUser>().AddEntityFrameworkStores<ATLASDbContext>();
        using var provider = services.BuildServiceProvider();

        // Start dates below are offsets from this UTC date, and LastSent is compared against it.
        var today = DateTime.UtcNow.Date;
        // The seeding scope and its context are disposed before the job runs.
        using (var scope = provider.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Database.EnsureCreated();
            context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
            context.Users.Add(new atlasUser { Id = "owner", UserName = "owner", TenantId = 1, Email = "owner@acme.test" });
            context.Config.Add(new Config { Domain = "https://atlas.acme.test", TenantsId = 1 });
            context.Questionnaires.Add(new Questionnaires { Id = 5, Title = "Vendor review", Active = true, TenantsId = 1, CreatedById = "owner", OwnerId = "owner" });
            context.Questions.Add(new Question { UUID = "q-1", ParentQuestionnaireId = 5, TenantsId = 1, Prompt = "Do you encrypt data at rest?" });
            // 14 days is exactly two weeks, so a weekly cycle from "due" lands on today; 10 days
            // is one week and three days, so "not-due" does not.
            context.QuestionnaireRecurringAssignments.AddRange(
                new QuestionnaireRecurringAssignment { UUID = "due", TenantsId = 1, QuestionnaireId = 5, CreatedById = "owner", LastUpdatedById = "owner",
                    StartDate = today.AddDays(-14), Recurrence = QuestionnaireRecurringAssignmentTypes.Weekly, Email = "vendor@supplier.test" },
                new QuestionnaireRecurringAssignment { UUID = "not-due", TenantsId = 1, QuestionnaireId = 5, CreatedById = "owner", LastUpdatedById = "owner",
                    StartDate = today.AddDays(-10), Recurrence = QuestionnaireRecurringAssignmentTypes.Weekly, Email = "other@supplier.test" });
            context.SaveChanges();
        }

        // Execute gets null in place of a job execution context; both runs fall on the same UTC
        // day, and the second must add nothing.
        await new EvaluateScheduledQuestionnairesJob(provider).Execute(null!);
        await new EvaluateScheduledQuestionnairesJob(provider).Execute(null!);

        using (var scope = provider.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            // Single over all instances shows both that "not-due" got none and that the second run
            // added none.
            var instance = Assert.Single(context.QuestionnaireInstances.AsNoTracking().ToList());
            // EmailList carries the assignment's Email; the parent id, tenant and title come from
            // questionnaire 5.
            Assert.Equal(("vendor@supplier.test", 5, 1, "Vendor review"), (instance.EmailList, instance.ParentQuestionnaireId, instance.TenantsId, instance.Title));
            Assert.Contains("Do you encrypt data at rest?", instance.JsonData);
            var assignments = context.QuestionnaireRecurringAssignments.AsNoTracking().ToDictionary(a => a.UUID);
            // Only the due assignment is stamped with today; the other keeps its default value.
            Assert.Equal(today, assignments["due"].LastSent);
            Assert.Equal(default, assignments["not-due"].LastSent);
            // One run row despite two calls to Execute; it must be finished, not left running.
            var run = Assert.Single(context.ScheduledJobRuns.AsNoTracking().ToList());
            Assert.False(run.IsRunning);
            Assert.NotNull(run.TimeEnded);
        }
    }
}
