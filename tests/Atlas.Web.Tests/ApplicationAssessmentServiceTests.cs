using System.Security.Claims;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Providers;
using Atlas.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using AssessmentService = Atlas.Application.Services.AssessmentService;
using RequestContextAccessor = Atlas.Application.Services.RequestContextAccessor;
using ThreadLevelRequestContextProvider = Atlas.Application.Services.ThreadLevelRequestContextProvider;
using Atlas.Launcher;
using atlas.Services;

namespace Atlas.Web.Tests;

/// <summary>
/// Application AssessmentService's recurring schedule preview: each assessor gets a copy of the
/// assessment per step of the frequency (days under 15) until the repeat-until date, reset to
/// Scheduled with no result; a frequency over a year gives only the first copy. The stored series
/// keeps to its preview, and a result passes up to its control even with no finish date.
/// </summary>
public class ApplicationAssessmentServiceTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly RequestContext _request = new() { UserName = "user1", UserId = "u1", TenantId = 1 };
    private readonly ServiceProvider _services;

    public ApplicationAssessmentServiceTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    [Fact]
    public async Task BatchRecurringPreview_repeats_the_assessment_per_assessor_until_the_end_date()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 },
            new atlasUser { Id = "a", UserName = "a", TenantId = 1 }, new atlasUser { Id = "b", UserName = "b", TenantId = 1 });
        context.Assessments.Add(new assessments
        {
            Id = 1, TenantsId = 1, CreatedById = "u1", Title = "Access review", ParentId = 7, ParentModule = "controls",
            Status = "Complete", AssessmentResult = "Pass", ComplianceScore = 80, UUID = "source"
        });
        context.SaveChanges();
        var service = new AssessmentService(Repository(context), context, null, NullLogger<AssessmentService>.Instance, null, null,
            null, null, Accessor(), _services, null, null);

        var weekly = await service.BatchRecurringPreview(1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 2),
            new DateTime(2026, 3, 20), 7, new[] { "a", "b" });
        var overAYear = await service.BatchRecurringPreview(1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 2),
            new DateTime(2027, 3, 20), 400, new[] { "a" });

        Assert.Equal(new[] { "a", "a", "a", "b", "b", "b" }, weekly.Select(x => x.LeadAssessorId));
        Assert.Equal(new[] { 1, 8, 15, 1, 8, 15 }, weekly.Select(x => x.PlannedStart!.Value.Day));
        Assert.All(weekly, x =>
        {
            Assert.Equal(("Access review", "Scheduled", "", 0m, 7, "controls"),
                (x.Title, x.Status, x.AssessmentResult, x.ComplianceScore, x.ParentId, x.ParentModule));
            Assert.NotEqual("source", x.UUID);
        });
        Assert.Single(overAYear);
    }

    [Fact]
    public async Task BatchRecurring_stores_the_copies_its_preview_shows_for_a_frequency_under_a_month()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 }, new atlasUser { Id = "a", UserName = "a", TenantId = 1 });
        context.Assessments.Add(new assessments { Id = 1, TenantsId = 1, CreatedById = "u1", Title = "Access review", Status = "Complete", UUID = "source" });
        context.SaveChanges();
        var service = new AssessmentService(Repository(context), context, null, NullLogger<AssessmentService>.Instance, null,
            new TimeTravelService(context), null, new HistoryService(Repository(context), Accessor(), null!, null!), Accessor(), _services, null, null);
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(30)); // a series that never ends is cancelled

        var preview = await service.BatchRecurringPreview(1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 2),
            new DateTime(2026, 5, 20), 20, new[] { "a" });
        var stored = await service.BatchRecurring(1, new DateTime(2026, 3, 1), new DateTime(2026, 3, 2),
            new DateTime(2026, 5, 20), 20, new[] { "a" }, timeout.Token);

        Assert.Equal(preview.Select(x => x.PlannedStart), stored.Select(x => x.PlannedStart));
        Assert.Equal(2, context.Assessments.Count());
    }

    [Fact]
    public async Task UpdateParent_gives_a_control_the_result_of_an_assessment_with_no_finish_date()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
        context.Add(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" });
        context.Add(new security_controls { Id = 1, CatalogueID = 1, ControlId = "AC-1", Title = "Policy" });
        context.ControlImplementation.Add(new controlImplementation { Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans" });
        context.SaveChanges();
        var service = new AssessmentService(Repository(context), context, null, NullLogger<AssessmentService>.Instance, null,
            null, null, new HistoryService(Repository(context), Accessor(), null!, null!), Accessor(), _services, null, null);

        await service.UpdateParent(1, "controls", "Pass", null);

        var control = context.ControlImplementation.AsNoTracking().Single();
        Assert.Equal(("Pass", null), (control.LastAssessmentResult, control.NextAssessmentDueDate));
    }

    [Fact]
    public async Task GetMyAssessmentsDueSoon_returns_only_the_requested_page()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
        for (var i = 1; i <= 12; i++)
            context.Assessments.Add(new assessments { Id = i, TenantsId = 1, IsPublic = true, LeadAssessorId = "u1", Title = $"Due {i}", Status = "Scheduled", PlannedFinish = DateTime.Today.AddDays(i) });
        context.SaveChanges();
        var service = new AssessmentService(Repository(context), context, null, NullLogger<AssessmentService>.Instance, null, null,
            null, null, Accessor(), _services, null, null);

        var page = await service.GetMyAssessmentsDueSoon(30, 2, 10);

        Assert.Equal(new[] { 11, 12 }, page.Items.Cast<assessments>().Select(x => x.Id));
        Assert.Equal(12, page.PageInfo.Count);
    }

    private RequestContextAccessor Accessor()
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test")) }
        };
        return new RequestContextAccessor(threadContext, _services, http);
    }

    private AtlasDataRepository Repository(ATLASDbContext context)
    {
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        return new AtlasDataRepository(context, cache, Accessor(), NullLogger<AtlasDataRepository>.Instance);
    }
}
