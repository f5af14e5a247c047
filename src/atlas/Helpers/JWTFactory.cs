/*
 * Builds signed JWT strings for a named user. It loads the user and their role links from the
 * database, adds identity, tenant, per-user and per-role claims to a ClaimsIdentity the caller
 * passes in, and signs the token with the configured credentials. GenerateClaimsIdentity can build
 * the starting identity that GenerateEncodedToken then fills. The constructor checks the issuer
 * options once, so token creation can assume signing credentials and a jti generator are present.
 */
using Atlas.Models;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public class JWTFactory : IJWTFactory
    {
        private readonly JWTIssuerOptions _jwtOptions;
        private readonly UserManager<atlasUser> _userManager;
        private readonly RoleManager<IdentityRole> _roleManager;
        private readonly ATLASDbContext context;

        public JWTFactory(IOptions<JWTIssuerOptions> jwtOptions, ATLASDbContext context, UserManager<atlasUser> userManager, RoleManager<IdentityRole> roleManager)
        {
            _jwtOptions = jwtOptions.Value;
            _userManager = userManager;
            _roleManager = roleManager;
            // The check throws for null options, a ValidFor of zero or less, or a missing
            // SigningCredentials or JtiGenerator, so a bad configuration fails when the factory is
            // built rather than when a token is made.
            ThrowIfInvalidOptions(_jwtOptions);

            this.context = context;
        }

        /// <summary>
        /// Expiry is 24*intDays hours after now; for example, intDays 7 gives 168 hours, and
        /// intDays 0 gives a token that expires at issue.
        /// </summary>
        public async Task<string> GenerateEncodedToken(string userName, ClaimsIdentity identity, int intDays)
        {
            var user = await context.Users.Include(t => t.UserRoles).ThenInclude(t => t.Role).Where(t => t.UserName == userName).FirstOrDefaultAsync(CancellationToken.None);

            if (user == null)
            {
                // An unknown user name yields null instead of a token, so callers must check the
                // result.
                return null;
            }

            // The claims are added to the caller's identity object itself, so reusing one identity
            // for two calls would carry duplicate claims into the second token.
            identity.AddClaims(await GetValidClaims(user));

            // Create the JWT security token and encode it.
            var jwt = new JwtSecurityToken(
                _jwtOptions.Issuer,
                _jwtOptions.Audience,
                identity.Claims,
                _jwtOptions.NotBefore,
                DateTime.UtcNow.AddHours(24*intDays),
                _jwtOptions.SigningCredentials);

            return new JwtSecurityTokenHandler().WriteToken(jwt);
        }

        /// <summary>
        /// The order is sub, jti, iat, user id, user name and tenant id, then the user's stored
        /// claims, then for each role a role claim followed by that role's stored claims; nothing
        /// is de-duplicated.
        /// </summary>
        private async Task<List<Claim>> GetValidClaims(atlasUser user)
        {
            // A fresh default IdentityOptions is used only to read the standard claim type names
            // for user id and user name.
            IdentityOptions _options = new IdentityOptions();

            var claims = new List<Claim>
            {
                new Claim("sub", user.UserName)
            };


            claims.Add(new Claim("jti", await _jwtOptions.JtiGenerator()));
            // iat comes from the configured IssuedAt rather than the current time, and is typed as
            // a 64-bit integer.
            claims.Add(new Claim("iat", ToUnixEpochDate(_jwtOptions.IssuedAt).ToString(), "http://www.w3.org/2001/XMLSchema#integer64"));
            claims.Add(new Claim(_options.ClaimsIdentity.UserIdClaimType, user.Id));
            claims.Add(new Claim(_options.ClaimsIdentity.UserNameClaimType, user.UserName));
            claims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarygroupsid", user.TenantId.ToString()));

            var userClaims = await _userManager.GetClaimsAsync(user);
            var roles = await _userManager.GetRolesAsync(user);
            claims.AddRange(userClaims);

            foreach (var role in roles)
            {
                claims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", role));
                var identityRole = await _roleManager.FindByNameAsync(role);
                // A role name that finds no role still gets its role claim above, but adds no role
                // claims.
                if (identityRole != null)
                {
                    var roleClaims = await _roleManager.GetClaimsAsync(identityRole);
                    foreach (Claim roleClaim in roleClaims)
                    {
                        claims.Add(roleClaim);
                    }
                }
            }
            return claims;
        }
        public ClaimsIdentity GenerateClaimsIdentity(string userName, string id)
        {
            // GenericIdentity with authentication type "Token", plus fixed id and rol claims.
            return new ClaimsIdentity(new GenericIdentity(userName, "Token"), new[]
            {
                new Claim("id", id),
                new Claim("rol", "api_access")
            });
        }
        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, rounded; a time exactly one day after the
        /// epoch gives 86400.
        /// </summary>
        private static long ToUnixEpochDate(DateTime date)
          => (long)Math.Round((date.ToUniversalTime() -
                               new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero))
                              .TotalSeconds);
        private static void ThrowIfInvalidOptions(JWTIssuerOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (options.ValidFor <= TimeSpan.Zero)
            {
                throw new ArgumentException("Must be a non-zero TimeSpan.", nameof(JWTIssuerOptions.ValidFor));
            }

            if (options.SigningCredentials == null)
            {
                throw new ArgumentNullException(nameof(JWTIssuerOptions.SigningCredentials));
            }

            if (options.JtiGenerator == null)
            {
                throw new ArgumentNullException(nameof(JWTIssuerOptions.JtiGenerator));
            }
        }
    }
}
