using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using atlas.Controllers;
using Atlas.Application.Services;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// AuthService issues the access token of a stored user: the user's roles and tenant go into its
/// claims, and it lives as long as the tenant's session length. A service account created with
/// roles keeps the bearer token issued for the tenant's service user with those roles.
/// </summary>
public class AuthServiceTests : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _services;

    public AuthServiceTests()
    {
        _connection.Open();
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddMemoryCache();
        services.AddDbContext<ATLASDbContext>(o => o.UseSqlite(_connection));
        services.AddIdentityCore<atlasUser>()
            .AddRoles<IdentityRole>()
            .AddEntityFrameworkStores<ATLASDbContext>();
        _services = services.BuildServiceProvider();
        _services.GetRequiredService<ATLASDbContext>().Database.EnsureCreated();
    }

    public void Dispose()
    {
        _services.Dispose();
        _connection.Dispose();
    }

    [Fact]
    public async Task Access_token_carries_the_users_roles_and_tenant_and_lasts_the_tenants_session_length()
    {
        using var scope = _services.CreateScope();
        var provider = scope.ServiceProvider;
        var context = provider.GetRequiredService<ATLASDbContext>();
        var userManager = provider.GetRequiredService<UserManager<atlasUser>>();
        var roleManager = provider.GetRequiredService<RoleManager<IdentityRole>>();

        var tenant = new tenants { Name = "Acme", SessionLength = 45 };
        context.Tenants.Add(tenant);
        await context.SaveChangesAsync();
        await roleManager.CreateAsync(new IdentityRole("Manager"));
        var user = new atlasUser { UserName = "ann", Email = "ann@example.org", TenantId = tenant.Id };
        Assert.True((await userManager.CreateAsync(user)).Succeeded);
        await userManager.AddToRoleAsync(user, "Manager");

        var authService = Auth(provider);

        var before = DateTime.UtcNow;
        var accessToken = await authService.GenerateNewAccessTokenFor(user.Id, "ann");

        Assert.Equal(45, accessToken.ExpirationDateTime);
        Assert.Equal(user.Id, accessToken.Id);
        var jwt = new JwtSecurityTokenHandler().ReadJwtToken(accessToken.AuthToken);
        Assert.Contains(jwt.Claims, c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role" && c.Value == "Manager");
        Assert.Contains(jwt.Claims, c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/primarygroupsid" && c.Value == tenant.Id.ToString());
        Assert.Equal("atlas", jwt.Issuer);
        Assert.InRange(jwt.ValidTo, before.AddMinutes(45).AddSeconds(-5), DateTime.UtcNow.AddMinutes(45).AddSeconds(5));
    }

    [Fact]
    public async Task A_service_account_created_with_roles_stores_its_bearer_token()
    {
        using var scope = _services.CreateScope();
        var provider = scope.ServiceProvider;
        var context = provider.GetRequiredService<ATLASDbContext>();
        var tenant = new tenants { Name = "Acme" };
        context.Tenants.Add(tenant);
        await context.SaveChangesAsync();
        context.Users.AddRange(new atlasUser { UserName = "ann", TenantId = tenant.Id },
            new atlasUser { UserName = "service-account-" + tenant.Id, TenantId = tenant.Id });
        await context.SaveChangesAsync();
        var mapper = new MapperConfiguration(c => c.AddProfile<Atlas.Mappings.MappingProfile>()).CreateMapper();
        var controller = new ServiceAccountsController(context, mapper, UserService(provider, context),
            Options.Create(JwtOptions), Auth(provider))
        {
            ControllerContext = new ControllerContext
            {
                HttpContext = new DefaultHttpContext { User = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "ann") }, "test")) }
            }
        };

        var result = await controller.CreateWithRoles(new ServiceAccountCreateModel { Purpose = "CI", Duration = 30, Roles = new[] { "ReadOnly" } });

        Assert.IsType<OkObjectResult>(result);
        var token = context.ServiceAccounts.Single().Token;
        Assert.StartsWith("Bearer ", token);
        var jwt = new JwtSecurityTokenHandler().ReadJwtToken(token["Bearer ".Length..]);
        Assert.Contains(jwt.Claims, c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role" && c.Value == "ReadOnly");
        Assert.Contains(jwt.Claims, c => c.Type == "sub" && c.Value == "service-account-" + tenant.Id);
    }

    [Fact]
    public void The_password_history_hash_tells_apart_passwords_that_differ_in_an_accented_letter()
    {
        var accounts = new AccountsService(null!, null!, null!, null!, NullLogger<AccountsService>.Instance);

        Assert.NotEqual(accounts.GetPasswordHash("Caf\u00e9-Paris-2024!"), accounts.GetPasswordHash("Caf\u00e8-Paris-2024!"));
        // an ASCII password keeps the hash its history rows hold
        Assert.Equal(Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.ASCII.GetBytes("Planner-Pass-123!"))),
            accounts.GetPasswordHash("Planner-Pass-123!"));
    }

    private static readonly JWTIssuerOptions JwtOptions = new()
    {
        Issuer = "atlas",
        Audience = "atlas",
        SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes("a signing key of at least thirty-two bytes")),
            SecurityAlgorithms.HmacSha256)
    };

    private static UserService UserService(IServiceProvider provider, ATLASDbContext context) =>
        new(provider.GetRequiredService<Microsoft.Extensions.Caching.Memory.IMemoryCache>(),
            new MapperConfiguration(_ => { }).CreateMapper(), NullLogger<UserService>.Instance, context);

    private static AuthService Auth(IServiceProvider provider)
    {
        var context = provider.GetRequiredService<ATLASDbContext>();
        return new AuthService(context, NullLogger<AuthService>.Instance, UserService(provider, context), Options.Create(JwtOptions),
            null, null, provider.GetRequiredService<UserManager<atlasUser>>(), provider.GetRequiredService<RoleManager<IdentityRole>>());
    }
}
