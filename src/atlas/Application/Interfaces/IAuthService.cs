/*
 * Declares sign-in and token handling: creating users or sessions, tenant SAML configuration and a
 * key-value SAML cache, and the decryption certificate. It also covers issuing and refreshing
 * access and refresh tokens, revoking a user's refresh tokens, and checking concurrent sessions
 * against a tenant.
 */
using Atlas.ResponseModels;
using atlas.Models;
using Atlas.Application.Models;
using ITfoxtec.Identity.Saml2;
using Newtonsoft.Json;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;

namespace Atlas.Application.Interfaces;

public interface IAuthService
{
    Task<TokenResponseModel> CreateUserAndOrSession(atlas.Models.Registration model);
    Task<Saml2Configuration> SamlConfigFor(int tenantId);
    Task<string> RetrieveSamlCache(string key);
    Task AddToSamlCache(string key, string value);
    Task<X509Certificate2> GetDecryptionKey();
    Task<RefreshTokenObject> GenerateNewRefreshTokenObjectFor(string userId);
    /// <summary>
    /// The duration is optional; passing null leaves the lifetime to the implementation.
    /// </summary>
    Task<AccessTokenObject> GenerateNewAccessTokenFor(string userId, string userName, int? durationInMinutes = null);
    Task<TokenResponseModel> TokenRefreshFor(TokenRefreshRequestModel request);
    Task InvalidateRefreshTokensFor(string userId);
    Task<bool> AreConcurrentSessionsExceededFor(atlasUser currentUser, tenants tenant);

    /// <summary>
    /// Unlike the overloads below, the issuer options and JSON settings are passed in by the
    /// caller.
    /// </summary>
    Task<AccessTokenObject> GenerateJwt(ClaimsIdentity identity, string userName, JWTIssuerOptions jwtOptions, JsonSerializerSettings serializerSettings, int intMinutes);
    Task<string> GenerateEncodedToken(string userName, ClaimsIdentity identity, int intMinutes);
    Task<string> GenerateSpecificEncodedToken(string userName, ClaimsIdentity identity, int durationMinutes,
        bool isAdmin);
    /// <summary>
    /// Synchronous; builds an identity from a user name and id for the token methods above.
    /// </summary>
    ClaimsIdentity GenerateClaimsIdentity(string userName, string id);
    Task<string> GenerateSpecificJwt(ClaimsIdentity identity, string username, JsonSerializerSettings serializerSettings,
        int durationMinutes, bool isAdmin);
}
