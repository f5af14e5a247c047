/*
 * Tests OrganizationsController and LinksController on one in-memory SQLite database seeded with
 * two tenants and a user alice in tenant 1. The organizations test signs the controller in as
 * alice through a name claim and relies on UserService to turn that name into a tenant; the links
 * test passes a RequestContext for tenant 1 directly. Each test then checks that rows of tenant 2,
 * and rows that do not match, are left out of the result.
 */
using System.Security.Claims;
using atlas.Controllers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Mappings;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// OrganizationsController's list on SQLite gives the caller's tenant's active organizations as a
/// tree, and LinksController finds a record's links by the text id of one of its parts.
/// </summary>
public class OrganizationsAndLinksControllerTests : IDisposable
{
    /// <summary>
    /// Kept open for the life of the test, since the in-memory database is lost when its connection
    /// closes.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly IMapper _mapper = new MapperConfiguration(c => c.AddProfile<MappingProfile>()).CreateMapper();

    public OrganizationsAndLinksControllerTests()
    {
        _connection.Open();
        using var context = NewContext();
        context.Database.EnsureCreated();
        context.Tenants.AddRange(new tenants { Id = 1, Name = "Acme" }, new tenants { Id = 2, Name = "Globex" });
        // TenantId 1 on this user is what ties the signed-in name to tenant 1 in the organizations
        // test.
        context.Users.Add(new atlasUser { Id = "u1", UserName = "alice", TenantId = 1 });
        context.SaveChanges();
    }

    public void Dispose() => _connection.Dispose();

    private ATLASDbContext NewContext() =>
        new(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);

    /// <summary>
    /// Puts a principal with only a name claim of "alice" on the controller's HttpContext; the
    /// authentication type "test" makes the identity count as authenticated.
    /// </summary>
    private static T SignedIn<T>(T controller) where T : Controller
    {
        controller.ControllerContext = new ControllerContext
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "alice") }, "test")) }
        };
        return controller;
    }

    /// <summary>
    /// Defaults give an active organization in tenant 1 created and managed by u1, so only the
    /// differing fields need passing.
    /// </summary>
    private static Organization Org(int id, string name, int? parent, int tenant = 1, string status = "Active") => new()
    {
        Id = id, Name = name, ParentOrgId = parent, TenantsId = tenant, Status = status, CreatedById = "u1", ManagerId = "u1"
    };

    [Fact]
    public async Task The_list_puts_each_organization_under_its_parent()
    {
        using var context = NewContext();
        // Worked tree: Zeta Corp and Beta Group are roots, Alpha Dept is under Zeta Corp and Able
        // Team under Alpha Dept, while Closed Unit is inactive and Elsewhere is in tenant 2.
        context.Organizations.AddRange(Org(1, "Zeta Corp", null), Org(2, "Alpha Dept", 1), Org(3, "Beta Group", null),
            Org(4, "Able Team", 2), Org(5, "Closed Unit", 1, status: "Inactive"), Org(6, "Elsewhere", null, tenant: 2));
        context.SaveChanges();
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), _mapper, NullLogger<UserService>.Instance, context);

        var result = (OkObjectResult)await SignedIn(new OrganizationsController(context, _mapper, users)).GetList();

        // Expected order is the two roots by name, then Alpha Dept, then Able Team;
        // JArray.FromObject turns the result into JSON to read each Name without naming its type.
        Assert.Equal(new[] { "Beta Group", "Zeta Corp", "Alpha Dept", "Able Team" },
            JArray.FromObject(result.Value!).Select(o => (string)o["Name"]));
    }

    [Fact]
    public async Task Links_are_found_by_the_text_id_of_a_records_part()
    {
        using var context = NewContext();
        // Only the first link matches tenant 1, parent 7 and part id "ac-2"; the second differs by
        // part id and the third by tenant.
        context.Links.AddRange(
            new links { TenantsId = 1, ParentId = 7, ParentModule = "securityplans", PartType = "section", PartId = "ac-2", Title = "Spec", URL = "https://example.test/a", CreatedById = "u1" },
            new links { TenantsId = 1, ParentId = 7, ParentModule = "securityplans", PartType = "section", PartId = "ac-3", Title = "Other", URL = "https://example.test/b", CreatedById = "u1" },
            new links { TenantsId = 2, ParentId = 7, ParentModule = "securityplans", PartType = "section", PartId = "ac-2", Title = "Foreign", URL = "https://example.test/c", CreatedById = "u1" });
        context.SaveChanges();
        var request = new RequestContext { UserName = "alice", UserId = "u1", TenantId = 1 };

        // The controller gets the request context directly and null for two dependencies this
        // lookup runs without.
        var found = await new LinksController(context, null, null, request, _mapper).GetAllByPart(7, "securityplans", "section", "ac-2");

        Assert.Equal("Spec", Assert.Single(found).Title);
    }
}
