using System.Security.Claims;
using atlas.Controllers;
using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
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
using PlanBoardService = atlas.Services.SecurityPlanService;
using SecurityPlanService = Atlas.Application.Services.SecurityPlanService;

namespace Atlas.Web.Tests;

/// <summary>
/// SecurityPlansController's create on SQLite through the Application and atlas.Services security
/// plan services: a plan posted without a compliance setting is stored under the default one
/// ("RenlaRen Default Setting"), and the simple list then shows it. A plan's evidence lists the
/// evidence mapped to that plan through the evidence mapping route, and not what is mapped elsewhere.
/// A plan's inheritable list counts that plan's inheritable controls, not those of other plans.
/// </summary>
public class SecurityPlansControllerTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();
    private readonly ServiceProvider _services;

    public SecurityPlansControllerTests()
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
    public async Task A_plan_created_without_a_compliance_setting_gets_the_default_and_is_listed()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.ComplianceSettings.AddRange(new ComplianceSettings { Id = 4, TenantsId = 1, Title = "Other" },
            new ComplianceSettings { Id = 7, TenantsId = 1, Title = "RenlaRen Default Setting" });
        context.SaveChanges();

        var created = await Controller(context).Create(new SecurityPlanCreateModel { SystemName = "Payroll", Status = "Operational", SystemType = "Major Application" });

        var plan = (SecurityPlanViewModel)Assert.IsType<OkObjectResult>(created).Value!;
        Assert.Equal(7, context.SecurityPlans.AsNoTracking().Single(x => x.Id == plan.Id).ComplianceSettingsId);
        var list = JArray.FromObject(await Controller(context).GetSimpleList(CancellationToken.None));
        Assert.Equal("Payroll", (string)Assert.Single(list)["Title"]!);
    }

    [Fact]
    public async Task A_plans_evidence_lists_the_evidence_mapped_to_that_plan()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.Evidences.AddRange(
            new Evidence { Id = 1, TenantsId = 1, Title = "Access review", Guidance = "IAM team", Comments = "All reviewed", OriginalFileName = "review.pdf", ObjectId = 12, Type = "Supporting" },
            new Evidence { Id = 2, TenantsId = 1, Title = "Other plan's scan" },
            new Evidence { Id = 3, TenantsId = 1, Title = "Control's log" });
        context.SaveChanges();
        var mappings = new EvidenceMappingController(context, _mapper,
            new UserService(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context),
            NullLogger<EvidenceMappingController>.Instance, null, null)
        {
            ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) } }
        };
        foreach (var (evidenceId, mappedId, type) in new[] { (1, 3, "securityplans"), (2, 4, "securityplans"), (3, 3, "controls") })
            Assert.IsType<OkObjectResult>(await mappings.Create(new EvidenceMappingCreateModel { EvidenceID = evidenceId, MappedID = mappedId, MappingType = type }));

        var evidence = JArray.FromObject(Assert.IsType<OkObjectResult>(await Controller(context).Evidence(3)).Value!);

        var item = Assert.Single(evidence);
        Assert.Equal(("Access review", "IAM team", "review.pdf", 12, "Supporting"),
            ((string)item["EvidenceName"], (string)item["Source"], (string)item["FileName"], (int)item["EvidenceFileId"], (string)item["Relationship"]));
    }

    [Fact]
    public async Task A_plans_inheritable_list_counts_that_plans_inheritable_controls()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.SecurityPlans.AddRange(new security_plans { Id = 1, TenantsId = 1, SystemName = "Harbor" },
            new security_plans { Id = 2, TenantsId = 1, SystemName = "Lighthouse" });
        context.ControlImplementation.AddRange(
            new controlImplementation { Id = 1, TenantsId = 1, ControlID = 1, ParentId = 1, ParentModule = "securityplans", Inheritable = true },
            new controlImplementation { Id = 2, TenantsId = 1, ControlID = 1, ParentId = 2, ParentModule = "securityplans", Inheritable = true },
            new controlImplementation { Id = 3, TenantsId = 1, ControlID = 2, ParentId = 2, ParentModule = "securityplans", Inheritable = true });
        context.SaveChanges();

        var list = JArray.FromObject(await Controller(context).GetInheritableListForSecurityPlans(1, CancellationToken.None));

        var item = Assert.Single(list);
        Assert.Equal(("Harbor", 1), ((string)item["Title"], (int)item["Count"]));
    }

    private SecurityPlansController Controller(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var user = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test"));
        var http = new HttpContextAccessor { HttpContext = new DefaultHttpContext { User = user } };
        var accessor = new RequestContextAccessor(threadContext, _services, http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var history = new HistoryService(repository, accessor, null!, null!);
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context);
        var planBoard = new PlanBoardService(context, _mapper, users, NullLogger<PlanBoardService>.Instance, http,
            new RbacService(repository, accessor, NullLogger<RbacService>.Instance), new ValidatorService(), history);
        var plans = new SecurityPlanService(repository, _mapper, NullLogger<SecurityPlanService>.Instance, accessor, new ValidatorService(),
            history, null, null, null, null, planBoard);
        var compliance = new ComplianceSettingsService(repository, accessor, NullLogger<ComplianceSettingsService>.Instance, history);
        return new SecurityPlansController(_mapper, plans, repository, null, NullLogger<SecurityPlansController>.Instance, null,
            _request, null, compliance, null)
        {
            ControllerContext = new ControllerContext { HttpContext = http.HttpContext }
        };
    }
}
