/*
 * Serves the /api/accounts endpoints that create, update, activate and look up user accounts. It
 * also handles role links, password and access-token resets, avatars and each user's dashboard
 * widget layout. Most handlers turn the signed-in name into a tenant id through the user service
 * and limit their queries to that tenant; GlobalAdmin callers or the literal user name "admin" may
 * target another tenant on some routes. Writes go either through the Identity UserManager (create,
 * update, password, lockout) or straight through the EF Core context (role rows, flags, avatars,
 * widgets). After user or role changes, handlers call RefreshUserCache for "Users-Tenant-{id}" and
 * RefreshUserTenantCache for "User-Tenants". GetAll and GetAllTenantsUsers read the tenant key
 * from the memory cache first, so their results only show a change after that refresh.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Security.Principal;
using System.Text.RegularExpressions;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RequestModels;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.FileSystemGlobbing.Internal;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every response from this controller asks clients and proxies not to store it and to cache it
    /// for zero seconds. Actions without their own route template answer directly at /api/accounts.
    /// </summary>
    [Route("/api/accounts")]
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public class AccountsController : Controller
    {
        /// <summary>
        /// Handlers use this context directly for Users, UserRoles, Roles, Organizations, Delegates
        /// and QuestionnaireInstances, so many writes skip UserManager.
        /// </summary>
        private readonly ATLASDbContext _atlasDbContext;
        private readonly UserManager<atlasUser> _userManager;
        private readonly IMapper _mapper;
        private readonly IUserService _userService;
        /// <summary>
        /// Holds per-tenant lists of UserViewModel under "Users-Tenant-{tenantId}" keys. This
        /// controller only reads from it; the entries are filled by the user service's
        /// RefreshUserCache.
        /// </summary>
        private readonly IMemoryCache _memoryCache;
        private readonly ILogger<AccountsController> _logger;
        private readonly IEmailService _emailService;
        /// <summary>
        /// Taken as a concrete class rather than an interface, so it must be registered under this
        /// exact type. Here it is used only to validate e-mail addresses during questionnaire
        /// self-registration.
        /// </summary>
        private readonly QuestionnaireService _questionnaireService;
        private readonly IAccountsService _accountsService;
        /// <summary>
        /// ResetPassword returns this same text for every refusal (reserved name, unknown, LDAP,
        /// SSO or inactive account), so the caller cannot tell which check failed.
        /// </summary>
        private const string CouldNotResetPassword = "Could not reset the password.";
        /// <summary>
        /// An upload is accepted only when the lower-cased extension of its file name equals one of
        /// these exactly. "me.PNG" passes as ".png", while "me.jpeg" or a name with no extension is
        /// rejected.
        /// </summary>
        private readonly string[] _permittedAvatarExtensions = { ".jpg", ".png" };

        /// <summary>
        /// All collaborators come from dependency injection and are stored as given; nothing is
        /// called during construction.
        /// </summary>
        public AccountsController(UserManager<atlasUser> userManager, ATLASDbContext atlasDbContext, IMapper mapper, IUserService userService,
            IMemoryCache memoryCache, ILogger<AccountsController> logger, IEmailService emailService, QuestionnaireService questionnaireService, IAccountsService accountsService)
        {
            _atlasDbContext = atlasDbContext;
            _userManager = userManager;
            _mapper = mapper;
            _userService = userService;
            _memoryCache = memoryCache;
            _logger = logger;
            _emailService = emailService;
            _questionnaireService = questionnaireService;
            _accountsService = accountsService;
        }

        /// <summary>
        /// Only GlobalAdmin callers reach this action, and it is hidden from API explorer output.
        /// The route carries the target tenant and the role id to link to the new user.
        /// </summary>
        [HttpPost("createAdmin/{intTenant}/{strRoleId}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "GlobalAdmin")]
        public async Task<IActionResult> CreateAdmin(int intTenant, string strRoleId, [FromBody] Registration model, CancellationToken cancellationToken)
        {
            // Applies the Registration model's data-annotation checks before any work is done.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            // Zero and negative tenant ids are refused, so only tenant 1 and up can receive an
            // admin.
            if (intTenant <= 0)
                return StatusCode(400, "ERROR: Tenant ID must be greater than or equal to zero.");
            // The account is built straight from the body with Activated true, theme "default" and
            // LastLogin null. Unlike CreateUser, it sets no access token or token expiry.
            atlasUser user = new() { TenantId = intTenant, UserName = model.UserName, FirstName = model.FirstName, LastName = model.LastName, Email = model.Email, WorkPhone = model.WorkPhone, MobilePhone = model.MobilePhone, Address = model.Address, Company = model.Company, JobTitle = model.JobTitle, PictureURL = model.PictureURL, EmailNotifications = model.EmailNotifications, OrgId = model.OrgId, ExternalId = model.ExternalId, DateCreated = DateTime.UtcNow, LastLogin = null, ReadOnly = model.ReadOnly, ThemeMode = "default", Activated = true };
            // CreateAsync hashes the password and runs Identity's user and password validators.
            // Failure details go only to the log; the client gets a fixed message.
            var rs = await _userManager.CreateAsync(user, model.Password);
            if (!rs.Succeeded)
            {
                foreach (var e in rs.Errors)
                    _logger.LogError(e.Description);
                return BadRequest("Could not create the user.");
            }
            // Reloads the stored row untracked by user name to get its Id and TenantId. The
            // null-forgiving operator relies on the create above having succeeded.
            var u = await _atlasDbContext.Users.AsNoTracking().Where(x => x.UserName == user.UserName).FirstOrDefaultAsync(cancellationToken);
            await _userService.RefreshUserCache("Users-Tenant-" + u!.TenantId, Convert.ToInt32(u.TenantId), cancellationToken);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            // The role is linked by adding the join row directly with the given role id, with no
            // lookup by role name.
            atlasUserRole ur = new() { RoleId = strRoleId, UserId = u.Id };
            _atlasDbContext.UserRoles.Add(ur);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            // Writes a console audit line with UTC date, time, target and caller; the other
            // handlers repeat this pattern.
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Admin user created: " + u.UserName + " by " + User.Identity?.Name);
            return Ok(_mapper.Map<UserViewModel>(u));
        }

        /// <summary>
        /// GlobalAdmin or Administrator callers create one user. The caller's tenant is used unless
        /// the body names another.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        public async Task<IActionResult> CreateUser([FromBody] Registration model, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            // A name that already exists is refused here with a generic message; the existing name
            // is written to the log.
            var check = await (_atlasDbContext.Users).Where(x => x.UserName == model.UserName).FirstOrDefaultAsync(cancellationToken);
            if (check != null)
            {
                _logger.LogError(model.UserName + " already exists. Unable to create user.");
                return BadRequest("Unable to create user.");
            }

            var user = new atlasUser();
            // A TenantId of 0 means "use the caller's tenant". An Administrator in tenant 7
            // posting 0 creates the user in tenant 7, while posting 12 creates it in tenant 12.
            if (model.TenantId == 0)
                model.TenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            var strError = "";
            // The same lookup at the top already returned for existing names, so this normally
            // takes the else branch, which checks the required text fields.
            var u = await _atlasDbContext.Users.Where(x => x.UserName == model.UserName).FirstOrDefaultAsync(cancellationToken);
            if (u != null)
            {
                strError += "Username already exists, please select another user name. ";
            }
            else
            {
                // Trim is called on each field, so whitespace-only input such as "  " counts as
                // blank. A null field throws instead of adding a message.
                if (string.IsNullOrEmpty(model.UserName.Trim())) strError += "Username cannot be blank. ";
                if (string.IsNullOrEmpty(model.FirstName.Trim())) strError += "First Name cannot be blank. ";
                if (string.IsNullOrEmpty(model.LastName.Trim())) strError += "Last Name cannot be blank. ";
                if (string.IsNullOrEmpty(model.Email.Trim())) strError += "Email cannot be blank. ";
            }
            // All collected messages are returned together in one 400, for example "First Name
            // cannot be blank. Email cannot be blank. ".
            if (strError != "")
                return BadRequest(strError);
            user.UserName = model.UserName;
            user.FirstName = model.FirstName;
            user.LastName = model.LastName;
            user.Email = model.Email;
            user.WorkPhone = model.WorkPhone;
            user.MobilePhone = model.MobilePhone;
            user.Company = model.Company;
            user.Address = model.Address;
            user.JobTitle = model.JobTitle;
            user.PictureURL = model.PictureURL;
            user.EmailNotifications = model.EmailNotifications;
            user.OrgId = model.OrgId;
            user.TenantId = model.TenantId;
            user.ExternalId = model.ExternalId;
            user.DateCreated = DateTime.UtcNow;
            user.LastLogin = null;
            user.ReadOnly = model.ReadOnly;
            user.ThemeMode = "default";
            // New users get an API access token valid for one hour from creation; ResetAccessToken
            // issues a fresh one with the same lifetime.
            user.AccessToken = _userService.GenerateAccessToken();
            user.TokenExpiration = DateTime.UtcNow.AddHours(1);
            user.Activated = true;

            // Identity's validators run here as well, so a password or e-mail rule set up in
            // Identity can still fail after the checks above passed.
            var result = await _userManager.CreateAsync(user, model.Password);
            if (!result.Succeeded)
            {
                foreach (var e in result.Errors)
                    _logger.LogError(e.Description);
                return BadRequest("Could not create the user.");
            }
            // Reloads the saved row untracked, so the welcome e-mail and the response use the
            // stored Id and values.
            u = await _atlasDbContext.Users.AsNoTracking().Where(x => x.UserName == user.UserName).FirstOrDefaultAsync(cancellationToken);
            // A failure to send the welcome e-mail is only logged. By this point the user already
            // exists, and the request still succeeds.
            try
            {
                await _accountsService.SendNewUserEmail(model, u!.Id);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error sending new user email: " + ex.Message);
            }
            // Both caches are rebuilt so the tenant's cached user list includes the new account.
            await _userService.RefreshUserCache("Users-Tenant-" + u!.TenantId, Convert.ToInt32(u.TenantId), cancellationToken);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            var higherUserViewModel = _mapper.Map<UserViewModel>(u);
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User created: " + user.UserName + " by " + User.Identity?.Name);
            return Ok(higherUserViewModel);
        }

        /// <summary>
        /// Open to anonymous callers. A person self-registers against a questionnaire instance and
        /// ends up in that instance's tenant with the QuestionnaireUser role.
        /// </summary>
        [AllowAnonymous]
        [HttpPost]
        [Route("registerQuestionnaireUser")]
        public async Task<IActionResult> RegisterQuestionnaireUser([FromBody] QuestionnaireRegistration model, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            var user = new atlasUser();
            // A missing UUID or an unknown instance throws ArgumentException instead of returning
            // 400, so the outcome depends on the app's exception handling.
            if (string.IsNullOrEmpty(model.QuestionnaireInstanceUuid))
                throw new ArgumentException("Questionnaire Instance UUID is required.");
            // SingleOrDefault runs synchronously and throws if more than one instance has the same
            // UUID.
            var questionnaireInstance = _atlasDbContext.QuestionnaireInstances.AsNoTracking().SingleOrDefault(x => x.UUID == model.QuestionnaireInstanceUuid);
            if (questionnaireInstance == null)
                throw new ArgumentException("Questionnaire Instance not found.");
            var strError = "";
            // The typed code is upper-cased before comparing, so "ab12" matches a stored "AB12"
            // but never a stored "ab12". A null AccessCode throws here.
            if (questionnaireInstance.AccessCode != model.AccessCode.ToUpper())
            {
                strError += "Access code is invalid.";
            }
            
            // Every check below still runs after a failure, so one response can list all problems
            // at once.
            var u = await _atlasDbContext.Users.Where(x => x.UserName == model.UserName).FirstOrDefaultAsync(cancellationToken);
            if (u != null)
            {
                strError += "Username already exists, please select another user name. ";
            }
            else
            {
                if (string.IsNullOrEmpty(model.UserName.Trim())) strError += "Username cannot be blank. ";
                if (string.IsNullOrEmpty(model.FirstName.Trim())) strError += "First Name cannot be blank. ";
                if (string.IsNullOrEmpty(model.LastName.Trim())) strError += "Last Name cannot be blank. ";
                if (string.IsNullOrEmpty(model.Email.Trim())) strError += "Email cannot be blank. ";
            }
            // The e-mail check runs even when the blank-field checks were skipped because the name
            // already exists.
            var validEmail = _questionnaireService.ValidateEmail(model.Email);
            if (!validEmail)
                strError += "Email is invalid. ";
            // Password rules: at least 12 characters plus a lowercase letter, an uppercase letter,
            // a digit and a special character. "Blue-Sky-7-xx" (13 characters) passes all of them,
            // while "abcdefghijk1" gets both the uppercase and the special-character messages.
            if (model.Password.Length < 12)
                strError += "Password must be at least 12 characters. ";
            // Each pattern has a two-second match timeout; if it is exceeded,
            // RegexMatchTimeoutException propagates out of the action.
            if (!Regex.IsMatch(model.Password, "[a-z]", RegexOptions.None, TimeSpan.FromSeconds(2)))
                strError += "Password must contain at least one lowercase letter. ";
            if (!Regex.IsMatch(model.Password, "[A-Z]", RegexOptions.None, TimeSpan.FromSeconds(2)))
                strError += "Password must contain at least one uppercase letter. ";
            if (!Regex.IsMatch(model.Password, "[0-9]", RegexOptions.None, TimeSpan.FromSeconds(2)))
                strError += "Password must contain at least one number. ";
            // Any character other than an ASCII letter or digit counts as special, so a space or
            // an accented letter meets this rule.
            if (!Regex.IsMatch(model.Password, "[^a-zA-Z0-9]", RegexOptions.None, TimeSpan.FromSeconds(2)))
                strError += "Password must contain at least one special character. ";
            if (strError != "")
                return BadRequest(strError);
            user.UserName = model.UserName;
            user.FirstName = model.FirstName;
            user.LastName = model.LastName;
            user.Email = model.Email;
            user.EmailNotifications = true;
            // The tenant always comes from the questionnaire instance, never from the request
            // body.
            user.TenantId = questionnaireInstance.TenantsId;
            user.DateCreated = DateTime.UtcNow;
            user.LastLogin = null;
            user.ReadOnly = false;
            user.ThemeMode = "default";
            user.Activated = true;
            // Identity's own password options also apply here and may reject a password that
            // passed the checks above.
            var result = await _userManager.CreateAsync(user, model.Password);
            if (!result.Succeeded)
            {
                foreach (var e in result.Errors)
                    _logger.LogError(e?.Description);
                return BadRequest("Could not create the user.");
            }
            // The role is looked up by the name "QuestionnaireUser". If no such role exists, the
            // join row is added with a null RoleId.
            var ur = new atlasUserRole();
            ur.UserId = user.Id;
            ur.RoleId = _atlasDbContext.AtlasRole.AsNoTracking().FirstOrDefault(x => x.Name == "QuestionnaireUser")?.Id;
            _atlasDbContext.UserRoles.Add(ur);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Questionnaire User self-created: " + user.UserName);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            // The account is reloaded untracked so its tenant cache can be rebuilt and the
            // response mapped from the stored row.
            var savedUser = await _atlasDbContext.Users.AsNoTracking().Where(x => x.UserName == user.UserName).FirstOrDefaultAsync(cancellationToken);
            await _userService.RefreshUserCache("Users-Tenant-" + savedUser!.TenantId, Convert.ToInt32(savedUser.TenantId), cancellationToken);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            var higherUserViewModel = _mapper.Map<UserViewModel>(savedUser);

            return Ok(higherUserViewModel);
        }

        /// <summary>
        /// Lets an Administrator rebuild the cached user list for their own tenant and the shared
        /// user-tenant cache on demand.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator")]
        [Route("cacheReset")]
        public async Task<IActionResult> ResetCache(CancellationToken cancellationToken)
        {
            // The tenant lookup runs outside the try, so a failure there propagates instead of
            // producing the 400 with false.
            var intTenant = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            try
            {
                // Any exception while rebuilding either cache is swallowed and reported as a 400
                // with the body false.
                await _userService.RefreshUserCache("Users-Tenant-" + intTenant, Convert.ToInt32(intTenant), cancellationToken);
                await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
                _logger.LogWarning("RenlaRen cache was manually reset by an administrator");
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - RenlaRen cache manually reset by: " + User.Identity?.Name);
                return Ok(true);
            }
            catch
            {
                _logger.LogError("Unable to manually reset the Renlaren cache");
                return BadRequest(false);
            }
        }

        /// <summary>
        /// Bulk creation for directory imports. Each posted registration whose name is new and
        /// whose required fields are filled becomes a user with a random password. Entries with
        /// existing names or blank fields are skipped without a message.
        /// </summary>
        [HttpPost]
        [Route("ldap")]
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        public async Task<IActionResult> CreateUsers([FromBody] Registration[] models, CancellationToken cancellationToken)
        {
            // After the loop this holds the tenant of the last user actually built; if none was
            // built it stays the caller's tenant. Posting users for tenants 3 then 5 refreshes
            // only "Users-Tenant-5".
            var tenantId = 0;
            if (!ModelState.IsValid)
            {
                // All model-state errors are joined with " | " into one message that is both
                // logged and returned.
                string messages = string.Join(" | ", ModelState.Values
                    .SelectMany(v => v.Errors)
                    .Select(e => e.ErrorMessage));
                _logger.LogWarning(messages);
                return BadRequest(messages);
            }

            var callerTenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            tenantId = callerTenantId;
            foreach (var model in models)
            {
                var strError = "";
                // The name is checked once per entry. Two entries with the same new name both pass
                // this check, and CreateAsync then decides the second one.
                var u = await _atlasDbContext.Users.Where(x => x.UserName == model.UserName).FirstOrDefaultAsync(cancellationToken);
                if (u != null)
                {
                    strError += "Username already exists, please select another user name. ";
                }
                else
                {
                    if (string.IsNullOrEmpty(model.UserName.Trim())) strError += "Username cannot be blank. ";
                    if (string.IsNullOrEmpty(model.FirstName.Trim())) strError += "First Name cannot be blank. ";
                    if (string.IsNullOrEmpty(model.LastName.Trim())) strError += "Last Name cannot be blank. ";
                    if (string.IsNullOrEmpty(model.Email.Trim())) strError += "Email cannot be blank. ";
                }
                if (strError == "")
                {
                    // As in CreateUser, a TenantId of 0 falls back to the caller's tenant.
                    var user = new atlasUser
                    {
                        UserName = model.UserName,
                        FirstName = model.FirstName,
                        LastName = model.LastName,
                        Email = model.Email,
                        WorkPhone = model.WorkPhone,
                        MobilePhone = model.MobilePhone,
                        Address = model.Address,
                        Company = model.Company,
                        JobTitle = model.JobTitle,
                        OrgId = model.OrgId,
                        EmailNotifications = model.EmailNotifications,
                        PictureURL = model.PictureURL,
                        ExternalId = model.ExternalId,
                        DateCreated = DateTime.UtcNow,
                        LastLogin = null,
                        ReadOnly = model.ReadOnly,
                        ThemeMode = model.ThemeMode,
                        TenantId = model.TenantId == 0 ? callerTenantId : model.TenantId,
                    };

                    tenantId = Convert.ToInt32(user.TenantId);
                    user.Activated = true;
                    // The posted password is replaced on the model by a generated 32-character
                    // one, and that password is not returned in the response.
                    model.Password = _userService.GeneratePassword(32);
                    Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User created in bulk (typically by AD/LDAP): " + user.UserName + " by " + User.Identity?.Name);

                    // Identity errors and exceptions are only logged, so one failing entry does
                    // not stop the loop or change the response.
                    try
                    {
                        var result = await _userManager.CreateAsync(user, model.Password);
                        // Log any errors
                        foreach (var e in result.Errors)
                        {
                            _logger.LogError(">>> LdapController.GetGroupMembers() err message: {e.Code}", e.Code);
                            _logger.LogError(">>> LdapController.GetGroupMembers() err message: " + e.Code);
                            _logger.LogError(">>> LdapController.GetGroupMembers() err message: " + e.Description);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(">>> LdapController.GetGroupMembers() err message: " + ex.Message);
                        _logger.LogWarning(">>> LdapController.GetGroupMembers() err message: " + ex.InnerException);
                    }

                }
            }

            await _userService.RefreshUserCache("Users-Tenant-" + tenantId, Convert.ToInt32(tenantId), cancellationToken);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            // The count is models.Length, so it includes every posted entry, even skipped ones.
            return Ok(models.Length + " new users created or updated.");
        }

        /// <summary>
        /// Creates or updates one directory user per call, marks it as ldapUser, and returns its
        /// id.
        /// </summary>
        [HttpPost]
        [Route("azureAD")]
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        public async Task<IActionResult> CreateUsersFromAzureAd([FromBody] Registration model, CancellationToken cancellationToken)
        {
            var tenantId = 0;
            if (!ModelState.IsValid)
            {
                string messages = string.Join(" | ", ModelState.Values
                    .SelectMany(v => v.Errors)
                    .Select(e => e.ErrorMessage));
                _logger.LogWarning(messages);
                return BadRequest(messages);
            }

            // The caller's tenant is the default for a new user and is also the tenant whose cache
            // is refreshed when an existing user is updated.
            tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            var strUserId = "";
            // Loaded untracked; in the update branch, Update later attaches this instance and
            // marks all its columns as modified.
            var u = await _atlasDbContext.Users.AsNoTracking().Where(x => x.UserName == model.UserName).FirstOrDefaultAsync(cancellationToken);
            if (u == null)
            {
                var user = new atlasUser
                {
                    UserName = model.UserName,
                    FirstName = model.FirstName,
                    LastName = model.LastName,
                    Email = model.Email,
                    WorkPhone = model.WorkPhone,
                    MobilePhone = model.MobilePhone,
                    Address = model.Address,
                    Company = model.Company,
                    JobTitle = model.JobTitle,
                    OrgId = model.OrgId,
                    EmailNotifications = model.EmailNotifications,
                    PictureURL = model.PictureURL,
                    ExternalId = model.ExternalId,
                    DateCreated = DateTime.UtcNow,
                    LastLogin = null,
                    ReadOnly = model.ReadOnly,
                    ldapUser = true,
                    ThemeMode = model.ThemeMode,
                    TenantId = model.TenantId == 0 ? tenantId : model.TenantId,
                };

                // When a new user is built, the cache refresh below targets that user's tenant
                // instead of the caller's.
                tenantId = Convert.ToInt32(user.TenantId);
                user.Activated = true;
                // The new account gets a random 32-character password that is never returned.
                model.Password = _userService.GeneratePassword(32);
                try
                {
                    // strUserId is read after CreateAsync whatever its result; errors and
                    // exceptions are only logged.
                    var result = await _userManager.CreateAsync(user, model.Password);
                    strUserId = user.Id;
                    Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User created by AD sync: " + user.UserName + " by " + User.Identity?.Name);
                    // Log any errors
                    foreach (var e in result.Errors)
                    {
                        _logger.LogError(">>> LdapController.GetGroupMembers() err message: {e.code}", e.Code);
                        _logger.LogError(">>> LdapController.GetGroupMembers() err message: {e.Description}", e.Description);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(">>> LdapController.GetGroupMembers() err message: {e.Message}", ex.Message);
                    _logger.LogWarning(">>> LdapController.GetGroupMembers() err message: {e.InnerException}", ex.InnerException);
                }
            }
            else
            {
                // An existing account is overwritten with the directory values and reactivated.
                // OrgId, TenantId, EmailNotifications and PictureURL keep their stored values.
                u.FirstName = model.FirstName;
                u.LastName = model.LastName;
                u.Email = model.Email;
                u.WorkPhone = model.WorkPhone;
                u.MobilePhone = model.MobilePhone;
                u.Company = model.Company;
                u.Address = model.Address;
                u.JobTitle = model.JobTitle;
                u.ExternalId = model.ExternalId;
                u.ReadOnly = model.ReadOnly;
                u.ldapUser = true;
                u.Activated = true;
                u.ThemeMode = model.ThemeMode;
                _atlasDbContext.Users.Update(u);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                strUserId = u.Id;
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User updated by AD/LDAP: " + u.UserName + " by " + User.Identity?.Name);

            }

            // On the update path tenantId is still the caller's tenant. An existing user in
            // another tenant therefore does not get that tenant's cache rebuilt here.
            await _userService.RefreshUserCache("Users-Tenant-" + tenantId, Convert.ToInt32(tenantId), cancellationToken);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            return Ok(strUserId);
        }

        /// <summary>
        /// Completes a password reset using the token that ForgotPassword e-mailed. The account is
        /// found by user name from the body.
        /// </summary>
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Route("resetPassword")]
        public async Task<IActionResult> ResetPassword([FromBody] PasswordReset rs, CancellationToken cancellationToken)
        {
            // The user name "admin" can never be reset through this route.
            if (rs.UserName == "admin")
            {
                return BadRequest(CouldNotResetPassword);
            }

            var u = await _atlasDbContext.Users.Where(r => r.UserName == rs.UserName).FirstOrDefaultAsync(cancellationToken);
            if (u == null)
            {
                return BadRequest(CouldNotResetPassword);
            }
            // Accounts flagged as LDAP or SSO, and deactivated accounts, are refused with the same
            // text as unknown names.
            if (u.ldapUser)
            {
                return BadRequest(CouldNotResetPassword);
            }
            if (u.ssoUser)
            {
                return BadRequest(CouldNotResetPassword);
            }
            if (!u.Activated)
            {
                return BadRequest(CouldNotResetPassword);
            }
            // Identity checks the token against the user and runs the password validators. Any
            // error, including a weak new password, is reported as "Could not validate token."
            var result = await _userManager.ResetPasswordAsync(u, rs.Token, rs.Password);
            if (result.Errors.Any())
            {
                return BadRequest("Could not validate token.");
            }
            // The change time is saved through the context before the lockout and stamp updates
            // below.
            u.LastPasswordChange = DateTime.UtcNow;
            _atlasDbContext.Users.Update(u);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Reset password for: " + rs.UserName + " by " + User.Identity?.Name);
            // Clears failed-login counting and sets the lockout end to DateTimeOffset.MinValue,
            // which is in the past, so a locked account is unlocked. Updating the security stamp
            // then invalidates tokens issued against the old stamp, including other reset tokens.
            await _userManager.ResetAccessFailedCountAsync(u);
            await _userManager.SetLockoutEndDateAsync(u, DateTimeOffset.MinValue);
            await _userManager.UpdateSecurityStampAsync(u);
            // The response body is the IdentityResult itself.
            return Ok(result);
        }

        /// <summary>
        /// Administrator-only. Issues a new one-hour API access token for a user in the caller's
        /// tenant and returns it with its expiry.
        /// </summary>
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Authorize(Roles = "Administrator")]
        [Route("resetAccessToken")]
        public async Task<IActionResult> ResetAccessToken([FromBody] Registration rs, CancellationToken cancellationToken)
        {
            // Reset will fail for the user 'admin' for security purposes it is disabled.
            if (rs.UserName == "admin")
            {
                // A refusal returns an empty 400 and is logged at critical level.
                _logger.LogCritical("Could not reset access token for user: " + rs.UserName);
                return BadRequest();
            }
            else
            {
                // The lookup requires the caller's tenant, so a user in another tenant is refused
                // the same way as an unknown name.
                var callerTenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
                var u = await _atlasDbContext.Users.Where(r => r.UserName == rs.UserName && r.TenantId == callerTenantId).FirstOrDefaultAsync(cancellationToken);
                if (u == null)
                {
                    _logger.LogCritical("Could not reset access token for user: " + rs.UserName);
                    return BadRequest();
                }
                // Reset the access token
                u.AccessToken = _userService.GenerateAccessToken();
                // A new expiry one hour from now is stored with the token; the response returns
                // both.
                u.TokenExpiration = DateTime.UtcNow.AddHours(1);
                _atlasDbContext.Users.Update(u);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Reset access token for: " + rs.UserName + " by " + User.Identity?.Name);
                _logger.LogInformation("Access token reset for user: " + rs.UserName);
                var response = new { userToken = u.AccessToken, expiration = u.TokenExpiration };
                return Ok(response);
            }
        }

        /// <summary>
        /// Returns plain strings instead of status codes, so the client reads the result from the
        /// body text.
        /// </summary>
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Route("forgotPassword")]
        public async Task<string> ForgotPassword([FromBody] PasswordReset reset)
        {
            // "admin" gets a message telling them to contact an administrator instead of a token.
            if (reset.UserName == "admin")
            {
                return "Unable to issue a password reset.  Please contact your system administrator.";
            }

            // The link in the e-mail is built from this request's scheme and host, so it points at
            // whatever host the client called.
            var domain = $"{Request.Scheme}://{Request.Host}/";

            // Unlike ResetPassword, nothing checks the ldapUser, ssoUser or Activated flags here.
            // Such accounts still receive a token, but ResetPassword later refuses them.
            var u = await _atlasDbContext.Users.AsNoTracking().Where(r => r.UserName == reset.UserName).FirstOrDefaultAsync();
            if (u == null) //Please do not return NotFound -- Email enumeration attack risk.
            {
                return "Success";
            }
            // The token is tied to the current security stamp, so a later stamp update (as after a
            // successful reset) makes it invalid.
            var token = await _userManager.GeneratePasswordResetTokenAsync(u);
            var message = new atlas.Models.Email
            {
                To = u.Email,
                Subject = "Password Reset - " + reset.UserName,
                Body = "You have requested a password reset for your account.  To change your password, enter the following token: <br/><br/>" + token + "<br/><br/>You can reset your password at this <a href=\"" + domain + "reset-password\">link</a>.  <br/><br/>NOTE: If you did not request a password reset, please contact your Administrator as this may indicate a potential security incident. NOTE: It may take several minutes (up to 15 minutes) before the token becomes active.  If it does not work on the first attempt, wait a few minutes and try again.",
                EmailSenderId = u.Id
            };
            // The sender identity passed on is the caller's name, which is null for an anonymous
            // request. An exception from Send propagates and the "Success" text is never returned.
            await _emailService.Send(message, User.Identity?.Name);
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Password reset token sent for: " + reset.UserName + " by " + User.Identity?.Name);
            return "Success";
        }

        /// <summary>
        /// Links a user to a role. The IUserAccountManager is resolved for this action only and is
        /// used only to check the role id.
        /// </summary>
        [HttpPost]
        [Route("assignRole")]
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        public async Task<ActionResult<atlasUserRoleModel>> AssignRole([FromBody] UserRoleIdMap role, [FromServices] IUserAccountManager accountsService,
             CancellationToken cancellationToken = new CancellationToken())
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // An unknown user or role returns 404 with the id that was not found as the body.
                var user = await _userService.GetUserById(role.UserId, cancellationToken);
                if (user == null)
                {
                    return NotFound(role.UserId);
                }

                var validRole = await accountsService.IsRoleValid(role.RoleId, cancellationToken);
                if (!validRole)
                {
                    return NotFound(role.RoleId);
                }

                // If the link already exists, the request body is returned with 200 and nothing is
                // written, so repeating the call has no further effect.
                var existing = await CheckRole(role.UserId, role.RoleId, cancellationToken);
                if (existing)
                {
                    return Ok(role);
                }

                var ur = new atlasUserRole
                {
                    UserId = role.UserId,
                    RoleId = role.RoleId
                }; 
                // After the insert only the "User-Tenants" cache is rebuilt; the per-tenant user
                // list cache is left as it was.
                await _atlasDbContext.UserRoles.AddAsync(ur, cancellationToken);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Assigned role (" + role.RoleId + ") to: " + role.UserId + " by " + User.Identity?.Name);
                var urm = new atlasUserRoleModel { UserId = role.UserId, RoleId = role.RoleId };
                return Ok(urm);
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace, and the client gets a generic 400.
                _logger.LogError(ex, "Error in AccountsController.AssignRole");
                return BadRequest("An error occurred while assigning the role.");
            }

        }

        /// <summary>
        /// Any signed-in user can call this over HTTP, and AssignRole also calls it directly as a
        /// plain method. It returns true only when a join row with exactly this user id and role id
        /// exists.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("checkRole/{strUserId}/{strRoleId}")]
        public async Task<bool> CheckRole(string strUserId, string strRoleId, CancellationToken cancellationToken)
        {
            var ur = await _atlasDbContext.UserRoles.AsNoTracking().Where(r => r.RoleId == strRoleId && r.UserId == strUserId).FirstOrDefaultAsync(cancellationToken);
            return ur != null;
        }

        [HttpDelete]
        [Route("deleteRole/{strUserId}/{strRoleId}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> DeleteRole(string strUserId, string strRoleId, CancellationToken cancellationToken)
        {
            // The row is loaded untracked, and Remove attaches it and marks it deleted. A missing
            // link returns 404.
            var ur = await _atlasDbContext.UserRoles.AsNoTracking().Where(r => r.RoleId == strRoleId && r.UserId == strUserId).FirstOrDefaultAsync(cancellationToken);
            if (ur == null)
            {
                return NotFound();
            }
            _atlasDbContext.Remove(ur);
            await _atlasDbContext.SaveChangesAsync(cancellationToken);
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - Deleted role (" + strRoleId + ") for : " + strUserId + " by " + User.Identity?.Name);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            // Afterwards only "User-Tenants" is rebuilt, and the deleted join row is returned as
            // the body.
            return Ok(ur);
        }

        /// <summary>
        /// Follows caller → organization → ManagerId. Returns an empty string when the user, their
        /// OrgId or the organization is missing.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getMyManager")]
        public async Task<string> GetMyManager()
        {
            // The caller's id is resolved from the signed-in name. The null-forgiving operator
            // assumes an authenticated identity, which the Authorize attribute ensures.
            var strUser = await _userService.GetUserIdByUserName(User.Identity!.Name, CancellationToken.None);
            var t = await _atlasDbContext.Users.AsNoTracking().Where(r => r.Id == strUser).FirstOrDefaultAsync();
            if (t == null)
                return string.Empty;
            if (!t.OrgId.HasValue)
                return string.Empty;
            var o = await _atlasDbContext.Organizations.AsNoTracking().Where(x => x.Id == t.OrgId).FirstOrDefaultAsync();
            return o == null ? string.Empty : o.ManagerId;
        }

        /// <summary>
        /// Same lookup chain as GetMyManager, but for any user id given in the route; it returns an
        /// empty string at the first missing link.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getManagerByUserId/{strUserId}")]
        public async Task<string> GetManagerByUserId(string strUserId, CancellationToken cancellationToken)
        {

            var t = await _atlasDbContext.Users.AsNoTracking().Where(r => r.Id == strUserId).FirstOrDefaultAsync(cancellationToken);
            if (t == null)
                return string.Empty;
            if (!t.OrgId.HasValue)
                return string.Empty;
            var o = await _atlasDbContext.Organizations.AsNoTracking().Where(x => x.Id == t.OrgId).FirstOrDefaultAsync(cancellationToken);
            return o == null ? string.Empty : o.ManagerId;
        }

        /// <summary>
        /// Updates a profile. Non-administrators may change only their own profile, and
        /// Administrators may change any profile in their tenant.
        /// </summary>
        [HttpPut]
        [Authorize]
        public async Task<IActionResult> UpdateUser([FromBody] Registration model, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var currUser = await _userService.GetUserByUserName(User.Identity!.Name, CancellationToken.None);
            // The check compares the caller's stored user name with the body's. A mismatch without
            // the Administrator role is logged, audited and answered with 403.
            if ((!_userService.IsUserInRole(User.Identity, "Administrator")) && (currUser!.UserName != model.UserName))
            {

                _logger.LogCritical("Unauthorized: You are attempting to alter another user's profile without Administrator privileges.");
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - SECURITY: Attempted to alter " + model.UserName + " user profile without privileges: " + User.Identity?.Name);
                return StatusCode(StatusCodes.Status403Forbidden, "Unauthorized: You are attempting to alter another user's profile without Administrator privileges.");
            }
            // The target must be in the caller's tenant. An Administrator in tenant 4 naming a
            // user in tenant 9 gets 404.
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name, cancellationToken);
            var user = await _atlasDbContext.Users.Where(r => r.UserName == model.UserName && r.TenantId == tenantId).FirstOrDefaultAsync();
            if (user == null)
                return NotFound();
            user.FirstName = model.FirstName;
            user.LastName = model.LastName;
            user.Email = model.Email;
            user.WorkPhone = model.WorkPhone;
            user.MobilePhone = model.MobilePhone;
            user.Address = model.Address;
            user.Company = model.Company;
            user.PictureURL = model.PictureURL;
            user.JobTitle = model.JobTitle;
            // OrgId and ReadOnly change only for Administrators; others keep the stored values. A
            // regular user sending ReadOnly=false while the stored value is true stays read-only.
            user.OrgId = _userService.IsUserInRole(User.Identity, "Administrator") ? model.OrgId : user.OrgId;
            user.EmailNotifications = model.EmailNotifications;
            user.ExternalId = model.ExternalId;
            user.ReadOnly = _userService.IsUserInRole(User.Identity, "Administrator") ? model.ReadOnly : user.ReadOnly;
            user.ThemeMode = model.ThemeMode;
            user.HomePageUrl = model.HomePageUrl;
            user.FavoriteDashboardId = model.FavoriteDashboardId;
            // UserManager.UpdateAsync runs Identity's user validators and saves. If it fails, the
            // caches are not refreshed.
            var result = await _userManager.UpdateAsync(user);
            if (!result.Succeeded)
            {
                return BadRequest("Could not update the user.");
            }
            await _userService.RefreshUserCache("Users-Tenant-" + user.TenantId, Convert.ToInt32(user.TenantId), cancellationToken);
            await _userService.RefreshUserTenantCache("User-Tenants", cancellationToken);
            Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User profile updated: " + user.UserName + " by " + User.Identity?.Name);
            // The posted model is echoed back, not the stored row. OrgId and ReadOnly in the
            // response may therefore differ from what was saved.
            return Ok(model);
        }

        /// <summary>
        /// Returns the caller's tenant user list from the memory cache, rebuilding it through the
        /// user service on a miss.
        /// </summary>
        [Authorize]
        [HttpGet]
        public async Task<ActionResult<IEnumerable<UserViewModel>>> GetAll(CancellationToken cancellationToken)
        {
            try
            {
                var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
                var cacheKey = "Users-Tenant-" + tenantId;
                // On a hit the cached list object is returned directly without touching the
                // database.
                if (_memoryCache.TryGetValue(cacheKey, out List<UserViewModel>? o))
                {
                    return Ok(o);
                }
                // Cancellation is checked before and after the rebuild and answered with a 400
                // problem response whose detail says which stage it was.
                if (cancellationToken.IsCancellationRequested)
                {
                    _logger.LogError("AccountsController.GetAll cancelled before refresh cache");
                    return Problem("AccountsController.GetAll cancelled before refresh cache", "", 400, "", "");
                }
                await _userService.RefreshUserCache(cacheKey, tenantId, cancellationToken);
                if (cancellationToken.IsCancellationRequested)
                {
                    _logger.LogError("AccountsController.GetAll cancelled after refresh cache");
                    return Problem("AccountsController.GetAll cancelled after refresh cache", "", 400, "", "");
                }
                // Reads the key again after the rebuild. If the refresh put nothing under it,
                // users is null and the response carries no value.
                _memoryCache.TryGetValue(cacheKey, out List<UserViewModel>? users);
                return users;
            }
            catch (Exception e)
            {
                // Any exception is logged and answered with status 499 and "Request canceled".
                _logger.LogError(e, "Error in AccountsController.GetAll");
                return StatusCode(499, "Request canceled");
            }
        }

        /// <summary>
        /// A lightweight list for pickers, holding only Id, UserName, Email and ExternalId for the
        /// caller's tenant. It is queried fresh instead of read from the cache.
        /// </summary>
        [Route("/api/accounts/getList")]
        [Authorize]
        [HttpGet]
        public async Task<object> GetUserList()
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, CancellationToken.None);
            // The third argument true is the same position through which Filter passes its bActive
            // route value.
            var list = await _userService.GetNonSpecificUsers(tenantId, null,true).Select(x => new { x.Id, x.UserName, x.Email, x.ExternalId }).ToListAsync();
            return Ok(list);
        }

        /// <summary>
        /// Lists deactivated accounts of the caller's tenant straight from the database, without
        /// cache or paging.
        /// </summary>
        [Authorize]
        [Route("/api/accounts/getInactiveUsers")]
        [HttpGet]
        public async Task<IEnumerable<UserViewModel>> GetInactiveUsersList(CancellationToken cancellationToken)
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            var users = await _atlasDbContext.AtlasUser.AsNoTracking().Where(x => x.TenantId == tenantId && !x.Activated).ToListAsync(cancellationToken);
            return _mapper.Map<List<UserViewModel>>(users);
        }

        /// <summary>
        /// Only GlobalAdmin may read another tenant's list. For other roles the route value is
        /// replaced by their own tenant, so a Manager in tenant 2 asking for /api/accounts/8 gets
        /// tenant 2.
        /// </summary>
        [Authorize(Roles = "GeneralUser, GlobalAdmin, Administrator, Manager")]
        [HttpGet("{tenantId}")]
        public async Task<IEnumerable<UserViewModel>> GetAllTenantsUsers(int tenantId, CancellationToken cancellationToken)
        {
            // The caller's row must exist; if it does not, the null-forgiving operator passes null
            // to IsInRoleAsync.
            var u = await _atlasDbContext.Users.AsNoTracking().Where(r => r.UserName == User.Identity!.Name).FirstOrDefaultAsync(cancellationToken);
            var isInRole = await _userManager.IsInRoleAsync(u!, "GlobalAdmin");
            if (!isInRole)
                tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            var cacheKey = "Users-Tenant-" + tenantId;
            // Uses the same cache-then-rebuild pattern as GetAll, but without the cancellation
            // checks or exception handling.
            if (_memoryCache.TryGetValue(cacheKey, out List<UserViewModel>? o))
            {
                return o;
            }
            await _userService.RefreshUserCache(cacheKey, tenantId, cancellationToken);
            _memoryCache.TryGetValue(cacheKey, out List<UserViewModel>? users);
            return users;
        }


        /// <summary>
        /// Returns the tenant's users whose EmailNotifications equals the route flag, sorted by
        /// last name and then first name. Non-GlobalAdmin callers are limited to their own tenant.
        /// </summary>
        [Authorize(Roles = "GeneralUser, GlobalAdmin, Administrator, Manager")]
        [HttpGet("{intTenantId}/{bEmailFlag}")]
        public async Task<IEnumerable<UserViewModel>> GetAllTenantsUsersEmail(int intTenantId, bool bEmailFlag, CancellationToken cancellationToken)
        {
            if (!_userService.IsUserInRole(User.Identity, "GlobalAdmin"))
                intTenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);

            var users = await _userService.GetNonSpecificUsers(intTenantId, null, true).Where(e => (e.EmailNotifications == bEmailFlag)).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).ToListAsync(cancellationToken);
            var higherUserViewModel = _mapper.Map<List<UserViewModel>>(users);
            return higherUserViewModel;
        }

        /// <summary>
        /// GlobalAdmin only. Lists any tenant's users sorted by last name and then first name, with
        /// no cache.
        /// </summary>
        [Authorize(Roles = "GlobalAdmin")]
        [HttpGet]
        [Route("getAllByTenant/{intTenantId}")]
        public async Task<IEnumerable<UserViewModel>> GetAllByTenant(int intTenantId, CancellationToken cancellationToken)
        {
            var users = await _userService.GetNonSpecificUsers(intTenantId, null, true).Select(e => e).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).ToListAsync(cancellationToken);
            var higherUserViewModel = _mapper.Map<List<UserViewModel>>(users);
            return higherUserViewModel;
        }

        /// <summary>
        /// Server-side search, sort and paging of a tenant's users. The result carries the filtered
        /// total and one page of view models.
        /// </summary>
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [HttpGet]
        [Route("filterUsers/{intTenant}/{strSearch}/{bActive}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<UserViewModel>> Filter(int intTenant, string? strSearch, bool bActive, string? strSortBy, string? strDirection, int intPage, int intPageSize, CancellationToken cancellationToken)
        {
            // Route segments arrive URL-encoded and are decoded first. The search text is
            // lower-cased to match the lower-cased columns below, and the literal "undefined"
            // means no search.
            strSearch = WebUtility.UrlDecode(strSearch)?.ToLower();
            strSortBy = WebUtility.UrlDecode(strSortBy);
            strDirection = WebUtility.UrlDecode(strDirection);
            // Only the account named "admin" may use the tenant from the route; every other caller
            // is pinned to their own tenant.
            if (User.Identity?.Name != "admin")
                intTenant = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
            var query = _userService.GetNonSpecificUsers(intTenant, null, bActive);
            if (strSearch != "undefined")
            {
                // Matches the search text anywhere in user name, first name, last name or e-mail.
                // The query is translated to SQL, so null e-mails are handled by the database.
                query = query.Where(userAccount => userAccount.UserName.ToLower().Contains(strSearch) == true
                                                   || userAccount.FirstName.ToLower().Contains(strSearch) == true
                                                   || userAccount.LastName.ToLower().Contains(strSearch) == true
                                                   || (userAccount.Email!.ToLower().Contains(strSearch)));
            }

            // TotalItems counts the filtered rows before paging, so the client can work out the
            // number of pages.
            var result = new ListView<UserViewModel>
            {
                TotalItems = await query.CountAsync(cancellationToken)
            };

            // Any direction other than exactly "Ascending" sorts descending. Unknown sort keys
            // fall back to ordering by Id.
            var items = strDirection == "Ascending"
                ? strSortBy switch
                {
                    "userName" => query.OrderBy(t => t.UserName),
                    "name" => query.OrderBy(t => t.LastName),
                    "email" => query.OrderBy(t => t.Email),
                    "activated" => query.OrderBy(t => t.Activated),
                    "jobTitle" => query.OrderBy(t => t.JobTitle),
                    "lastLogin" => query.OrderBy(t => t.LastLogin),
                    _ => query.OrderBy(t => t.Id)
                }
                : strSortBy switch
                {
                    "userName" => query.OrderByDescending(t => t.UserName),
                    "name" => query.OrderByDescending(t => t.LastName),
                    "email" => query.OrderByDescending(t => t.Email),
                    "activated" => query.OrderByDescending(t => t.Activated),
                    "jobTitle" => query.OrderByDescending(t => t.JobTitle),
                    "lastLogin" => query.OrderByDescending(t => t.LastLogin),
                    _ => query.OrderByDescending(t => t.Id)
                };

            // A non-positive size becomes 25 and a non-positive page becomes 1. Page 3 with size
            // 25 skips 50 rows and returns rows 51 to 75.
            if (intPageSize <= 0)
                intPageSize = 25;
            if (intPage <= 0)
                intPage = 1;

            var userAccounts = await items
                .Skip((intPage - 1) * intPageSize)
                .Take(intPageSize)
                .ToListAsync(cancellationToken);

            var userViewModels = _mapper.Map<List<UserViewModel>>(userAccounts);

            result.Items = userViewModels;
            return result;
        }

        /// <summary>
        /// Administrator-only. The same search, sort and paging shape as Filter, limited to
        /// deactivated users of the caller's tenant.
        /// </summary>
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("getInactiveUsers/{searchText}/{sortBy}/{sortDirection}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<UserViewModel>>> GetInactiveUsers(string? searchText, string? sortBy, string? sortDirection, int intPage, int intPageSize, CancellationToken cancellationToken)
        {
            try
            {
                // Segments are URL-decoded, and the literal "undefined" again means no search
                // filter.
                searchText = WebUtility.UrlDecode(searchText);
                sortBy = WebUtility.UrlDecode(sortBy);
                sortDirection = WebUtility.UrlDecode(sortDirection);
                var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
                // Tenant and deactivation filters come first; the total below counts rows after
                // the optional search.
                var query = _atlasDbContext.Users.AsNoTracking().Where(x => x.TenantId == tenantId && !x.Activated);
                if (searchText != "undefined")
                {
                    query = query.Where(user => user.UserName.ToLower().Contains(searchText) ||
                                                user.FirstName.ToLower().Contains(searchText) ||
                                                user.LastName.ToLower().Contains(searchText) ||
                                                (user.Email != null && user.Email.ToLower().Contains(searchText)));
                }
                var result = new ListView<UserViewModel>{ TotalItems = await query.CountAsync(cancellationToken) };
                var items = sortDirection == "Ascending"
                    ? sortBy switch
                    {
                        "userName" => query.OrderBy(t => t.UserName),
                        "name" => query.OrderBy(t => t.LastName),
                        "email" => query.OrderBy(t => t.Email),
                        "activated" => query.OrderBy(t => t.Activated),
                        "jobTitle" => query.OrderBy(t => t.JobTitle),
                        "lastLogin" => query.OrderBy(t => t.LastLogin),
                        _ => query.OrderBy(t => t.Id)
                    }
                    : sortBy switch
                    {
                        "userName" => query.OrderByDescending(t => t.UserName),
                        "name" => query.OrderByDescending(t => t.LastName),
                        "email" => query.OrderByDescending(t => t.Email),
                        "activated" => query.OrderByDescending(t => t.Activated),
                        "jobTitle" => query.OrderByDescending(t => t.JobTitle),
                        "lastLogin" => query.OrderByDescending(t => t.LastLogin),
                        _ => query.OrderByDescending(t => t.Id)
                    };

                if (intPageSize <= 0)
                    intPageSize = 25;
                if (intPage <= 0)
                    intPage = 1;

                var userAccounts = await items
                    .Skip((intPage - 1) * intPageSize)
                    .Take(intPageSize)
                    .ToListAsync(cancellationToken);
                var userViewModels = _mapper.Map<List<UserViewModel>>(userAccounts);
                result.Items = userViewModels;
                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in AccountsController.GetInactiveUsers");
                // Exceptions are logged, and their message is returned as the 400 body.
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Pages the users of a tenant who hold the role id strRole. Only the account named "admin"
        /// may pick the tenant; other callers are pinned to their own.
        /// </summary>
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [HttpGet]
        [Route("filterUserRoles/{intId}/{strRole}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<UserViewModel>> FilterRoles(int intId, string strRole, string? strSortBy, string? strDirection, int intPage, int intPageSize)
        {
            if (User.Identity!.Name != "admin")
                intId = await _userService.GetUserTenantByUserName(User.Identity!.Name, CancellationToken.None);
            // The sort key is a compiled delegate rather than an expression, so it cannot be
            // translated to SQL and sorting happens in memory.
            Func<atlasUser, object> orderBy = strSortBy switch
            {
                "userName" => item => item.UserName,
                "name" => item => item.LastName,
                "email" => item => item.Email,
                "mobilePhone" => item => item.MobilePhone,
                "jobTitle" => item => item.JobTitle,
                _ => item => item.Id
            };
            var result = new ListView<UserViewModel>();
            // Joins users to UserRoles on user id and keeps users linked to strRole.
            var query = from d in _userService.GetNonServiceAccountUsers(intId, null, false)
                        join e in _atlasDbContext.UserRoles on d.Id equals e.UserId
                        where e.RoleId == strRole
                        select d;

            // AsEnumerable makes the sort, skip and take run in memory over every matching row.
            // The query is not run until users.ToList below, after CountAsync has run its own SQL
            // count.
            var items = strDirection == "Ascending"
                ? query.AsEnumerable().OrderBy(orderBy)
                : query.AsEnumerable().OrderByDescending(orderBy);
            result.TotalItems = await query.CountAsync();

            // Paging defaults match Filter: size 25 and page 1 when non-positive values are given.
            if (intPageSize <= 0)
                intPageSize = 25;
            if (intPage <= 0)
                intPage = 1;

            var users = items
            .Skip((intPage - 1) * intPageSize)
            .Take(intPageSize);
            var higherUserViewModel = _mapper.Map<List<UserViewModel>>(users.ToList());
            result.Items = higherUserViewModel;
            return result;
        }

        /// <summary>
        /// Administrator-only. Pages the users of the caller's tenant linked to role strRole,
        /// leaving the caller out of the list.
        /// </summary>
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("filterUserRole/{strRole}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<ListView<UserViewModel>> FilterRole(string strRole, string? strSortBy, string? strDirection, int intPage, int intPageSize)
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name, CancellationToken.None);
            // The caller is left out by comparing user names, and the join keeps only users whose
            // UserRoles row has this role id.
            var query = _atlasDbContext.Users.AsNoTracking().Where(d => d.UserName != User.Identity!.Name && d.TenantId == tenantId)
                  .Join(_atlasDbContext.UserRoles, lftKey => lftKey.Id, rgtKey => rgtKey.UserId, (p, t) => new { p, t })
                  .Where(p => p.t.RoleId == strRole)
                  .Select(userAccount => userAccount.p);

            var result = new ListView<UserViewModel>
            {
                TotalItems = await query.CountAsync()
            };

            // Ordering is by Id, ascending only when the direction is exactly "Ascending".
            var items = strDirection == "Ascending"
            ? query.OrderBy(item => item.Id)
            : query.OrderByDescending(item => item.Id);


            if (intPageSize <= 0)
                intPageSize = 25;
            if (intPage <= 0)
                intPage = 1;

            var users = items
            .Skip((intPage - 1) * intPageSize)
            .Take(intPageSize);
            var higherUserViewModel = _mapper.Map<List<UserViewModel>>(await users.ToListAsync());
            result.Items = higherUserViewModel;
            return result;
        }

        /// <summary>
        /// Returns per-month login totals from the user service; any exception becomes a 400 with
        /// its message.
        /// </summary>
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("getLoginCountByMonth")]
        public async Task<ActionResult<List<MonthlyTotalsResponseModel>>> GetLoginCountByMonth()
        {
            try
            {
                var items = await _userService.GetLoginCountByMonth();
                return Ok(items);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in AccountsController.GetLoginCountByMonth()");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Administrator-only GET that sets Activated to the route flag. Deactivating stamps
        /// DateDeactivated and invalidates the user's refresh tokens, while reactivating leaves
        /// DateDeactivated as it was.
        /// </summary>
        [Authorize(Roles = "Administrator")]
        [HttpGet]
        [Route("changeUserStatus/{strId}/{bStatus}")]
        public async Task<IActionResult> Activate([FromServices] IAuthService authService, string strId, bool bStatus)
        {
            // Model state here covers only route binding, such as a bStatus segment that is not a
            // boolean.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);
            var user = await _atlasDbContext.Users.Where(r => r.Id == strId).FirstOrDefaultAsync();
            if (user == null)
                return NotFound();
            user.Activated = bStatus;
            if (!bStatus)
            {
                user.DateDeactivated = DateTime.UtcNow;
                // Refresh tokens are invalidated before the deactivation is saved, so if that call
                // throws, the user row stays unchanged.
                await authService.InvalidateRefreshTokensFor(user.Id);
            }
            _atlasDbContext.Users.Update(user);
            await _atlasDbContext.SaveChangesAsync();
            if (user.Activated)
            {
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User activated: " + user.UserName + " by " + User.Identity?.Name);
            }
            else
            {
                Console.WriteLine(DateTime.UtcNow.ToShortDateString() + " - " + DateTime.UtcNow.ToLongTimeString() + " - User deactivated: " + user.UserName + " by " + User.Identity?.Name);
            }
            // Both caches are rebuilt so cached lists show the new Activated value.
            await _userService.RefreshUserCache("Users-Tenant-" + user.TenantId, Convert.ToInt32(user.TenantId), CancellationToken.None);
            await _userService.RefreshUserTenantCache("User-Tenants", CancellationToken.None);
            return Ok(true);
        }

        /// <summary>
        /// Looks up any user by exact user name, including the Org navigation for mapping. An
        /// unknown name returns 200 with a null body rather than 404.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getUserByUsername/{strUsername}")]
        public async Task<ActionResult<UserViewModel>> FindByUsername(string strUsername)
        {
            var user = await _atlasDbContext.Users.AsNoTracking().Where(r => r.UserName == strUsername).Include(x => x.Org).FirstOrDefaultAsync();
            if (user == null)
            {
                return Ok(null);
            }
            var higherUserViewModel = _mapper.Map<UserViewModel>(user);
            return Ok(higherUserViewModel);
        }

        /// <summary>
        /// Returns the signed-in user's own profile. The account is found from the identity name,
        /// not from any request value.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("myInfo")]
        public async Task<ActionResult<UserViewModel>> MyInfo(string strUsername)
        {
            var strUser = await _userService.GetUserIdByUserName(User.Identity!.Name, CancellationToken.None);
            var user = await _atlasDbContext.Users.AsNoTracking().Where(r => r.Id == strUser).FirstOrDefaultAsync();
            if (user == null)
            {
                // A missing row is written to the console and answered with 200 and a null body.
                Console.WriteLine("ERROR: Unable to find user: " + strUser);
                return Ok(null);
            }
            var higherUserViewModel = _mapper.Map<UserViewModel>(user);
            return Ok(higherUserViewModel);
        }

        /// <summary>
        /// Looks up a user by id, including Org; unlike FindByUsername, an unknown id returns 404.
        /// </summary>
        [HttpGet]
        [Authorize]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        [Route("find/{strUserId}")]
        public async Task<IActionResult> Find(string strUserId)
        {
            var user = await _atlasDbContext.Users.AsNoTracking().Where(r => r.Id == strUserId).Include(x => x.Org).FirstOrDefaultAsync();
            if (user == null)
            {
                return NotFound();
            }
            var higherUserViewModel = _mapper.Map<UserViewModel>(user);
            return Ok(higherUserViewModel);
        }

        /// <summary>
        /// Lists all roles sorted by name, leaving out "GlobalAdmin" so it cannot be offered in
        /// role pickers.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getRoles")]
        public async Task<IEnumerable<IdentityRole>> GetRoles(CancellationToken cancellationToken)
        {
            var roles = await _atlasDbContext.Roles.AsNoTracking().Where(e => e.Name != "GlobalAdmin").OrderBy(s => s.Name).ToListAsync(cancellationToken);
            return roles;
        }

        /// <summary>
        /// Returns the role names Identity reports for the user id. An unknown id gives a 400 with
        /// a message.
        /// </summary>
        [HttpGet]
        [Authorize]
        [Route("getRolesByUser/{strUser}")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<ActionResult<List<string>>> GetUserRoles(string strUser)
        {
            var user = await _atlasDbContext.Users.AsNoTracking().Where(r => r.Id == strUser).FirstOrDefaultAsync();
            if (user == null)
            {
                return BadRequest("Invalid userId. Please enter a valid userId.");
            }
            var roles = await _userManager.GetRolesAsync(user);
            return Ok(roles);
        }

        /// <summary>
        /// Tells whether the caller is registered as a delegate for strUser within the caller's
        /// tenant. The answer is the string "True" or "False", not a boolean.
        /// </summary>
        [HttpGet("isDelegate/{strUser}")]
        [Authorize]
        public async Task<IActionResult> IsDelegate(string strUser)
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name, CancellationToken.None);
            var strUserLoggedIn = await _userService.GetUserIdByUserName(User.Identity!.Name, CancellationToken.None);
            var d = await _atlasDbContext.Delegates.AsNoTracking().Where(d => d.RenlaRenUserId == strUser && d.TenantsId == tenantId && d.DelegateUserId == strUserLoggedIn).FirstOrDefaultAsync();
            return Ok(d == null ? "False" : "True");
        }

        /// <summary>
        /// Lists the delegate users of userId within the caller's tenant. Each delegate's user row
        /// is loaded with its own query.
        /// </summary>
        [HttpGet]
        [Route("getDelegates/{userId}")]
        [Authorize]
        public async Task<ActionResult<List<UserViewModel>>> GetDelegates(string userId)
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name, CancellationToken.None);
            var delegates = await _atlasDbContext.Delegates.AsNoTracking().Where(d => d.RenlaRenUserId == userId && d.TenantsId == tenantId).ToListAsync();
            var delegateUsers = new List<atlasUser>();
            foreach (var delegate1 in delegates)
            {
                var user = await _atlasDbContext.Users.AsNoTracking().Where(u => u.Id == delegate1.DelegateUserId).FirstOrDefaultAsync();
                if (user == null)
                {
                    // If any delegate points at a missing user, the whole request fails with 400
                    // naming that id, even when other delegates were found.
                    return BadRequest("Unable to find delegate RenlaRen user " + delegate1.DelegateUserId);
                }
                delegateUsers.Add(user);
            }
            var higherUserViewModel = _mapper.Map<List<UserViewModel>>(delegateUsers);
            return Ok(higherUserViewModel);
        }

        /// <summary>
        /// Replaces the caller's avatar with the uploaded bytes after checking presence, size and
        /// extension.
        /// </summary>
        [Authorize]
        [HttpPost("changeMyAvatar")]
        public async Task<IActionResult> ChangeMyAvatar(IFormFile file)
        {
            if (file == null)
            {
                return BadRequest("No file provided.");
            }
            if (file.Length == 0)
            {
                return BadRequest("The file is empty, not a valid file.");
            }
            // The limit is 1024 * 1024 * 0.1 = 104857.6 bytes, so a 104857-byte file passes and a
            // 104858-byte file is rejected.
            if (file.Length > 1024 * 1024 * 0.1) // 0.1MB
            {
                return BadRequest("Maximum file size exceeded, must be less than 100 KB.");
            }

            // Only the file name's extension is checked against _permittedAvatarExtensions, after
            // lower-casing.
            if (_permittedAvatarExtensions.All(s => s != Path.GetExtension(file.FileName).ToLower()))
            {
                return BadRequest("Must be an accepted file type.");
            }
            // The whole upload is buffered in memory and stored as a byte array on the user row.
            // The user is looked up only after the file has been read.
            using (var ms = new MemoryStream())
            {
                await file.CopyToAsync(ms);
                byte[]? fileBytes = ms.ToArray();
                var user = await _atlasDbContext.Users.Where(r => r.UserName == User.Identity!.Name).FirstOrDefaultAsync();
                if (user == null)
                {
                    return NotFound();
                }
                user.Avatar = fileBytes;
                _atlasDbContext.Users.Update(user);
                await _atlasDbContext.SaveChangesAsync();
                return Ok(true);
            }
        }

        /// <summary>
        /// Administrator-only variant of ChangeMyAvatar that targets the user named in the route,
        /// with the same size and extension rules.
        /// </summary>
        [Authorize(Roles = "Administrator")]
        [HttpPost("changeAvatar/{strUsername}")]
        public async Task<IActionResult> ChangeAvatar(string strUsername, IFormFile file)
        {
            if (file == null)
            {
                return BadRequest("No file provided.");
            }
            if (file.Length == 0)
            {
                return BadRequest("The file is empty, not a valid file.");
            }
            if (file.Length > 1024 * 1024 * 0.1) // 0.1MB
            {
                return BadRequest("Maximum file size exceeded, must be less than 100 KB.");
            }

            if (_permittedAvatarExtensions.All(s => s != Path.GetExtension(file.FileName).ToLower()))
            {
                return BadRequest("Must be an accepted file type.");
            }
            using (var ms = new MemoryStream())
            {
                await file.CopyToAsync(ms);
                byte[]? fileBytes = ms.ToArray();
                // The user is found by exact user name, and an unknown name returns 404 after the
                // file has already been read.
                var user = await _atlasDbContext.Users.Where(r => r.UserName == strUsername).FirstOrDefaultAsync();
                if (user == null)
                {
                    return NotFound();
                }
                user.Avatar = fileBytes;
                _atlasDbContext.Users.Update(user);
                await _atlasDbContext.SaveChangesAsync();
                return Ok(true);
            }
        }

        /// <summary>
        /// Saves the caller's left and right dashboard widget values exactly as sent, with no
        /// checks on their content.
        /// </summary>
        [HttpPost]
        [Route("configureDashboard")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> ConfigureDashboard([FromBody] DashboardConfigModel config)
        {
            // The caller's row must match both the signed-in name and the tenant resolved for it;
            // otherwise 404.
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name, CancellationToken.None);
            atlasUser? user = await _atlasDbContext.Users.Where(r => r.UserName == User.Identity.Name && r.TenantId == tenantId)
                .FirstOrDefaultAsync();
            if (user == null)
            {
                return NotFound();
            }
            user.LeftWidgets = config.LeftSide;
            user.RightWidgets = config.RightSide;
            _atlasDbContext.Users.Update(user);
            await _atlasDbContext.SaveChangesAsync();
            return Ok(true);
        }

        /// <summary>
        /// Reads back the widget values stored by ConfigureDashboard for the caller.
        /// </summary>
        [Authorize]
        [HttpGet]
        [Route("getMyDashboardConfig")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<ActionResult<DashboardConfigModel>> GetMyDashboardConfig()
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name, CancellationToken.None);
            // The projection selects only the two widget columns instead of the whole user row,
            // and a missing row gives 404.
            var user = await _atlasDbContext.Users.Where(r => r.UserName == User.Identity.Name && r.TenantId == tenantId)
                .Select(x => new DashboardConfigModel()
                {
                    LeftSide = x.LeftWidgets,
                    RightSide = x.RightWidgets
                })
                .FirstOrDefaultAsync();

            if (user == null)
            {
                return NotFound();
            }

            return Ok(user);
        }
    }
}
