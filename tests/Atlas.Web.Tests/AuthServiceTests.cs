/*
 * Registers logging, a memory cache, an SQLite in-memory ATLASDbContext and Identity with roles
 * stored through EF. The test saves a tenant with SessionLength 45 and a user in the Manager role.
 * It then builds AuthService directly with HMAC-SHA256 signing options and reads the issued JWT
 * back to inspect its claims and lifetime.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Text;
using Atlas.Application.Services;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Identity;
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
/// claims, and it lives as long as the tenant's session length.
/// </summary>
public class AuthServiceTests : IDisposable
{
    /// <summary>
    /// AddDbContext reuses this one open connection, so every context and the Identity stores see
    /// the same in-memory database.
    /// </summary>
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
        // EnsureCreated builds the schema, including the Identity tables, before any test runs.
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
        // The DbContext and the Identity managers are scoped services, so one scope gives them all
        // the same context.
        using var scope = _services.CreateScope();
        var provider = scope.ServiceProvider;
        var context = provider.GetRequiredService<ATLASDbContext>();
        var userManager = provider.GetRequiredService<UserManager<atlasUser>>();
        var roleManager = provider.GetRequiredService<RoleManager<IdentityRole>>();

        // SaveChangesAsync assigns the tenant Id, which the user's TenantId and the claim check
        // use.
        var tenant = new tenants { Name = "Acme", SessionLength = 45 };
        context.Tenants.Add(tenant);
        await context.SaveChangesAsync();
        await roleManager.CreateAsync(new IdentityRole("Manager"));
        var user = new atlasUser { UserName = "ann", Email = "ann@example.org", TenantId = tenant.Id };
        // The user is created without a password, since only the token is under test.
        Assert.True((await userManager.CreateAsync(user)).Succeeded);
        await userManager.AddToRoleAsync(user, "Manager");

        // The same key signs the token. ReadJwtToken below parses the token without validating its
        // signature.
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes("a signing key of at least thirty-two bytes"));
        var jwtOptions = new JWTIssuerOptions
        {
            Issuer = "atlas",
            Audience = "atlas",
            SigningCredentials = new SigningCredentials(key, SecurityAlgorithms.HmacSha256)
        };
        var userService = new UserService(provider.GetRequiredService<Microsoft.Extensions.Caching.Memory.IMemoryCache>(),
            new MapperConfiguration(_ => { }).CreateMapper(), NullLogger<UserService>.Instance, context);
        var authService = new AuthService(context, NullLogger<AuthService>.Instance, userService, Options.Create(jwtOptions),
            null, null, userManager, roleManager);

        // Taken before the call so ValidTo can be bracketed. If the call spans 12:00:00 to
        // 12:00:01, ValidTo must fall between 12:44:55 and 12:45:06.
        var before = DateTime.UtcNow;
        var accessToken = await authService.GenerateNewAccessTokenFor(user.Id, "ann");

        // ExpirationDateTime carries the tenant's SessionLength, and the ValidTo check reads it as
        // minutes.
        Assert.Equal(45, accessToken.ExpirationDateTime);
        Assert.Equal(user.Id, accessToken.Id);
        var jwt = new JwtSecurityTokenHandler().ReadJwtToken(accessToken.AuthToken);
        // These URIs are the claim types of ClaimTypes.Role and ClaimTypes.PrimaryGroupSid. The
        // tenant Id is carried as the primary group SID.
        Assert.Contains(jwt.Claims, c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role" && c.Value == "Manager");
        Assert.Contains(jwt.Claims, c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/primarygroupsid" && c.Value == tenant.Id.ToString());
        Assert.Equal("atlas", jwt.Issuer);
        Assert.InRange(jwt.ValidTo, before.AddMinutes(45).AddSeconds(-5), DateTime.UtcNow.AddMinutes(45).AddSeconds(5));
    }
}
