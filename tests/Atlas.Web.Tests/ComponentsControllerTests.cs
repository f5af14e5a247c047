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
/// ComponentsController's control status counts over RbacService and UserService on SQLite: the
/// component groupings take only the tenant's components in the four listed statuses (Active,
/// Cancelled, Draft/Pending, Inactive/Retired); a query by custom field takes only a name of a
/// component property.
/// </summary>
public class ComponentsControllerTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly ServiceProvider _services;
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();

    public ComponentsControllerTests()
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
    public async Task Status_counts_group_only_the_tenants_components_in_the_listed_statuses()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Globex" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.Components.AddRange(
            Component(1, "Active"), Component(1, "Active"), Component(1, "Draft/Pending"),
            Component(1, "Other"), Component(1, "Undergoing Major Modification"), Component(2, "Active"));
        context.SaveChanges();

        var counts = JObject.FromObject(await Controller(context).GetControlStatusCounts(2026));

        var byStatus = counts["asyncEnumerable4"]!.Select(g => ((string)g["Name"], (int)g["Count"])).ToArray();
        Assert.Equal(new[] { ("Active", 2), ("Draft/Pending", 1) }, byStatus);
    }

    [Fact]
    public async Task Query_by_custom_field_matches_a_named_property_and_nothing_for_an_unknown_name()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.Components.AddRange(Component(1, "Active"), Component(1, "Inactive/Retired"));
        context.SaveChanges();

        Assert.Equal("Active", Assert.Single(await Controller(context).QueryByCustomField("status", "Active")).Status);
        Assert.Empty(await Controller(context).QueryByCustomField("Vendor", "Active"));
    }

    private static Components Component(int tenant, string status) => new()
    {
        TenantsId = tenant, Title = status, Status = status, ComponentType = "software", ComponentOwnerId = "u1", CreatedById = "u1", IsPublic = true
    };

    private ComponentsController Controller(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var accessor = new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var rbac = new RbacService(repository, accessor, NullLogger<RbacService>.Instance);
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context);
        return new ComponentsController(context, null, _mapper, users, NullLogger<ComponentsController>.Instance, rbac, null)
        {
            ControllerContext = new ControllerContext
            {
                HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) }
            }
        };
    }
}
