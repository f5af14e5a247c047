/*
 * Registers user identity, JWT bearer and SAML cookie authentication, authorization policies and
 * password and lockout rules on the service collection, all tied to one shared symmetric key. The
 * key passed in both signs tokens, through the configured JWTIssuerOptions, and validates incoming
 * bearer tokens, so issuing and checking stay in step. Issuer and audience are read from the
 * JWTIssuerOptions configuration section for both purposes.
 */
using System;

using atlas.Models;
using ITfoxtec.Identity.Saml2.Schemas;

#pragma warning disable SA1101

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace Atlas.Launcher;

/// <summary>
/// Static class for various extensions.
/// </summary>
public static class AuthenticationInjection
{
    /// <summary>
    /// Add context, and add dependency injection bindings.
    /// </summary>
    /// <param name="serviceCollection">A generic collection of services to use.</param>
    /// <param name="configuration">The configuration to utilize.</param>
    /// <param name="symmetricSecurityKey">The shared security key for creating / decrypting tokens.</param>
    /// <returns>A <see cref="IServiceCollection"/> of the assembly.</returns>
    public static IServiceCollection AddIdentityBindings(this IServiceCollection serviceCollection, IConfiguration configuration, SymmetricSecurityKey symmetricSecurityKey)
    {
        // Registers identity for IdentityUser with IdentityRole roles, stored through
        // ATLASDbContext; a second identity registration for atlasUser follows later in this
        // method.
        _ = serviceCollection.AddDefaultIdentity<IdentityUser>()
            .AddRoles<IdentityRole>()
            .AddEntityFrameworkStores<ATLASDbContext>();

        serviceCollection.AddScoped<RoleManager<IdentityRole>>();

        // The section name comes from nameof, so the configuration key must be exactly
        // "JWTIssuerOptions", with child keys "Issuer" and "Audience".
        var jwtAppSettingOptions = configuration.GetSection(nameof(JWTIssuerOptions));

        // The lambda runs when the options are first resolved, and the same symmetricSecurityKey
        // then signs tokens with HMAC-SHA256.
        _ = serviceCollection.Configure<JWTIssuerOptions>(options =>
        {
#pragma warning disable SA1010 // Opening square brackets should be spaced correctly
            options.Issuer = jwtAppSettingOptions[nameof(JWTIssuerOptions.Issuer)]!;
            options.Audience = jwtAppSettingOptions[nameof(JWTIssuerOptions.Audience)]!;
            options.SigningCredentials = new SigningCredentials(symmetricSecurityKey, SecurityAlgorithms.HmacSha256);
#pragma warning restore SA1010 // Opening square brackets should be spaced correctly
        });

        // Issuer, audience and signing key must all match. Since RequireExpirationTime is false, a
        // token without an expiry is accepted, but one that has an expiry is rejected the moment
        // it passes, because ClockSkew is zero and allows no grace period.
        var tokenValidationParameters = new TokenValidationParameters
        {
            ValidateIssuer = true,
            ValidIssuer = jwtAppSettingOptions[nameof(JWTIssuerOptions.Issuer)],

            ValidateAudience = true,
            ValidAudience = jwtAppSettingOptions[nameof(JWTIssuerOptions.Audience)],

            ValidateIssuerSigningKey = true,

            IssuerSigningKey = symmetricSecurityKey,

            RequireExpirationTime = false,
            ValidateLifetime = true,
            ClockSkew = TimeSpan.Zero,
        };

        // With "Bearer" as the default authenticate and challenge scheme, an endpoint that names
        // no scheme authenticates by JWT and answers unauthenticated calls with a bearer
        // challenge.
        _ = serviceCollection.AddAuthentication(options =>
        {
            options.DefaultAuthenticateScheme = "Bearer";
            options.DefaultChallengeScheme = "Bearer";
        }).AddJwtBearer(configureOptions =>
        {
            configureOptions.ClaimsIssuer = jwtAppSettingOptions[nameof(JWTIssuerOptions.Issuer)];
            configureOptions.TokenValidationParameters = tokenValidationParameters;
            // SaveToken keeps the raw bearer token in the authentication properties after
            // validation succeeds.
            configureOptions.SaveToken = true;
        })
        // The SAML 2.0 sign-in (AuthSamlController) keeps its session under this cookie scheme.
        .AddCookie(Saml2Constants.AuthenticationScheme);

        // api user claim policy
        _ = serviceCollection.AddAuthorization(options =>
        {
            // Requires a claim of type "rol" whose value is "api_access".
            options.AddPolicy("ApiUser", policy => policy.RequireClaim("rol", "api_access"));
            // IssuesController's issues-over-time graph names this policy: the roles its other read actions name.
            options.AddPolicy("Permission.Issues.Read", policy => policy.RequireRole("Administrator", "GeneralUser", "Manager",
                "SecurityPlanUser", "SupplyChainUser", "PolicyUser", "ProjectUser", "IssueUser", "IssueScreener", "ReadOnly"));
        });

        // add identity
        var builder = serviceCollection.AddIdentityCore<atlasUser>(o =>
        {
            // configure identity options
            o.Password.RequireDigit = true;
            o.Password.RequireLowercase = true;
            o.Password.RequireUppercase = true;
            o.Password.RequireNonAlphanumeric = true;
            o.Password.RequiredLength = 12;

            // After 5 failed sign-ins in a row, the account is locked for 8 hours.
            o.Lockout.DefaultLockoutTimeSpan = TimeSpan.FromHours(8);
            o.Lockout.MaxFailedAccessAttempts = 5;
        });

        // Rebuilds the builder with IdentityRole as its role type, so that
        // AddEntityFrameworkStores below also registers role stores for atlasUser.
        builder = new IdentityBuilder(builder.UserType, typeof(IdentityRole), builder.Services);
        _ = builder.AddEntityFrameworkStores<ATLASDbContext>()
            .AddDefaultTokenProviders();

        return serviceCollection;
    }
}
