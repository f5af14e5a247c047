/*
 * One tenant and three users are seeded, with three interconnections created by u2: record 5 is
 * shared with group 7 through an rbac row, record 6 is public, and record 8 is neither. Activated
 * group 7 holds u1 and u3. The GetInterconnectionsAsync extension on the context lists records for
 * user1 before and after u1's membership row is removed. UserService is built over the same
 * context, so the helper and the user lookup see the same data.
 */
using System.Security.Claims;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Helpers/RbacHelper (GetInterconnectionsAsync): the records a user lists are the public ones, their own, and
/// those shared with an active group of theirs — a shared record drops out once the user leaves the group, though others stay in it.
/// </summary>
public class RbacHelperListTests : IDisposable
{
    /// <summary>
    /// One connection per test instance; xUnit creates a new instance for each fact, so each fact
    /// gets a fresh database.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public RbacHelperListTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    [Fact]
    public async Task Shared_record_is_listed_for_a_group_member_only_while_in_the_group()
    {
        // One context seeds, lists and removes, so the second listing sees the removal.
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 },
            new atlasUser { Id = "u2", UserName = "user2", TenantId = 1 }, new atlasUser { Id = "u3", UserName = "user3", TenantId = 1 });
        context.SaveChanges();
        context.Interconnections.AddRange(
            new Interconnections { Id = 5, TenantsId = 1, CreatedById = "u2", Name = "Shared link" },
            new Interconnections { Id = 6, TenantsId = 1, CreatedById = "u2", Name = "Public link", IsPublic = true },
            new Interconnections { Id = 8, TenantsId = 1, CreatedById = "u2", Name = "Private link" });
        context.Groups.Add(new groups { Id = 7, TenantsId = 1, Name = "Network", Activated = true });
        context.UserGroups.AddRange(new userGroups { Id = 1, GroupsId = 7, UserId = "u1", TenantsId = 1 },
            new userGroups { Id = 2, GroupsId = 7, UserId = "u3", TenantsId = 1 });
        // ParentId 5 ties the grant to the shared record, and ModuleId ties it to the
        // interconnections module; the permission is Read.
        context.Rbac.Add(new rbac
        {
            Id = 1, GroupsId = 7, ParentId = 5, TenantsId = 1, PermissionsType = RbacPermissions.Read,
            ModuleId = ModuleIdentification.GetModuleId(AtlasModules.Interconnections)
        });
        context.SaveChanges();

        // The mapper has no maps configured and the memory cache starts empty.
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), new MapperConfiguration(_ => { }).CreateMapper(),
            NullLogger<UserService>.Instance, context);
        var principal = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test"));

        // Expected ids: 5 through group 7 and 6 as public, while 8 is neither public, nor user1's,
        // nor granted.
        var listed = (await context.GetInterconnectionsAsync(users, "user1", principal)).Select(x => x.Id).OrderBy(x => x).ToList();
        Assert.Equal(new[] { 5, 6 }, listed);

        // Only u1's membership goes and u3 stays, so record 5 drops because user1 left the group,
        // not because the group emptied.
        context.UserGroups.Remove(context.UserGroups.Single(x => x.UserId == "u1"));
        context.SaveChanges();
        listed = (await context.GetInterconnectionsAsync(users, "user1", principal)).Select(x => x.Id).OrderBy(x => x).ToList();
        // Only the public record remains for user1.
        Assert.Equal(new[] { 6 }, listed);
    }
}
