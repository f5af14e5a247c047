/*
 * Runs a per-tenant SAML sign-on round trip. Login caches the tenant id under "samlTenant" plus a
 * client-chosen state. It then returns the identity provider redirect URL, with that state, the
 * request origin and the tenant id packed into the relay state. AssertionConsumerService recovers
 * the tenant from that state, validates the response, creates the user or session, caches the
 * token as JSON under the state and redirects to the configured domain. SamlSessionToken returns a
 * cached token looked up by the posted key.
 */
using Asp.Versioning;
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Atlas.Application.Models;
using System.Text;
using System.Security.Claims;
using ITfoxtec.Identity.Saml2;
using ITfoxtec.Identity.Saml2.MvcCore;
using ITfoxtec.Identity.Saml2.Schemas;
using Microsoft.Net.Http.Headers;
using Microsoft.Extensions.Options;
using Atlas.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Atlas.ResponseModels;
using OneOf.Types;

namespace Atlas.Controllers
{
    /// <summary>
    /// Provides methods for enabling SAML authentication in RenlaRen.
    /// </summary>
    [AllowAnonymous]
    [Route("/api/AuthSaml")]
    [ApiExplorerSettings(IgnoreApi = true)]
    public class AuthSamlController : Controller
    {
        /// <summary>
        /// Bound from options and used only by Logout; Login and the assertion handler load a
        /// per-tenant configuration through the auth service instead.
        /// </summary>
        private readonly Saml2Configuration _config;
        private readonly IAuthService _authService;
        public AuthSamlController(IOptions<Saml2Configuration> configAccessor, IAuthService authService)
        {
            this._config = configAccessor.Value;
            this._authService = authService;
        }

        /// <summary>
        /// Starts a SAML login for the tenant in the posted payload and returns the IdP redirect location.
        /// </summary>
        /// <param name="data">Payload holding the tenant id and the client's SAML state.</param>
        /// <returns></returns>
        [HttpPost]
        [Route("login")]
        public async Task<IActionResult> Login([FromBody] dynamic data)
        {
            // Any failure below, such as a non-numeric tenantId (int.Parse of "abc" throws), is
            // logged and turned into a 400 with a generic message.
            try
            {
                // Fields are read by name from the JObject; an absent field reads as null, and
                // calling ToString on it throws into the catch.
                var requestPayload = JObject.FromObject(data);

                int tenantId = int.Parse(requestPayload["tenantId"].ToString());

                Saml2Configuration samlConfig = await _authService.SamlConfigFor(tenantId);
                // The state "xyz" gives the key "samlTenantxyz"; the assertion handler gets only
                // the state back and needs this entry to find the tenant.
                await _authService.AddToSamlCache("samlTenant" + requestPayload["samlState"].ToString(), tenantId.ToString());

                var binding = new Saml2RedirectBinding();
                var requestState = new Dictionary<string, string> { { "samlState", requestPayload["samlState"].ToString() } };
                requestState.Add("requestHost", Request.Headers["Origin"]);
                requestState.Add("tenantId", tenantId.ToString());
                // The relay state travels to the IdP as a query-style string and returns in the
                // posted RelayState form field.
                binding.SetRelayStateQuery(requestState);
                // Bind turns a new AuthnRequest for the tenant configuration into a redirect URL;
                // only that URL is returned, wrapped in Success, so the client navigates itself.
                return Ok(new Success<string>(binding.Bind(new Saml2AuthnRequest(samlConfig)).RedirectLocation.ToString()));
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
                return BadRequest("An unknown error occurred while attempting to redirect to the SAML IdP. Please contact your system administrator if the issue persists.");
            }

        }

        [HttpPost]
        [Route("AssertionConsumerService")]
        public async Task<IActionResult> AssertionConsumerService([FromServices] ATLASDbContext context)
        {
            
            // Only RelayState is parsed at this point, before the response itself, to learn which
            // tenant configuration must process the response.
            var stateBinding = new Saml2PostBinding { RelayState = Request.Form["RelayState"] };
            stateBinding.GetRelayStateQuery().TryGetValue("samlState", out var pendingState);
            var tenantId = await _authService.RetrieveSamlCache("samlTenant" + pendingState);

            // Without a samlState entry the lookup key is just "samlTenant"; any cache miss ends
            // here with a 400.
            if(tenantId == null)
            {
                return BadRequest("An error occurred while attempting to retrieve the SAML configuration. Please contact your system administrator if the issue persists.");
            }

            Saml2Configuration samlConfig = await _authService.SamlConfigFor(Int32.Parse(tenantId));

            X509Certificate2 decryptionKey;

            //Extract SAML Assertion Encryption Key
            try
            {
                decryptionKey = await _authService.GetDecryptionKey();

                // The decryption certificates are replaced only when a key is available; with no
                // key the tenant configuration stays as loaded.
                if (decryptionKey != null)
                {
                    samlConfig.DecryptionCertificates = new List<X509Certificate2>(1)
                    {
                        decryptionKey
                    };
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return BadRequest("An error occurred while parsing the SAML Response.");
            }

            var binding = new Saml2PostBinding();
            var saml2AuthnResponse = new Saml2AuthnResponse(samlConfig);

            //Read SAML2 Assertion from IdPResponse
            try
            {
                // The response is read first so its status can be checked before Unbind processes
                // the assertion.
                binding.ReadSamlResponse(Request.ToGenericHttpRequest(true), saml2AuthnResponse);
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
                return BadRequest("An error occurred while attempting to read the SAML Response. Please contact your system administrator if the problem persists.");
            }
            if (saml2AuthnResponse.Status != Saml2StatusCodes.Success)
            {
                // This leaves the action as an exception rather than a 400 result.
                throw new AuthenticationException($"SAML Response status: {saml2AuthnResponse.Status}");
            }
            binding.Unbind(Request.ToGenericHttpRequest(false), saml2AuthnResponse);
            // Signs the user into the current HTTP context after passing the principal through
            // ClaimsTransform.Transform; the claims read below come from the returned principal.
            var claimsPrincipal = await saml2AuthnResponse.CreateSession(HttpContext, null, false, ClaimsTransform.Transform);

            var relayState = binding.GetRelayStateQuery();
            var userModel = new Registration();

            //Translate Payload to RenlaRen UserModel, RoleModel, AuthToken
            try
            {
                userModel.UserName = saml2AuthnResponse.NameId.Value;
                // First throws when a claim is missing, so an assertion without FirstName,
                // LastName or Email claims ends in the 400 below.
                userModel.FirstName = claimsPrincipal.Claims.First(c => c.Type == "FirstName").Value;
                userModel.LastName = claimsPrincipal.Claims.First(c => c.Type == "LastName").Value;
                userModel.TenantId = Int32.Parse(tenantId);
                userModel.Email = claimsPrincipal.Claims.First(c => c.Type == "Email").Value;
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
                return BadRequest("An error occurred while attempting map the SAML assertion properties to the RenlaRen user. Please contact your system administrator if the issue persists.");
            }

            try
            {
                TokenResponseModel token = await _authService.CreateUserAndOrSession(userModel);

                //Cache the token under the SAML state and redirect back to the SPA
                byte[] usernameBytes = Encoding.UTF8.GetBytes(saml2AuthnResponse.NameId.Value);
                // The name id is Base64-encoded for the redirect query, e.g. "ab" becomes "YWI=".
                string usernameKey = Convert.ToBase64String(usernameBytes);
                string samlState = relayState["samlState"];

                // The target is the Domain of the first Config row, not the requestHost from relay
                // state; with no row it is null, and the redirect is just "?samlSession=" plus the
                // key.
                var requestHost = await context.Config.AsNoTracking().Select(x => x.Domain).FirstOrDefaultAsync();
                await _authService.AddToSamlCache(samlState, JsonConvert.SerializeObject(token));
                return Redirect(requestHost + "?samlSession=" + usernameKey);
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
                return BadRequest("An error occurred while attempting to create a RenlaRen user or session from your SAML login:" 
                    + e.Message
                    + "Click here to return the RenlaRen application: "
                    + relayState["requestHost"]);
            }
            
        }

        /// <summary>
        /// No HTTP method attribute is applied, so this route answers any method.
        /// </summary>
        [Route("token")]
        public async Task<IActionResult> SamlSessionToken()
        {
            using (StreamReader reader = new StreamReader(Request.Body, Encoding.UTF8))
            {
                // The whole body is read as a UTF-8 string and used verbatim as the cache key.
                var usernameBytes = await reader.ReadToEndAsync();
                var cacheEntry = await _authService.RetrieveSamlCache(usernameBytes);
                // A hit is deserialized back into a TokenResponseModel; a miss returns 401 with an
                // Error wrapper.
                if(cacheEntry != null)
                {
                    var result = JsonConvert.DeserializeObject<TokenResponseModel>(cacheEntry);
                    return Ok(result);
                }
                return Unauthorized(new Error<string>("No valid SAML token could be retrieved."));
                
            }
        }

        [HttpPost("Logout")]
        [ValidateAntiForgeryToken]
        public async Task<IActionResult> Logout()
        {
            if (!User.Identity.IsAuthenticated)
            {
                return Redirect(Url.Content("~/"));
            }
            var binding = new Saml2PostBinding();
            // DeleteSession ends the local session of the current user, and the action then
            // redirects to the application root, as the unauthenticated branch does.
            var saml2LogoutRequest = await new Saml2LogoutRequest(_config, User).DeleteSession(HttpContext);
            return Redirect("~/");
        }
    }

    public static class ClaimsTransform
    {

        public static ClaimsPrincipal Transform(ClaimsPrincipal incomingPrincipal)
        {
            if(!incomingPrincipal.Identity.IsAuthenticated)
            {
                return incomingPrincipal;
            }

            return CreateClaimsPrincipal(incomingPrincipal);

        }

        /// <summary>
        /// Copies every incoming claim into a new identity that keeps the authentication type and
        /// bootstrap context, takes its name from NameIdentifier and its roles from Role claims;
        /// the cast requires a ClaimsIdentity.
        /// </summary>
        private static ClaimsPrincipal CreateClaimsPrincipal(ClaimsPrincipal incomingPrincipal)
        {
            var claims = new List<Claim>();
            claims.AddRange(incomingPrincipal.Claims);

            return new ClaimsPrincipal(
                new ClaimsIdentity(
                    claims,
                    incomingPrincipal.Identity.AuthenticationType,
                    ClaimTypes.NameIdentifier,
                    ClaimTypes.Role)
                {
                    BootstrapContext = ((ClaimsIdentity)incomingPrincipal.Identity).BootstrapContext
                });
        }


        /// <summary>
        /// Lazily yields the name id, name id format and session index claims; an item is null when
        /// the principal lacks that claim.
        /// </summary>
        private static IEnumerable<Claim> GetSaml2LogoutClaims(ClaimsPrincipal principal)
        {
            yield return GetClaim(principal, "http://schemas.itfoxtec.com/ws/2014/02/identity/claims/saml2nameid");
            yield return GetClaim(principal, "http://schemas.itfoxtec.com/ws/2014/02/identity/claims/saml2nameidformat");
            yield return GetClaim(principal, "http://schemas.itfoxtec.com/ws/2014/02/identity/claims/saml2sessionindex");
        }

        private static Claim GetClaim(ClaimsPrincipal principal, string claimType)
        {
            return ((ClaimsIdentity)principal.Identity).Claims.FirstOrDefault(c => c.Type == claimType);
        }

        private static string GetClaimValue(ClaimsPrincipal principal, string claimType)
        {
            var claim = GetClaim(principal, claimType);
            if (claim == null)
            {
                return null;
            }

            return claim.Value;
        }


        /// <summary>
        /// Fills every name field and the email from the identity name, sets tenant 1, and takes
        /// each role from a claim's ValueType.
        /// </summary>
        public static Registration CreateRenlaRenUser(ClaimsPrincipal incomingPrincipal)
        {

            var user = new Registration();

            user.FirstName = incomingPrincipal.Identity.Name;
            user.LastName = incomingPrincipal.Identity.Name;
            user.Email = incomingPrincipal.Identity.Name;
            user.TenantId = 1;
            user.UserName = incomingPrincipal.Identity.Name;
            user.Roles = incomingPrincipal.Claims.Select(x => x.ValueType).ToArray();

            return user;
        }
    }
}
