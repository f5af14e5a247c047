using System.Security.Claims;
using atlas.Controllers;
using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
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
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// ThreatsController on SQLite: create and update store each impact (confidentiality, integrity,
/// availability) from its own value.
/// </summary>
public class ThreatsControllerTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();
    private readonly ServiceProvider _services;

    public ThreatsControllerTests()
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
    public async Task Create_and_update_store_the_integrity_impact_apart_from_availability()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.SaveChanges();

        var created = await Controller(context).Create(Threat(0, integrity: true, availability: false));
        var id = ((ThreatViewModel)Assert.IsType<OkObjectResult>(created).Value!).Id;
        var stored = context.Threats.AsNoTracking().Single(x => x.Id == id);
        Assert.True(stored.ThreatImpactIntegrity);
        Assert.False(stored.ThreatImpactAvailability);

        Assert.IsType<OkObjectResult>(await Controller(context).Update(id, Threat(id, integrity: false, availability: true)));
        stored = context.Threats.AsNoTracking().Single(x => x.Id == id);
        Assert.False(stored.ThreatImpactIntegrity);
        Assert.True(stored.ThreatImpactAvailability);
    }

    private static ThreatCreateModel Threat(int id, bool integrity, bool availability) => new()
    {
        Id = id, Title = "Phishing", ThreatOwnerId = "u1", ThreatType = "Purposeful", Source = "SOC", TargetType = "Human resources",
        DateIdentified = DateTime.UtcNow.Date, Status = "Open", ThreatImpactIntegrity = integrity, ThreatImpactAvailability = availability
    };

    private ThreatsController Controller(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var user = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test"));
        var http = new HttpContextAccessor { HttpContext = new DefaultHttpContext { User = user } };
        var accessor = new RequestContextAccessor(threadContext, _services, http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context);
        return new ThreatsController(context, _mapper, users, NullLogger<ThreatsController>.Instance,
            new RbacService(repository, accessor, NullLogger<RbacService>.Instance), new ValidatorService(),
            new HistoryService(repository, accessor, null!, null!), null)
        {
            ControllerContext = new ControllerContext { HttpContext = http.HttpContext }
        };
    }
}
