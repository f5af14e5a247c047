using atlas.Models;
using atlas.Schedulers;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Schedulers/InactiveAccountsJob through TenantService: accounts not signed in for longer than the
/// tenant's InactiveAccounts days are deactivated; recent ones and "admin" stay active. The report
/// subscription job's email shows the report title as text.
/// </summary>
public class SchedulerJobTests
{
    [Fact]
    public async Task Inactive_accounts_job_deactivates_users_idle_longer_than_the_tenants_limit()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        using var provider = Provider(connection);

        using (var scope = provider.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Database.EnsureCreated();
            context.Tenants.Add(new tenants { Id = 1, Name = "Acme", InactiveAccounts = 30 });
            context.Users.AddRange(
                new atlasUser { Id = "idle", UserName = "idle", TenantId = 1, Activated = true, LastLogin = DateTime.UtcNow.AddDays(-45) },
                new atlasUser { Id = "recent", UserName = "recent", TenantId = 1, Activated = true, LastLogin = DateTime.UtcNow.AddDays(-2) },
                new atlasUser { Id = "admin", UserName = "admin", TenantId = 1, Activated = true, LastLogin = DateTime.UtcNow.AddDays(-90) });
            context.SaveChanges();
        }

        await new InactiveAccountsJob(provider).Execute(null!);

        using (var scope = provider.CreateScope())
        {
            var users = scope.ServiceProvider.GetRequiredService<ATLASDbContext>().Users.AsNoTracking().ToDictionary(u => u.Id);
            Assert.False(users["idle"].Activated);
            Assert.NotNull(users["idle"].DateDeactivated);
            Assert.True(users["recent"].Activated);
            Assert.True(users["admin"].Activated);
        }
    }

    [Fact]
    public async Task Inactive_accounts_job_goes_on_past_a_tenant_whose_limit_is_zero()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        using var provider = Provider(connection);

        using (var scope = provider.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
            context.Database.EnsureCreated();
            context.Tenants.AddRange(new tenants { Id = 1, Name = "Off", InactiveAccounts = 0 },
                new tenants { Id = 2, Name = "Acme", InactiveAccounts = 30 });
            context.Users.Add(new atlasUser { Id = "idle", UserName = "idle", TenantId = 2, Activated = true, LastLogin = DateTime.UtcNow.AddDays(-45) });
            context.SaveChanges();
        }

        await new InactiveAccountsJob(provider).Execute(null!);

        using (var scope = provider.CreateScope())
        {
            Assert.False(scope.ServiceProvider.GetRequiredService<ATLASDbContext>().Users.AsNoTracking().Single(u => u.Id == "idle").Activated);
        }
    }

    [Fact]
    public async Task Report_subscription_email_shows_the_report_title_as_text()
    {
        using var connection = new SqliteConnection("DataSource=:memory:;Foreign Keys=False");
        connection.Open();
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(connection).Options);
        context.Database.EnsureCreated();
        context.Config.Add(new Config { Domain = "https://atlas.example", TenantsId = 1 });
        context.ReportSubscriptions.Add(new ReportSubscription { Email = "b@x.org", Recurrence = "Daily", StartDate = DateTime.UtcNow.Date, TenantsId = 1,
            ReportBuilderConfig = new ReportBuilderConfigs { Title = "Costs <2k & over", TenantsId = 1 } });
        context.SaveChanges();
        var mail = new QuestionnaireControllersTests.SentEmails();

        Assert.True(await new ReportSubscriptionService(context, mail).ProcessRecurringAssignmentJobs());

        Assert.StartsWith("Daily Costs &lt;2k &amp; over<br><br>", Assert.Single(mail));
    }

    private static ServiceProvider Provider(SqliteConnection connection)
    {
        var services = new ServiceCollection()
            .AddLogging()
            .AddMemoryCache()
            .AddHttpContextAccessor()
            .AddDbContext<ATLASDbContext>(o => o.UseSqlite(connection))
            .AddSingleton<IConfiguration>(new ConfigurationBuilder().Build())
            .Configure<CoreSettings>(_ => { })
            .AddSingleton(new MapperConfiguration(_ => { }).CreateMapper())
            .AddSingleton<ThreadLevelRequestContextProvider>()
            .AddScoped<RequestContextAccessor>()
            .AddScoped<IUserService, UserService>()
            .AddScoped<IEmailService, EmailService>()
            // ProcessInactiveUsers reads no configuration, so the config service is left out.
            .AddScoped<ITenantService>(sp => new TenantService(sp.GetRequiredService<ATLASDbContext>(),
                sp.GetRequiredService<RequestContextAccessor>(), sp.GetRequiredService<IUserService>(),
                sp.GetRequiredService<IEmailService>(), null!, sp.GetRequiredService<Microsoft.AspNetCore.Identity.UserManager<atlasUser>>()));
        services.AddIdentityCore<atlasUser>().AddEntityFrameworkStores<ATLASDbContext>();
        return services.BuildServiceProvider();
    }
}
