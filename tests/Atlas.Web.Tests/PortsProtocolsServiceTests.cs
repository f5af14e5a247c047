/*
 * Each call to CreatePort builds its own context, repository, HistoryService and
 * PortsProtocolsService over one shared in-memory SQLite connection. The fact seeds the schema,
 * the tenants and the user first, in a separate context, so both calls read committed rows. Both
 * calls send the same create model and differ only in the tenant id carried by the request
 * context. The connection opens in the constructor and closes in Dispose, and the in-memory
 * database lasts only while it stays open.
 */
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Models;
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
/// Services/PortsProtocolsService.Create: a port is stored for the request's tenant, and its extended
/// network fields (addresses, FQDNs, VPN …) are kept only when that tenant has eMASS enabled (feMASS).
/// </summary>
public class PortsProtocolsServiceTests : IDisposable
{
    /// <summary>
    /// Every context built in this class uses this one connection, so they all see the same
    /// database.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public PortsProtocolsServiceTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    /// <summary>
    /// Nothing is shared between two calls except the connection, so the second call cannot reuse
    /// entities tracked by the first.
    /// </summary>
    private async Task<portsProtocols> CreatePort(int tenantId)
    {
        var request = new RequestContext { UserName = "user1", UserId = "u1", TenantId = tenantId };
        using var services = new ServiceCollection().AddSingleton(request).BuildServiceProvider();
        var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        var threadContext = new ThreadLevelRequestContextProvider();
        // The same request object goes to the thread-level provider and to the service provider,
        // so the accessor yields tenantId through either path.
        threadContext.SetCurrent(request);
        var accessor = new RequestContextAccessor(threadContext, services, new HttpContextAccessor());
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        // Delegates are built for ATLASDbContext before the cache is handed to the repository, as
        // in every setup in these tests.
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var history = new HistoryService(repository, accessor, null!, null!);
        var service = new PortsProtocolsService(context, history, repository, accessor, NullLogger<PortsProtocolsService>.Instance);

        return await service.Create(new PortsProtocolsCreateModel
        {
            ParentId = 4, ParentModule = "securityplans", StartPort = 443, EndPort = 443, Protocol = "TCP",
            Service = "https", UsedBy = "web", Purpose = "portal", Boundaries = new List<string>(),
            IpAddress = "10.0.0.5", SourceFQDN = "portal.example"
        });
    }

    [Fact]
    public async Task Extended_network_fields_are_kept_only_for_an_eMASS_tenant()
    {
        // This seeding context is disposed before CreatePort builds its own contexts.
        using (var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options))
        {
            context.Database.EnsureCreated();
            // Tenant 2 leaves feMASS unset, and the second assertion depends on that.
            context.Tenants.AddRange(new tenants { Id = 1, Name = "eMASS", feMASS = true }, new tenants { Id = 2, Name = "Plain" });
            context.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
            context.SaveChanges();
        }

        var emass = await CreatePort(1);
        var plain = await CreatePort(2);

        Assert.Equal((1, "10.0.0.5", "portal.example"), (emass.TenantsId, emass.IpAddress, emass.SourceFQDN));
        // For tenant 2 the address and FQDN come back null, while Service, a base field, stays
        // "https"; so only the extended fields are dropped, not the whole port.
        Assert.Equal((2, null, null), (plain.TenantsId, plain.IpAddress, plain.SourceFQDN));
        Assert.Equal("https", plain.Service);
    }
}
