using Asp.Versioning;
using Atlas.Logging;
using atlas.Models;
using Atlas.Application.Entities;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Atlas.Launcher;
using atlas.Helpers;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;


namespace atlas.Controllers
{
    /// <summary>
    /// This is the API for user based authentication
    /// </summary>
    [ApiController]
    [Route("/api/authentication")]
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    public class AuthenticationController : Controller
    {
        private readonly UserManager<atlasUser> _userManager;
        private readonly JWTIssuerOptions _jwtOptions;
        private readonly ATLASDbContext _context;

        private readonly Atlas.ServiceContracts.IUserService _userSvc;
        private readonly Atlas.ServiceContracts.IMultiFactorAuthenticationService _mfaSvc;
        private readonly ILogger<AuthenticationController> _logger;
        private readonly ISyslogLogger<AuthenticationController> _syslogLogger;
        
        private readonly Atlas.Application.Interfaces.IAccountsService _accountsService;
        private readonly Atlas.Application.Interfaces.IEmailService _emailService;
        private readonly Atlas.Application.Interfaces.IAuthService _authService;
        private const string InvalidCredentialsMessage = "{Username} invalid credentials. Unable to login";
        private const string GlobalAdminUsername = "admin";

        /// <summary>
        /// This is the constructor for the class
        /// </summary>
        /// <param name="userManager"></param>
        /// <param name="jwtOptions"></param>
        /// <param name="context"></param>
        /// <param name="userSvc"></param>
        /// <param name="mfaSvc"></param>
        /// <param name="logger"></param>
        public AuthenticationController(
            UserManager<atlasUser> userManager,
            IOptions<JWTIssuerOptions> jwtOptions,
            ATLASDbContext context,
            Atlas.ServiceContracts.IUserService userSvc,
            Atlas.ServiceContracts.IMultiFactorAuthenticationService mfaSvc,
            ILogger<AuthenticationController> logger,
            ISyslogLogger<AuthenticationController> syslogFactory,
            Atlas.Application.Interfaces.IEmailService emailService,
            Atlas.Application.Interfaces.IAuthService authService,
            Atlas.Application.Interfaces.IAccountsService accountsService)
        
        {
            _userManager = userManager;
            _jwtOptions = jwtOptions.Value;
            _context = context;
            _userSvc = userSvc;
            _mfaSvc = mfaSvc;
            _logger = logger;
            _syslogLogger = syslogFactory;
            _emailService = emailService;
            _authService = authService;
            _accountsService = accountsService;
        }

        private string SanitizeUserName(string username)
        {
            return Regex.Replace(username, @"[<>%;'""&]", string.Empty, RegexOptions.None, TimeSpan.FromMilliseconds(100));
        }
        private void LogErrorMessage(string logMsg,bool toConsole=true)
        {
            if(toConsole)
            {
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " " + logMsg);
            }
            _logger.LogError(logMsg);
            _syslogLogger.Error(logMsg);
        }
        private void LogInformationMessage(string logMsg,bool toConsole=true)
        {
            if (toConsole)
            {
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " " + logMsg);
            }
            _logger.LogInformation(logMsg);
            _syslogLogger.Information(logMsg);
        }

        /// <summary>
        /// Asynchornously logs into local control source depending on varied various types of AttributeRouting
        /// </summary>
        /// <param name="c">A valid Credential Object</param>
        /// <returns>An IAction result</returns>
        /// <remarks>This is a POST request where a body containing the Credential object should be passed as JSON</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [HttpPost("login")]
        [Obsolete("Version 1 of this endpoint is obsolete. Use version 2.0 instead.")]
        [MapToApiVersion("1.0")]
        public async Task<IActionResult> LoginLocalAccountV1([FromServices] IOptions<CoreSettings> coreSettings, [FromBody] Atlas.Domain.Entities.Credential c)
        {
            // v1 is obsolete. Use v2.0 instead.
            Response.Headers.TryAdd("Warning", "299 - \"Deprecated: This endpoint is obsolete. Use version 2.0 instead.\"");

            var user = _context.AtlasUser.SingleOrDefault(x => x.UserName == c.Username);
            string sanitizedUserName = SanitizeUserName(c.Username);
            if (user == null)
            {
                LogErrorMessage("WARNING - Username does not exist: " + sanitizedUserName + " during login",true);
                return BadRequest("Unable to login with this credential");
            }

            if (!user.Activated)
            {
                LogErrorMessage("WARNING - Attempt to login with deactivated account: " + sanitizedUserName,true);
                return BadRequest("Unable to login with this credential");
            }

            if (user.LockoutEnd > DateTime.UtcNow)
            {
                LogErrorMessage("SECURITY - Account is locked out: " + sanitizedUserName,true);
                return BadRequest("Unable to login with this credential");
            }

            var isSuccessful = await AuthenticateLocally(user, c.Password);

            if (!isSuccessful)
            {
                LogErrorMessage(InvalidCredentialsMessage.Replace("{Username}", user.UserName), toConsole: false);
                return Unauthorized();
            }

            var tenant = await _context.Tenants.Where(x => x.Id == user.TenantId).FirstOrDefaultAsync();

            if (tenant != null)
            {
                bool bConcurrentSessionsExceeded = (user.UserName != GlobalAdminUsername) &&
                    await _authService.AreConcurrentSessionsExceededFor(user, tenant);
                if (bConcurrentSessionsExceeded)
                {
                    LogErrorMessage("Concurrent session limit exceeded for " + user.UserName + ". Unable to login.", toConsole: false);
                    return BadRequest("Concurrent Session Limit reached. Please log out of other sessions, or ask an administrator to end all current sessions.");
                }

                if (tenant.ForceMultiFactor)
                {
                    var validMFA = string.Empty;
                    var enc = new Encryptor(coreSettings.Value);
                    validMFA = enc.Decrypt(user.AuthenticatorKey);
                    if (!_mfaSvc.ValidateTwoFactorPin(validMFA, c.MFAToken))
                    {
                        LogErrorMessage("SECURITY - Invalid MFA token provided for : " + sanitizedUserName + " during login",true);
                        return BadRequest("Unable to login with this credential");
                    }
                }

                user.LastLogin = DateTime.UtcNow;

                DateTime? lastUpdated = user.LastPasswordChange ?? user.DateCreated;

                if (tenant.RotationFrequency > 0)
                {
                    if (lastUpdated.Value.AddDays(tenant.RotationFrequency) < DateTime.UtcNow)
                    {
                        user.PasswordExpirationDate = DateTime.UtcNow;
                    }
                }

                _context.AtlasUser.Update(user);
                await _context.SaveChangesAsync();

                var login = new UserLogins
                {
                    UserId = user.Id,
                    TenantsId = user.TenantId ?? 0,
                    LoginDate = DateTime.UtcNow
                };
                _context.UserLogins.Add(login);
                await _context.SaveChangesAsync();

                var result = await _authService.GenerateNewAccessTokenFor(user.Id, user.UserName);

                //Next Generate the credential result to return to the client ...
                var userCredential = new { accessToken = result.Id, authToken = result.AuthToken, expiresIn = result.ExpirationDateTime };

                        return new OkObjectResult(userCredential);
            }
            else
                return BadRequest("No tenant found for this user.");
        }

        /// <summary>
        /// Asynchronously logs into local control source depending on varied various types of AttributeRouting
        /// </summary>
        /// <param name="c">A valid Credential Object</param>
        /// <returns>An IAction result</returns>
        /// <remarks>This is a POST request where a body containing the Credential object should be passed as JSON</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [HttpPost("login")]
        [MapToApiVersion("2.0")]
        public async Task<IActionResult> LoginLocalAccountV2([FromServices] IOptions<CoreSettings> coreSettings, [FromBody] Atlas.Domain.Entities.Credential c)
        {
            if(!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var user = _context.AtlasUser.SingleOrDefault(x => x.UserName == c.Username);
            string sanitizedUserName = SanitizeUserName(c.Username);
            if (user == null)
            {
                LogErrorMessage(sanitizedUserName + " does not exists. Unable to login.", toConsole: false);
                return Forbid();
            }

            if (!user.Activated)
            {
                LogErrorMessage(sanitizedUserName + " account is deactivated. Unable to login.", toConsole: false);
                return Forbid();
            }

            if (user.LockoutEnd > DateTime.UtcNow)
            {
                LogErrorMessage(sanitizedUserName + " account is locked out. Unable to login.", toConsole: false);
                return Forbid();
            }

            var isSuccessful = await AuthenticateLocally(user, c.Password);

            if (!isSuccessful)
            {
                LogErrorMessage(InvalidCredentialsMessage.Replace("{Username}", user.UserName), toConsole: false);
                return Unauthorized();
            }

            var tenant = await _context.Tenants.Where(x => x.Id == user.TenantId).FirstOrDefaultAsync();

            if (tenant != null)
            {
                if(user.UserName != GlobalAdminUsername && await _authService.AreConcurrentSessionsExceededFor(user, tenant))
                {
                    LogErrorMessage("Concurrent session limit exceeded for " + user.UserName + ". Unable to login.",toConsole:false);
                    return BadRequest("Concurrent Session Limit reached. Please log out of other sessions, or ask an administrator to end all current sessions.");
                }

                if (tenant.ForceMultiFactor)
                {
                    var validMFA = string.Empty;
                    var enc = new Encryptor(coreSettings.Value);
                    validMFA = enc.Decrypt(user.AuthenticatorKey);
                    if (!_mfaSvc.ValidateTwoFactorPin(validMFA, c.MFAToken))
                    {
                        LogErrorMessage(sanitizedUserName + " provided a bad MFA token. Unable to login.", toConsole: false);
                        return Forbid();
                    }
                }

                user.LastLogin = DateTime.UtcNow;

                DateTime? lastUpdated = user.LastPasswordChange ?? user.DateCreated;

                bool passwordExpired = tenant.RotationFrequency > 0 && lastUpdated.Value.AddDays(tenant.RotationFrequency) < DateTime.UtcNow;

                if (user.UserName != GlobalAdminUsername & passwordExpired)
                {
                    user.PasswordExpirationDate = DateTime.UtcNow;
                }
                else
                {
                    user.PasswordExpirationDate = null;
                }

                _context.AtlasUser.Update(user);
                await _context.SaveChangesAsync();

                var login = new UserLogins
                {
                    UserId = user.Id,
                    TenantsId = user.TenantId ?? 0,
                    LoginDate = DateTime.UtcNow
                };
                _context.UserLogins.Add(login);
                await _context.SaveChangesAsync();

                Atlas.ResponseModels.TokenResponseModel response;
                if (passwordExpired)
                {
                    response = new Atlas.ResponseModels.TokenResponseModel
                    {
                        AccessToken = await _authService.GenerateNewAccessTokenFor(user.Id, user.UserName, 1),
                        RefreshToken = null
                    };
                }
                else
                {
                    //Generate an AccessTokenobject to return to the client ...
                    response = new Atlas.ResponseModels.TokenResponseModel
                    {
                        AccessToken = await _authService.GenerateNewAccessTokenFor(user.Id, user.UserName),
                        RefreshToken = Atlas.Application.Services.AuthService.RefreshTokensAreEnabledFor(tenant)
                            ? await _authService.GenerateNewRefreshTokenObjectFor(user.Id)
                            : null
                    };
                }
                return new OkObjectResult(response);
            }
            else
                return BadRequest("No tenant found for this user.");
        }

        /// <summary>
        /// This action determins if the default password is being used
        /// </summary>
        /// <param name="c">The credential object passed as the clien request body</param>
        /// <returns>ActionResult containing a bool or a string</returns>
        /// <response code="200">Success</response>
        /// <response code="400">Unauthorized for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost("defaultCheck")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public ActionResult DefaultCheck([FromBody] Atlas.Domain.Entities.Credential c)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (c.Password == "<default-password>")
            {
                return Ok(true);
            }
            else
            {
                return Ok(false);
            }
        }

        /// <summary>
        /// This action handles logging the user out
        /// </summary>
        /// <param name="userId">The string id related to the user to be logged out. Defaults to the requester.</param>
        /// <returns>An ActionResult that contains either a View or a redirect </returns>
        [Microsoft.AspNetCore.Mvc.HttpPost("logout/{userId?}")]
        [AllowAnonymous]
        public async Task<IActionResult> LogoutUser(string userId = null)
        {
            if (string.IsNullOrEmpty(userId))
            {
                var id = User.Claims.FirstOrDefault(x => x.Type == "id");
                if (id == null) return BadRequest();

                var claimId = id.Value;
                await _authService.InvalidateRefreshTokensFor(claimId);
                return Ok();
            }

            var currentUser = await _context.AtlasUser.Where(r => r.UserName == User.Identity.Name).FirstOrDefaultAsync();

            var isSuperUser = await _userManager.IsInRoleAsync(currentUser, "Administrator");
            var isAdministrator = User.Claims.Any(claim => claim.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/role" && claim.Value == "Administrator");
            if (isSuperUser || isAdministrator)
            {
                await _authService.InvalidateRefreshTokensFor(userId);

                LogInformationMessage(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + currentUser.UserName + " logged out",toConsole: false);
                return Ok();
            }

            return BadRequest();
        }

        /// <summary>
        /// This action aggregates an action for generating a Multifactor Token
        /// </summary>
        /// <param name="c">A credential object or null, that will be used for generating multifactor Token</param>
        /// <returns>ActionResult indicating whether the access token was sent by email</returns>
        /// <remarks>While this action is in this controller, the appearance of this dialogue is done in the view to ensure proper UI behavior</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">Bad Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost("generateQRCode")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> GenerateQrCode([FromServices] IOptions<CoreSettings> coreSettings, [FromBody] Atlas.Domain.Entities.Credential c)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var user = await _userSvc.GetUserByUserName(c.Username);
            var tenant = await _userSvc.GetTenantDetailsByUserName(c.Username);

            if (user != null)
            {
                // Generate a new token for the user
                var token = _userSvc.GenerateAccessToken();
                user.AccessToken = token;
                user.TokenExpiration = DateTime.UtcNow.AddHours(1);

                _context.AtlasUser.Update(user);
                _context.SaveChanges();

                var email = new Email
                {
                    To = user.Email,
                    From = tenant.ReplyEmail,
                    EmailSenderId = user.Id,
                    Subject = "RenlaRen Multi-Factor Authentication (MFA) Setup for Google Authenticator",
                    Body = "Your RenlaRen instance has enabled MFA which requires you to set up Google Authenticator.  You must scan a QR code to setup Google Authenticator on your mobile device.  If you do not have Google Authenticator, please download it from the Apple App Store or Google Play Store.  Once you have setup Google Authenticator, use your access token to unlock your QR code in the RenlaRen application to complete the MFA setup.  If you have any questions, please contact your RenlaRen administrator.<br /><br />Thank you,<br />RenlaRen Support Team<br /><br />This is an automated message.  Please do not reply to this email.<br /><br />",
                };

                // Add download links for the App Store and Play Store
                email.Body += "<a href=\"https://apps.apple.com/us/app/google-authenticator/id388497605\" target=\"_blank\">Download Google Authenticator for iOS</a><br/>";
                email.Body += "<a href=\"https://play.google.com/store/apps/details?id=com.google.android.apps.authenticator2&hl=en_US&gl=US&pli=1\" target=\"_blank\">Download Google Authenticator for Android</a><br/><br/>";
                email.Body += "Access Token: " + token + "<br /><br />";

                // Send the email with the new access token
                var result = await _emailService.Send(email, User.Identity.Name);

                if (result == "Email sent successfully.")
                {
                    string sanitizedUserName = SanitizeUserName(c.Username);
                    LogInformationMessage(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " Login QR code sent to: " + sanitizedUserName + " by " + User.Identity?.Name,toConsole: true);
                    return Ok(true);
                }
                else
                {
                    return StatusCode(500, "ERROR: Could not send QR access token via email.");
                }
            }

            return BadRequest("User not found");
        }

        /// <summary>
        /// This action returns the decryted access token to allow with ease of use with MultifactorCode generation
        /// </summary>
        /// <param name="c">The credential object (a custom JSON object that contains username, password, tenantname and multifactortoken, but in this circumstance would have a accesstoken)</param>
        /// <returns>ActionResult where user has access token of decrypted Server Specific Multifactor Secret</returns>
        /// <remarks>When actually used by the Client, the action will be called before the MultifactorBasedAuthenticationToken is generated</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost("getMyAccessToken")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> GetMyAccessToken([FromServices] IOptions<CoreSettings> coreSettings, [FromBody] Atlas.Domain.Entities.Credential c)
        {
            var user = await _userSvc.GetUserByUserName(c.Username);
            var tenant = await _userSvc.GetTenantDetailsByUserName(c.Username);
            string sanitizedUserName = SanitizeUserName(c.Username);
            var enc = new Encryptor(coreSettings.Value);

            if (user == null)
            {
                return BadRequest("Could not generate access code");
            }

            if (c.AccessToken == user.AccessToken && user.TokenExpiration > DateTime.UtcNow)
            {
                try
                {
                    if (user.AuthenticatorKey == null)
                    {
                        // Generate a new authenticator key for the user and encrypt it
                        user.AuthenticatorKey = _userSvc.GenerateSecretKey(32);
                        user.AuthenticatorKey = enc.Encrypt(user.AuthenticatorKey);

                        _context.AtlasUser.Update(user);
                        _context.SaveChanges();
                    }

                    var secretKey = enc.Decrypt(user.AuthenticatorKey);
                    var qrCodeUri = _mfaSvc.GenerateQrCodeUri(user.UserName, secretKey, tenant.MfaPrefix);
                    c.QrCode = qrCodeUri;

                     LogInformationMessage(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " MFA Access Token generated for: " + sanitizedUserName + " by " + User.Identity?.Name,true);

                    return Ok(c);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex.Message);
                    LogErrorMessage(sanitizedUserName + " provided an invalid access token",true);
                    return BadRequest("Could not generate access code");
                }
            }
            else
            {
                if (c.AccessToken != user.AccessToken)
                    LogErrorMessage("- SECURITY: " + sanitizedUserName + " provided an invalid access token: " + User.Identity?.Name,true);
                else if (user.TokenExpiration < DateTime.UtcNow)
                    LogErrorMessage("- SECURITY: " + sanitizedUserName + " provided an expired access token: " + User.Identity?.Name,true);
                return BadRequest("Could not generate access code");
            }
        }

        /// <summary>
        /// This actions handles changing the user password
        /// </summary>
        /// <param name="c">The Credential object that is required along with new password</param>
        /// <returns>ActionResult that contains View, Redirection or ObjectResult of type OK or BadRequest</returns>
        /// <remarks>This action is made for traditional access. Review the Client API for a better alternative</remarks>
        /// <response code="200">Success</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize]
        [Microsoft.AspNetCore.Mvc.HttpPost("changePassword")]
        [Obsolete("Use v2.0 of the ChangePassword endpoint.")]
        [MapToApiVersion("1.0")]
        public async Task<IActionResult> ChangePasswordV1([FromBody] Atlas.Domain.Entities.Credential c)
        {
            // v1 is obsolete. Use v2.0 instead.
            Response.Headers.TryAdd("Warning", "299 - \"Deprecated: This endpoint is obsolete. Use version 2.0 instead.\"");

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var user = await _context.AtlasUser
                .Where(r => r.UserName == c.Username).FirstOrDefaultAsync();

            // LDAP and SSO users cannot change their password within RenlaRen
            string sanitizedUserName = _accountsService.SanitizeUsername(c.Username);
            if (user == null || user.UserName != User.Identity?.Name)
            {
                _logger.LogError("Attempted to change password for an invalid user");
                return BadRequest("Invalid request");
            }
            else if (user.ldapUser)
            {
                _logger.LogError(sanitizedUserName + " is an AD/LDAP user. Unable to change password.");
                return BadRequest("Invalid request");
            }
            else if (user.ssoUser)
            {
                _logger.LogError(sanitizedUserName + " is an SSO user. Unable to change password.");
                return BadRequest("Invalid request");
            }
            else if(c.OldPassword == c.Password)
            {
                _logger.LogError(sanitizedUserName + " used an invalid password (old password = new password). Unable to change password.");
                return BadRequest("Invalid request");
            }

            string passwordHash = _accountsService.GetPasswordHash(c.Password);
            bool bIsPasswordReused = await _accountsService.IsPasswordReused(user.Id, sanitizedUserName, passwordHash);
            if (bIsPasswordReused)
            {
                return BadRequest("Invalid request");
            }

            var changeResult = await _userManager.ChangePasswordAsync(user, c.OldPassword, c.Password);

            if (!changeResult.Succeeded)
            {
                _logger.LogError(sanitizedUserName + " was unable to change password. Something went wrong.");
                changeResult.Errors.ToList().ForEach(x => _logger.LogError(x.Description));
                return BadRequest("Invalid request");
            }

            var isSuccessful = await AuthenticateLocally(user, c.Password);

            if (!isSuccessful)
            {
                _logger.LogError(InvalidCredentialsMessage, user.UserName);
                return Unauthorized();
            }

            user.LastPasswordChange = DateTime.UtcNow;

            _context.AtlasUser.Update(user);
            await _context.SaveChangesAsync();

            var passwordHistoryObject = new PasswordHistory
            {
                UserId = user.Id,
                DateCreated = DateTime.UtcNow,
                PasswordHash = passwordHash,
                TenantsId = user.TenantId
            };

            _context.PasswordHistories.Add(passwordHistoryObject);
            await _context.SaveChangesAsync();

            _logger.LogInformation(sanitizedUserName + " changed their password successfully.");

            //Next Generate the credential result to return to the Client ...
            var result = await _authService.GenerateNewAccessTokenFor(user.Id, user.UserName);
            var userCredential = new { accessToken = result.Id, authToken = result.AuthToken, expiresIn = result.ExpirationDateTime };

            return new OkObjectResult(userCredential);
        }

        /// <summary>
        /// This actions handles changing the user password
        /// </summary>
        /// <param name="c">The Credential object that is required along with new password</param>
        /// <returns>ActionResult that contains View, Redirection or ObjectResult of type OK or BadRequest</returns>
        /// <remarks>This action is made for traditional access. Review the Client API for a better alternative</remarks>
        /// <response code="200">Success</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize]
        [Microsoft.AspNetCore.Mvc.HttpPost("changePassword")]
        [MapToApiVersion("2.0")]
        public async Task<IActionResult> ChangePasswordV2([FromBody] Atlas.Domain.Entities.Credential c)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var user = await _context.AtlasUser
                .Where(r => r.UserName == c.Username).FirstOrDefaultAsync();

            // LDAP and SSO users cannot change their password within RenlaRen
            string sanitizedUserName = SanitizeUserName(c.Username);
            if (user == null || user.UserName != User.Identity?.Name)
            {
                return NotFound();
            }
            else if (user.ldapUser)
            {
                LogErrorMessage(sanitizedUserName + " is an AD/LDAP user. Unable to change password.",toConsole:false);
                return BadRequest("Invalid request");
            }
            else if (user.ssoUser)
            {
                LogErrorMessage(sanitizedUserName + " is an SSO user. Unable to change password.",toConsole:false);
                return BadRequest("Invalid request");
            }
            else if (c.OldPassword == c.Password)
            {
                LogErrorMessage("- SECURITY: " + sanitizedUserName + " provided an invalid password, unable to change password: " + User.Identity?.Name,true);
                return BadRequest("Invalid request");
            }

            // Create a SHA256 hash of the new password
            SHA256 sha256 = SHA256.Create();
            var hash = "";

            try
            {
                byte[] passwordBytes = Encoding.UTF8.GetBytes(c.Password);
                byte[] hashBytes = sha256.ComputeHash(passwordBytes);

                StringBuilder builder = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    builder.Append(b.ToString("X2"));
                }

                hash = builder.ToString();

                // Get all password hashes associated with the user
                var prevPassword = await _context.PasswordHistories
                        .Where(x => x.UserId == user.Id && x.PasswordHash == hash)
                        .FirstOrDefaultAsync();

                // If the password hash matches a previous password, return an error
                if (prevPassword != null)
                {
                    LogErrorMessage("- SECURITY: " + sanitizedUserName + " attempted to reuse an old password: " + User.Identity?.Name,true);
                    return BadRequest("Invalid request");
                }

                var changeResult = await _userManager.ChangePasswordAsync(user, c.OldPassword, c.Password);

                if (!changeResult.Succeeded)
                {
                    LogErrorMessage(sanitizedUserName + " was unable to change password. Something went wrong.",toConsole: false);
                    changeResult.Errors.ToList().ForEach(x => _logger.LogError(x.Description));
                    return BadRequest("Invalid request");
                }

                var isSuccessful = await AuthenticateLocally(user, c.Password);

                if (!isSuccessful)
                {
                    LogErrorMessage(InvalidCredentialsMessage.Replace("{Username}", user.UserName),toConsole: false);
                    return Unauthorized();
                }

                user.LastPasswordChange = DateTime.UtcNow;
                user.LastLogin = DateTime.UtcNow;
                user.PasswordExpirationDate = null;

                await _userManager.ResetAccessFailedCountAsync(user);
                await _userManager.SetLockoutEndDateAsync(user, DateTimeOffset.MinValue);

                _context.AtlasUser.Update(user);
                await _context.SaveChangesAsync();

                var passwordHistoryObject = new PasswordHistory
                {
                    UserId = user.Id,
                    DateCreated = DateTime.UtcNow,
                    PasswordHash = hash,
                    TenantsId = user.TenantId
                };

                // Save the password hash
                _context.PasswordHistories.Add(passwordHistoryObject);
                await _context.SaveChangesAsync();
                LogInformationMessage(sanitizedUserName + " changed their password successfully.",toConsole: false);

                //Generate an AccessTokenobject to return to the client ...
                var accessToken = await _authService.GenerateNewAccessTokenFor(user.Id, user.UserName);
                var refreshToken = await _authService.GenerateNewRefreshTokenObjectFor(user.Id);
                var response = new Atlas.ResponseModels.TokenResponseModel { AccessToken = accessToken, RefreshToken = refreshToken };
                return new OkObjectResult(response);
            }
            finally
            {
                sha256?.Dispose();
            }
        }

        /// <summary>
        /// This actions handles changing the user password
        /// </summary>
        /// <param name="c">The Credential object that is required along with new password</param>
        /// <returns>ActionResult that contains View, Redirection or ObjectResult of type OK or BadRequest</returns>
        /// <remarks>This action is made for traditional access. Review the Client API for a better alternative</remarks>
        /// <response code="200">Success</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Microsoft.AspNetCore.Mvc.HttpPost("adminPasswordReset")]
        public async Task<IActionResult> ChangePasswordAsAdmin([FromBody] Atlas.Domain.Entities.Credential creds, [FromServices] RequestContext requestContext)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var query = _context.AtlasUser.Where(r => r.UserName == creds.Username).AsQueryable();
            if (requestContext.UserName != GlobalAdminUsername)
            {
                var currentUserTenant = requestContext.TenantId;
                query = query.Where(r => r.TenantId == currentUserTenant);
            }
            
            var userToUpdate = await query.FirstOrDefaultAsync();

            if (userToUpdate == null)
            {
                return NotFound();
            }
            else if (userToUpdate.ldapUser)
            {
                return BadRequest("AD/LDAP users cannot have their passwords changed within RenlaRen.");
            }
            else if (userToUpdate.ssoUser)
            {
                return BadRequest("SSO users cannot have their passwords changed within RenlaRen.");
            }

            // Ensure that the new password is not a reused one
            string sanitizedUserName = _accountsService.SanitizeUsername(creds.Username);
            string passwordHash = _accountsService.GetPasswordHash(creds.Password);
            bool bIsPasswordReused = await _accountsService.IsPasswordReused(userToUpdate.Id, sanitizedUserName, passwordHash);
            if (bIsPasswordReused)
            {
                return BadRequest("Invalid request");
            }

            var token = await _userManager.GeneratePasswordResetTokenAsync(userToUpdate);
            var changeResult = await _userManager.ResetPasswordAsync(userToUpdate, token, creds.Password);

            if (!changeResult.Succeeded)
            {
                return BadRequest("Could not change the password");
            }

            userToUpdate.LastPasswordChange = DateTime.UtcNow;

            _context.AtlasUser.Update(userToUpdate);
            await _context.SaveChangesAsync();

            var passwordHistoryObject = new PasswordHistory
            {
                UserId = userToUpdate.Id,
                DateCreated = DateTime.UtcNow,
                PasswordHash = passwordHash,
                TenantsId = userToUpdate.TenantId
            };

            _context.PasswordHistories.Add(passwordHistoryObject);
            await _context.SaveChangesAsync();

            LogInformationMessage("- SECURITY: " + creds.Username + " password was manually changed by an Administrator: " + User.Identity?.Name,true);
            return Ok(creds);
        }

        /// <summary>
        /// This action handles an initial confirmation of activation of user
        /// </summary>
        /// <param name="act">A custom object containing UI values for activation including: user id, old password, new password and confirmation of new password</param>
        /// <returns>ActionResult that contains View, Redirection or ObjectResult of type OK or BadRequest</returns>
        /// <remarks>This action is made for traditional access. Review the Client API for a better alternative</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost("confirmation")]
        [MapToApiVersion("1.0")]
        [Obsolete]
        public async Task<IActionResult> ConfirmationV1([FromBody] Atlas.Domain.Entities.Activation act)
        {
            // v1 is obsolete. Use v2.0 instead.
            Response.Headers.TryAdd("Warning", "299 - \"Deprecated: This endpoint is obsolete. Use version 2.0 instead.\"");

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var user = await _context.AtlasUser
                .Where(r => r.Id == act.UserId).FirstOrDefaultAsync();

            if (user == null)
            {
                return NotFound();
            }

            var changeResult = await _userManager.ChangePasswordAsync(user, act.OldPassword, act.Password);

            if (!changeResult.Succeeded)
            {
                return BadRequest("Could not change the password");
            }

            var isSuccessful = await AuthenticateLocally(user, act.Password);

            if (!isSuccessful)
            {
                _logger.LogError(InvalidCredentialsMessage, user.UserName);
                return Unauthorized();
            }

            user.Activated = true;

            _context.AtlasUser.Update(user);
            await _context.SaveChangesAsync();

            //Generate an AccessTokenobject to return to the client ...
            var result = await _authService.GenerateNewAccessTokenFor(user.Id, user.UserName);

            //Next Generate the credential result to return to the Client ...
            var userCredential = new { accessToken = result.Id, authToken = result.AuthToken, expiresIn = result.ExpirationDateTime };

            return new OkObjectResult(userCredential);
        }

        /// <summary>
        /// This action handles an initial confirmation of activation of user
        /// </summary>
        /// <param name="act">A custom object containing UI values for activation including: user id, old password, new password and confirmation of new password</param>
        /// <returns>ActionResult that contains View, Redirection or ObjectResult of type OK or BadRequest</returns>
        /// <remarks>This action is made for traditional access. Review the Client API for a better alternative</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost("confirmation")]
        [MapToApiVersion("2.0")]
        public async Task<IActionResult> ConfirmationV2([FromBody] Atlas.Domain.Entities.Activation act)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var user = await _context.AtlasUser
                .Where(r => r.Id == act.UserId).FirstOrDefaultAsync();

            if (user == null)
            {
                return NotFound();
            }

            var changeResult = await _userManager.ChangePasswordAsync(user, act.OldPassword, act.Password);

            if (!changeResult.Succeeded)
            {
                return BadRequest("Could not change the password");
            }

            var isSuccessful = await AuthenticateLocally(user, act.Password);

            if (!isSuccessful)
            {
                LogErrorMessage(InvalidCredentialsMessage.Replace("{Username}", user.UserName), toConsole:false);
                return Unauthorized();
            }

            user.Activated = true;

            _context.AtlasUser.Update(user);
            await _context.SaveChangesAsync();

            return Ok();
        }

        /// <summary>
        /// This action supports the unlocking of a locked account
        /// </summary>
        /// <param name="strUser">The string id of the user to unlock</param>
        /// <returns>Asynchronous Task containing ClaimsIdentity</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Microsoft.AspNetCore.Mvc.HttpGet("unlockAccount/{strUser}")]
        public async Task<ClaimsIdentity> UnlockAccount(string strUser)
        {
            if (string.IsNullOrEmpty(strUser))
            {
                return await Task.FromResult<ClaimsIdentity>(null);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var user = await _context.AtlasUser
                .Where(r => r.Id == strUser && r.TenantId == tenantId).FirstOrDefaultAsync();

            if (user == null)
            {
                LogErrorMessage("User does not exist. Unable to unlock account.",toConsole: false);
                return await Task.FromResult<ClaimsIdentity>(null);
            }

            IdentityResult? result = await _userManager.ResetAccessFailedCountAsync(user);

            user.LockoutEnd = default(DateTimeOffset?);
            user.AccessFailedCount = 0;

            _context.AtlasUser.Update(user);
            await _context.SaveChangesAsync();

            LogInformationMessage("- SECURITY: " + user.UserName + " account unlocked by: " + User.Identity?.Name,true);

            return await Task.FromResult(_authService.GenerateClaimsIdentity(user.UserName, user.Id));
        }

        /// <summary>
        /// This action receives the userId as JSON
        /// </summary>
        /// <param name="strUserName">The string username of the user</param>
        /// <returns>Asynchronous Task containing string</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize]
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [Microsoft.AspNetCore.Mvc.Route("getID/{strUserName}")]
        public async Task<string> GetID(string strUserName)
        {
            var id = "";
            var user = await _userManager.FindByNameAsync(strUserName);
            if (user != null)
            {
                 id = user.Id;
            }           

            return id;
        }

        /// <summary>
        /// This action supports the determining the appearance of the login page
        /// </summary>
        /// <param name="strUserName">The string username of the user</param>
        /// <returns>Object Result of login configurations</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [Microsoft.AspNetCore.Mvc.Route("loginConfig/{strUserName}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<object> LoginConfig(string strUserName)
        {
            bool bLDAP = false;
            bool bSSO = false;
            bool userValid = false;
            string tenantName = "";
            int tenantId = 0;
            string loginBanner = "";
            bool mfa = false;

            var user = await _userManager.FindByNameAsync(strUserName);
            if (user != null)
            {
                userValid = true;
                bLDAP = user.ldapUser;
                bSSO = user.ssoUser;

                var tenant = await _context.Tenants.Where(x => x.Id == user.TenantId).FirstOrDefaultAsync();
                if (tenant != null)
                {
                    tenantName = tenant.Name;
                    tenantId = tenant.Id;
                    loginBanner = tenant.LoginBanner;
                    mfa = tenant.ForceMultiFactor;
                }
            }

            return new { userValid = userValid, bLDAP = bLDAP, bSSO = bSSO, config = new {tenantName = tenantName, tenantId = tenantId, loginBanner = loginBanner, mfa = mfa} };
        }

        /// <summary>
        /// This action checks a username and password and builds the claims identity for the user
        /// </summary>
        /// <param name="userName">The string username</param>
        /// <param name="password">The sting password / in some applications this could be the access token</param>
        /// <returns>The ClaimsIdentity of the user, or null when the credentials are not valid</returns>
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Obsolete("This method is deprecated and will be removed in the future versions.")]
        private async Task<ClaimsIdentity> GetClaimsIdentity(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                return null;

            var user = _context.AtlasUser.SingleOrDefault(x => x.UserName == userName);

            if (user == null)
            {
                _logger.LogError("{username} does not exist. Unable to login.", userName);
                return null;
            }

            if (!user.Activated)
            {
                _logger.LogError("{username} is deactivated and tried to login. Unable to login.", userName);
                return null;
            }

            var isSuccessful = await AuthenticateLocally(user, password);

            if (!isSuccessful)
            {
                _logger.LogError(InvalidCredentialsMessage, user.UserName);
                return null;
            }

            return _authService.GenerateClaimsIdentity(userName, user.Id);
        }

        /// <summary>
        /// This action allows for discerning whether or not the user has been authenticated by using the passed Username and Password
        /// </summary>
        /// <param name="user">The atlasUser that is used for verification purposes, using Username, UserId and Password</param>
        /// <param name="password">The strng password that is checked for the user</param>
        /// <returns>A bolean value</returns>
        private async Task<bool> AuthenticateLocally(atlasUser user, string password)
        {
            var isSuccessful = await _userManager.CheckPasswordAsync(user, password);

            if (isSuccessful)
            {
                await _userManager.ResetAccessFailedCountAsync(user);

                LogInformationMessage(user.UserName + " logged in successfully.",toConsole: true);

                return true;
            }

            await _userManager.AccessFailedAsync(user);
            LogErrorMessage($"{user.UserName} used an invalid password. Unable to login. {user.AccessFailedCount} total failed logins",toConsole :true);


            return false;
        }

        /// <summary>
        /// This action checks whether the passed token can be read, is not expired and was signed by this API
        /// </summary>
        /// <param name="strToken">The string token to check.</param>
        /// <returns>A result indicating valid or not valid</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpGet]
        [Obsolete("This method is deprecated and will be removed in the future versions. Use POST method instead.")]
        [Microsoft.AspNetCore.Mvc.Route("validateToken/{strToken}")]
        public IActionResult ValidateToken(string strToken, [FromServices] Atlas.ServiceContracts.IAuthorizationService authorizationService)
        {
            if (string.IsNullOrEmpty(strToken))
            {
                return BadRequest("Please provide a token to validate.");
            }

            if (strToken.Contains("Bearer"))
            {
                strToken = strToken.Replace("Bearer ", "");
            }

            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            JwtSecurityToken jsonToken;
            try
            {
                jsonToken = handler.ReadJwtToken(strToken);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                return BadRequest("Invalid token.\n");
            }


            if(jsonToken.ValidTo <= DateTime.UtcNow)
            {
                return BadRequest("Token is expired.");
            }

            if (!authorizationService.IsValidToken(strToken))
            {
                return BadRequest("Invalid token.\n");
            }

            return Ok("Token is valid.");
        }


        /// <summary>
        /// This action allows verification of the token value through an explicit check and not through middleware
        /// </summary>
        /// <param name="token">The string token that is verified against the JwtSecurityTokenHandler' HTTPPost Action for JWT</param>
        /// <returns>Action containing Result of BadRequest or Ok indicating string token validation</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost("validateToken")]
        public ActionResult<string> ValidateTokenV2([FromBody] Atlas.Domain.Entities.Token token, [FromServices] Atlas.ServiceContracts.IAuthorizationService authorizationService)
        {
            if (string.IsNullOrEmpty(token.AccessToken))
            {
                return BadRequest("Please provide a token to validate.");
            }

            if (token.AccessToken.Contains("Bearer"))
            {
                token.AccessToken = token.AccessToken.Replace("Bearer ", "");
            }

            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            JwtSecurityToken jsonToken;
            try
            {
                jsonToken = handler.ReadJwtToken(token.AccessToken);
            }
            catch (Exception ex)
            {
                return BadRequest("Invalid token.\n " + ex.Message);
            }

            if (jsonToken.ValidTo <= DateTime.UtcNow)
            {
                return BadRequest("Token is expired.");
            }

            if (!authorizationService.IsValidToken(token.AccessToken))
            {
                return BadRequest("Invalid token.");
            }

            return Ok("Token is valid.");
        }


        /// <summary>
        /// This action attempts to refresh an active access token when present
        /// </summary>
        /// <param name="request"> The request object containing the refresh token and the access token. This will be validated to determine if it is viable to be used as a basis for refresh.</param>
        /// <returns>An updated access token</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="404">Not Found for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("refresh-token")]
        [AllowAnonymous]
        public async Task<IActionResult> RefreshToken([FromBody] Atlas.Application.Models.TokenRefreshRequestModel request)
        {
            if(!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var result = await _authService.TokenRefreshFor(request);
            if (result != null)
            {
                return Ok(result);
            }
            else
            {
                return BadRequest("Unable to refresh token.");
            }
        }

       


        /// <summary>
        /// This action services the request for communicating back the ADB2C after the AAD SSO CIAM experience is completed
        /// </summary>
        /// <param name="model"> The model containing required data for user creation based on the AAD SSO provider response data</param>
        /// <returns>Access Token and Refresh Token for the logged in user</returns>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="404">Not Found for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Microsoft.AspNetCore.Mvc.HttpPost]
        [Microsoft.AspNetCore.Mvc.Route("oauth-login")]
        [ApiExplorerSettings(IgnoreApi =  true)]
        public async Task<IActionResult> CreateAzureADSSOUser([FromBody] Registration model)
        {
            if(!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                //  Attempt to create a new user or get an existing user

                // Process the token
                var response = await _authService.CreateUserAndOrSession(model);
                return new OkObjectResult(response);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// Gets and returns the OAuth Tenant Configurations.
        /// </summary>
        /// <returns></returns>
        [Microsoft.AspNetCore.Mvc.HttpGet("getOauthTenantConfigs")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> GetOauthTenantConfigs([FromServices] IOptions<CoreSettings> coreSettings)
        {
            if(!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            Encryptor enc = new(coreSettings.Value);

            // Get all tenants that have BADSSO
            var badsso = await _context.Tenants.AsNoTracking().Where(x => x.bADSSO).Select(x => new
            {
                x.Name,
                x.Id,
                adClientId = enc.Decrypt(x.adClientId),
                adAuthority = enc.Decrypt(x.adAuthority),
                x.adRedirectUri
            }).ToListAsync();

            return Ok(badsso);
        }

        /// <summary>
        /// Returns a list of access control logs for the current user within a given page.
        /// </summary>
        /// <param name="intPage"></param>
        /// <param name="intSize"></param>
        /// <returns></returns>
        [Authorize]
        [Microsoft.AspNetCore.Mvc.HttpGet("myAccessLogs/{intPage}/{intSize}")]
        public async Task<object> MyAccessLogs(int intPage, int intSize)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var user = await _userSvc.GetUserByUserName(User.Identity.Name);

            // Getting the logins by user and tenant
            var logins = await _context.UserLogins
                .Where(r => r.UserId == user.Id && r.TenantsId == tenantId)
                .OrderByDescending(x => x.LoginDate)
                .Skip((intPage - 1) * intSize)
                .Take(intSize)
                .Select(x => new { x.Id, x.LoginDate })
                .ToListAsync();

            // Getting the count of logins by user
            int intCount = await _context.UserLogins.Where(r => r.UserId == user.Id).CountAsync();

            return new {logins, intCount};
        }

        /// <summary>
        /// This Action returns the accesslogs of a user for ATLAS (MSSQL Table)
        /// </summary>
        /// <param name="strUser">The string id of the user</param>
        /// <param name="intPage">The int number of the page</param>
        /// <param name="intSize">The number of records per page</param>
        /// <returns>An Object Result of records for the log</returns>
        /// <remarks>Modeled JSON Request Body</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize(Roles = "Administrator")]
        [Microsoft.AspNetCore.Mvc.HttpGet("accessLogs/{strUser}/{intPage}/{intSize}")]
        public async Task<object> AccessLogs(string strUser, int intPage, int intSize)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var logins = await _context.UserLogins
                .Where(r => r.UserId == strUser && r.TenantsId == tenantId)
                .OrderByDescending(x => x.LoginDate)
                .Skip((intPage - 1) * intSize)
                .Take(intSize)
                .Select(x => new { x.Id, x.LoginDate })
                .ToListAsync();

            int intCount = await _context.UserLogins.Where(r => r.UserId == strUser).CountAsync();

            return new { logins, intCount };
        }

        /// <summary>
        /// This Action returns the monthly access logs count for all users
        /// </summary>
        /// <param name="intMonth">The month of the year to retrieve the logs</param>
        /// <param name="intYear">The year to retrieve the logs</param>
        /// <returns>An Object Result of records for the log that includes each username and the count of their logins per month.</returns>
        /// <remarks>Modeled JSON Request Body</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize(Roles = "Administrator")]
        [Microsoft.AspNetCore.Mvc.HttpGet("monthlyAccessLogs/{intMonth}/{intYear}")]
        public async Task<object> MonthlyAccessLogs(int intMonth, int intYear)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var users = await _context.UserLogins
                .Where(ul => ul.TenantsId == tenantId && ul.LoginDate.Month == intMonth && ul.LoginDate.Year == intYear)
                .GroupBy(ul => ul.UserId)
                .OrderByDescending(ulGroup => ulGroup.Count())
                .Select(ulGroup => new { UserId = ulGroup.Key, Count = ulGroup.Count() })
                .ToListAsync();

            return users;
        }

        /// <summary>
        /// This Action returns the periodic access logs count for all users
        /// </summary>
        /// <param name="dtStart">The date of the year to retrieve the logs</param>
        /// <param name="dtEnd">The date of the year to retrieve the logs</param>
        /// <returns>An Object Result of records for the log that includes each username and the count of their logins per between the startdate and end date. </returns>
        /// <remarks>Modeled JSON Request Body</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize(Roles = "Administrator")]
        [Microsoft.AspNetCore.Mvc.HttpGet("periodicAccessLogs/{dtStart}/{dtEnd}")]
        public async Task<object> PeriodicAccessLogs(DateTime dtStart, DateTime dtEnd)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var users = await _context.UserLogins
                .Where(ul => ul.TenantsId == tenantId && ul.LoginDate >= dtStart && ul.LoginDate <= dtEnd)
                .GroupBy(ul => ul.UserId)
                .OrderByDescending(ulGroup => ulGroup.Count())
                .Select(ulGroup => new { UserId = ulGroup.Key, Count = ulGroup.Count() })
                .ToListAsync();

            return users;
        }

        /// <summary>
        /// This Action returns the daily (past 24 hours) access logs count for all users
        /// </summary>
        /// <returns>An Object Result of records for the log that includes each username and the count of their logins per in the past 24 hours. </returns>
        /// <remarks>Modeled JSON Request Body</remarks>
        /// <response code="200">Success</response>
        /// <response code="400">BadRequest for Request</response>
        /// <response code="401">Unauthorized for Request</response>
        /// <response code="403">Forbidden for Request</response>
        /// <response code="404">NotFound for Request</response>
        /// <response code="500">Internal Server Error</response>
        [Authorize(Roles = "Administrator")]
        [Microsoft.AspNetCore.Mvc.HttpGet("dailyAccessLogs")]
        public async Task<object> DailyAccessLogs()
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            DateTime daily = DateTime.UtcNow.AddHours(-24);

            var users = await _context.UserLogins
                .Where(ul => ul.TenantsId == tenantId && ul.LoginDate >= daily)
                .GroupBy(ul => ul.UserId)
                .OrderByDescending(ulGroup => ulGroup.Count())
                .Select(ulGroup => new { UserId = ulGroup.Key, Count = ulGroup.Count() })
                .ToListAsync();

            return users;
        }

    }
}
