using System.Security.Claims;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Providers;
using Atlas.Repositories;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using SecurityPlanService = atlas.Services.SecurityPlanService;
using Atlas.Launcher;

namespace Atlas.Web.Tests;

/// <summary>
/// Services/SecurityPlanService's plan report (ISecurityPlanService.Report hands on to it): "Expired Security Plans"
/// lists the user's plans of their tenant that expired before today, earliest first; "Expiring in 90 Days" those
/// expiring after today and within 90 days — another tenant's plan and another user's private plan never show.
/// Its status board (ISecurityPlanService.StatusBoard) shows an SSP read-only user only the plan's controls assigned to them.
/// </summary>
public class SecurityPlanServiceTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly RequestContext _request = new() { UserName = "user1", UserId = "u1", TenantId = 1 };
    private readonly ServiceProvider _services;

    public SecurityPlanServiceTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    private ATLASDbContext NewContext()
    {
        var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Other" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1, FirstName = "Ann", LastName = "Lee" },
            new atlasUser { Id = "u2", UserName = "user2", TenantId = 1 });
        context.SaveChanges();
        return context;
    }

    private SecurityPlanService NewService(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test")) }
        };
        var accessor = new RequestContextAccessor(threadContext, _services, http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), new MapperConfiguration(_ => { }).CreateMapper(),
            NullLogger<UserService>.Instance, context);
        return new SecurityPlanService(context, null!, users, NullLogger<SecurityPlanService>.Instance, http,
            new RbacService(repository, accessor, NullLogger<RbacService>.Instance), null!, null!);
    }

    [Fact]
    public async Task Report_lists_expired_and_soon_expiring_plans_of_the_users_tenant()
    {
        using var context = NewContext();
        var today = DateTime.Today;
        context.SecurityPlans.AddRange(
            new security_plans { Id = 1, TenantsId = 1, CreatedById = "u1", SystemOwnerId = "u1", SystemName = "Old", ExpirationDate = today.AddDays(-30) },
            new security_plans { Id = 2, TenantsId = 1, CreatedById = "u1", SystemName = "Older", ExpirationDate = today.AddDays(-300) },
            new security_plans { Id = 3, TenantsId = 1, CreatedById = "u1", SystemName = "Soon", ExpirationDate = today.AddDays(10) },
            new security_plans { Id = 4, TenantsId = 1, CreatedById = "u1", SystemName = "Later", ExpirationDate = today.AddDays(200) },
            new security_plans { Id = 5, TenantsId = 2, CreatedById = "u1", SystemName = "Other tenant", ExpirationDate = today.AddDays(-5) },
            new security_plans { Id = 6, TenantsId = 1, CreatedById = "u2", SystemName = "Private of u2", ExpirationDate = today.AddDays(-5) });
        context.SaveChanges();

        var service = NewService(context);

        var expired = ((System.Collections.IEnumerable)await service.GetListBySearchParamsAndDataReport("Expired Security Plans"))
            .Cast<object>().Select(x => (string)x.GetType().GetProperty("SystemName")!.GetValue(x)).ToList();
        var expiring = ((System.Collections.IEnumerable)await service.GetListBySearchParamsAndDataReport("Expiring in 90 Days"))
            .Cast<object>().Select(x => (string)x.GetType().GetProperty("SystemName")!.GetValue(x)).ToList();

        Assert.Equal(new[] { "Older", "Old" }, expired);
        Assert.Equal(new[] { "Soon" }, expiring);
    }
    [Fact]
    public async Task The_plan_dashboard_lists_the_twelve_months_of_the_year()
    {
        using var context = NewContext();

        var months = Newtonsoft.Json.Linq.JObject.FromObject(await NewService(context).getSspDashboard(2025, default))["result"]!;

        Assert.Equal(12, months.Count());
        Assert.Equal($"{new DateTime(2025, 12, 1):MMM yyyy}", (string)months.Last()["dt"]!);
    }

    [Fact]
    public async Task Status_board_of_an_ssp_read_only_user_lists_only_the_controls_assigned_to_them()
    {
        using var context = NewContext();
        context.Users.Single(x => x.Id == "u1").Role = Roles.SSPReadOnlyUser;
        context.SecurityPlans.Add(new security_plans { Id = 1, TenantsId = 1, CreatedById = "u1", SystemName = "Portal" });
        context.system_security_plans.AddRange(
            new system_security_plans { Id = 21, TenantsId = 1, CreatedById = "u1", ParentId = 1, ControlUid = "ac-2" },
            new system_security_plans { Id = 22, TenantsId = 1, CreatedById = "u1", ParentId = 1, ControlUid = "au-2" });
        context.system_implementations.AddRange(
            new system_implementations { Id = 31, SspId = 21, ControlUid = "ac-2", AssignedUserId = "u1", Status = "Open" },
            new system_implementations { Id = 32, SspId = 22, ControlUid = "au-2", AssignedUserId = "u2", Status = "Open" });
        context.SaveChanges();

        var board = await NewService(context).StatusBoard(1, "", 1, 10);

        var rows = ((System.Collections.IEnumerable)board.Containers.Single()).Cast<object>()
            .Select(x => (string)x.GetType().GetProperty("ControlUid")!.GetValue(x)).ToList();
        Assert.Equal(new[] { "ac-2" }, rows);
        Assert.Equal(1, board.TotalEntries);
        Assert.Equal("Portal", ((security_plans)board.Values).SystemName);
    }
}
