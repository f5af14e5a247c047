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
/// ChangesController and CausalAnalysisController over the repository, RbacService and UserService on
/// SQLite: the changes-by-status months (cancelled and other tenants' changes left out), a year's open
/// and closed changes by the date field asked for, the changes whose custom field holds a value, and
/// the causal analyses per category and month.
/// </summary>
public class ChangesAndCausalAnalysisControllerTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _services;
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();

    public ChangesAndCausalAnalysisControllerTests()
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

    private AtlasDataRepository Repository(ATLASDbContext context)
    {
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        return new AtlasDataRepository(context, cache, Accessor(), NullLogger<AtlasDataRepository>.Instance);
    }

    private RequestContextAccessor Accessor()
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        return new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
    }

    private static T SignedIn<T>(T controller) where T : Controller
    {
        controller.ControllerContext = new ControllerContext
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) }
        };
        return controller;
    }

    private UserService Users(ATLASDbContext context) =>
        new(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context);

    private ChangesController Changes(ATLASDbContext context)
    {
        var repository = Repository(context);
        return SignedIn(new ChangesController(context, _mapper, Users(context), NullLogger<ChangesController>.Instance,
            new RbacService(repository, Accessor(), NullLogger<RbacService>.Instance), null, null, new ChangeService(repository, _mapper)));
    }

    private static Changes Change(int tenant, string title, string status, DateTime requested) => new()
    {
        TenantsId = tenant, Title = title, Status = status, DateRequested = requested, CreatedById = "u1", DateCreated = requested
    };

    [Fact]
    public async Task Changes_by_status_count_each_month_leaving_out_cancelled_and_other_tenants()
    {
        using var context = NewContext();
        context.Changes.AddRange(
            Change(1, "patch", "Complete", new DateTime(2026, 4, 1)),
            Change(1, "upgrade", "Approved", new DateTime(2026, 4, 9)),
            Change(1, "rollback", "Cancelled", new DateTime(2026, 4, 10)),
            Change(1, "older", "Approved", new DateTime(2025, 4, 10)),
            Change(2, "theirs", "Approved", new DateTime(2026, 4, 10)));
        context.SaveChanges();

        var months = JArray.FromObject(await Changes(context).GraphDueDateByStatus("DateRequested", 2026));

        Assert.Equal(12, months.Count);
        var april = months[3];
        Assert.Equal((1, 1), ((int)april["complete"], (int)april["inprogress"]));
        Assert.All(months.Where(m => m != april), m => Assert.Equal(0, (int)m["complete"] + (int)m["inprogress"]));
    }

    [Fact]
    public async Task Changes_of_a_year_are_counted_by_the_date_field_asked_for()
    {
        using var context = NewContext();
        var finished = Change(1, "patch", "Complete", new DateTime(2025, 12, 1));
        finished.DateWorkCompleted = new DateTime(2026, 1, 5);
        context.Changes.AddRange(finished, Change(1, "upgrade", "Approved", new DateTime(2026, 4, 9)));
        context.SaveChanges();

        var counts = JObject.FromObject(await Changes(context).getChangesByCustomFieldDateAndYear(2026, "DateWorkCompleted"));

        Assert.Equal((0, 1), ((int)counts["openChanges"], (int)counts["closedChanges"]));
    }

    [Fact]
    public async Task Changes_are_found_by_their_own_modules_custom_field()
    {
        using var context = NewContext();
        context.Changes.AddRange(Change(1, "patch", "Approved", new DateTime(2026, 4, 1)), Change(1, "upgrade", "Approved", new DateTime(2026, 4, 2)));
        context.SaveChanges();
        var changesModule = atlas.Helpers.ModuleDefinition.GetModuleIdByType(typeof(Changes));
        context.CustomFieldsData.AddRange(
            new customFieldsData { parentId = 1, moduleId = changesModule, fieldName = "Region", fieldValue = "East", TenantsId = 1 },
            new customFieldsData { parentId = 2, moduleId = changesModule + 1, fieldName = "Region", fieldValue = "East", TenantsId = 1 });
        context.SaveChanges();

        var found = await Changes(context).QueryByCustomField("Region", "East");

        Assert.Equal("patch", Assert.Single(found).Title);
    }

    [Fact]
    public async Task Causal_analyses_are_counted_per_category_and_month_of_their_due_date()
    {
        using var context = NewContext();
        CausalAnalysis Analysis(string category, DateTime? due) => new()
        {
            TenantsId = 1, Title = "rca", Category = category, DateDue = due, CreatedById = "u1", DateCreated = new DateTime(2026, 1, 1)
        };
        context.CausalAnalysis.AddRange(Analysis("B", new DateTime(2026, 3, 2)), Analysis("A", new DateTime(2026, 3, 5)),
            Analysis("A", new DateTime(2026, 3, 20)), Analysis("A", new DateTime(2026, 11, 1)), Analysis("A", new DateTime(2025, 3, 1)), Analysis("A", null));
        context.SaveChanges();
        var controller = SignedIn(new CausalAnalysisController(context, _mapper, Users(context), NullLogger<CausalAnalysisController>.Instance,
            new RbacService(Repository(context), Accessor(), NullLogger<RbacService>.Instance), null, null, null));

        JToken data = JObject.FromObject((object)await controller.GraphByCategoryAndDate(2026))["data"];

        Assert.Equal(new[] { "A", "B" }, data.Select(d => (string)d["name"]));
        Assert.Equal(new[] { 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 1, 0 }, data[0]["data"].Select(c => (int)c));
        Assert.Equal(1, data[1]["data"].Sum(c => (int)c));
    }
}
