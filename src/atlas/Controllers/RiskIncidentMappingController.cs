/*
 * Serves a tenant-scoped HTTP API over records that link a risk to an incident: paged filtering,
 * create, delete, single lookup and lists of the linked incidents or risks. Each action first
 * resolves the caller's tenant from the signed-in user name through userSvc, then queries context
 * limited to that tenant, on the mapping itself or on the joined risk or incident. Entities are
 * turned into view models by mapper, except the two joined lists, which return anonymous objects.
 * Writes stamp the tenant, the acting user and UTC times from the server side.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using AutoMapper;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action reads User.Identity.Name to find the tenant, so an authenticated user is
    /// required.
    /// </summary>
    [Authorize]
    [Route("/api/riskincidentmapping")]
    public class RiskIncidentMappingController : Controller
    {
        /// <summary>
        /// The database context used for every read and write in this controller.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public RiskIncidentMappingController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        /// <summary>
        /// All five values are path segments, so callers pass 0 for intRisk or intIncident to skip
        /// that filter and the literal "undefined" to skip the text search.
        /// </summary>
        [HttpGet]
        [Route("filterRiskIncidentMappings/{intRisk}/{intIncident}/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ListView<RiskIncidentMappingViewModel>> Filter(int intRisk, int intIncident, string strSearch, int intPage, int intPageSize)
        {
            // The search text arrives URL-encoded in the route, so "data%20loss" is compared as
            // "data loss".
            strSearch = WebUtility.UrlDecode(strSearch);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Risk and Incident are loaded so the search can reach their fields and the mapper can
            // fill related values; nothing is tracked because the results are only read.
            var query = context.RiskIncidentMappings.AsNoTracking().Include(t => t.Risk).Include(t => t.Incident).Where(x => x.TenantsId == tenantId);

            if (intRisk != 0)
            {
                query = query.Where(t => t.RiskId == intRisk);
            }
            if (intIncident != 0)
            {
                query = query.Where(t => t.IncidentId == intIncident);
            }

            if (strSearch != "undefined")
            {
                // The term is matched as a substring of the incident title, the risk statement or
                // any of the three ids as text, so "12" also matches ids 112 and 120.
                query = query.Where(t => t.Incident.Title.Contains(strSearch) == true || t.Risk.RiskStatement.Contains(strSearch) == true || t.Id.ToString().Contains(strSearch) == true || t.Risk.Id.ToString().Contains(strSearch) == true || t.Incident.Id.ToString().Contains(strSearch) == true);
            }

            var result = new ListView<RiskIncidentMappingViewModel>();
            // Counted before paging, so TotalItems is the whole filtered total rather than the
            // page size.
            result.TotalItems = await query.CountAsync();
            // Non-positive inputs fall back to page 1 of 25, which keeps the skip count at zero or
            // above; page 3 of size 25 skips 50 rows and takes the next 25.
            if (intPageSize <= 0) { intPageSize = 25; }
            if (intPage <= 0) { intPage = 1; }
            var records = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();
            result.Items = mapper.Map<List<RiskIncidentMappingViewModel>>(records);

            return result;
        }

        [HttpPost]
        public async Task<ActionResult<RiskIncidentMappingViewModel>> Create([FromBody] RiskIncidentMappingCreateModel d)
        {
            if (ModelState.IsValid == false)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Both the risk and the incident must belong to the caller's tenant; if either is
            // missing or foreign, 404 is returned before anything is written.
            bool riskInTenant = await context.Risks.AsNoTracking().AnyAsync(r => r.Id == d.RiskId && r.TenantsId == tenantId);
            bool incidentInTenant = await context.Incidents.AsNoTracking().AnyAsync(i => i.Id == d.IncidentId && i.TenantsId == tenantId);
            if (!riskInTenant || !incidentInTenant)
            {
                return NotFound();
            }
            string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
            var newRecord = new atlas.Models.RiskIncidentMappings();
            newRecord.RiskId = d.RiskId;
            newRecord.IncidentId = d.IncidentId;
            // Tenant and user come from the signed-in caller, never from the request body.
            newRecord.TenantsId = tenantId;
            newRecord.CreatedById = userId;
            newRecord.LastUpdatedById = userId;
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;
            // Each mapping gets a fresh random GUID string.
            newRecord.UUID = Guid.NewGuid().ToString();
            context.RiskIncidentMappings.Add(newRecord);

            await context.SaveChangesAsync();
            // Mapped from the entity after saving, so the response reflects the stored record.
            var viewModel = mapper.Map<RiskIncidentMappingViewModel>(newRecord);
            return Ok(viewModel);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter makes an id owned by another tenant return 404 just like an id
            // that does not exist.
            var data = await context.RiskIncidentMappings.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (data == null)
            {
                return NotFound();
            }
            context.Remove(data);

            await context.SaveChangesAsync();
            // The response body is the removed id.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<ActionResult<RiskIncidentMappingViewModel>> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The creator and last editor are loaded so the mapper can include their details.
            var data = await context.RiskIncidentMappings.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(d => d.Id == intID).Where(d => d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (data == null)
            {
                return NotFound();
            }

            var record = mapper.Map<RiskIncidentMappingViewModel>(data);
            return Ok(record);
        }

        /// <summary>
        /// Returns every mapping for one incident; an empty result gives 404 rather than an empty
        /// list.
        /// </summary>
        [HttpGet("/api/riskincidentmapping/findMappings/{intID}")]
        public async Task<ActionResult<List<RiskIncidentMappingViewModel>>> FindMappings(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var data = await context.RiskIncidentMappings.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(d => d.IncidentId == intID).Where(d => d.TenantsId == tenantId).OrderBy(s => s.Incident.Title).ToListAsync();
            if (data.Count > 0)
            {
                var records = mapper.Map<List<RiskIncidentMappingViewModel>>(data);
                return Ok(records);
            }

            return NotFound();
        }

        /// <summary>
        /// Given a risk id, lists its linked incidents as flat objects ordered by title, with the
        /// owner shown as "Last, First"; the tenant check applies to the incident, and no matches
        /// gives 200 with an empty array.
        /// </summary>
        [HttpGet("/api/riskincidentmapping/getMappingsAsIncidents/{intID}")]
        public async Task<IActionResult> getMappingsAsIncidents(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var records = await context.RiskIncidentMappings
             .AsNoTracking()
             .Join(context.Incidents.AsNoTracking(), am => am.IncidentId, a => a.Id, (am, a) => new { am, a })
             .Where(x => x.am.RiskId == intID && x.a.TenantsId == tenantId)
             .OrderBy(x => x.a.Title)
             .Select(x => new
             {
                 MappingId = x.am.Id,
                 IncidentId = x.a.Id,
                 Title = x.a.Title,
                 Phase = x.a.Phase,
                 Category = x.a.Category,
                 DateDetected = x.a.DateDetected,
                 Owner = x.a.IncidentPOC.LastName + ", " + x.a.IncidentPOC.FirstName,
                 OwnerId = x.a.IncidentPOCId
             }).ToListAsync();
            var values = records;
            return Ok(values);
        }

        /// <summary>
        /// Given an incident id, lists its linked risks, with the whole risk entity in Risk
        /// alongside a "Last, First" owner name; the tenant check applies to the risk, and no
        /// matches gives an empty array.
        /// </summary>
        [HttpGet("/api/riskincidentmapping/getMappingsAsRisks/{intID}")]
        public async Task<IActionResult> getMappingsAsRisks(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var records = await context.RiskIncidentMappings
             .AsNoTracking()
             .Join(context.Risks.AsNoTracking(), am => am.RiskId, a => a.Id, (am, a) => new { am, a })
             .Where(x => x.am.IncidentId == intID && x.a.TenantsId == tenantId)
             .Select(x => new
             {
                 MappingId = x.am.Id,
                 RiskId = x.a.Id,
                 Owner = x.a.RiskOwner.LastName + ", " + x.a.RiskOwner.FirstName,
                 Status = x.a.Status,
                 Risk = x.a,
                 OwnerId = x.a.RiskOwnerId
             }).ToListAsync();
            var values = records;
            return Ok(values);
        }
    }
}
