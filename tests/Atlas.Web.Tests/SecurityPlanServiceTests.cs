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

namespace Atlas.Web.Tests;

/// <summary>
/// Services/SecurityPlanService's plan report (ISecurityPlanService.Report hands on to it): "Expired Security Plans"
/// lists the user's plans of their tenant that expired before today, earliest first; "Expiring in 90 Days" those
/// expiring after today and within 90 days — another tenant's plan and another user's private plan never show.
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

    [Fact]
    public async Task Report_lists_expired_and_soon_expiring_plans_of_the_users_tenant()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Other" });
        context.Users.AddRange(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1, FirstName = "Ann", LastName = "Lee" },
            new atlasUser { Id = "u2", UserName = "user2", TenantId = 1 });
        context.SaveChanges();
        var today = DateTime.Today;
        context.SecurityPlans.AddRange(
            new security_plans { Id = 1, TenantsId = 1, CreatedById = "u1", SystemOwnerId = "u1", SystemName = "Old", ExpirationDate = today.AddDays(-30) },
            new security_plans { Id = 2, TenantsId = 1, CreatedById = "u1", SystemName = "Older", ExpirationDate = today.AddDays(-300) },
            new security_plans { Id = 3, TenantsId = 1, CreatedById = "u1", SystemName = "Soon", ExpirationDate = today.AddDays(10) },
            new security_plans { Id = 4, TenantsId = 1, CreatedById = "u1", SystemName = "Later", ExpirationDate = today.AddDays(200) },
            new security_plans { Id = 5, TenantsId = 2, CreatedById = "u1", SystemName = "Other tenant", ExpirationDate = today.AddDays(-5) },
            new security_plans { Id = 6, TenantsId = 1, CreatedById = "u2", SystemName = "Private of u2", ExpirationDate = today.AddDays(-5) });
        context.SaveChanges();

        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test")) }
        };
        var accessor = new RequestContextAccessor(threadContext, _services, http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        foreach (var set in typeof(ATLASDbContext).GetProperties().Where(p => p.PropertyType.IsGenericType &&
                     p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
        {
            cache.CacheAndGet<ATLASDbContext>(set.PropertyType.GetGenericArguments()[0].ToString(),
                c => (System.Collections.IEnumerable)set.GetValue(c));
        }
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), new MapperConfiguration(_ => { }).CreateMapper(),
            NullLogger<UserService>.Instance, context);
        var service = new SecurityPlanService(context, null!, users, NullLogger<SecurityPlanService>.Instance, http,
            new RbacService(repository, accessor, NullLogger<RbacService>.Instance), null!, null!);

        var expired = ((System.Collections.IEnumerable)await service.GetListBySearchParamsAndDataReport("Expired Security Plans"))
            .Cast<object>().Select(x => (string)x.GetType().GetProperty("SystemName")!.GetValue(x)).ToList();
        var expiring = ((System.Collections.IEnumerable)await service.GetListBySearchParamsAndDataReport("Expiring in 90 Days"))
            .Cast<object>().Select(x => (string)x.GetType().GetProperty("SystemName")!.GetValue(x)).ToList();

        Assert.Equal(new[] { "Older", "Old" }, expired);
        Assert.Equal(new[] { "Soon" }, expiring);
    }
}
