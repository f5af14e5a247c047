using Atlas.ResponseModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Security.Authentication;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel.Security;
using System.Threading.Tasks;
using System.Web;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ServiceContracts;
using Azure.Identity;
using Azure.Security.KeyVault.Secrets;
using ITfoxtec.Identity.Saml2;
using ITfoxtec.Identity.Saml2.Schemas.Metadata;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Atlas.Application.Services
{
    public class AuthService : IAuthService
    {
        private readonly ATLASDbContext _context;
        private readonly ILogger<AuthService> _logger;
        private readonly IUserService _userSvc;
        private readonly JWTIssuerOptions _jwtOptions;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IConfiguration _configuration;
        private readonly UserManager<atlasUser> _userManager;
        private readonly RoleManager<IdentityRole> _roleManager;

        public AuthService(
            ATLASDbContext context, 
            ILogger<AuthService> logger,
            IUserService userSvc,
            IOptions<JWTIssuerOptions> jwtOptions,
            IHttpClientFactory httpClientFactory,
            IConfiguration configuration,
            UserManager<atlasUser> userManager,
            RoleManager<IdentityRole> roleManager )
        {
            _context = context;
            _logger = logger;
            _userSvc = userSvc;
            _jwtOptions = jwtOptions.Value;
            _httpClientFactory = httpClientFactory;
            _configuration = configuration;
            _userManager = userManager;
            _roleManager = roleManager;
        }

        /// <summary>
        /// Attempts to find a user by user name in the internal user table.
        /// If the user exists, simulate SSO authentication (user must have a tenant when authenticating like this).
        /// Creates a new user if not found instead of returning an exception.
        /// </summary>
        public async Task<TokenResponseModel> CreateUserAndOrSession(Registration model)
        {
            if (model.TenantId == null || model.TenantId == 0)
            {
                throw new ArgumentException("ERROR: User must have a tenant.");
            }

            List<atlasUser> results = await _context.Users.Where(x => x.UserName == model.UserName).ToListAsync();

            if (results.Count > 1)
            {
                throw new ValidationException("Usernames in RenlaRen must be globally unique. Multiple users with this name found. Please contact your RenlaRen administrator.");
            }
            
            var currentUser = results.Count == 0 ? await CreatUserAccount(model) : results.FirstOrDefault();

            if (results.Count > 0)
            {
                // Same username can't exist in a different tenant since it used to make an excellent attack vector.
                if (currentUser?.TenantId != model.TenantId)
                {
                    throw new ValidationException("Usernames in RenlaRen must be globally unique. This username already exists in a different tenant.");
                }

                if (currentUser.Activated != true)
                {
                    var sanitizedUserName = model.UserName.Replace('\n', '_').Replace('\r', '_');
                    _logger.LogCritical("SECURITY ALERT: User {UserName} attempted to login with a deactivated account", sanitizedUserName); 
                    throw new AuthenticationException("SECURITY ALERT: User " + sanitizedUserName + " attempted to login with a deactivated account.");
                }
                // If the user logs into RenlaRen with SSO and used to log in with LDAP, we'll need to update SSO settings.
                if (currentUser.ssoUser != true)
                {
                    currentUser.ssoUser = true;
                    currentUser.ldapUser = false;
                }
            }
            
            var tenant = await _context.Tenants.Where(x => x.Id == currentUser.TenantId).FirstOrDefaultAsync();
            if (
                currentUser.UserName != "admin" &&
                await AreConcurrentSessionsExceededFor(currentUser, tenant))
            {
                // Enforce ConcurrentSessionLimit for all users except admin
                throw new InvalidOperationException("Concurrent Session Limit reached. Please log out of other sessions, or as an administrator to force logout of all sessions.");
            }
            
            currentUser.LastLogin = DateTime.UtcNow;
            _context.Users.Update(currentUser);
            await _context.SaveChangesAsync();
                
            // Record SSO login for auditing
            try
            {
                var newLoginRecord = new UserLogins
                {
                    UserId = currentUser.Id,
                    TenantsId = currentUser.TenantId.Value,
                    LoginDate = DateTime.UtcNow
                };
                _context.UserLogins.Add(newLoginRecord);
                await _context.SaveChangesAsync();
            }
            catch
            {
                _logger.LogError("Unable to store the login for user ID {UserId}", currentUser.Id);
            }

            var identity = GenerateClaimsIdentity(currentUser.UserName, currentUser.Id);
            identity.AddClaim(new Claim("tenantId", currentUser.TenantId.ToString()));
            
            // remove name claim
            identity.RemoveClaim(identity.Claims.First(c => c.Type == identity.NameClaimType));
            
            if (model.Roles != null)
            {
                foreach (var role in model.Roles)
                {
                    identity.AddClaim(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", role));
                }
            }
            
            var accessToken = await GenerateJwt(identity, currentUser.UserName, _jwtOptions, new JsonSerializerSettings { Formatting = Formatting.Indented }, tenant.SessionLength);
            var refreshToken = await GenerateNewRefreshTokenObjectFor(currentUser.Id);

            return new TokenResponseModel
            {
                AccessToken = accessToken,
                RefreshToken = RefreshTokensAreEnabledFor(tenant) ? refreshToken : null
            };
        }
        
        /// <summary>
        /// Creates a user account without a password.
        /// </summary>
        /// <param name="model"></param>
        private async Task<atlasUser?> CreatUserAccount(Registration model)
        {
            var user = new atlasUser
            {
                UserName = model.UserName,
                NormalizedUserName = model.UserName.ToUpper(),
                FirstName = model.FirstName,
                LastName = model.LastName,
                Email = model.Email ?? string.Empty,
                TenantId = model.TenantId,
                LastLogin = DateTime.UtcNow,
                Activated = true,
                ssoUser = true
            };
            _context.AtlasUser.Add(user);
            await _context.SaveChangesAsync();
            _logger.LogWarning("New user: {UserName} created via Azure AD SSO", user.UserName.Replace('\n', '_').Replace('\r', '_'));

            // refresh the user cache
            await _userSvc.RefreshUserCache("Users-Tenant-" + user.TenantId, Convert.ToInt32(user.TenantId));
    
            // refresh user id to tenant id cache 
            await _userSvc.RefreshUserTenantCache("User-Tenants");
            
            return user;
        }
        
        /// <summary>
        /// Uses the passed in tenant ID to query the database and retrieve the SAML configuration as a Saml2Configuration (ITfoxtec) object.
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public async Task<Saml2Configuration> SamlConfigFor(int tenantId)
        {
            string json = await _context.Tenants.Where(t => t.Id == tenantId).Select(x => x.samlConfig).FirstOrDefaultAsync();
            var samlConfig = JsonConvert.DeserializeObject<Saml2Configuration>(json);
            samlConfig.AllowedAudienceUris.Add(samlConfig.Issuer);
            var entityDescriptor = new EntityDescriptor();
            dynamic data = JsonConvert.DeserializeObject<dynamic>(json);
            await entityDescriptor.ReadIdPSsoDescriptorFromUrlAsync(_httpClientFactory, new Uri(data?.IdPMetadata?.ToString()));
            if (entityDescriptor.IdPSsoDescriptor != null)
            {
                samlConfig.SingleSignOnDestination = entityDescriptor.IdPSsoDescriptor.SingleSignOnServices.First().Location;
                samlConfig.SignatureValidationCertificates.AddRange(entityDescriptor.IdPSsoDescriptor.SigningCertificates);
                samlConfig.CertificateValidationMode = X509CertificateValidationMode.None;
                samlConfig.RevocationMode = X509RevocationMode.NoCheck;
            }
            else
            {
                throw new InvalidOperationException("IdPSsoDescriptor not loaded from metadata.");
            }
            return samlConfig;
        }
        
        /// <summary>
        /// Returns a string from the SAML cache.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public async Task<string?> RetrieveSamlCache(string key)
        {
            // auto-expire cache after 3 minutes on retrieval attempts
            var threshold = DateTime.UtcNow.AddMinutes(-3); 
            var toPurge = _context.SamlTokens.Where(e => e.DateCreated < threshold);
            _context.SamlTokens.RemoveRange(toPurge);
            await _context.SaveChangesAsync();
            var record = await _context.SamlTokens.FirstOrDefaultAsync(record => record.Key == key);
            return record?.Value;
        }
        
        /// <summary>
        /// Stores a key-value pair with a date with a SAML cache.
        /// </summary>
        /// <param name="key">The key to pair the token with in the SAML cache.</param>
        /// <param name="value">The token as a string.</param>
        public async Task AddToSamlCache(string key, string value)
        {
            _context.SamlTokens.Add(new SamlCache { Key = key, Value = value, DateCreated = DateTime.UtcNow });
            await _context.SaveChangesAsync();
        }
        
        /// <summary>
        /// Retrieves the decryption key from Azure Key Vault or the environment.
        /// </summary>
        /// <returns>decryption cert as an X509 certificate</returns>
        public async Task<X509Certificate2> GetDecryptionKey()
        {
            var launchMode = _configuration["LaunchMode"]; 
            
            try
            {
                string base64String;
                if (launchMode == "SaaS")
                {
                    // create an authenticator to utilize the Azure Identity NuGet package for vault access
                    var authenticator = new ClientSecretCredential("00000000-0000-0000-0000-000000000000",
                        Environment.GetEnvironmentVariable("ClientId")?.Trim(), 
                        Environment.GetEnvironmentVariable("ClientSecret")?.Trim());
                    
                    // create a key vault client to access the key vault
                    var keyVaultClient = new SecretClient(new Uri(Environment.GetEnvironmentVariable("VaultName")),
                        authenticator);
                    try
                    {
                        var signingCert = await keyVaultClient.GetSecretAsync("renlaren-saml-cert");
                        base64String = signingCert.Value.Value;
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        base64String = null;
                    }
                  
                }
                else
                {
                    base64String = Environment.GetEnvironmentVariable("SAMLDecryptionKey");
                }

                // return null if no secret was found
                if (String.IsNullOrEmpty(base64String))
                {
                    return null;
                }

                // convert the secret to bytes and attempt to load it as a certificate
                var certBytes = Convert.FromBase64String(base64String);
                return LoadCertificateFromBytes(certBytes);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }
        
        /// <summary>
        /// Converts the byte array to an x509 certificate.
        /// </summary>
        /// <param name="secretBytes"></param>
        /// <returns></returns>
        public X509Certificate2 LoadCertificateFromBytes(byte[] secretBytes)
        {
            var cert = new X509Certificate2(
                secretBytes, 
                "", 
                X509KeyStorageFlags.Exportable); // This flag is crucial
            return cert;
        }
        
        /// <summary>
        /// Creates a new RefreshTokenObject for the user with the matching id.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public async Task<RefreshTokenObject> GenerateNewRefreshTokenObjectFor(string userId)
        {
            var user = await _context.Users.FirstOrDefaultAsync(x => x.Id == userId);
            if (user == null) return null;
            
            // Resolve the refresh token timeout for this token
            var tenant = await _userSvc.GetTenantDetailsByUserName(user.UserName);

            // Generate a refresh token string then write it out as a RefreshTokenObject
            var refreshTokenString = GenerateRefreshTokenString();
            int refreshTokenDurationHours = tenant.RefreshTokenDuration == 0 ? 4 : tenant.RefreshTokenDuration;
            var newRefreshToken = new RefreshTokenObject
            {
                UserId = user.Id,
                RefreshTokenString = refreshTokenString,
                ExpiryDate = DateTime.UtcNow.AddHours(refreshTokenDurationHours) 
            };
            
            // Store the RefreshTokenObject in the database so it may be validated later
            _context.RefreshTokens.Add(newRefreshToken);
            await _context.SaveChangesAsync();

            // Do not include the underlying user object or any of its PII.
            newRefreshToken.User = null;
            return newRefreshToken;
        }

        /// <summary>
        /// Generate a new access token for the given user id (issued fresh, not expired).
        /// </summary>
        /// <param name="userId"></param>
        public async Task<AccessTokenObject> GenerateNewAccessTokenFor(string userId, string userName, int? durationInMinutes = null)
        {
            // because we are refreshing we need to recalc id and role claims
            var tenant = await _userSvc.GetTenantDetailsByUserName(userName);
            var duration = durationInMinutes ?? tenant.SessionLength;
            return await GenerateJwt(GenerateClaimsIdentity(userName, userId), userName, _jwtOptions, new JsonSerializerSettings { Formatting = Formatting.Indented }, duration);
        }
        
        /// <summary>
        /// Private method used to generate cryptographically secure refresh token strings.
        /// </summary>
        /// <returns></returns>
        static string GenerateRefreshTokenString()
        {
            var randomNumberGenerator = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomNumberGenerator);

                return Convert.ToBase64String(randomNumberGenerator)
                    .Replace("+", "-")
                    .Replace("/", "_")
                    .Replace("=", "");
            };
        }
        
        /// <summary>
        /// Handles the logic for JWT token refreshing. Returns a new access and refresh token if the token being refreshed is found to be valid.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<TokenResponseModel> TokenRefreshFor(TokenRefreshRequestModel request)
        {
            if (request == null)
            {
                return null;
            }
            var storedTokenObject = await _context.RefreshTokens
                .AsNoTracking()
                .Include(u => u.User)
                .FirstOrDefaultAsync(rt => rt.RefreshTokenString == request.RefreshToken);

            if (storedTokenObject == null)
            {
                return null;
            }

            if (storedTokenObject.ExpiryDate >= DateTime.UtcNow)
            {
                var tenant = await _userSvc.GetTenantDetailsByUserName(storedTokenObject.User.UserName);
                if (RefreshTokensAreEnabledFor(tenant) == false)
                {
                    return null;
                }
                
                await RemoveStoredToken(storedTokenObject);

                var newRefreshToken = await GenerateNewRefreshTokenObjectFor(storedTokenObject.User.Id);
                var newAccessToken = await GenerateNewAccessTokenFor(storedTokenObject.User.Id, storedTokenObject.User.UserName);

                return new TokenResponseModel
                {
                    RefreshToken = newRefreshToken,
                    AccessToken = newAccessToken
                };
            }
            else
            {
                await RemoveStoredToken(storedTokenObject);
                return null;
            }
        }
        
        /// <summary>
        /// Removes the given RefreshTokenObject from the database.
        /// </summary>
        /// <param name="storedTokenObject"></param>
        private async Task RemoveStoredToken(RefreshTokenObject storedTokenObject)
        {
            _context.RefreshTokens.Remove(storedTokenObject);
            await _context.SaveChangesAsync();
        }

        /// <summary>
        /// Determines if the refresh token feature is enabled for the given tenant.
        /// </summary>
        /// <param name="tenant"></param>
        public static bool RefreshTokensAreEnabledFor(tenants tenant)
        {
            return tenant.RefreshTokenDuration > 0;
        }

        /// <summary>
        /// Evaluates the given if concurrent sessions are exceeded for the tenant of the given user.
        /// </summary>
        /// <param name="currentUser"></param>
        /// <param name="tenant"></param>
        /// <returns></returns>
        public async Task<bool> AreConcurrentSessionsExceededFor(atlasUser currentUser, tenants tenant)
        {
            return
                tenant.ConcurrentSessionLimit > 0 &&
                await CurrentSessionCountFor(currentUser.Id) >= tenant.ConcurrentSessionLimit;
        }

        /// <summary>
        /// Uses refresh tokens to determine the number of total sessions. This is currently the only reliable way to determine the session count.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        private async Task<int> CurrentSessionCountFor(string userId)
        {
            var sessions = await _context.RefreshTokens
                .Where(rt => rt.UserId == userId && rt.ExpiryDate > DateTime.UtcNow)
                .CountAsync();
            return sessions;
        }
        
        /// <summary>
        /// Invalidates all refresh tokens for the given user id by removing them from the database.
        /// </summary>
        /// <param name="userId"></param>
        public async Task InvalidateRefreshTokensFor(string userId)
        {
            var parents = await _context.RefreshTokens
                .Where(x => x.UserId == userId)
                .ToListAsync();
            
           _context.RefreshTokens.RemoveRange(parents);
           await _context.SaveChangesAsync();
        }

        /// <summary>
        /// Returns an access token object with the token string.
        /// </summary>
        public async Task<AccessTokenObject> GenerateJwt(ClaimsIdentity identity, string userName,
            JWTIssuerOptions jwtOptions, JsonSerializerSettings serializerSettings, int intMinutes)
        {
            var response = new AccessTokenObject
            {
                Id = identity.Claims.Single(c => c.Type == "id").Value,
                AuthToken = await GenerateEncodedToken(userName, identity, intMinutes),
                ExpirationDateTime = intMinutes
            };
            return response;
        }

        /// <summary>
        /// Returns an access token object with the token string which is restricted to administrator privileges or tenant access.
        /// </summary>
        public async Task<string> GenerateSpecificJwt(ClaimsIdentity identity, string username, JsonSerializerSettings serializerSettings, int durationMinutes, bool isAdmin)
        {
            var id = identity.Claims.Single(c => c.Type == "id").Value;
            var encodedJwt = await GenerateSpecificEncodedToken(username, identity, durationMinutes, isAdmin);
            var response = new
            {
                id,
                authToken = encodedJwt,
                expirationDateTime = durationMinutes,
            };
            return JsonConvert.SerializeObject(response, serializerSettings);
        }

        /// <summary>
        /// Uses the provided ClaimsIdentity pulled from a JWT access token to generate a new JWT access token
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="identity"></param>
        /// <param name="intMinutes"></param>
        public async Task<String> GenerateEncodedToken(string userName, ClaimsIdentity identity, int intMinutes)
        {
            // load the roles for this user
            var user = await _context.Users
                .Include(t => t.UserRoles)
                .ThenInclude(t => t.Role)
                .Where(t => t.UserName == userName)
                .FirstOrDefaultAsync();

            if (user == null)
            {
                return null;
            }
            
            identity.AddClaims(await GetValidClaims(user));
            
            var jwt = new JwtSecurityToken(
                _jwtOptions.Issuer,
                _jwtOptions.Audience,
                identity.Claims,
                _jwtOptions.NotBefore,
                DateTime.UtcNow.AddMinutes(intMinutes),
                _jwtOptions.SigningCredentials);


            var encodedJwt = new JwtSecurityTokenHandler().WriteToken(jwt);

            return encodedJwt;
        }
        
        /// <summary>
        /// Uses the provided ClaimsIdentity pulled from a JWT access token to generate a new JWT access token.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="identity"></param>
        /// <param name="durationMinutes"></param>
        /// <param name="isAdmin"></param>
        public async Task<String> GenerateSpecificEncodedToken(string userName, ClaimsIdentity identity, int durationMinutes, bool isAdmin)
        {
            // load the roles for this user
            var user = await _context.Users
                .Include(t => t.UserRoles)
                .ThenInclude(t => t.Role)
                .Where(t => t.UserName == userName)
                .FirstOrDefaultAsync();

            if (user == null)
            {
                return null;
            }
            
            identity.AddClaims(await GetValidClaims(user));
            
            // Removes the Administrator role claim unless administrator privileges are requested
            if(isAdmin != true)
            {
                var adminClaim = identity.Claims.FirstOrDefault(c => c.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role" && c.Value == "Administrator");
                if (adminClaim != null)
                {
                    identity.RemoveClaim(adminClaim);
                }
            }
            
            var jwt = new JwtSecurityToken(
                _jwtOptions.Issuer,
                _jwtOptions.Audience,
                identity.Claims,
                _jwtOptions.NotBefore,
                DateTime.UtcNow.AddMinutes(durationMinutes),
                _jwtOptions.SigningCredentials);


            var encodedJwt = new JwtSecurityTokenHandler().WriteToken(jwt);

            return encodedJwt;
        }
        
        /// <summary>
        /// Gets all the claims available to the logged in user.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private async Task<List<Claim>> GetValidClaims(atlasUser user)
        {
            IdentityOptions options = new IdentityOptions();
            var claims = new List<Claim>
            {
                new Claim("sub", user.UserName),
                new Claim("jti", await _jwtOptions.JtiGenerator()),
                new Claim("iat", AuthService.ToUnixEpochDate(_jwtOptions.IssuedAt).ToString(), "http://www.w3.org/2001/XMLSchema#integer64"),
                new Claim(options.ClaimsIdentity.UserIdClaimType, user.Id),
                new Claim(options.ClaimsIdentity.UserNameClaimType, user.UserName),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarygroupsid", user.TenantId.ToString())
            };  

            var userClaims = await _userManager.GetClaimsAsync(user);

            var roles = await _userManager.GetRolesAsync(user);
            claims.AddRange(userClaims);
            foreach (var roleName in roles)
            {
                claims.Add(new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", roleName));
                var role = await _roleManager.FindByNameAsync(roleName);
                
                if(role != null)
                {
                    var roleClaims = await _roleManager.GetClaimsAsync(role);
                    foreach(Claim roleClaim in roleClaims)
                    {
                        claims.Add(roleClaim);
                    }
                }
            }
            return claims;
        }

        /// <summary>
        /// creates a claims identity object from the given username and id.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="id"></param>
        public ClaimsIdentity GenerateClaimsIdentity(string userName, string id)
        {
            return new ClaimsIdentity(new GenericIdentity(userName, "Token"), new[]
            {
                new Claim("id", id),
                new Claim("rol", "api_access")
            });
        }

        /// <summary>
        /// Returns the number of seconds from 1/1/70 as a long.
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        internal static long ToUnixEpochDate(DateTime date)
          => (long)Math.Round((date.ToUniversalTime() - new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero)).TotalSeconds);
    }
}
