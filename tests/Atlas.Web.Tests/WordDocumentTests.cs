using System.Security.Claims;
using atlas.Models;
using atlas.Services;
using atlas.ViewModels;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Mappings;
using Atlas.Models;
using Atlas.Providers;
using Atlas.Repositories;
using AutoMapper;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The Word documents of the web API through the program's own services on SQLite, read back with
/// DocumentFormat.OpenXml: the SSP document (SspDocBuilder over the plan aggregate, MegaApi).
/// </summary>
public class WordDocumentTests : IDisposable
{
    private const string User = "user-1";
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly RequestContext _request = new() { UserName = "user1", UserId = User, TenantId = 1, IsAdmin = true };

    public WordDocumentTests() => _connection.Open();

    public void Dispose() => _connection.Dispose();

    private (ATLASDbContext Context, AtlasDataRepository Repository, IMapper Mapper, RequestContextAccessor Accessor, HttpContextAccessor Http) Setup()
    {
        var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = User, UserName = "user1", NormalizedUserName = "USER1", TenantId = 1, FirstName = "Ann", LastName = "Lee", FullName = "Ann Lee", Email = "ann@acme.test" });
        context.SaveChanges();
        var threadContext = new ThreadLevelRequestContextProvider();
        threadContext.SetCurrent(_request);
        var services = new ServiceCollection().AddSingleton(_request).BuildServiceProvider();
        var http = new HttpContextAccessor
        {
            HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "user1") }, "test")) }
        };
        var accessor = new RequestContextAccessor(threadContext, services, http);
        var cache = new TablePropertyCache(new MemoryCache(new MemoryCacheOptions()));
        cache.BuildDelegates<ATLASDbContext>();
        var repository = new AtlasDataRepository(context, cache, accessor, NullLogger<AtlasDataRepository>.Instance);
        var mapper = new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>()).CreateMapper();
        return (context, repository, mapper, accessor, http);
    }

    private static string TextOf(Stream docx)
    {
        docx.Position = 0;
        using var document = WordprocessingDocument.Open(docx, false);
        return string.Join("\n", document.MainDocumentPart.Document.Body
            .Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
    }

    [Fact]
    public async Task The_FedRAMP_SSP_document_holds_the_plans_roles_team_controls_ports_interconnections_and_assets()
    {
        var (context, repository, mapper, accessor, http) = Setup();
        context.SecurityPlans.Add(new security_plans { Id = 3, TenantsId = 1, CreatedById = User, SystemOwnerId = User, SystemName = "Payroll Cloud",
            Version = "1.2", UUID = "p-3", Description = "Pays the staff", Status = "Operational", OverallCategorization = "Moderate", bModelSaaS = true });
        context.SystemRoles.Add(new SystemRoles { Id = 1, SecurityPlanId = 3, RoleName = "Payroll Administrator", PrivilegeDescription = "Full access", Functions = "Runs payroll", UUID = "r-1" });
        context.Teams.Add(new Teams { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", MemberId = User, MemberType = "Internal", bISSO = true, bSecurity = true, UUID = "t-1" });
        context.SecurityControls.Add(new security_controls { Id = 10, TenantsId = 1, ControlId = "ac-2", SortId = "ac-02", Title = "AC-2 Account Management", Family = "Access Control", Description = "<p>Manage accounts.</p>", UUID = "c-10" });
        context.ControlImplementations.Add(new controlImplementation { Id = 20, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", ControlID = 10, Status = "Fully Implemented",
            Responsibility = "Provider", Implementation = "<p>Accounts are reviewed <b>monthly</b>.</p>", UUID = "ci-20" });
        context.PortsProtocols.Add(new portsProtocols { Id = 30, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", StartPort = 443, EndPort = 443, Protocol = "TCP", Service = "HTTPS", Purpose = "Web traffic", UsedBy = "Payroll portal", UUID = "pp-30" });
        context.Interconnections.Add(new Interconnections { Id = 40, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Name = "Bank Gateway", ConnectionType = "VPN", Status = "Active", CreatedById = User });
        context.Assets.Add(new assets { Id = 50, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Name = "payroll-db-01", AssetCategory = "Hardware", AssetType = "Server", Status = "Active", CreatedById = User });
        await context.SaveChangesAsync();

        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), mapper, NullLogger<UserService>.Instance, context);
        var planBoard = new atlas.Services.SecurityPlanService(context, mapper, users, NullLogger<atlas.Services.SecurityPlanService>.Instance,
            http, new RbacService(repository, accessor, NullLogger<RbacService>.Instance), null, null);
        var plans = new Atlas.Application.Services.SecurityPlanService(repository, mapper, NullLogger<Atlas.Application.Services.SecurityPlanService>.Instance,
            accessor, null, null, null, null, null, null, planBoard);
        var builder = new SspDocBuilder(null, mapper, repository, _request, null, null, null);

        var aggregate = await plans.MegaApi(3);
        using var template = File.OpenRead("Exports/Resources/FedRAMP/rev4/RenlaRen-FedRAMP-SSP-Moderate-Baseline-Template.docx");
        using var document = new WordDocument(template, FormatType.Automatic);
        await builder.BuildForm(document, aggregate, new ExportFileMetaData { Id = 3, Module = "securityplans", Type = "FEDRAMP", Version = "rev4" }, "http://localhost");
        var saved = new MemoryStream();
        document.Save(saved, FormatType.Docx);

        var text = TextOf(saved);
        Assert.Contains("Payroll Cloud", text);
        Assert.Contains("Payroll Administrator", text);
        Assert.Contains("Ann Lee", text);
        Assert.Contains("Accounts are reviewed monthly.", text);
        Assert.Contains("443", text);
        Assert.Contains("Bank Gateway", text);
        Assert.Contains("payroll-db-01", text);
        Assert.DoesNotContain("{{", text);
    }
}
