using atlas.Helpers;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace atlas.Controllers
{
    [Route("/api/sso")]
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public class SSOController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly Atlas.Application.Interfaces.IAuthService _authService;

        public SSOController(ATLASDbContext context, Atlas.Application.Interfaces.IAuthService authService)
        {
            this.context = context;
            _authService = authService; 

        }

        /// <summary>
        /// Create a new Azure AD SSO user if not found in the database. If the SSO User is found in the system, we still create the session and return JWToken.  
        /// </summary>
        /// <param name="model">The UPN object of the authenticating User.</param>
        /// <returns>
        /// Success response string including the encrypted serialized token.
        /// Error message to the API caller. 
        /// </returns>
        [HttpPost]
        [Route("adlogin")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> CreateAzureADSSOUser([FromBody] Registration model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
               var encToken = await _authService.CreateUserAndOrSession(model);
               
               return new OkObjectResult(encToken);
            }
            catch (System.Security.Authentication.AuthenticationException nex)
            {
                return Unauthorized(nex.Message);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }

        }
        /// <summary>
        /// Get a collection of the system SSOs and related information.
        /// </summary>
        /// <param name="coreSettings">Contains the encryption and/or decryption keys. </param>
        /// <returns> A collection of basic SSO information for the configured tenant. </returns>
        [HttpGet]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> GetTenantListWithSSO([FromServices] IOptions<Atlas.Launcher.CoreSettings> coreSettings)
        {
            var enc = new Encryptor(coreSettings.Value);
            var o = await context.Tenants.AsNoTracking()
                .Where(x => x.bADSSO == true)
                .Select(x => new
                {
                    x.Name,
                    x.Id,
                    ad_client_id = enc.Decrypt(x.adClientId),
                    ad_authority = enc.Decrypt(x.adAuthority),
                    ad_redirect_uri = x.adRedirectUri,
                })
                .ToListAsync();
            if (o == null)
            {
                return NotFound();
            }
            return Ok(o);
        }
    }
}
