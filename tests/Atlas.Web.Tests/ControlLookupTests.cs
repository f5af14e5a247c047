/*
 * Seeds two controls in different catalogs, with one external mapping each, two implementations
 * under the same parent id but different parent modules, and one objective linked to both
 * implementations. It hands back a repository and an accessor over a fresh context. The test then
 * builds ControlExternalMappingService and ImplementationObjectiveService on that repository. It
 * checks that each lookup picks exactly one record: the mapping of the catalog's control, the
 * mapping of the implementation's control, and the objective row of the plan's implementation.
 */
using atlas.Models;
using Atlas.Application.Entities;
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
/// Application ControlExternalMappingService.GetByCatalog/GetByControlImplementation and
/// ImplementationObjectiveService.GetImplementationObjectivesBySSP: each finds the records of the
/// catalog's controls, the implementation's control, and the plan's implementations, and no others.
/// </summary>
public class ControlLookupTests : IDisposable
{
    // Only the lookups are under test; rows are written without their unrelated required parents.
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");

    /// <summary>
    /// xUnit makes a new instance, and so a new in-memory database, for each test.
    /// </summary>
    public ControlLookupTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    /// <summary>
    /// The repository is built over a context separate from the disposed seeding one, and the
    /// accessor is returned so services that take one use the same request.
    /// </summary>
    private (AtlasDataRepository, RequestContextAccessor) Repository()
    {
        var options = new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options;
        using (var seed = new ATLASDbContext(options))
        {
            seed.Database.EnsureCreated();
            seed.Tenants.Add(new tenants { Id = 1, Name = "Tenant" });
            seed.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
            // Control 10 is in catalog 1 and control 11 in catalog 2, so a catalog lookup can tell
            // them apart.
            seed.Set<security_controls>().AddRange(
                new security_controls { Id = 10, CatalogueID = 1, TenantsId = 1, IsPublic = true, ControlId = "AC-1" },
                new security_controls { Id = 11, CatalogueID = 2, TenantsId = 1, IsPublic = true, ControlId = "AC-2" });
            seed.Set<controlExternalMappings>().AddRange(
                new controlExternalMappings { TenantsId = 1, IsPublic = true, ParentControlId = 10, Title = "m10" },
                new controlExternalMappings { TenantsId = 1, IsPublic = true, ParentControlId = 11, Title = "m11" });
            // Both implementations have parent id 5 and differ only in ParentModule, so the plan
            // lookup must match on the module too. Implementation 7 is the plan's
            // ("securityplans") and points at control 11.
            seed.Set<controlImplementation>().AddRange(
                new controlImplementation { Id = 7, TenantsId = 1, IsPublic = true, ControlID = 11, ParentId = 5, ParentModule = "securityplans" },
                new controlImplementation { Id = 8, TenantsId = 1, IsPublic = true, ControlID = 10, ParentId = 5, ParentModule = "profiles" });
            seed.Set<ControlObjective>().Add(new ControlObjective { Id = 3, TenantsId = 1, IsPublic = true, SecurityControlId = 11, Name = "AC-2(a)" });
            // Both rows point at objective 3; only the one of implementation 7 belongs to the
            // plan.
            seed.Set<ImplementationObjectives>().AddRange(
                new ImplementationObjectives { TenantsId = 1, IsPublic = true, ImplementationId = 7, ObjectiveId = 3, Status = "Implemented" },
                new ImplementationObjectives { TenantsId = 1, IsPublic = true, ImplementationId = 8, ObjectiveId = 3, Status = "Planned" });
            seed.SaveChanges();
        }

        var request = new RequestContext { UserName = "user1", UserId = "u1", TenantId = 1 };
        var services = new ServiceCollection().AddSingleton(request).BuildServiceProvider();
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(request);
        var accessor = new RequestContextAccessor(threadContext, services, new HttpContextAccessor());
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        return (new AtlasDataRepository(new ATLASDbContext(options), cache, accessor, NullLogger<AtlasDataRepository>.Instance), accessor);
    }

    [Fact]
    public async Task Lookups_return_only_the_records_of_the_catalog_control_and_plan()
    {
        var (repository, accessor) = Repository();
        var mappings = new ControlExternalMappingService(accessor, repository, null, NullLogger<ControlExternalMappingService>.Instance);
        var objectives = new ImplementationObjectiveService(repository, NullLogger<ImplementationObjectiveService>.Instance);

        // Catalog 1 holds only control 10, whose mapping is m10.
        Assert.Equal("m10", Assert.Single(await mappings.GetByCatalog(1)).Title);
        // Implementation 7's control is 11, whose mapping is m11.
        Assert.Equal("m11", Assert.Single(await mappings.GetByControlImplementation(7)).Title);
        // Traced for plan 5: implementation 7 is included and implementation 8 is left out as a
        // profile. Its row joins objective 3 for the name AC-2(a), control 11 for the ControlId
        // AC-2, and keeps its own status, Implemented.
        var merged = Assert.Single(await objectives.GetImplementationObjectivesBySSP(5));
        Assert.Equal(("AC-2(a)", "AC-2", "Implemented"), (merged.ObjectiveName, merged.ControlId, merged.Status));
    }
}
