using Microsoft.IdentityModel.Tokens;

namespace atlas.Models;

/// <summary>
/// The settings of the tokens the API issues (section "JWTIssuerOptions": Issuer and Audience;
/// the signing credentials are set at start from the JWT secret key).
/// </summary>
public class JWTIssuerOptions
{
    /// <summary>The "iss" claim: who issued the token.</summary>
    public string Issuer { get; set; }

    /// <summary>The "aud" claim: who the token is for.</summary>
    public string Audience { get; set; }

    /// <summary>The "nbf" claim: the token is not valid before this time (now).</summary>
    public DateTime NotBefore => DateTime.UtcNow;

    /// <summary>The "iat" claim: when the token was issued (now).</summary>
    public DateTime IssuedAt => DateTime.UtcNow;

    /// <summary>How long a token is valid when no other length is given.</summary>
    public TimeSpan ValidFor { get; set; } = TimeSpan.FromMinutes(120);

    /// <summary>The "exp" claim: the end of the default validity.</summary>
    public DateTime Expiration => IssuedAt.Add(ValidFor);

    /// <summary>Gives each token its own "jti" id.</summary>
    public Func<Task<string>> JtiGenerator => () => Task.FromResult(Guid.NewGuid().ToString());

    /// <summary>The key and algorithm tokens are signed with.</summary>
    public SigningCredentials SigningCredentials { get; set; }
}
