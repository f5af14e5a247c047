/*
 * Serves tenant-scoped HTTP endpoints for the links between risks and threats: a paged filter,
 * create, delete, a single lookup, and lists of a risk's threats or of a threat's risks. Every
 * action first resolves the caller's tenant from their user name through the user service and adds
 * it to each query, so records of other tenants are answered as not found or left out. Reads use
 * no-tracking queries and map entities to view models through AutoMapper. Create and delete write
 * through the shared database context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using AutoMapper;
using Atlas.ResponseModels;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using System.Net;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/riskthreatmapping")]
    public class RiskThreatMappingController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        public RiskThreatMappingController(ATLASDbContext context,
            IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet]
        [Route("filterRiskThreatMappings/{intRisk}/{intThreat}/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<RiskThreatMappingViewModel>>> Filter(
            int intRisk, int intThreat, string strSearch, int intPage, int intPageSize)
        {
            // The search text arrives as a URL path segment, so it is decoded here; for example, a
            // value sent as risk%20one becomes risk one before matching.
            strSearch = WebUtility.UrlDecode(strSearch);

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            var query = context
                .RiskThreatMappings
                .AsNoTracking()
                .Include(t => t.Risk)
                .Include(t => t.Threat)
                .Where(x => x.TenantsId == tenantId);

            // Zero in the risk or threat segment means no filter on that side; any other value
            // must match exactly.
            if (intRisk != 0)
            {
                query = query.Where(t => t.RiskId == intRisk);
            }

            if (intThreat != 0)
            {
                query = query.Where(t => t.ThreatId == intThreat);
            }

            // The literal text undefined means no search. Otherwise a row matches when the text
            // appears in the threat title, the risk statement, or the decimal form of the mapping,
            // risk or threat Id, so searching 12 also matches Id 112.
            if (strSearch != "undefined")
            {
                query = query.Where(t => (t.Threat!.Title!.Contains(strSearch) == true ||
                                    t.Risk!.RiskStatement!.Contains(strSearch) == true ||
                                    t.Id.ToString().Contains(strSearch) == true ||
                                    t.Risk!.Id.ToString().Contains(strSearch) == true ||
                                    t.Threat!.Id.ToString().Contains(strSearch) == true));
            }

            var result = new ListView<RiskThreatMappingViewModel>();

            // Counted before paging, so TotalItems is the size of the whole filtered set, not of
            // the returned page.
            result.TotalItems = await query.CountAsync();

            // Non-positive paging values fall back to page 1 with 25 rows; for example, page 3
            // with size 25 skips 50 rows and takes the next 25.
            if (intPageSize <= 0) intPageSize = 25;
            if (intPage <= 0) intPage = 1;

            var mappings = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();
            var items = mapper.Map<List<RiskThreatMappingViewModel>>(mappings);

            result.Items = items;
            return Ok(result);
        }

        [HttpPost]
        public async Task<ActionResult<RiskThreatMappingViewModel>> Create([FromBody] RiskThreatMappingCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Both the risk and the threat must belong to the caller's tenant; if either is
            // missing or belongs to another tenant, the request gets 404 and nothing is written.
            var riskInTenant = await context.Risks
                .AsNoTracking()
                .AnyAsync(r => r.Id == d.RiskId && r.TenantsId == tenantId);
            var threatInTenant = await context.Threats
                .AsNoTracking()
                .AnyAsync(t => t.Id == d.ThreatId && t.TenantsId == tenantId);

            if (!riskInTenant || !threatInTenant)
            {
                return NotFound();
            }

            //Get User's ID for CreatedBy and LastEditedBy Columns
            string userId = await userSvc.GetUserIdByUserName(User.Identity!.Name!);


            // The tenant, creator and editor come from the signed-in user, never from the request
            // body, and a fresh GUID string fills UUID.
            RiskThreatMappings newRecord = new RiskThreatMappings
            {
                RiskId = d.RiskId,
                ThreatId = d.ThreatId,
                TenantsId = tenantId,
                CreatedById = userId,
                LastUpdatedById = userId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                UUID = Guid.NewGuid().ToString()
            };

            context.RiskThreatMappings.Add(newRecord);

            await context.SaveChangesAsync();

            // Mapped only after SaveChangesAsync, so the result is built from the saved entity.
            var item = mapper.Map<RiskThreatMappingViewModel>(newRecord);

            return Ok(item);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Filtering on tenant as well as Id means an Id from another tenant gives 404, just
            // like one that does not exist.
            var item = await context.RiskThreatMappings.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (item == null)
            {
                return NotFound();
            }
            context.Remove(item);
            await context.SaveChangesAsync();

            // Responds with the deleted Id rather than the entity.
            return Ok(ID);
        }

        [HttpGet]
        [Route("{intID}")]
        public async Task<ActionResult<RiskThreatMappingViewModel>> Find(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Includes the creator and last editor users alongside the mapping; a mapping outside
            // the caller's tenant gives 404.
            var item = await context.RiskThreatMappings
                                          .AsNoTracking()
                                          .Include(x => x.LastUpdatedBy)
                                          .Include(x => x.CreatedBy)
                                          .Where(d => d.Id == intID)
                                          .Where(d => d.TenantsId == tenantId)
                                          .FirstOrDefaultAsync();


            if (item == null)
            {
                return NotFound();
            }

            var result = mapper.Map<RiskThreatMappingViewModel>(item);

            return Ok(result);
        }

        [HttpGet]
        [Route("/api/riskthreatmapping/findMappings/{intID}")]
        public async Task<ActionResult<List<RiskThreatMappingViewModel>>> FindMappings(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Here intID is a threat Id: the query returns all of the tenant's mappings to that
            // threat, ordered by threat title.
            var list = await context.RiskThreatMappings
                                          .AsNoTracking()
                                          .Include(x => x.LastUpdatedBy)
                                          .Include(x => x.CreatedBy)
                                          .Where(d => d.ThreatId == intID)
                                          .Where(d => d.TenantsId == tenantId)
                                          .OrderBy(s => s.Threat.Title)
                                          .ToListAsync();



            // An empty result is answered with 404, unlike the two join endpoints below, which
            // return an empty list.
            if (list.Count > 0)
            {
                var results = mapper.Map<List<RiskThreatMappingViewModel>>(list);
                return Ok(results);
            }
            else
            {
                return NotFound();

            }
        }


        [HttpGet]
        [Route("/api/riskthreatmapping/getMappingsAsThreats/{intID}")]
        public async Task<IActionResult> getMappingsAsThreats(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Here intID is a risk Id. The join keeps mappings whose threat is in the caller's
            // tenant, sorts them by threat title, and shapes each into an anonymous row with the
            // owner written as LastName, FirstName.
            var items = await context.RiskThreatMappings
                .AsNoTracking()
                .Join(context.Threats.AsNoTracking(),
                    am => am.ThreatId,
                    a => a.Id,
                    (am, a) => new { am = am, a = a })
                .Where(h => (h.am.RiskId == intID) && (h.a.TenantsId == tenantId))
                .OrderBy(h => h.a.Title)
                .Select(a => new
                {
                    MappingId = a.am.Id,
                    ThreatId = a.a.Id,
                    Title = a.a.Title,
                    Status = a.a.Status,
                    Source = a.a.Source,
                    DateIdentified = a.a.DateIdentified,
                    Owner = a.a.ThreatOwner.LastName + ", " + a.a.ThreatOwner.FirstName,
                    OwnerId = a.a.ThreatOwnerId
                })
                .ToListAsync();

            return Ok(items);
        }


        [HttpGet]
        [Route("/api/riskthreatmapping/getMappingsAsRisks/{intID}")]
        public async Task<IActionResult> getMappingsAsRisks(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // Mirrors the query above with intID as a threat Id, joined to the tenant's risks.
            // Rows are unsorted and carry the whole risk entity in Risk beside its Id, status and
            // owner.
            var items = await context.RiskThreatMappings
                .AsNoTracking()
                .Join(context.Risks,
                    am => am.RiskId,
                    a => a.Id,
                    (am, a) => new { am = am, a = a })
                .Where(h => (h.am.ThreatId == intID) && (h.a.TenantsId == tenantId))
                .Select(a => new
                {
                    MappingId = a.am.Id,
                    RiskId = a.a.Id,
                    Owner = a.a.RiskOwner.LastName + ", " + a.a.RiskOwner.FirstName,
                    Status = a.a.Status,
                    Risk = a.a,
                    OwnerId = a.a.RiskOwnerId
                })
                .ToListAsync();

            return Ok(items);
        }
    }
}
