using System.Security.Claims;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Providers;
using Atlas.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;
using ControlImplementationService = Atlas.Application.Services.ControlImplementationService;
using RequestContextAccessor = Atlas.Application.Services.RequestContextAccessor;
using ThreadLevelRequestContextProvider = Atlas.Application.Services.ThreadLevelRequestContextProvider;
using Atlas.Launcher;

namespace Atlas.Web.Tests;

/// <summary>
/// Application ControlImplementationService's control details: the implementation's status rows
/// are counted per status name and coloured (IMPLEMENTED green, PLANNED yellow, anything else red);
/// an implementation the user can't read gives nothing. The grid's filter counts all of a parent's
/// implementations, not just the page.
/// </summary>
public class ControlImplementationServiceTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly RequestContext _request = new() { UserName = "user1", UserId = "u1", TenantId = 1 };
    private readonly ServiceProvider _services;

    public ControlImplementationServiceTests()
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
    public async Task GetControlWithAllChildDetails_counts_and_colours_the_status_rows()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Other" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
        context.SecurityControls.Add(new security_controls { Id = 1, ControlId = "AC-2", Title = "Account management" });
        context.ControlImplementation.AddRange(
            new controlImplementation { Id = 1, TenantsId = 1, CreatedById = "u1", ControlID = 1, Status = "Implemented" },
            new controlImplementation { Id = 2, TenantsId = 2, CreatedById = "u1", ControlID = 1, Status = "Implemented" });
        context.implementationstatus.AddRange(
            new implementationstatus { ParentId = 1, Name = "IMPLEMENTED" },
            new implementationstatus { ParentId = 1, Name = "IMPLEMENTED" },
            new implementationstatus { ParentId = 1, Name = "PLANNED" },
            new implementationstatus { ParentId = 1, Name = "NOT IMPLEMENTED" },
            new implementationstatus { ParentId = 2, Name = "PLANNED" });
        context.SaveChanges();
        var service = new ControlImplementationService(Repository(context), _request, null, null, null, null, null, null,
            NullLogger<ControlImplementationService>.Instance, null, context, null, null, null);

        var details = await service.GetControlWithAllChildDetails(1);
        var otherTenants = await service.GetControlWithAllChildDetails(2);

        var status = ((List<Atlas.Application.Models.ControlStatusDetails>)details.Status).OrderBy(x => x.Name)
            .Select(x => (x.Name, x.Text, x.Value)).ToList();
        Assert.Equal(new[] { ("IMPLEMENTED", "Green", 2), ("NOT IMPLEMENTED", "Red", 1), ("PLANNED", "Yellow", 1) }, status);
        Assert.Equal(3, details.Providers.Count);
        Assert.Null(otherTenants);
    }

    [Fact]
    public async Task Filter_pages_a_parents_implementations_and_counts_them_all()
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = "u1", UserName = "user1", TenantId = 1 });
        context.SecurityControls.AddRange(new security_controls { Id = 1, ControlId = "AC-1", Title = "Policy" },
            new security_controls { Id = 2, ControlId = "AC-2", Title = "Account management" },
            new security_controls { Id = 3, ControlId = "AC-3", Title = "Access enforcement" });
        context.ControlImplementation.AddRange(
            new controlImplementation { TenantsId = 1, CreatedById = "u1", ControlID = 1, ParentId = 9, ParentModule = "securityplans", IsPublic = true },
            new controlImplementation { TenantsId = 1, CreatedById = "u1", ControlID = 2, ParentId = 9, ParentModule = "securityplans", IsPublic = true },
            new controlImplementation { TenantsId = 1, CreatedById = "u1", ControlID = 3, ParentId = 9, ParentModule = "securityplans", IsPublic = true },
            new controlImplementation { TenantsId = 1, CreatedById = "u1", ControlID = 1, ParentId = 8, ParentModule = "securityplans", IsPublic = true });
        context.SaveChanges();
        var service = new ControlImplementationService(Repository(context), _request, null, null, null, null, null, null,
            NullLogger<ControlImplementationService>.Instance, null, context, null, null, null);

        var page = await service.Filter(new Atlas.ResponseModels.SearchModel { Id = 9, Page = 1, PageSize = 2, Sort = "controlId", Direction = "Ascending" });

        Assert.Equal(3, page.TotalItems);
        Assert.Equal(2, page.Items.Count());
    }

    private RequestContextAccessor Accessor()
    {
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test")) }
        };
        return new RequestContextAccessor(threadContext, _services, http);
    }

    private AtlasDataRepository Repository(ATLASDbContext context)
    {
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        return new AtlasDataRepository(context, cache, Accessor(), NullLogger<AtlasDataRepository>.Instance);
    }
}
