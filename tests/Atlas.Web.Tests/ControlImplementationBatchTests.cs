/*
 * Seeds one tenant, two users, two security controls and four control implementations in the
 * constructor. Each test then opens its own context on the same in-memory connection and builds
 * ControlImplementationService by hand. The reassignment test runs two batches in a fixed order,
 * where the second must fail. It then reads the owners through a separate context to see what was
 * stored. The chart test reads the per-status rows of control 1. xUnit makes a new instance for
 * each test, so both tests start from the same seeded rows.
 */
using System.Security.Claims;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Providers;
using Atlas.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using ControlImplementationService = Atlas.Application.Services.ControlImplementationService;
using RequestContextAccessor = Atlas.Application.Services.RequestContextAccessor;
using RequestedRecordNotFoundException = Atlas.Application.Services.RequestedRecordNotFoundException;
using ThreadLevelRequestContextProvider = Atlas.Application.Services.ThreadLevelRequestContextProvider;
using Atlas.Launcher;

namespace Atlas.Web.Tests;

/// <summary>
/// What ControlImplementationController's reassign and chart endpoints hand to Application
/// ControlImplementationService on SQLite: a reassignment moves exactly the listed implementations
/// to the new owner and refuses the whole batch when one id isn't found; the status chart of a
/// control counts its implementations per status.
/// </summary>
public class ControlImplementationBatchTests : IDisposable
{
    /// <summary>
    /// With foreign keys off, the rows below can be written without the parent records their other
    /// required references would need.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    /// <summary>
    /// One request object serves the service provider, the thread provider and the service
    /// constructor, so all of them see user u1 of tenant 1 as admin.
    /// </summary>
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly ServiceProvider _services;

    public ControlImplementationBatchTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
        // The seeding context is disposed when the constructor ends, but the rows stay because the
        // connection is kept open until Dispose.
        using var context = NewContext();
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 }, new atlasUser { Id = "u2", UserName = "bob", TenantId = 1 });
        context.SecurityControls.AddRange(new security_controls { Id = 1, ControlId = "AC-2" }, new security_controls { Id = 2, ControlId = "AC-3" });
        // Control 1 has implementations 1 (Implemented), 2 (Planned) and 3 (Implemented), and
        // control 2 has 4 (Planned); all four start owned by u1.
        context.ControlImplementation.AddRange(
            new controlImplementation { Id = 1, TenantsId = 1, CreatedById = "u1", ControlOwnerId = "u1", ControlID = 1, Status = "Implemented" },
            new controlImplementation { Id = 2, TenantsId = 1, CreatedById = "u1", ControlOwnerId = "u1", ControlID = 1, Status = "Planned" },
            new controlImplementation { Id = 3, TenantsId = 1, CreatedById = "u1", ControlOwnerId = "u1", ControlID = 1, Status = "Implemented" },
            new controlImplementation { Id = 4, TenantsId = 1, CreatedById = "u1", ControlOwnerId = "u1", ControlID = 2, Status = "Planned" });
        context.SaveChanges();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    [Fact]
    public async Task Reassign_moves_the_listed_implementations_and_refuses_a_batch_with_an_unknown_id()
    {
        using var context = NewContext();
        var service = Service(context);

        // The returned 2 is the number of implementations moved for ids 1 and 2.
        Assert.Equal(2, await service.BatchReassignControls(new ControlReassignmentModel { ImplementationIds = new List<int> { 1, 2 }, NewOwnerId = "u2" }));
        // Id 99 doesn't exist, so this batch must throw, and id 3, which does exist, must not be
        // moved.
        await Assert.ThrowsAsync<RequestedRecordNotFoundException>(() =>
            service.BatchReassignControls(new ControlReassignmentModel { ImplementationIds = new List<int> { 3, 99 }, NewOwnerId = "u2" }));

        // A new context reads the stored rows rather than entities the service's context may still
        // hold in memory.
        using var check = NewContext();
        var owners = check.ControlImplementation.OrderBy(x => x.Id).Select(x => x.ControlOwnerId).ToList();
        // Traced: ids 1 and 2 went to u2 in the first batch; id 3 stays with u1 because its batch
        // was refused whole; id 4 was never listed.
        Assert.Equal(new[] { "u2", "u2", "u1", "u1" }, owners);
    }

    [Fact]
    public async Task Status_chart_of_a_control_counts_its_implementations_per_status()
    {
        using var context = NewContext();

        var rows = await Service(context).GetDynamicByStatusAndControlAsync(1);

        // Traced for control 1: Implemented comes from ids 1 and 3, giving 2, and Planned from id
        // 2, giving 1. Id 4 belongs to control 2 and isn't counted. The array comparison also
        // fixes the order of the rows.
        Assert.Equal(new[] { ("Implemented", 2), ("Planned", 1) }, rows.Select(r => ((string)r.Name, (int)r.Count)).ToArray());
    }

    /// <summary>
    /// Each call opens a new context on the shared connection, so contexts in one test don't share
    /// tracked entities.
    /// </summary>
    private ATLASDbContext NewContext() =>
        new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    /// <summary>
    /// The HttpContext carries the name "alice", matching u1's seeded user name and the request's
    /// UserName.
    /// </summary>
    private ControlImplementationService Service(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) }
        };
        var accessor = new RequestContextAccessor(threadContext, _services, http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var history = new HistoryService(repository, accessor, null!, null!);
        // The request is passed directly as well as through the accessor. The arguments left null
        // are dependencies these two tests don't supply.
        return new ControlImplementationService(repository, _request, null, null, null, null, null, history,
            NullLogger<ControlImplementationService>.Instance, null, context, null, null, null);
    }
}
