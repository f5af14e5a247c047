/*
 * Serves tenant-scoped endpoints that link profiles to a parent record, identified by a module
 * name and an id. Each action looks up the caller's tenant from their user name and uses it to
 * stamp new links or filter lookups. Create saves a link and returns its mapped view model, Delete
 * removes a link by id, and GetProfiles lists the profiles linked to one parent. Get is not routed
 * and can only be called from code.
 */
using Asp.Versioning;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/profileLinks")]
    public class ProfileLinksController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IRbacService _rbacService;

        public ProfileLinksController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IRbacService rbacService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _rbacService = rbacService;
        }

        // POST: /api/profileLinks
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
        public async Task<ActionResult<ProfileLinkViewModel>> Create([FromBody] ProfileLinksCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The tenant and user id come from the signed-in name, not from the request body, so
            // the client cannot set ownership or audit fields.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var ID = await userSvc.GetUserIdByUserName(User.Identity.Name);

            var newRecord = new ProfileLinks
            {
                ProfileId = d.ProfileId,
                LinkDate = d.LinkDate,
                ParentId = d.ParentId,
                ParentModule = d.ParentModule,

                TenantsId = tenantId,
                CreatedById = ID,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                LastUpdatedById = ID
            };


            context.ProfileLinks.Add(newRecord);

            // Saving before mapping lets a database-generated Id appear in the returned view
            // model.
            await context.SaveChangesAsync();

            var returnItem = mapper.Map<ProfileLinkViewModel>(newRecord);
            return Ok(returnItem);
        }

        // DELETE: /api/profileLinks/5
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // A link from another tenant matches nothing and gives 404 instead of being deleted.
            // Ordering by the unique Id only makes the single pick deterministic.
            ProfileLinks? ProfileLinks = await context.ProfileLinks.Where(x => x.Id == ID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (ProfileLinks == null)
            {
                return NotFound();
            }

            //let's delete this record
            context.Remove(ProfileLinks);
            await context.SaveChangesAsync();


            // The body holds the deleted id so the client can drop it locally.
            return Ok(ID);
        }

        /// <summary>
        /// NonAction keeps this method out of routing, so it runs only when called directly, with
        /// User already set.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<ActionResult<ProfileLinkViewModel?>> Get(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            ProfileLinks? ProfileLinks = await context.ProfileLinks.AsNoTracking().Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();

            if (ProfileLinks == null)
            {
                return NotFound();
            }

            var returnItem = mapper.Map<ProfileLinkViewModel>(ProfileLinks);

            return Ok(returnItem);
        }

        //GET: /api/profileLinks/getProfiles/policy/5
        [HttpGet("/api/profileLinks/getProfiles/{parentModule}/{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        public async Task<IActionResult> GetProfiles(string parentModule, int intId)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The inner query collects ProfileIds of links whose module, parent id and tenant
            // match, for example module "policy" and id 5. Profiles are kept when their Id is in
            // that set and they share the tenant. Duplicate links to one profile still give a
            // single row.
            IQueryable<profiles> query = context.profiles.AsNoTracking().Where(d => context.ProfileLinks.Where(d => d.ParentModule == parentModule && d.ParentId == intId && d.TenantsId == tenantId).Select(q => q.ProfileId).Contains(d.Id) && d.TenantsId == tenantId);

            // The result maps Name to Title. When no links match, the response is 200 with an
            // empty list, not 404.
            var results = await query
                .OrderBy(d => d.LastName)
                .Select(d => new
                {
                    Id = d.Id,
                    Title = d.Name,
                    FirstName = d.FirstName,
                    LastName = d.LastName
                })
                .ToListAsync();


            return Ok(results);
        }
    }
}
