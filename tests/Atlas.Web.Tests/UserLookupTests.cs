/*
 * Checks UserService's lookups by user name on an in-memory SQLite database that holds tenants
 * Acme (1) and Globex (2) with users alice and bob, one in each. The constructor creates and seeds
 * the database once per test instance. NewContext opens further contexts on the same connection.
 * The user-tenant lookup gives bob's tenant for "BOB" and 0 for an unknown name, and the
 * tenant-details lookup gives alice's tenant name.
 */
using atlas.Models;
using atlas.Services;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Services/UserService's user and tenant lookups over the model's Identity and tenant tables on SQLite.
/// </summary>
public class UserLookupTests : IDisposable
{
    /// <summary>
    /// The database exists only while this connection is open, so it stays open until Dispose.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public UserLookupTests()
    {
        _connection.Open();
        using var context = NewContext();
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Globex" });
        context.Users.AddRange(
            new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 },
            new atlasUser { Id = "u2", UserName = "bob", TenantId = 2 });
        context.SaveChanges();
    }

    public void Dispose() => _connection.Dispose();

    /// <summary>
    /// Every context made here works on the one open connection and so sees the seeded rows.
    /// </summary>
    private ATLASDbContext NewContext() =>
        new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    [Fact]
    public async Task A_user_name_leads_to_its_tenant_and_an_unknown_name_to_none()
    {
        using var context = NewContext();
        // No mapper is given, since the lookups tested here are called without one.
        var service = new UserService(new MemoryCache(new MemoryCacheOptions()), null, NullLogger<UserService>.Instance, context);

        // "BOB" differs from the stored "bob" only in case and still finds tenant 2. The unknown
        // "carol" yields 0 rather than an exception.
        Assert.Equal(2, await service.GetUserTenantByUserName("BOB", CancellationToken.None));
        Assert.Equal(0, await service.GetUserTenantByUserName("carol", CancellationToken.None));
        Assert.Equal("Acme", (await service.GetTenantDetailsByUserName("alice", CancellationToken.None)).Name);
    }
}
