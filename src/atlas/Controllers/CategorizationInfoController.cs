/*
 * Serves tenant-scoped create, read, update and delete over CategorizationInfo records through
 * HTTP. Each action first resolves the caller's tenant from the identity name through the user
 * service. Every query filters on that tenant, so a record of another tenant behaves as missing.
 * Create and Update check model state, then Validate, and stamp audit fields with UTC time and the
 * caller's user id before saving. Reads skip change tracking, load related users and info type,
 * and map entities to view models through AutoMapper.
 */
using Asp.Versioning;
using atlas.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs one of the three listed roles; the class route sets the base path, which
    /// FindByParent replaces with its own absolute route.
    /// </summary>
    [Authorize(Roles = "Administrator, Maintainer, SecurityPlanUser")]
    [Route("/api/categorizationInfo")]

    public class CategorizationInfoController : Controller
    {
        private readonly atlas.Models.ATLASDbContext context;
        /// <summary>
        /// Turns the signed-in identity name into a tenant id and a user id; all actions rely on
        /// the tenant id to scope their queries.
        /// </summary>
        private readonly IUserService userSvc;
        private readonly IMapper mapper;
        private readonly ILogger<CategorizationInfoController> _logger;

        public CategorizationInfoController(ATLASDbContext context, IUserService userSvc, IMapper mapper,  ILogger<CategorizationInfoController> logger)
        {
            this.context = context;
            this.userSvc = userSvc;
            this.mapper = mapper;
            _logger = logger;
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] CategorizationInfoCreateModel d)
        {

            // Tenant and author come from the caller's identity, never from the body, so a client
            // cannot choose the tenant or creator of a new record.
            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name, CancellationToken.None);
            string strUser = await userSvc.GetUserIdByUserName(this.User.Identity.Name, CancellationToken.None);

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when all checks pass; any other value holds
            // newline-ended messages that become the 400 body.
            string strResponse = Validate(d);
            if (strResponse == "")
            {
                var dNew = new CategorizationInfo();

                // On insert, the created and last-updated fields get the same UTC time and the
                // same user id.
                dNew.TenantsId = tenantId;
                dNew.DateCreated = DateTime.UtcNow;
                dNew.DateLastUpdated = DateTime.UtcNow;
                dNew.CreatedById = strUser;
                dNew.LastUpdatedById = strUser;

                dNew.InfoTypeId = d.InfoTypeId;
                dNew.InstanceId = d.InstanceId;
                dNew.Confidentiality = d.Confidentiality;
                dNew.Availability = d.Availability;
                dNew.Integrity = d.Integrity;

                context.CategorizationInfo.Add(dNew);
                await context.SaveChangesAsync();

                // Returns the saved entity itself, while Update and Find return the mapped view
                // model.
                return Ok(dNew);
            }
            else
            {
                return BadRequest(strResponse);
            }

        }

        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] CategorizationInfoCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name, CancellationToken.None);
            string strUser = await userSvc.GetUserIdByUserName(this.User.Identity.Name, CancellationToken.None);
            // Matching on both Id and tenant makes a record of another tenant answer 404, the same
            // as an absent one.
            CategorizationInfo? data = await context.CategorizationInfo
            .Where(x => x.Id == ID)
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (data == null)
            {
                return NotFound();
            }

            string strResponse = Validate(d);
            // The body's Id must be positive; the record that gets edited is still the one found
            // by the route ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (strResponse == "")
            {

                // Only the last-updated fields change here; creation time and creator keep their
                // stored values.
                data.DateLastUpdated = DateTime.UtcNow;
                data.LastUpdatedById = strUser;

                data.InfoTypeId = d.InfoTypeId;
                data.InstanceId = d.InstanceId;
                data.Confidentiality = d.Confidentiality;
                data.Availability = d.Availability;
                data.Integrity = d.Integrity;

                try
                {
                    // The entity is already tracked from the query above, so Update marks it
                    // modified and SaveChangesAsync writes it.
                    context.CategorizationInfo.Update(data);
                    await context.SaveChangesAsync();
                    return Ok(mapper.Map<CategorizationInfoViewModel>(data));
                }
                catch (Exception ex)
                {
                    // Failures while saving are logged; the 500 body carries a general message.
                    _logger.LogError(ex.ToString());
                    return StatusCode(500, "An error occurred while saving the record.");
                }
            }
            else
            {
                return BadRequest(strResponse);
            }
        }

        /// <summary>
        /// Hidden from the API explorer and not routable; Create and Update call it directly.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi =true)]
        [NonAction]
        public string Validate(CategorizationInfoCreateModel ct)
        {
            string strResponse = "";

            // Values are trimmed first, so whitespace counts as missing. Example: Confidentiality
            // "  " and InstanceId 0, other fields valid, gives "Confidentiality is
            // required.\nCategorization Instance is required.\n".
            if (String.IsNullOrEmpty(ct.Confidentiality.Trim())) { strResponse += "Confidentiality is required.\n"; }
            if (String.IsNullOrEmpty(ct.Integrity.Trim())) { strResponse += "Integrity is required.\n"; }
            if (String.IsNullOrEmpty(ct.Availability.Trim())) { strResponse += "Availability is required.\n"; }
            if (ct.InstanceId <= 0) { strResponse += "Categorization Instance is required.\n"; }
            if (ct.InfoTypeId <= 0) { strResponse += "Information Type is required.\n"; }

            return strResponse;
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // The tenant filter keeps a caller from deleting another tenant's record; such a
            // request gets 404.
            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name, CancellationToken.None);

            var p = await context.CategorizationInfo
            .Where(x => x.Id == ID)
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Id).FirstOrDefaultAsync();

            CategorizationInfo data = p;

            if (data == null)
            {
                return NotFound();
            }

            context.Remove(data);
            await context.SaveChangesAsync();

            // Echoes the deleted ID as the response body.
            return Ok(ID);
        }

        [HttpGet("{ID}")]
        public async Task<IActionResult> Find(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name, CancellationToken.None);

            // Read-only, so tracking is skipped; the includes load the creator, last updater and
            // info type for the mapper.
            var p = await context.CategorizationInfo.AsNoTracking()
            .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x=>x.InfoType)
            .Where(x => x.Id == ID)
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Id).FirstOrDefaultAsync();

            CategorizationInfo? data = p;

            if (data == null)
            {
                return NotFound();
            }

            CategorizationInfoViewModel dataView = mapper.Map<CategorizationInfoViewModel>(data);

            return Ok(dataView);
        }

        [HttpGet]
        [Route("/api/categorizationInfo/findByParent/{intID}")]
        public async Task<IEnumerable<CategorizationInfoViewModel>> FindByParent(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name, CancellationToken.None);

            // Returns every record of the given instance within the tenant; an unknown instance
            // yields an empty list rather than 404.
            var p = await context.CategorizationInfo.AsNoTracking()
            .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.InfoType)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.InstanceId == intID)
            .ToListAsync();

            List<CategorizationInfo> data = p;

            return mapper.Map<List<CategorizationInfoViewModel>>(data);

        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<CategorizationInfoViewModel> Get(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name, CancellationToken.None);

            var p = await context.CategorizationInfo.AsNoTracking()
            .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.InfoType)
            .Where(x => x.Id == intID)
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Id).FirstOrDefaultAsync();

            CategorizationInfo? data = p;

            if (data == null)
            {
                return null;
            }

            CategorizationInfoViewModel dataView = mapper.Map<CategorizationInfoViewModel>(data);

            return dataView;
        }
    }
}
