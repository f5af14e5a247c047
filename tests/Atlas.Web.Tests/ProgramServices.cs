using System.Security.Claims;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.Mappings;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;

namespace Atlas.Web.Tests;

/// <summary>
/// The program's own registrations (ServicesInjection.AddServices, InfrastructureInjection.AddInfrastructure
/// with its interceptors, the mapping profile) over a SQLite file, signed in as a tenant administrator
/// (Tina Admin, tenant 1). Each Get/Controller call takes a scope of its own, as each request does.
/// </summary>
public sealed class ProgramServices : IDisposable
{
    public const string UserId = "u1";
    private readonly string _folder = Directory.CreateTempSubdirectory("atlas-services-").FullName;
    private readonly ServiceProvider _provider;
    private readonly ClaimsPrincipal _user;

    public ProgramServices(string userName = "tina", string firstName = "Tina", string lastName = "Admin")
    {
        _user = new(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, userName), new Claim(ClaimTypes.Role, "Administrator") }, "test"));
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["CoreSettings:DatabaseEngine"] = CoreSettings.SqliteEngine,
            ["CoreSettings:SQLConn"] = $"Data Source={Path.Combine(_folder, "atlas.db")}",
            ["CoreSettings:StoredFilesPath"] = _folder,
            ["CoreSettings:FileSizeLimit"] = "104857600",
            ["CoreSettings:EncryptionKey"] = new string('k', 32),
            ["LaunchMode"] = "Standalone",
        }).Build();
        var request = new RequestContext { UserName = userName, UserId = UserId, TenantId = 1, IsAdmin = true, Roles = new() { "Administrator" } };
        var services = new ServiceCollection()
            .AddLogging()
            .AddMemoryCache()
            .AddHttpContextAccessor()
            .AddSingleton<IConfiguration>(configuration)
            .Configure<CoreSettings>(configuration.GetSection(CoreSettings.CoreSettingsIdentifier))
            .AddScoped(_ => request);
        services.AddFeatureManagement();
        services.AddServices()
            .AddInfrastructure(configuration)
            .AddFileStore(configuration);
        // The profiles AtlasBuilder adds.
        services.AddAutoMapper(c =>
        {
            c.AddProfile<MappingProfile>();
            c.AddProfile<Atlas.ModelLayer.Mappings.ReportBuilderMappingProfile>();
            c.AddProfile<Atlas.ModelLayer.For.ExportModels.ExportModelMappingProfile>();
        });
        services.AddMediatR(c => c.RegisterServicesFromAssembly(typeof(atlas.Program).Assembly));
        services.AddIdentityCore<atlasUser>().AddRoles<IdentityRole>().AddEntityFrameworkStores<ATLASDbContext>();
        _provider = services.BuildServiceProvider();
        _provider.GetRequiredService<ThreadLevelRequestContextProvider>().SetCurrent(request);
        _provider.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext { User = _user };
        using var scope = _provider.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<ATLASDbContext>();
        context.Database.EnsureCreated();
        context.Tenants.Add(new tenants { Id = 1, Name = "Acme" });
        context.Users.Add(new atlasUser
        {
            Id = UserId, UserName = userName, NormalizedUserName = userName.ToUpperInvariant(), TenantId = 1,
            FirstName = firstName, LastName = lastName, Email = $"{userName}@acme.test"
        });
        context.SaveChanges();
    }

    /// <summary>A scope of the program's services, as a request gets one.</summary>
    public IServiceScope Scope() => _provider.CreateScope();

    /// <summary>Stores made-up records straight through the program's context.</summary>
    public void Seed(params object[] records)
    {
        using var context = Get<ATLASDbContext>();
        context.AddRange(records);
        context.SaveChanges();
    }

    /// <summary>A service as a request of the program gets it.</summary>
    public T Get<T>() where T : notnull => _provider.CreateScope().ServiceProvider.GetRequiredService<T>();

    /// <summary>A controller made with its registered services, called by the signed-in user.</summary>
    public T Controller<T>() where T : ControllerBase
    {
        var controller = ActivatorUtilities.CreateInstance<T>(_provider.CreateScope().ServiceProvider);
        controller.ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext { User = _user } };
        return controller;
    }

    /// <summary>The value of an action's answer (Ok(value) or the value itself).</summary>
    public static T Value<T>(object answer) => (T)(answer switch
    {
        IConvertToActionResult convert => ((ObjectResult)convert.Convert()).Value,
        ObjectResult result => result.Value,
        _ => answer
    });

    public void Dispose()
    {
        _provider.Dispose();
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }
}
