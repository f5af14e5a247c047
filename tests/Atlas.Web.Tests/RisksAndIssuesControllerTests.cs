using System.Security.Claims;
using atlas.Controllers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Mappings;
using Atlas.Providers;
using Atlas.Repositories;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// RisksController and IssuesController over the repository, RbacService and UserService on SQLite:
/// the risk status board pages the caller's tenant's risks, the open-vs-closed chart gives each month
/// its status, and the issue count summary counts a year's issues per month and severity.
/// SupplyChainRiskController processes a contract that has no risk data yet, and a run that fails, for one contract or all, keeps the earlier risk data.
/// </summary>
public class RisksAndIssuesControllerTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _services;
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();

    public RisksAndIssuesControllerTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
        using var context = NewContext();
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Globex" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.SaveChanges();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    private ATLASDbContext NewContext() =>
        new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    private RbacService Rbac(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var accessor = new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        return new RbacService(repository, accessor, NullLogger<RbacService>.Instance);
    }

    private static T SignedIn<T>(T controller) where T : Controller
    {
        controller.ControllerContext = new ControllerContext
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) }
        };
        return controller;
    }

    private RisksController Risks(ATLASDbContext context) => SignedIn(new RisksController(context, _mapper,
        new UserService(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context),
        null, NullLogger<RisksController>.Instance, Rbac(context), null, null, null));

    private static risks Risk(int tenant, string statement, string status, DateTime identified) => new()
    {
        TenantsId = tenant, RiskStatement = statement, Status = status, DateIdentified = identified, CreatedById = "u1",
        DateCreated = identified, ResidualRiskScore = 5
    };

    [Fact]
    public async Task The_status_board_pages_the_tenants_risks_found_by_statement_or_id()
    {
        using var context = NewContext();
        context.Risks.AddRange(
            Risk(1, "Vendor outage", "Open", new DateTime(2026, 3, 1)),
            Risk(1, "Second vendor lock-in", "Open", new DateTime(2026, 3, 2)),
            Risk(1, "Flood", "Open", new DateTime(2026, 3, 3)),
            Risk(2, "Vendor fraud", "Open", new DateTime(2026, 3, 4)));
        context.SaveChanges();

        var page = await Risks(context).StatusBoard(0, "VENDOR", 0, 1);
        Assert.Equal(2, page.TotalItems);
        Assert.Equal("Second vendor lock-in", (string)JArray.FromObject(page.Items).Single()["StatementTitle"]);

        var byId = await Risks(context).StatusBoard(0, "3", 0, 10);
        Assert.Equal("Flood", (string)JArray.FromObject(byId.Items).Single()["StatementTitle"]);
    }

    [Fact]
    public async Task The_open_vs_closed_chart_gives_every_month_and_its_status()
    {
        using var context = NewContext();
        context.Risks.AddRange(
            Risk(1, "a", "Open", new DateTime(2026, 3, 1)),
            Risk(1, "b", "Closed", new DateTime(2026, 3, 9)),
            Risk(1, "c", "Closed", new DateTime(2026, 4, 2)),
            Risk(1, "d", "Open", new DateTime(2025, 4, 2)));
        context.SaveChanges();

        var months = JArray.FromObject((object)await Risks(context).GraphOpenVsClosed(2026));

        Assert.Equal(12, months.Count);
        Assert.Equal(new[] { "", "", "Mixed", "Closed", "" }, months.Take(5).Select(m => (string)m["RiskStatus"]));
        Assert.Equal("Mar", (string)months[2]["MonthName"]);
        Assert.Equal(5m, (decimal)months[2]["TotalOpenRiskScore"]);
    }

    [Fact]
    public async Task The_issue_count_summary_counts_the_years_issues_per_month_and_severity()
    {
        using var context = NewContext();
        context.Issues.AddRange(
            new issues { TenantsId = 1, Title = "a", SeverityLevel = "I - High - Significant Deficiency", DateCreated = new DateTime(2026, 2, 3), CreatedById = "u1" },
            new issues { TenantsId = 1, Title = "b", SeverityLevel = "I - High - Significant Deficiency", DateCreated = new DateTime(2026, 2, 20), CreatedById = "u1" },
            new issues { TenantsId = 1, Title = "c", SeverityLevel = "I - High - Significant Deficiency", DateCreated = new DateTime(2025, 2, 3), CreatedById = "u1" },
            new issues { TenantsId = 2, Title = "d", SeverityLevel = "I - High - Significant Deficiency", DateCreated = new DateTime(2026, 2, 3), CreatedById = "u1" });
        context.SaveChanges();
        var controller = SignedIn(new IssuesController(context, _mapper, null, null, NullLogger<IssuesController>.Instance,
            Rbac(context), null, null, _request, null));

        var months = JArray.FromObject(await controller.GetIssueCountSummary(2026));

        Assert.Equal(12, months.Count);
        Assert.Equal(2, (int)months[1]["high"]);
        Assert.Equal(0, (int)months[2]["high"]);
    }

    [Fact]
    public async Task A_contract_never_processed_before_is_processed_on_its_own()
    {
        using var program = new ProgramServices();
        program.Seed(new SupplyChain { Id = 7, TenantsId = 1, Title = "Widget supply", ContractOwnerId = ProgramServices.UserId, Status = "Active", CreatedById = ProgramServices.UserId });
        var controller = program.Controller<SupplyChainRiskController>();

        Assert.Equal(true, Assert.IsType<OkObjectResult>(await controller.IndividualProcess(7)).Value);
        Assert.IsType<NotFoundResult>(await controller.IndividualProcess(8));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task A_run_whose_violation_page_cannot_be_fetched_keeps_the_earlier_risk_data(bool bulk)
    {
        using var program = new ProgramServices();
        program.Seed(new SupplyChain { Id = 7, TenantsId = 1, Title = "Widget supply", ViolationURL = "http://127.0.0.1:9/violations", ContractOwnerId = ProgramServices.UserId, Status = "Active", CreatedById = ProgramServices.UserId },
            new SupplyChainRisk { Id = 3, TenantsId = 1, SupplyChainId = 7, CompanyName = "Widget Co", TotalPenalty = "$5,000", CreatedById = ProgramServices.UserId });
        var controller = program.Controller<SupplyChainRiskController>();

        await Assert.ThrowsAsync<HttpRequestException>(() => bulk ? controller.BulkProcess() : controller.IndividualProcess(7));

        Assert.Equal("Widget Co", program.Get<ATLASDbContext>().SupplyChainRisk.Single().CompanyName);
    }
}
