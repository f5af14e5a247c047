/*
 * A case created by u2, an activated group 7 holding u1, and a ReadUpdate grant of group 7 on case
 * 5 in the cases module are seeded. The static RbacHelper.Authorize is then called for user1
 * before and after all memberships are removed. UserService and Authorize share one context on the
 * in-memory connection, so the second call sees the deletion.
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
/// Helpers/RbacHelper (Authorize): a user may change a case someone else created only while one of
/// their active groups holds read-and-update on it.
/// </summary>
public class RbacHelperTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    public RbacHelperTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    /// <summary>
    /// Every context built here uses the same open connection, and therefore the same database.
    /// </summary>
    private ATLASDbContext NewContext() => new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    [Fact]
    public async Task Group_member_with_read_update_may_change_the_case_and_loses_it_when_out_of_the_group()
    {
        using var context = NewContext();
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 },
            new atlasUser { Id = "u2", UserName = "user2", TenantId = 1 });
        context.SaveChanges();
        context.Cases.Add(new Cases { Id = 5, TenantsId = 1, CreatedById = "u2", Title = "Breach" });
        context.Groups.Add(new groups { Id = 7, TenantsId = 1, Name = "Responders", Activated = true });
        context.UserGroups.Add(new userGroups { Id = 1, GroupsId = 7, UserId = "u1", TenantsId = 1 });
        // ParentId 5 matches the case Id; ModuleId comes from ModuleIdentification for the Cases
        // module.
        context.Rbac.Add(new rbac
        {
            Id = 1, GroupsId = 7, ParentId = 5, TenantsId = 1, PermissionsType = RbacPermissions.ReadUpdate,
            ModuleId = ModuleIdentification.GetModuleId(AtlasModules.Cases)
        });
        context.SaveChanges();

        var mapper = new MapperConfiguration(_ => { }).CreateMapper();
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), mapper, NullLogger<UserService>.Instance, context);
        // The identity is authenticated because an authentication type is given, and its name
        // matches the userName argument passed to Authorize.
        var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test");

        // user1 did not create case 5, so only the group grant can make this true.
        Assert.True(await RbacHelper.Authorize(5, users, identity, "user1", context));

        // Only the membership rows go; the group and the rbac grant stay, so the false result
        // below comes from membership alone.
        context.UserGroups.RemoveRange(context.UserGroups);
        context.SaveChanges();
        Assert.False(await RbacHelper.Authorize(5, users, identity, "user1", context));
    }
}
