using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Models;
using Atlas.Providers;
using Atlas.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// TagMappingService on SQLite: an update (a request of its own) moves the mapping to the new tag
/// and parent and keeps the tenant, creator and creation date it was stored with.
/// </summary>
public class TagMappingServiceTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };
    private readonly ServiceProvider _services;

    public TagMappingServiceTests()
    {
        _connection.Open();
        _services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    private ATLASDbContext NewContext() => new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    [Fact]
    public async Task Update_moves_the_mapping_and_keeps_its_tenant_and_creator()
    {
        var created = new DateTime(2026, 1, 2, 3, 4, 5);
        using (var context = NewContext())
        {
            context.Database.EnsureCreated();
            context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
            context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
            context.Tags.AddRange(new Tags { Id = 1, TenantsId = 1, Title = "PII" }, new Tags { Id = 2, TenantsId = 1, Title = "Critical" });
            context.TagsMapping.Add(new TagsMapping { Id = 5, TenantsId = 1, TagId = 1, ParentId = "1", ParentModule = "threats", CreatedById = "u0", DateCreated = created });
            context.SaveChanges();
        }

        using (var context = NewContext())
        {
            var updated = await Service(context).Update(new TagMappingUpdateModel { Id = 5, TagId = 2, ParentId = "7", ParentModule = "risks" }, default);
            Assert.Equal(2, updated.TagId);
        }

        using (var context = NewContext())
        {
            var stored = context.TagsMapping.Single();
            Assert.Equal((2, "7", "risks", 1, "u0", created, "u1"),
                (stored.TagId, stored.ParentId, stored.ParentModule, stored.TenantsId, stored.CreatedById, stored.DateCreated, stored.LastUpdatedById));
        }
    }

    private TagMappingService Service(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var accessor = new RequestContextAccessor(threadContext, _services, new HttpContextAccessor());
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        return new TagMappingService(repository, accessor, new HistoryService(repository, accessor, null!, null!));
    }
}
