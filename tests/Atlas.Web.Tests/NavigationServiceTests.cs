/*
 * Runs NavigationService over a repository and request accessor built by hand on an in-memory
 * SQLite database. One test seeds a security plan and three requirements, then asks for the
 * breadcrumb of requirement 2 and for the requirements under plan 1. The helpers build a fresh
 * thread-level provider and a fresh table property cache on each call, both set to the single
 * tenant 1 request.
 */
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Providers;
using Atlas.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using Atlas.Launcher;

namespace Atlas.Web.Tests;

/// <summary>
/// Services/NavigationService over stored rows on SQLite (no GetNavigationTree procedure, so the
/// counts are unknown): the breadcrumb of a record climbs its parent chain, and a parent's page of
/// children holds only the records stored under it in the request's tenant.
/// </summary>
public class NavigationServiceTests : IDisposable
{
    private const string User = "user-1";
    /// <summary>
    /// The in-memory database exists only while this connection is open, so it stays open until
    /// Dispose.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _services;
    private readonly RequestContext _request = new() { UserName = "user1", UserId = User, TenantId = 1 };

    public NavigationServiceTests()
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
    public async Task Tree_climbs_to_the_parent_and_children_are_the_records_under_it()
    {
        var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Other" });
        context.Users.Add(new atlasUser { Id = User, UserName = "user1" });
        context.SecurityPlans.Add(new security_plans { Id = 1, TenantsId = 1, CreatedById = User, SystemName = "Portal" });
        // Only requirement 2 belongs under plan 1 in tenant 1: requirement 3 points at plan 9,
        // which is not seeded, and requirement 4 has the right parent but belongs to tenant 2.
        context.Requirements.AddRange(
            new Requirement { Id = 2, TenantsId = 1, CreatedById = User, Title = "Encrypt at rest", ParentId = 1, ParentModule = "securityplans" },
            new Requirement { Id = 3, TenantsId = 1, CreatedById = User, Title = "Another plan's", ParentId = 9, ParentModule = "securityplans" },
            new Requirement { Id = 4, TenantsId = 2, CreatedById = User, Title = "Other tenant's", ParentId = 1, ParentModule = "securityplans" });
        await context.SaveChangesAsync();

        // The third dependency is null!; the calls below run without it.
        var service = new NavigationService(NewRepository(context), NewAccessor(), null!);

        // The result is cast to List<NavigationNode> to read its text and link in order.
        var tree = (List<Atlas.Application.Models.NavigationNode>)await service.BuildNavigationTree(2, "requirements");
        var children = await service.GetChildren(1, "securityplans", "requirements", 10, 1);

        // The breadcrumb starts at the record itself and then climbs to its parent, each node
        // labelled with its title and id.
        Assert.Equal(["Encrypt at rest (ID: 2)", "Portal (ID: 1)"], tree.Select(node => node.text));
        Assert.Equal(["/modules/requirements/2", "/modules/securityplans/1"], tree.Select(node => node.link));
        // Assert.Single fails if requirement 3 or 4 were returned as well.
        var child = Assert.Single(children);
        // IsLeaf is expected false for requirement 2 even though nothing is stored under it.
        Assert.Equal((2, "Encrypt at rest", false), (child.Id, child.Title, child.IsLeaf));
    }

    private RequestContextAccessor NewAccessor()
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        // Each accessor gets its own provider set to the same request, so repository and service
        // agree on tenant 1.
        threadContext.SetCurrent(_request);
        return new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
    }

    private AtlasDataRepository NewRepository(ATLASDbContext context)
    {
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        // Delegates for ATLASDbContext are built before the cache is handed to the repository.
        cache.BuildDelegates<ATLASDbContext>();
        return new AtlasDataRepository(context, cache, NewAccessor(), NullLogger<AtlasDataRepository>.Instance);
    }
}
