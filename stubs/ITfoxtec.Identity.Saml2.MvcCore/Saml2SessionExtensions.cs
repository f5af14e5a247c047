// Stand-in for ITfoxtec.Identity.Saml2.MvcCore (not served): the session calls AuthSamlController makes. A
// validated SAML response signs its (transformed) identity in under the SAML 2.0 authentication scheme
// (Saml2Constants.AuthenticationScheme, a cookie scheme the host registers); logout signs it out again.
using System.Security.Claims;
using ITfoxtec.Identity.Saml2.Schemas;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;

namespace ITfoxtec.Identity.Saml2.MvcCore;

public static class Saml2SessionExtensions
{
    public static async Task<ClaimsPrincipal> CreateSession(this Saml2AuthnResponse response, HttpContext httpContext,
        TimeSpan? lifetime = null, bool isPersistent = false, Func<ClaimsPrincipal, ClaimsPrincipal> claimsTransform = null)
    {
        var principal = new ClaimsPrincipal(response.ClaimsIdentity);
        if (claimsTransform != null)
            principal = claimsTransform(principal);
        await httpContext.SignInAsync(Saml2Constants.AuthenticationScheme, principal, new AuthenticationProperties
        {
            IsPersistent = isPersistent,
            AllowRefresh = false,
            ExpiresUtc = lifetime.HasValue ? DateTimeOffset.UtcNow.Add(lifetime.Value) : response.SecurityTokenValidTo
        });
        return principal;
    }

    public static async Task<Saml2LogoutRequest> DeleteSession(this Saml2LogoutRequest request, HttpContext httpContext)
    {
        await httpContext.SignOutAsync(Saml2Constants.AuthenticationScheme);
        return request;
    }
}
