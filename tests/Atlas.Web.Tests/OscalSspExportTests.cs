using System.Security.Claims;
using System.Xml.Linq;
using System.Xml.Serialization;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Exports.Contracts;
using Atlas.Exports.Factories;
using Atlas.Exports.Services;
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
using OSCAL_1_0_4_system_security_plan_v2;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// The OSCAL SSP, SAR and POA&amp;M exports of a stored security plan: ExportService → XmlExportStrategy →
/// DataFetcherService → MappingService → OscalMapperFactory → MapperSspOscal111 / MapperSarOscal111 /
/// MapperPoamOscal111 over the security plan services (MegaApi) on SQLite. The SSP mapper builds the generated SSP
/// classes of OSCAL_1_0_4_system_security_plan_v2 (the only SSP classes there are).
/// </summary>
public class OscalSspExportTests : IDisposable
{
    private const string User = "user-1";
    private readonly SqliteConnection _connection = new("DataSource=:memory:;Foreign Keys=False");
    private readonly RequestContext _request = new() { UserName = "user1", UserId = User, TenantId = 1, IsAdmin = false };

    public OscalSspExportTests()
    {
        _connection.Open();
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser { Id = User, UserName = "user1", TenantId = 1, FirstName = "Ann", LastName = "Lee" });
        context.SecurityPlans.Add(new security_plans { Id = 3, TenantsId = 1, CreatedById = User, SystemOwnerId = User,
            SystemName = "Payroll Cloud", Version = "1.2", UUID = "7a3c1f52-0d9e-4b8a-9f61-2c4e5d6a7b81", Description = "Pays the staff",
            Status = "Operational", SystemType = "Major Application", OverallCategorization = "Moderate", DateLastUpdated = new DateTime(2025, 2, 1, 0, 0, 0, DateTimeKind.Utc) });
        context.SaveChanges();
    }

    public void Dispose() => _connection.Dispose();

    /// <summary>The document of the given kind (ssp, sar, poam) ExportService writes for plan 3.</summary>
    private async Task<string> Export(string type)
    {
        using var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options);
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
        var users = new UserService(new MemoryCache(new MemoryCacheOptions()), mapper, NullLogger<UserService>.Instance, context);
        var planBoard = new atlas.Services.SecurityPlanService(context, mapper, users, NullLogger<atlas.Services.SecurityPlanService>.Instance,
            http, new RbacService(repository, accessor, NullLogger<RbacService>.Instance), null, null);
        var plans = new Atlas.Application.Services.SecurityPlanService(repository, mapper, NullLogger<Atlas.Application.Services.SecurityPlanService>.Instance,
            accessor, null, null, null, null, null, null, planBoard);
        var factory = new OscalMapperFactory(context, mapper, plans, null, null, new DataCenterService(repository),
            new ControlObjectiveService(accessor, repository, mapper, NullLogger<ControlObjectiveService>.Instance), null, accessor);
        var provider = new ServiceCollection()
            .AddSingleton<IDataFetcherService>(new DataFetcherService(new MappingService(factory), plans))
            .BuildServiceProvider();

        return await new ExportService(new ExportStrategyFactory(provider), null, null).ExportDataAsync(new ExportService.FileMetaData
        {
            Module = "securityplans", Type = type, Format = "xml", Version = "rev5", OscalVersion = "1.1.2", Id = 3
        });
    }

    [Fact]
    public async Task A_stored_security_plan_exports_as_an_OSCAL_SSP_carrying_its_values()
    {
        using (var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options))
        {
            // A control added from a profile (ProfilesController gives it no Responsibility) and a FIPS module saved without notes.
            context.SecurityControls.Add(new security_controls { Id = 10, TenantsId = 1, ControlId = "AC-2", Title = "Account Management" });
            context.ControlImplementations.Add(new controlImplementation { Id = 20, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", ControlID = 10, Status = "Not Implemented", UUID = "ci-20" });
            context.Cryptography.Add(new Cryptography { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", bSourceFIPS = true, SourceModule = "OpenSSL FIPS Provider 3.0" });
            context.SaveChanges();
        }

        var xml = await Export("ssp");

        var ssp = (Oscal_Ssp_System_Security_Plan_ASSEMBLY)new XmlSerializer(typeof(Oscal_Ssp_System_Security_Plan_ASSEMBLY))
            .Deserialize(new StringReader(xml.Trim()));
        Assert.Equal("7a3c1f52-0d9e-4b8a-9f61-2c4e5d6a7b81", ssp.Uuid);
        Assert.Equal("Payroll Cloud", ssp.System_Characteristics.System_Name);
        Assert.Equal("1.2", ssp.Metadata.Version);
        Assert.Contains(ssp.System_Implementation.Component, c => c.Type == "validation" && c.Title.Text.Single() == "OpenSSL FIPS Provider 3.0");
    }

    [Theory]
    [InlineData("sar")]
    [InlineData("poam")]
    public async Task The_SAR_and_POAM_of_a_stored_plan_carry_its_risks(string type)
    {
        using (var context = new ATLASDbContext(new DbContextOptionsBuilder<ATLASDbContext>().UseSqlite(_connection).Options))
        {
            context.Risks.AddRange(
                new risks { Id = 1, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Title = "Weak passwords", Status = "Open", UUID = "5d1c0b6e-0000-4000-8000-000000000001" },
                new risks { Id = 2, TenantsId = 1, ParentId = 3, ParentModule = "securityplans", Title = "Old TLS", Status = "Closed", UUID = "5d1c0b6e-0000-4000-8000-000000000002" },
                new risks { Id = 3, TenantsId = 1, ParentId = 4, ParentModule = "securityplans", Title = "Another plan's", Status = "Open", UUID = "5d1c0b6e-0000-4000-8000-000000000003" });
            context.SaveChanges();
        }

        var risks = XDocument.Parse((await Export(type)).Trim()).Descendants().Where(e => e.Name.LocalName == "risk")
            .Select(r => r.Elements().Single(e => e.Name.LocalName == "title").Value);

        Assert.Equal(new[] { "Weak passwords", "Old TLS" }, risks);
    }
}
