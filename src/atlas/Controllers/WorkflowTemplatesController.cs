/*
 * Serves tenant-scoped workflow template data over HTTP: counts, active templates per module, SLA
 * analytics, a searchable paged list, create, update and single lookup. Each action first resolves
 * the caller's tenant id from the signed-in user name through the user service. It then filters or
 * stamps records with that id, so one tenant never reads or edits another's templates through
 * these routes. Read queries use AsNoTracking. Writes record the acting user id and UTC
 * timestamps. Failures inside each try block become a 500 response with a fixed generic message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Atlas.Application.Models;
using atlas.Models;
using atlas.Helpers;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using atlas.ViewModels;

namespace atlas.Controllers
{

    /// <summary>
    /// Requires an authenticated caller; every action dereferences User.Identity.Name with
    /// null-forgiving operators and relies on this attribute for a name to exist.
    /// </summary>
    [Authorize]
    [Route("/api/workflowTemplates")]
    public class WorkflowTemplatesController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public WorkflowTemplatesController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet("/api/workflowTemplates/getCount")]
        public async Task<ActionResult<int>> GetCount()
        {
            try
            {
                // The tenant id returned here is the only scope applied to the count.
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
                return Ok(await context.WorkflowTemplate.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync());
            }
            catch (Exception)
            {
                // The exception is discarded, so clients never see its details, only this fixed
                // body.
                return StatusCode(StatusCodes.Status500InternalServerError, new { StatusCode = StatusCodes.Status500InternalServerError, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

        /// <summary>
        /// The module must match exactly, and only Active templates are returned, sorted by Name
        /// before mapping to view models.
        /// </summary>
        [HttpGet("/api/workflowTemplates/getByAtlasModule/{strModule}")]
        public async Task<ActionResult<List<WorkflowTemplateViewModel>>> GetByAtlasModule(string strModule)
        {
            try
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                var results = await context.WorkflowTemplate.AsNoTracking()
                                                             .Where(t => t.AtlasModule == strModule)
                                                             .Where(t => t.Status == WorkflowTemplateStatuses.Active)
                                                             .Where(x => x.TenantsId == tenantId)
                                                             .OrderBy(t => t.Name)
                                                             .ToListAsync();

                List<WorkflowTemplateViewModel> lstResults = mapper.Map<List<WorkflowTemplateViewModel>>(results);
                return Ok(lstResults);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new { StatusCode = StatusCodes.Status500InternalServerError, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

        [HttpGet("/api/workflowTemplates/analytics")]
        public async Task<IActionResult> Analytics()
        {
            try
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                // SqlQuery takes an interpolated string as a FormattableString, so {tenantId} is
                // sent as a SQL parameter, not spliced into the text. The Complete status test
                // sits in the LEFT JOIN condition rather than WHERE. That keeps templates with no
                // completed instances in the result, with InstanceCount 0 and null duration
                // aggregates. In WHERE, those templates would drop out.
                var analyticsData = await context.Database.SqlQuery<WorkflowSLA>($@"
                    SELECT 
                        WT.Id,
                        WT.Name,
                        WT.ServiceLevelAgreement,
                        COUNT(WI.Id) AS InstanceCount,
                        AVG(WI.Duration) AS AverageDuration,
                        MIN(WI.Duration) AS MinDuration,
                        MAX(WI.Duration) AS MaxDuration
                    FROM 
                        WorkflowTemplate WT
                    LEFT JOIN 
                        WorkflowInstance WI ON WT.Id = WI.workflowTemplateId
                        AND WI.Status = 'Complete'
                    WHERE WT.TenantsId = {tenantId}
                    GROUP BY 
                        WT.Id, WT.Name, WT.ServiceLevelAgreement
                ").ToListAsync();

                return Ok(analyticsData);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new { StatusCode = StatusCodes.Status500InternalServerError, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

        /// <summary>
        /// The template has no leading slash, so it is appended to the controller route as
        /// /api/workflowTemplates/filterWorkflowTemplates/....
        /// </summary>
        [HttpGet("filterWorkflowTemplates/{strSearch}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<IActionResult> Filter(string strSearch, string strSortBy, string strDirection, int intPage, int intPageSize)
        {
            try
            {
                // Maps the client's sort key to a sortable expression. Lookup uses the default
                // case-sensitive comparer, so an unknown key such as "Name" throws
                // KeyNotFoundException, which the catch turns into a 500.
                var props = new Dictionary<string, Expression<Func<workflowTemplate, object>>?>
                {
                    {  "id", (t => t.Id) },
                    { "name", (t => t.Name)},
                    { "atlasModule", (t => t.AtlasModule)},
                    { "workflowInstances", (t => t.WorkflowInstances.Count)},
                    { "serviceLevelAgreement", (t => t.ServiceLevelAgreement)},
                    { "status", (t => t.Status)}
                };

                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                ListView<object> results = new ListView<object>();

                // Including WorkflowInstances lets the instance count be sorted on and projected
                // in the same query.
                var query = context.WorkflowTemplate.AsNoTracking().Include(x => x.WorkflowInstances).Where(x => x.TenantsId == tenantId).AsQueryable();

                // The literal text "undefined" is treated the same as an empty search.
                if (!string.IsNullOrEmpty(strSearch) && !strSearch.Equals("undefined"))
                {
                    // Lower-casing both sides makes the match case-insensitive against either Name
                    // or AtlasModule.
                    query = query.Where(t => t.Name.ToLower().Contains(strSearch.ToLower()) ||
                        t.AtlasModule.ToLower().Contains(strSearch.ToLower()));
                }

                // Only the exact string "Ascending" sorts ascending; any other direction value
                // sorts descending.
                if (strDirection.Equals("Ascending"))
                {
                    query = query.OrderBy(props[strSortBy]!);
                }
                else
                {
                    query = query.OrderByDescending(props[strSortBy]!);
                }
                // Counted after search and sort but before paging, so TotalItems is the full match
                // count the client pages through.
                results.TotalItems = await query.CountAsync();

                // Default to page 1 with 25 records on an invalid page size / page combination.

                if (intPageSize <= 0)
                {
                    intPageSize = 25;
                }

                if (intPage <= 0)
                {
                    intPage = 1;
                }

            // Skip is (page - 1) * size, so page 3 with size 25 skips 50 rows and returns rows 51
            // to 75. The projection carries only list columns plus the instance count.
            results.Items = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize)
                            .Select(x => new
                            {
                                x.Id,
                                Name = x.Name,
                                AtlasModule = x.AtlasModule,
                            x.WorkflowInstances.Count,
                            ServiceLevelAgreement = x.ServiceLevelAgreement,
                            Status = x.Status
                        }).ToListAsync();
                return Ok(results);
            }
            catch (Exception)
            {
                return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

        /// <summary>
        /// Posts to the base route /api/workflowTemplates.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult<WorkflowTemplateViewModel>> Create([FromBody] WorkflowTemplateCreateModel d)
        {

            // Model validation failures return 400 with the ModelState errors before any lookup or
            // write.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // These lookups sit outside the try block, so the generic 500 body covers only the
            // save and mapping below.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

            workflowTemplate newRecord = new workflowTemplate();

            newRecord.Name = d.Name;
            newRecord.Status = d.Status;
            newRecord.ServiceLevelAgreement = d.ServiceLevelAgreement;
            newRecord.AtlasModule = d.AtlasModule;
            // The tenant comes from the caller, never from the request body.
            newRecord.TenantsId = tenantId;
            newRecord.CreatedById = strUser;
            newRecord.LastUpdatedById = strUser;
            // Two separate UtcNow reads, so created and updated times can differ by a tiny amount.
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;

            try
            {
                context.WorkflowTemplate.Add(newRecord);
                await context.SaveChangesAsync();

                // Mapped after SaveChangesAsync so the view model reflects the saved entity.
                WorkflowTemplateViewModel newModel = mapper.Map<WorkflowTemplateViewModel>(newRecord);
                return Ok(newModel);

            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new { StatusCode = StatusCodes.Status500InternalServerError, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

        /// <summary>
        /// The record is found by the route ID; the body's Id is only checked for being positive.
        /// </summary>
        [HttpPut("{ID}")]
        public async Task<ActionResult<WorkflowTemplateViewModel>> Update(int ID, [FromBody] WorkflowTemplateUpdateModel d)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity!.Name!);

            // Tracked query, unlike the reads, so the property changes below are saved. Filtering
            // by tenant makes another tenant's ID look the same as a missing one.
            workflowTemplate? t = await context.WorkflowTemplate
                .Include(w => w.WorkflowTemplateSteps)
                .Where(w => w.Id == ID && w.TenantsId == tenantId)
                .Select(w => w).FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            // Reassigns the same tenant the lookup already filtered on, so ownership cannot change
            // through this action.
            t.TenantsId = tenantId;
            t.DateLastUpdated = DateTime.UtcNow;
            t.LastUpdatedById = strUser;
            t.Name = d.Name;
            t.Status = d.Status;
            t.AtlasModule = d.AtlasModule;
            t.ServiceLevelAgreement = d.ServiceLevelAgreement;

            try
            {
                // Update marks the loaded entity Modified, so its columns are written on save.
                context.WorkflowTemplate.Update(t);
                await context.SaveChangesAsync();

                WorkflowTemplateViewModel newModel = mapper.Map<WorkflowTemplateViewModel>(t);

                return Ok(newModel);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new { StatusCode = StatusCodes.Status500InternalServerError, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

        /// <summary>
        /// Returns 404 both for unknown IDs and for IDs owned by another tenant.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<ActionResult<WorkflowTemplateViewModel>> Find(int intID)
        {
            try
            {

                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name!);

                // Creator, last updater and steps are loaded so the mapper can fill related fields
                // in one query.
                workflowTemplate? t = await context.WorkflowTemplate.AsNoTracking()
                    .Include(x => x.LastUpdatedBy)
                    .Include(x => x.CreatedBy)
                    .Include(x => x.WorkflowTemplateSteps)
                    .Where(d => d.Id == intID && d.TenantsId == tenantId)
                    .FirstOrDefaultAsync();

                if (t == null)
                {
                    return NotFound();
                }

                WorkflowTemplateViewModel data = mapper.Map<WorkflowTemplateViewModel>(t);

                return Ok(data);
            }
            catch (Exception)
            {
                return StatusCode(StatusCodes.Status500InternalServerError, new { StatusCode = StatusCodes.Status500InternalServerError, Message = "A problem has occurred. Please check the server log for details." });
            }
        }

    }
}
