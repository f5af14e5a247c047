/*
 * Exposes an authorized JSON API for mitigation records, each linking a risk to an implementation
 * (and through it a control), confined to the caller's tenant. Every action first resolves the
 * tenant id from the signed-in user name through the user service and filters or stamps records
 * with it. Reads use no-tracking queries and map entities to view models with AutoMapper. Writes
 * stamp the user id and UTC timestamps, save through the shared database context, and return the
 * mapped row.
 */
using atlas.Models;
using Atlas.Application.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/mitigations")]
    public class MitigationsController : Controller
    {
        /// <summary>
        /// Database context shared by every action for queries and saves.
        /// </summary>
        private readonly ATLASDbContext context;
        /// <summary>
        /// Converts entities to view models for every response body.
        /// </summary>
        private readonly IMapper mapper;
        /// <summary>
        /// Resolves the tenant id and user id from the identity name.
        /// </summary>
        private readonly IUserService userSvc;

        public MitigationsController(atlas.Models.ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet()]
        [Route("filterMitigations/{intControl}/{intRisk}/{strSearch}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<atlas.ViewModels.MitigationViewModel>>> Filter(int intControl, int intRisk, string strSearch, int intPage, int intPageSize)

        {
            // The search text arrives as a route segment, so it is URL-decoded before it is
            // compared with stored text.
            strSearch = System.Net.WebUtility.UrlDecode(strSearch);
            // Every later filter depends on this tenant id, so records of other tenants never
            // reach the query result.
            int tenantId = await userSvc.GetUserTenantByUserName(base.User.Identity.Name);
            IQueryable<atlas.Models.Mitigations> query = (from am in context.Mitigations.AsNoTracking()
                                                          .Include(t => t.Risk)
                                                          .Include(t => t.Implementation)
                                                          .ThenInclude(x => x.Control)
                                                     where am.TenantsId == tenantId
                                            select am);

            // A value of 0 means no implementation filter; any other value must equal the
            // mitigation's ImplementationId.
            if (intControl != 0)
            {
                query = query.Where(t => t.ImplementationId == intControl);
            }
            // Likewise, 0 for the risk turns the risk filter off.
            if (intRisk != 0)
            {
                query = query.Where(t => t.RiskId == intRisk);
            }

            // The literal text "undefined" in the route means no search; any other text is matched
            // as a substring in the control title, the risk statement or the description, or in
            // the mitigation, implementation or risk id rendered as text.
            if (strSearch != "undefined")
            {
                query = query.Where(t =>
                    t.Implementation.Control.Title.Contains(strSearch) == true
                    || t.Risk.RiskStatement.Contains(strSearch) == true
                    || t.Description.Contains(strSearch) == true
                    || t.Id.ToString().Contains(strSearch) == true
                    || t.Implementation.Id.ToString().Contains(strSearch) == true
                    || t.Risk.Id.ToString().Contains(strSearch) == true
                    );
            }

            ListView<atlas.ViewModels.MitigationViewModel> result = new ListView<atlas.ViewModels.MitigationViewModel>();

            // The count is taken after filtering but before paging, so TotalItems covers every
            // match and not just the returned page.
            result.TotalItems = await query.CountAsync();

            // Sizes or pages of zero or less fall back to 25 rows and page 1; for example, page 3
            // with size 25 skips 50 rows and takes rows 51 to 75.
            if (intPageSize <= 0) { intPageSize = 25; }
            if (intPage <= 0) { intPage = 1; }

            List<atlas.Models.Mitigations> query_results = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();

            List<atlas.ViewModels.MitigationViewModel> PageOutput = this.mapper.Map<List<atlas.ViewModels.MitigationViewModel>>(query_results);

            result.Items = PageOutput;

            return this.Ok(result);
        }

        [HttpPost]
        public async Task<ActionResult<atlas.ViewModels.MitigationViewModel>> Create([FromBody] Atlas.Application.Models.MitigationCreateModel d)
        {
            // Rejects a body that fails model validation and returns the validation errors.
            if (!ModelState.IsValid)
            {
                return this.BadRequest(ModelState);
            }

            int tenantId = await userSvc.GetUserTenantByUserName(base.User.Identity.Name);

            string strUser = await userSvc.GetUserIdByUserName(base.User.Identity.Name);


            // The new row gets the caller's tenant, records the caller as both creator and last
            // updater, and keeps the client's UUID only if one was supplied; otherwise a new GUID
            // string is generated.
            var newRecord = new atlas.Models.Mitigations
            {
                ImplementationId = d.ImplementationId,
                RiskId = d.RiskId,
                MitigationType = d.MitigationType,
                Description = d.Description,
                TenantsId = tenantId,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                UUID = string.IsNullOrEmpty(d.UUID) ? Guid.NewGuid().ToString() : d.UUID
            };

            context.Mitigations.Add(newRecord);
            // Saving assigns the generated key, so the mapped response includes the new Id.
            await context.SaveChangesAsync();
            var PageRow = this.mapper.Map<atlas.ViewModels.MitigationViewModel>(newRecord);

            return this.Ok(PageRow);
        }

        [HttpPut("{ID}")]
        public async Task<ActionResult<atlas.ViewModels.MitigationViewModel>> Update(int ID, [FromBody] MitigationUpdateModel d)
        {
            if (!ModelState.IsValid)
            {
                return this.BadRequest(ModelState);
            }
            // The body's Id only has to be positive; the row itself is located by the route ID.
            if (d.Id <= 0)
            {
                return this.BadRequest("Invalid ID provided for updating the record.");
            }

            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity!.Name!);
            string strUser = await userSvc.GetUserIdByUserName(this.User.Identity!.Name!);

            // Finds the row by route ID within the caller's tenant; ordering by Id makes the pick
            // of the first row deterministic.
            var lookupsData = await context.Mitigations
                .Where(x => x.Id == ID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (lookupsData == null) return this.NotFound();

            // TenantsId already equals this tenant because of the lookup filter. Only the type,
            // the description and the audit fields change; the risk and implementation links stay
            // as stored.
            lookupsData.TenantsId = tenantId;
            lookupsData.DateLastUpdated = DateTime.UtcNow;
            lookupsData.LastUpdatedById = strUser;
            lookupsData.MitigationType = d.MitigationType;
            lookupsData.Description = d.Description;

            // The entity is tracked by the context, and Update marks all of its columns as
            // modified, so the save writes the whole row.
            context.Mitigations.Update(lookupsData);
            await context.SaveChangesAsync();

            var PageRow = this.mapper.Map<atlas.ViewModels.MitigationViewModel>(lookupsData);

            return this.Ok(PageRow);
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Deleting is limited to the caller's tenant; an ID owned by another tenant returns
            // 404 just like a missing one.
            int tenantId = await userSvc.GetUserTenantByUserName(base.User.Identity.Name);
            var result = await context.Mitigations
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (result == null) return this.NotFound();

            context.Remove(result);
            await context.SaveChangesAsync();

            // Answers with the deleted ID rather than the removed record.
            return this.Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<ActionResult<atlas.ViewModels.MitigationViewModel>> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(base.User.Identity.Name);
            // Loads the creator and last-updater users along with the row so the mapper can fill
            // in those details.
            var lookupsData = await context.Mitigations.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID)
                .Where(d => d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (lookupsData == null) return this.NotFound();

            atlas.ViewModels.MitigationViewModel PageRow = this.mapper.Map<atlas.ViewModels.MitigationViewModel>(lookupsData);
            return this.Ok(PageRow);
        }

        [HttpGet]
        [Route("/api/mitigations/findMappings/{intID}")]
        public async Task<ActionResult<List<atlas.ViewModels.MitigationViewModel>>> FindMappings(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(base.User.Identity.Name);
            // Lists every mitigation of one implementation within the tenant, with the creator and
            // updater users loaded.
            var results = await context.Mitigations.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.ImplementationId == intID)
                .Where(d => d.TenantsId == tenantId)
                .OrderBy(s => s.ImplementationId)
                .ToListAsync();

            // When no row matches, the default value of the result type is returned in place of an
            // empty list.
            if (results.Count > 0)
            {
                return this.mapper.Map<List<atlas.ViewModels.MitigationViewModel>>(results);
            }
            else
            {
                return default(ActionResult<List<atlas.ViewModels.MitigationViewModel>>);
            }
        }

        [HttpGet("/api/mitigations/getMappingsAsRisks/{intID}")]
        public async Task<IActionResult> getMappingsAsRisks(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(base.User.Identity.Name);
            // Joins the implementation's mitigations to their risks; the tenant check is applied
            // to the risk's TenantsId.
            var d = await (from am in context.Mitigations.AsNoTracking()
                           join a in context.Risks.AsNoTracking() on am.RiskId equals a.Id
                           where am.ImplementationId == intID && a.TenantsId == tenantId
                           select new
                           {
                               // Each item is an anonymous object with the mapping id, the whole
                               // risk entity, and the owner name formatted as "LastName,
                               // FirstName", read from the risk owner.
                               MappingId = am.Id,
                               RiskId = a.Id,
                               Owner = a.RiskOwner.LastName + ", " + a.RiskOwner.FirstName,
                               Status = a.Status,
                               Risk = a,
                               MitigationType = am.MitigationType,
                               OwnerId = a.RiskOwnerId
                           }).ToListAsync();
            return Ok(d);
        }
    }
}
