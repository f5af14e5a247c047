using System.Security.Claims;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Launcher;
using Atlas.Mappings;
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
using RequestContextAccessor = Atlas.Application.Services.RequestContextAccessor;
using ThreadLevelRequestContextProvider = Atlas.Application.Services.ThreadLevelRequestContextProvider;

namespace Atlas.Web.Tests;

/// <summary>
/// SecurityControlService.BatchUpdate, as the catalog file update (CatalogUpdateService) calls it: the update
/// model holds only the members the file carries, and the stored control keeps every member it leaves unset.
/// A control batch-created without a UUID (one is generated) gets the parameters and objectives it came with.
/// </summary>
public class SecurityControlBatchUpdateTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly RequestContext _request = new() { UserName = "alice", UserId = "u1", TenantId = 1, IsAdmin = true };

    public SecurityControlBatchUpdateTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    [Fact]
    public async Task A_partial_update_changes_its_members_and_keeps_the_unset_ones()
    {
        var options = new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options;
        using (var seed = new ATLASDbContext(options))
        {
            seed.Database.EnsureCreated();
            seed.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
            seed.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
            seed.Set<catalogues>().Add(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog", UUID = "c-1" });
            seed.SecurityControls.Add(new security_controls { Id = 10, TenantsId = 1, CatalogueID = 1, UUID = "sc-10", ControlId = "AC-2",
                Title = "Account Management", Description = "old", OtherId = "ac-2", Weight = 2 });
            seed.SaveChanges();
        }

        using var context = new ATLASDbContext(options);
        var result = await Service(context).BatchUpdate(new[] { new SecurityControlUpdateModel { Id = 10, UUID = "sc-10", Description = "new" } });

        Assert.True(result.Success);
        using var check = new ATLASDbContext(options);
        var control = check.SecurityControls.Single(x => x.Id == 10);
        Assert.Equal(("new", "Account Management", 1, "ac-2", "AC-2", 2m),
            (control.Description, control.Title, control.CatalogueID, control.OtherId, control.ControlId, control.Weight));
    }

    [Fact]
    public async Task A_batch_created_control_without_a_uuid_gets_its_parameters_and_objectives()
    {
        using var program = new ProgramServices();
        program.Seed(new catalogues { Id = 1, TenantsId = 1, Title = "Catalog" });

        var created = ProgramServices.Value<List<Atlas.ResponseModels.SecurityControlResponseModel>>(await program.Controller<atlas.Controllers.SecurityControlsController>().BatchCreate(
        [
            new SecurityControlCreationModel { CatalogueId = 1, ControlId = "AC-3", Title = "Access Enforcement", Description = "Enforce approved authorizations",
                Parameters = [new() { ParameterId = "ac-3_prm_1", Text = "organization-defined" }],
                Objectives = [new() { Name = "AC-3a", Description = "Approved authorizations are enforced" }] }
        ]));

        using var context = program.Get<ATLASDbContext>();
        var id = Assert.Single(created).Id;
        Assert.Equal(id, Assert.Single(context.ControlParameter).SecurityControlId);
        Assert.Equal(id, Assert.Single(context.ControlObjective).SecurityControlId);
    }

    private SecurityControlService Service(ATLASDbContext context)
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) }
        };
        var accessor = new RequestContextAccessor(threadContext, new ServiceCollection().AddSingleton(_request).BuildServiceProvider(), http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();
        return new SecurityControlService(new HistoryService(repository, accessor, null!, null!), repository, accessor, mapper,
            null, null, null, null, null, NullLogger<SecurityControlService>.Instance);
    }
}
