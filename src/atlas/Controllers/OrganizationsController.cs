/*
 * Serves the tenant-scoped organization API: nearly every action first turns the signed-in user
 * name into a tenant id through IUserService and then reads or writes only Organizations rows
 * carrying that TenantsId. Reads use AsNoTracking and map entities to OrganizationViewModel with
 * AutoMapper, or project anonymous objects for list pickers. Writes load a tracked row filtered by
 * both id and tenant, change it, and call SaveChangesAsync. Create and Update run Validate first
 * and send its accumulated message text back as BadRequest when it is non-empty. The one exception
 * to tenant scoping is GetTenantOrganizations, where a user named exactly "admin" may pass any
 * tenant id.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;

using Atlas.Utilities;
using atlas.Helpers;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Applies to every action, so each can dereference User.Identity and its Name with the
    /// null-forgiving operator.
    /// </summary>
    [Authorize]
    [Route("/api/organizations")]

    public class OrganizationsController : Controller
    {
        /// <summary>
        /// All three dependencies come from the constructor; the context is shared by every query
        /// and save within one request.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public OrganizationsController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet]
        [Route("/api/organizations/getList")]
        public async Task<IActionResult> GetList()
        {

            // The tenant is resolved before the query is built because it appears in the Where
            // filter.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            var orgs = context.Organizations.AsNoTracking().Include(x => x.ParentOrg).Where(x => x.TenantsId == tenantId).AsQueryable();
            // ParentOrgName is read through the navigation inside the projection, so EF Core takes
            // it from a join. The list is sorted by name in the database before OrderByNestedOrg
            // rearranges it in memory.
            var result = await orgs.Where(x => x.Status == "Active").Select(x => new
            {
                x.Name,
                ParentOrgName = x.ParentOrg!.Name,
                x.Id,
                x.ParentOrgId
            }).OrderBy(x => x.Name).ToListAsync();
            return Ok(result.OrderByNestedOrg());
        }

        [HttpGet]
        [Authorize(Roles = "GlobalAdmin, Administrator")]
        [Route("/api/organizations/getAll/{intID}")]
        public async Task<IEnumerable<OrganizationViewModel>> GetTenantOrganizations(int intID)
        {
            // The comparison is exact and case-sensitive. Every other caller has intID overwritten
            // with their own tenant, so the route value only takes effect for "admin". Inactive
            // organizations are included here, unlike in GetActive.
            if (User.Identity!.Name != "admin")
            {
                intID = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            }
            List<Organization> lstSearch = await context.Organizations.AsNoTracking().Where(x => x.TenantsId == intID).OrderBy(x => x.Name)
                    .ToListAsync();

            List<OrganizationViewModel> lstIndex = mapper.Map<List<OrganizationViewModel>>(lstSearch);

            return lstIndex;
        }
        [HttpGet]
        [Route("/api/organizations/getActive")]
        public async Task<IEnumerable<OrganizationViewModel>> GetActive()
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Same tenant scoping as GetTenantOrganizations, but limited to Status "Active" and
            // always taken from the caller.
            List<Organization> lstSearch = await context.Organizations.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Status == "Active").OrderBy(x => x.Name)
                    .ToListAsync();

            List<OrganizationViewModel> lstIndex = mapper.Map<List<OrganizationViewModel>>(lstSearch);

            return lstIndex;
        }

        [HttpGet]
        [Route("/api/organizations/getActiveList")]
        public async Task<IEnumerable<object>> GetActiveList()
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            var orgs = context.Organizations.AsNoTracking().Include(x => x.ParentOrg).Where(x => x.TenantsId == tenantId).AsQueryable();
            var result = await orgs.Where(x => x.Status == "Active").Select(x => new
            {
                x.Name,
                ParentOrgName = x.ParentOrg!.Name,
                x.Id,
                x.ParentOrgId
            }).OrderBy(x => x.Name).ToListAsync();
            // The query and nesting are the same as in GetList. ParentOrgName is dropped after the
            // ordering step, and the sequence is returned directly rather than wrapped in Ok.
            return result.OrderByNestedOrg().Select(x => new
            {
                x.Id,
                x.Name,
                x.ParentOrgId
            });
        }

        [HttpGet]
        [Route("/api/organizations/getCount")]
        public async Task<int> GetCount()
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            // Counts organizations of every status, not only active ones.
            int result = await context.Organizations.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            return result;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, Maintainer")]
        [Route("filterOrganizations")]
        public async Task<ListView<OrganizationViewModel>> Filter([FromBody] SearchModel s)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            var query = context.Organizations.AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();

            // Filtering happens before the count, and sorting and paging after it. TotalItems is
            // therefore the whole filtered total: if 45 rows match and a page holds 10, TotalItems
            // is 45 while Items holds 10.
            query = query.FilterQuery(s);

            var result = new ListView<OrganizationViewModel>();

            result.TotalItems = await query.CountAsync();

            query = query.SortAndPageQuery(s);

            var lstSearch = await query.ToListAsync();

            List<OrganizationViewModel> lstIndex = mapper.Map<List<OrganizationViewModel>>(lstSearch);

            result.Items = lstIndex;

            return result;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<IActionResult> Create([FromBody] OrganizationViewModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate signals success with an empty string; any text means one or more rules
            // failed.
            string strValidation = Validate(d);

            if (strValidation == String.Empty)
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                var strUserID = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

                // TenantsId comes from the caller's tenant, never from the body. The creator and
                // last-updater fields get the same user and timestamp. Id is not copied from the
                // view model.
                Organization setItem = new Organization()
                {
                    Name = d.Name,
                    Description = d.Description,
                    OrgUrl = d.OrgUrl,
                    OrgCode = d.OrgCode,
                    ExternalId = d.ExternalId,
                    ParentOrgId = d.ParentOrgId,
                    ManagerId = d.ManagerId,
                    Status = d.Status,
                    TenantsId = tenantId,
                    CreatedById = strUserID,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = strUserID,
                    DateLastUpdated = DateTime.UtcNow
                };

                context.Organizations.Add(setItem);
                await context.SaveChangesAsync();

                // The submitted view model is echoed back as received, not the saved entity.
                return Ok(d);

            }

            return BadRequest(strValidation);
        }
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<IActionResult> Update(int ID, [FromBody] OrganizationViewModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The row is looked up by the route ID. d.Id is only tested here and in Validate's
            // self-parent check, so it must be positive for the request to proceed.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            string strValidation = Validate(d);

            if (strValidation == String.Empty)
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                var strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

                // Filtering by tenant as well as ID makes a row from another tenant look the same
                // as a missing one: both return NotFound.
                var getItem = await context.Organizations.Where(x => x.TenantsId == tenantId)
                                .Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

                // The null-forgiving operators do not change the comparison; it is an ordinary
                // null test on the loaded entity.
                if (getItem! == null!)
                {
                    return NotFound();
                }

                getItem.LastUpdatedById = strUser;
                getItem.DateLastUpdated = DateTime.UtcNow;
                getItem.Name = d.Name;
                getItem.Description = d.Description;
                getItem.OrgUrl = d.OrgUrl;
                getItem.OrgCode = d.OrgCode;
                getItem.ExternalId = d.ExternalId;
                getItem.ParentOrgId = d.ParentOrgId;
                getItem.ManagerId = d.ManagerId;
                getItem.Status = d.Status;
                // The tenant value is the same one the row was just matched on, so the
                // organization stays in the caller's tenant.
                getItem.TenantsId = tenantId;

                // The entity is already tracked from the query. Update marks all its properties as
                // modified, so every column is written.
                context.Organizations.Update(getItem);
                await context.SaveChangesAsync();

                return Ok(d);
            }

            return BadRequest(strValidation);

        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(OrganizationViewModel org)
        {
            // Messages are appended, each ending in a newline, so every failed rule is reported. A
            // body with no ManagerId and a blank Name yields two lines.
            string strResult = string.Empty;

            if (string.IsNullOrEmpty(org.ManagerId))
            {
                strResult += "Organization ManagerId is required.\n";
            }

            // Trimming first makes a whitespace-only name count as missing.
            if (string.IsNullOrEmpty(org.Name.Trim()))
            {
                strResult += "Organization Name is required.\n";
            }

            // Id 0 is a record not yet saved, so the self-parent test is skipped for it.
            if (org.Id != 0 && org.Id == org.ParentOrgId)
            {
                strResult += "Organization cannot be its own parent.\n";
            }

            return strResult;
        }

        [Authorize]
        [HttpGet]
        [Authorize(Roles = "Administrator, Maintainer")]
        [Route("/api/organizations/toggle/{intID}/{strStatus}")]
        public async Task<IActionResult> Toggle(int intID, string strStatus)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            Organization? organization = await context.Organizations
                .Where(r => r.Id == intID)
                .Where(r => r.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (organization! == null!)
            {
                return NotFound();
            }

            // strStatus is the status the client currently shows, and the row is set to the
            // opposite. Any other value leaves Status unchanged, but the row is still saved and
            // true is returned.
            if (strStatus == "Active")
            {
                organization.Status = "Inactive";
            }
            else if (strStatus == "Inactive")
            {
                organization.Status = "Active";
            }

            context.Organizations.Update(organization);
            await context.SaveChangesAsync();

            return Ok(true);
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, Maintainer")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            var getItem = await context.Organizations
                                .Where(x => x.TenantsId == tenantId)
                                .Where(x => x.Id == ID)
                                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            // Uses the same tenant-plus-id lookup as Update, so a row from another tenant also
            // gives NotFound.
            if (getItem == null)
            {
                return NotFound();
            }

            context.Remove(getItem);
            await context.SaveChangesAsync();

            // The response body is the id that was removed.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            Organization? listItem = await context.Organizations.AsNoTracking()
                        .Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId)
                        .FirstOrDefaultAsync();

            if (listItem == null)
            {
                return NotFound();
            }

            OrganizationViewModel orgToSend = mapper.Map<OrganizationViewModel>(listItem);

            return Ok(orgToSend);
        }

        [HttpGet]
        [Route("getByName/{strName}")]
        public async Task<IActionResult> FindByName(string strName)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Decodes the route segment before comparing. The name must then equal the stored Name
            // exactly, and only the first match in the tenant is returned.
            strName = System.Net.WebUtility.UrlDecode(strName);

            Organization? listItem = await context.Organizations.AsNoTracking()
                        .Where(x => x.Name == strName)
                        .Where(x => x.TenantsId == tenantId)
                        .FirstOrDefaultAsync();

            if (listItem == null)
            {
                // A missing name gives an empty success response rather than the NotFound that
                // Find returns, so callers check the body instead of the status.
                return Ok(null);
            }

            OrganizationViewModel orgToSend = mapper.Map<OrganizationViewModel>(listItem);

            return Ok(orgToSend);
        }
    }
}
