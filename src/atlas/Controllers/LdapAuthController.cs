/*
 * Exposes HTTP endpoints under one route for logging in through an LDAP directory and for listing,
 * syncing and clearing a tenant's directory-backed users. Login asks the LDAP service to
 * authenticate the credentials. On first success it creates a local identity user. It then stamps
 * the last login, records a login-history row and returns an access token, plus a refresh token
 * when the tenant allows them. The member and sync endpoints resolve the tenant the same way and
 * hand it to the LDAP service. The clear endpoint deletes a tenant's LDAP users one by one,
 * deactivating any it cannot delete.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Web;
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Domain;
using Atlas.Domain.Entities;
using atlas.Services;

namespace atlas.Controllers
{
    /// <summary>
    /// Responses from every action are marked uncacheable, so token payloads and member lists are
    /// never served from a cache.
    /// </summary>
    [Route("/api/ldapauth"), ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public class LdapAuthController : Controller
    {
        /// <summary>
        /// The EF Core context is used directly for user updates, login history, tenant lookups and
        /// bulk removal, alongside the identity and LDAP services.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly ILogger<LdapAuthController> _logger;
        private readonly UserManager<atlasUser> _userManager;
        private readonly ILdapService _ldapService;
        private readonly IUserService _userService;
        private readonly Atlas.Application.Interfaces.IAuthService _authService;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LdapAuthController(UserManager<atlasUser> userManager, ILdapService ldapService, IUserService userService, ATLASDbContext context, ILogger<LdapAuthController> logger, Atlas.Application.Interfaces.IAuthService authService)
        {
            _userManager = userManager;
            _ldapService = ldapService;
            _userService = userService;
            this.context = context;
            _logger = logger;
            _authService = authService;
        }

        /// <summary>
        /// Processes requests to log in a user via LDAP
        /// </summary>
        /// <param name="c">Login user Credentials and Username</param>
        /// <returns>An OK response containing auth data as well as any error codes</returns>
        [HttpPost("login")]
        public async Task<IActionResult> Post([FromBody] Credential c)
        {
            // An invalid body is answered with 400 and the full model state, after each individual
            // validation error is logged as a warning.
            if (!ModelState.IsValid)
            {
                _logger.LogError("ERROR: Unable to login via LDAP for " + c.Username + ". Bad model state passed.");

                var messages = ModelState.Values.SelectMany(v => v.Errors);

                foreach (var message in messages)
                {
                    _logger.LogWarning(message.ToString());
                }

                return BadRequest(ModelState);
            }

            // A thrown exception from the LDAP call becomes a 500 whose message is the exception's
            // own text, which is distinct from a plain credential rejection (401 below).
            ldapUser ldapUser;
            try
            {
                ldapUser = await _ldapService.Login(c.Username, c.Password);
            } catch (Exception e)
            {
                _logger.LogError("ERROR: Unable to login via LDAP for " + c.Username + ". " + e.Message);
                return StatusCode(500, new { StatusCode = 500, Message = e.Message });
            } 

            // A null result from the LDAP service skips this whole block and reaches the 401 at
            // the end of the method, the same response as an unauthenticated result.
            if (ldapUser != null)
            {
                if (ldapUser.Authenticated)
                {
                    // Check to see if the user already exists
                    var getUser = await _userService.GetUserByUserName(ldapUser.UserName);

                    if (getUser == null) {
                        // If the user doesn't exist, we need to create a record for them and create a record on our DB
                        atlasUser user = _userService.CreateUserFromLdap(ldapUser);

                        // The user is created without a password, so this local account depends on
                        // the LDAP check for sign-in.
                        var createUser = await _userManager.CreateAsync(user);

                        if (createUser.Succeeded == false) {
                            _logger.LogError("ERROR: Unable to create new user via LDAP for " + c.Username + ".");
                            return StatusCode(500, new
                            {
                                StatusCode = 500,
                                Message = "Could not create the user."
                            });
                        }
                    }
                } else
                {
                    _logger.LogWarning("Warning: Unable to login via LDAP for " + c.Username + ". Invalid username or password provided.");
                    return StatusCode(401, new
                    {
                        StatusCode = 401,
                        Message = "Invalid username or password"
                    });
                }

                // User is authenticated from Ldap
                var userToVerify = await _userManager.FindByNameAsync(c.Username);
                userToVerify.LastLogin = DateTime.UtcNow;

                context.Users.Update(userToVerify);

                // LastLogin is saved on its own before the history insert, so it persists even if
                // the history step fails.
                await context.SaveChangesAsync();

                // Add Login history.
                try
                {
                    UserLogins userLogins = new UserLogins();
                    userLogins.UserId = userToVerify.Id;
                    // If TenantId has no value, reading Value throws; the catch below swallows
                    // that and any save error, logs it, and login still proceeds.
                    userLogins.TenantsId = userToVerify.TenantId.Value;
                    userLogins.LoginDate = DateTime.UtcNow;

                    context.UserLogins.Add(userLogins);
                    await context.SaveChangesAsync();
                }
                catch
                {
                    _logger.LogError("Unable to store the login for this user.");
                }
                // The tenant is needed only to decide whether a refresh token is returned; it may
                // be null if no tenant row matches.
                tenants tenant = await context.Tenants.Where(x => x.Id == userToVerify.TenantId).FirstOrDefaultAsync();
                atlas.Models.AccessTokenObject accessToken = await _authService.GenerateNewAccessTokenFor(userToVerify.Id, userToVerify.UserName);
                // A refresh token is always generated, but it is placed in the response only when
                // RefreshTokensAreEnabledFor approves the tenant; otherwise RefreshToken is null.
                RefreshTokenObject refreshToken = await _authService.GenerateNewRefreshTokenObjectFor(userToVerify.Id);

                Atlas.ResponseModels.TokenResponseModel authResponse = new Atlas.ResponseModels.TokenResponseModel
                {
                    AccessToken = accessToken,
                    RefreshToken = Atlas.Application.Services.AuthService.RefreshTokensAreEnabledFor(tenant) ? refreshToken : null
                };

                return new OkObjectResult(authResponse);
            }

            _logger.LogWarning("Warning: Unable to login via LDAP for " + c.Username + ". Invalid username or password provided.");
            return StatusCode(401, new
            {
                StatusCode = 401,
                Message = "Invalid username or password"
            });
        }

        /// <summary>
        /// Get LDAP members
        /// </summary>
        [Authorize]
        [HttpGet("getLdapMembers/{tenantId}")]
        public async Task<IActionResult> GetGroupMembers(int tenantId)
        {
            // The tenant from the route id applies only to global admins. Any other caller has it
            // replaced below with the tenant tied to their own username, so the route id is
            // ignored for them.
            tenants tenant = await _ldapService.GetTenantDetailsById(tenantId);

            // Determine if this user is a Global Admin
            atlasUser user = await context.Users
                .AsNoTracking()
                .Where(r => r.UserName == User.Identity.Name)
                .FirstOrDefaultAsync();

            // The user was loaded without tracking, purely to check role membership.
            bool isGlobalAdmin = await _userManager.IsInRoleAsync(user, "GlobalAdmin");

            if (!isGlobalAdmin)
            {
                tenant = await _userService.GetTenantDetailsByUserName(User.Identity.Name);
            }

            

            try
            {
                // Any exception from building the member list becomes a 500 carrying the exception
                // message.
                var users = _ldapService.GetLdapMembers(tenant);

                return Ok(users);
            } catch (Exception e)
            {
                _logger.LogError("Error on LDAP Sync: " + e.Message);
                return StatusCode(500, new { StatusCode = 500, Message = e.Message });
            }
        }

        /// <summary>
        /// Sync LDAP members
        /// </summary>
        [Authorize]
        [HttpGet("syncLdapMembers/{tenantId}")]
        public async Task<IActionResult> SyncGroupMembers(int tenantId)
        {
            // Tenant resolution mirrors GetGroupMembers: the route tenant is used for global
            // admins, otherwise the caller's own tenant.
            tenants tenant = await _ldapService.GetTenantDetailsById(tenantId);

            // Determine if this user is a Global Admin
            atlasUser user = await context.Users
                .AsNoTracking()
                .Where(r => r.UserName == User.Identity.Name)
                .FirstOrDefaultAsync();

            bool isGlobalAdmin = await _userManager.IsInRoleAsync(user, "GlobalAdmin");

            if (!isGlobalAdmin)
            {
                tenant = await _userService.GetTenantDetailsByUserName(User.Identity.Name);
            }

            try
            {
                // The result of AdSync is returned to the client as is.
                var users = _ldapService.AdSync(tenant);

                return Ok(users);
            }
            catch (Exception e)
            {
                // Both the message and the inner exception are logged, because the outer message
                // alone may hide the underlying error.
                _logger.LogError(">>> LdapController.SyncGroupMembers() err message: " + e.Message);
                _logger.LogError(">>> LdapController.SyncGroupMembers() err message: " + e.InnerException);
                return StatusCode(500, new { StatusCode = 500, Message = e.Message });
            }
        }

        /// <summary>
        /// Clears all LDAP users
        /// </summary>
        [Authorize(Roles = "GlobalAdmin")]
        [HttpGet("clearLdapMembers/{tenantId}")]
        public async Task<IActionResult> ClearLDAP(int tenantId)
        {
            int intDeleted = 0;
            int intDeactivated = 0;

            // Only users flagged as LDAP users in the given tenant are loaded; local accounts in
            // the tenant are untouched.
            List<atlasUser> users = await context.AtlasUser.Where(x=>x.ldapUser == true && x.TenantId == tenantId).ToListAsync();

            foreach (atlasUser us in users) 
            {
                 try
                {
                    // Saving after each removal limits a failed delete to the current user, who is
                    // then deactivated instead. For example, with 5 users where 2 deletes fail,
                    // the result is deleted 3 and deactivated 2.
                    context.Remove(us);
                    await context.SaveChangesAsync();
                    intDeleted += 1;
                }
                catch
                {
                    us.Activated = false;
                    context.AtlasUser.Update(us);
                    await context.SaveChangesAsync();
                    intDeactivated += 1;
                }
           } 

            // remaining is the count of users loaded at the start, not a re-query. When every
            // iteration completes, it equals deleted plus deactivated (5 in the example above).
            var result = new
            {
                deleted = intDeleted,
                deactivated = intDeactivated,
                remaining = users.Count()
            };
            return Ok(result);
        }
    }
}
