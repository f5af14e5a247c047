/*
 * Manages a tenant's service-account tokens over HTTP, for administrators only. Each action first
 * resolves the caller's tenant from their user name and limits every query or insert to that
 * tenant. Creating an account finds the tenant's user named "service-account-" plus the tenant id
 * and issues a JWT for it. The JWT is stored with a "Bearer " prefix and an expiry date, and the
 * result is returned through AutoMapper as a view model. Listing, counting, lookup and delete read
 * the ServiceAccounts table without tracking.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.ServiceContracts;
using System;
using Microsoft.Extensions.Options;
using Atlas.Application.Interfaces;
using System.Security.Claims;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    /// <summary>
    /// Only callers in the Administrator role reach any action. The cache attribute stops any
    /// response from being stored, which matters because responses carry bearer tokens.
    /// </summary>
    [Authorize(Roles = "Administrator")]
    [Route("/api/serviceaccounts")]
    [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
    public class ServiceAccountsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        /// <summary>
        /// Issuer options are read once from IOptions when the controller is built.
        /// </summary>
        private readonly JWTIssuerOptions _jwtOptions;
        /// <summary>
        /// Used by CreateWithRoles. Create takes its own IAuthService from the request services
        /// instead.
        /// </summary>
        private readonly IAuthService _authService;

        public ServiceAccountsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IOptions<JWTIssuerOptions> jwtOptions, IAuthService authService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _authService = authService;
            _jwtOptions = jwtOptions.Value;
        }
        /// <summary>
        /// The absolute route overrides the controller prefix. This counts all of the tenant's
        /// accounts, including the airflow ones that Filter leaves out.
        /// </summary>
        [HttpGet]
        [Route("/api/serviceaccounts/getCount")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<int> GetCount()
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var count = await context.ServiceAccounts
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .CountAsync();
            return count;
        }
        [HttpPost]
        [Route("filterServiceAccounts")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<ListView<object>> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // Airflow accounts are hidden from the list. The purpose is lowercased, so "Airflow"
            // or "AIRFLOW" are hidden too.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            IQueryable<atlas.Models.ServiceAccount> query;
            query = context.ServiceAccounts.AsNoTracking().Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId && x.Purpose.ToLower() != "airflow")
                .AsQueryable();

            ListView<object> listView = new ListView<object>();
            // The count is taken before sorting and paging, so TotalItems is the full filtered
            // total rather than the size of one page.
            listView.TotalItems = await query.CountAsync();

            query = atlas.Helpers.QueryHelper.SortAndPageQuery<atlas.Models.ServiceAccount>(query, s);

            // The projection returns the creator as "Last, First", for example "Smith, Ann",
            // together with the stored token and expiry.
            var items = await query.Select(x => new
            {
                x.Id,
                x.Purpose,
                CreatedBy = x.CreatedBy.LastName + ", " + x.CreatedBy.FirstName,
                x.CreatedById,
                x.Token,
                x.Duration,
                x.ExpirationDate
            }).ToListAsync();

            listView.Items = items;

            return listView;
        }

        [HttpGet("{intID}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> Find(int intID)
        {
            ServiceAccount serviceAccount;
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Matching on both id and tenant means an id from another tenant gives 404, just like
            // a missing one.
            serviceAccount = await context.ServiceAccounts
                    .AsNoTracking()
                    .Where(x => x.Id == intID && x.TenantsId == tenantId)
                    .FirstOrDefaultAsync();
            if (serviceAccount == null)
            {
                return NotFound();
            }
            return Ok(serviceAccount);
        }

        [HttpDelete("deleteServiceAccount/{id}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // The lookup is filtered to the caller's tenant. The record is fetched untracked
                // and then passed to Remove, which attaches it for deletion.
                var dbRecord = await context.ServiceAccounts.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == id).OrderBy(s => s.ExpirationDate).FirstOrDefaultAsync();
                if (dbRecord != null && dbRecord.Id == id)
                {
                    context.ServiceAccounts.Remove(dbRecord);
                    await context.SaveChangesAsync();
                    return Ok(id);
                }
                else
                {
                    // An absent or foreign id gives 400 rather than 404.
                    return StatusCode(400, "ServiceAccount not found");
                }
            }
            catch (Exception e)
            {
                // The exception message and inner exception go back to the client in the 500 body.
                return StatusCode(500, "ERROR: Unable to delete this record.  See server logs - " + e.Message + ". " + e.InnerException);
            }
        }
        [HttpPost]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> Create([FromBody] ServiceAccount d, [FromServices] IAuthService authService)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Tenant and user id both come from the authenticated name. The creator is the calling
            // administrator, not the service-account user.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
            var user = userId;
            var serviceAccount = new ServiceAccount
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                CreatedById = user,
                Purpose = d.Purpose,
                Duration = d.Duration,
            };
            // Each tenant is expected to have one user named "service-account-<tenantId>". The
            // token is issued for that user, not for the caller.
            var dbUser = await context.AtlasUser.Where(x => x.UserName == "service-account-" + x.TenantId.ToString() && x.TenantId == serviceAccount.TenantsId).FirstOrDefaultAsync();
            if (dbUser != null)
            {
                // Duration is in days and converted to minutes for the token lifetime. For
                // example, 30 days gives 30*24*60 = 43200 minutes.
                var accessToken = await authService.GenerateNewAccessTokenFor(dbUser.Id, dbUser.UserName, d.Duration * 24 * 60);

                serviceAccount.Token = "Bearer " + accessToken.AuthToken;
            }
            else
            {
                Console.WriteLine("ERROR: Could not create service account for " + User.Identity.Name);
                // Without the tenant's service-account user, nothing is saved.
                return BadRequest("Could not create service account");
            }

            // The stored expiry uses a fresh UtcNow, so it can differ slightly from the token's
            // own expiry and from DateCreated.
            serviceAccount.ExpirationDate = DateTime.UtcNow.AddDays(d.Duration);
            context.ServiceAccounts.Add(serviceAccount);
            await context.SaveChangesAsync();
            return Ok(mapper.Map<atlas.ViewModels.ServiceAccountViewModel>(serviceAccount));
        }

        [HttpPost]
        [Route("createWithRoles")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> CreateWithRoles([FromBody] ServiceAccountCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // A null or empty Roles array is rejected before any database work.
            if (d.Roles == null || d.Roles.Length == 0)
            {
                System.Console.WriteLine("ERROR: Bad request, no roles provided for service account by " + User.Identity.Name);
                return BadRequest("Roles are required");
            }

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
            var user = userId;
            var serviceAccount = new ServiceAccount
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                CreatedById = user,
                Purpose = d.Purpose,
                Duration = d.Duration,
            };
            var dbUser = await context.AtlasUser.Where(x => x.UserName == "service-account-" + x.TenantId.ToString() && x.TenantId == serviceAccount.TenantsId).FirstOrDefaultAsync();
            if (dbUser != null)
            {
                // The claims identity starts from the service-account user's name and id. Then one
                // role claim is added for each requested role.
                var claims = _authService.GenerateClaimsIdentity(dbUser.UserName, dbUser.Id);

                foreach (var r in d.Roles)
                {
                    claims.AddClaim(new Claim(ClaimTypes.Role, r));
                }

                bool isAdmin = false;

                // Admin is detected without regard to case. For example,
                // ["Reader","Administrator"] sets isAdmin to true.
                var adminList = d.Roles.Where(x => x.ToLower() == "administrator").ToList();
                if (adminList.Count > 0)
                {
                    isAdmin = true;
                }

                // As in Create, days become minutes. For example, 7 days gives 10080 minutes.
                var minutes = d.Duration * 24 * 60;
                // Indented formatting shapes the JSON string that GenerateSpecificJwt returns,
                // which is parsed just below.
                var serializerSettings = new JsonSerializerSettings { Formatting = Formatting.Indented };

                var accessToken = await _authService.GenerateSpecificJwt(
                        claims, dbUser.UserName, serializerSettings, minutes, isAdmin
                    );


                // GenerateSpecificJwt returns a JSON string. Only its authToken field is kept,
                // with the "Bearer " prefix so the stored value can be sent as an Authorization
                // header as is.
                serviceAccount.Token = "Bearer " + Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(accessToken).authToken;

                // Expiry, insert and the mapped response follow the same steps as Create.
                serviceAccount.ExpirationDate = DateTime.UtcNow.AddDays(d.Duration);
                context.ServiceAccounts.Add(serviceAccount);
                await context.SaveChangesAsync();
                return Ok(mapper.Map<atlas.ViewModels.ServiceAccountViewModel>(serviceAccount));
            }

            // Reached only when the tenant has no service-account user. No record is written.
            System.Console.WriteLine("ERROR: Could not create service account for " + User.Identity.Name);
            return BadRequest("Could not create service account");
        }
    }
}
