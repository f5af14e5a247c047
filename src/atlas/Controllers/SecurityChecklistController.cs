/*
 * Serves the tenant-scoped REST API for security checklist records: listing by asset, single
 * lookup, create, batch import, single and batch update, delete, and a per-organizer posture
 * rollup. Nearly every action first resolves the caller's tenant and user id from the signed-in
 * user name through the user service, then filters or stamps rows with that tenant. CRUD actions
 * read and write through the injected EF Core context. The rollup runs raw SQL through the data
 * repository's context and takes its tenant from the request context. Create and Update share
 * Validate, which returns an empty string when the request passes.
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{

    [Authorize]
    [Route("/api/securityChecklist")]
    public class SecurityChecklistController : Controller
    {
        /// <summary>
        /// Injected per request by the DI container; the EF context is the one unit of work that
        /// all Add, Update and Remove calls in an action are staged on before its SaveChangesAsync.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly ILogger<SecurityChecklistController> _logger;

        public SecurityChecklistController(
            ATLASDbContext context
            , IMapper mapper
            , IUserService userSvc
            , IValidatorService validatorService
            , IAtlasDataRepository dataRepository
            , RequestContext requestContext
            , ILogger<SecurityChecklistController> logger
            )
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
            _dataRepository = dataRepository;
            _requestContext = requestContext;
            _logger = logger;
        }

        /// <summary>
        /// Will retrieve all security checklists for a specific asset by the asset's internal system ID.
        /// This method will return an empty list view model if there are no checklist records.
        /// </summary>
        /// <param name="intAssetID">The asset internal system ID.</param>
        /// <returns>Will return a list of Security Checklists in the ViewModel.</returns>
        [HttpGet]
        [Route("/api/securityChecklist/getAllByParent/{intAssetID}")]
        public async Task<ActionResult<List<SecurityChecklistViewModel>>> GetAllByParent(int intAssetID)
        {
            // Tenant comes from the user service, not from the route, so a caller can only see
            // checklists that belong to their own tenant.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking is enough here because the rows are only mapped and returned, never
            // saved; results are ordered by VulnerabilityId so the list comes back in a stable
            // order.
            var scResult = await context.SecurityChecklists.AsNoTracking().Where(x=>x.TenantsId == tenantId).Where(t => t.AssetId == intAssetID).OrderBy(s => s.VulnerabilityId).ToListAsync();
            List<SecurityChecklist> securityChecklists = scResult;
            // An asset with no checklists still gets 200 OK with an empty list rather than a 404.
            if (securityChecklists.Count > 0)
            {
                List<SecurityChecklistViewModel> sv = mapper.Map<List<SecurityChecklistViewModel>>(securityChecklists);
                return Ok(sv);
            }

            return Ok(new List<SecurityChecklistViewModel>());
        }

        /// <summary>
        /// Will create one new security checklist record.
        /// This method will return the security checklist if successful.
        /// </summary>
        /// <param name="d">The new SecurityChecklistCreateModel with all the requirements.</param>
        /// <returns>Will return the new security checklist.</returns>
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] SecurityChecklistCreateModel d)
        {
            // Model-binding or annotation errors are rejected before any database or user-service
            // call is made.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string on success, otherwise one or more
            // newline-terminated messages that become the 400 body.
            var strResults = Validate(d);
            if (strResults == string.Empty)
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // Server-side fields are never taken from the body: a fresh GUID string for UUID,
                // the caller as both creator and last updater, the tenant from the user service,
                // and UtcNow for both timestamps (two separate calls).
                SecurityChecklist r = new SecurityChecklist
                {
                    IsPublic = d.IsPublic,
                    UUID = Guid.NewGuid().ToString(),
                    Tool = d.Tool,
                    VulnerabilityId = d.VulnerabilityId,
                    RuleId = d.RuleId,
                    CCI = d.CCI,
                    Baseline = d.Baseline,
                    DatePerformed = d.DatePerformed,
                    Version = d.Version,
                    Check = d.Check,
                    Results = d.Results,
                    Comments = d.Comments,
                    Status = d.Status,
                    AssetId = d.AssetId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };

                context.SecurityChecklists.Add(r);
                await context.SaveChangesAsync();
                // Returns the saved entity itself rather than a view model, after SaveChangesAsync
                // has written it.
                return Ok(r);
            }

            // The body is the concatenated validation text, for example "Tool is required.\nStatus
            // is required.\n" when both of those fields are blank.
            return BadRequest(strResults);
        }

        /// <summary>
        /// Will batch create a group of new security checklists upon import from ATLAS import service.
        /// The current ATLAS import service will import a record, create a record, import a record, create a record... until all records are completed.
        /// This method will be used to store them all after they are analyzed.
        /// </summary>
        /// <param name="checklistModels">An array of SecurityChecklistCreateModel.</param>
        /// <returns>Return an array of the new security checklist records on success.</returns>
        [HttpPost]
        [Route("/api/securityChecklist/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] SecurityChecklistCreateModel[] checklistModels)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Tenant and user are looked up once and reused for every row in the batch.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Unlike Create, rows are not passed through Validate, and IsPublic is always stored
            // as false whatever the request says.
            foreach (SecurityChecklistCreateModel checklistModel in checklistModels)
            {
                SecurityChecklist r = new()
                {
                    UUID = Guid.NewGuid().ToString(),
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    IsPublic = false,
                    Tool = checklistModel.Tool,
                    VulnerabilityId = checklistModel.VulnerabilityId,
                    RuleId = checklistModel.RuleId,
                    CCI = checklistModel.CCI,
                    Baseline = checklistModel.Baseline,
                    DatePerformed = checklistModel.DatePerformed,
                    Version = checklistModel.Version,
                    Check = checklistModel.Check,
                    Results = checklistModel.Results,
                    Comments = checklistModel.Comments,
                    Status = checklistModel.Status,
                    AssetId = checklistModel.AssetId,
                    TenantsId = tenantId
                };

                // Add only stages the row on the context; nothing reaches the database until the
                // single SaveChangesAsync below.
                context.SecurityChecklists.Add(r);
            }

            try
            {
                // All staged rows are written in one SaveChangesAsync call, and any exception it
                // raises turns into a generic 400.
                await context.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to save the security checklist items.");
            }

            // Echoes the request models as received, not the saved entities, so the generated
            // UUIDs and database ids are not in the response.
            return Ok(checklistModels);
        }

        /// <summary>
        /// This method will batch update list of SecurityChecklistCreateModel records.
        /// This endpoint replaces the old POST endpoint with a PUT endpoint.
        /// </summary>
        /// <param name="checklistModels"></param>
        /// <returns>A list of SecurityChecklistCreateModel.</returns>
        [HttpPut]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        [Route("/api/securityChecklist/batchUpdate2")]
        public async Task<IActionResult> BatchUpdate2([FromBody] SecurityChecklistCreateModel[] checklistModels)
        {
            // Model-state errors reject the whole batch before any lookups run.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Each item costs one database round trip to load its row, so a batch of N models
                // makes N queries before the single save.
                foreach (SecurityChecklistCreateModel model in checklistModels)
                {
                    // The lookup is filtered by tenant as well as Id, so an Id owned by another
                    // tenant behaves exactly like one that does not exist.
                    var scm = await context.SecurityChecklists.AsNoTracking()
                        .Where(x=>x.TenantsId==tenantId)
                        .Where(x => x.Id == model.Id).FirstOrDefaultAsync();

                    // Returning here skips SaveChangesAsync, so when any Id in the batch is
                    // unknown, none of the batch is saved, including items already processed in
                    // the loop.
                    if (scm == null)
                    {
                        return BadRequest($"Unable to find security checklist model ID {model.Id}");
                    }

                    // Every editable field is overwritten from the model, so a field the client
                    // leaves out or sends as null replaces the stored value.
                    scm.IsPublic = model.IsPublic;
                    scm.Tool = model.Tool;
                    scm.VulnerabilityId = model.VulnerabilityId;
                    scm.RuleId = model.RuleId;
                    scm.CCI = model.CCI;
                    scm.Baseline = model.Baseline;
                    scm.DatePerformed = model.DatePerformed;
                    scm.Version = model.Version;
                    scm.Check = model.Check;
                    scm.Results = model.Results;
                    scm.Comments = model.Comments;
                    scm.Status = model.Status;
                    scm.AssetId = model.AssetId;
                    // The tenant is reassigned from the caller's own tenant, which the row already
                    // matched in the query above.
                    scm.TenantsId = tenantId;
                    scm.DateLastUpdated = DateTime.UtcNow;
                    scm.LastUpdatedById = strUser;

                    // The row was loaded untracked, so Update attaches it and marks every column
                    // modified. If an Id appears twice in one batch, the second attach conflicts
                    // with the instance already tracked and surfaces through the catch as a 400.
                    context.SecurityChecklists.Update(scm);
                }

                // One save commits all updated rows together after the loop has found every Id.
                await context.SaveChangesAsync();
                return Ok(checklistModels);
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to save the security checklist items.");
            }
        }

        /// <summary>
        /// This method will batch update list of SecurityChecklistCreateModel records.
        /// This endpoint uses a POST request and needs to be updated to use a PUT request.
        /// </summary>
        /// <param name="checklistModels"></param>
        /// <returns>A list of SecurityChecklistCreateModel.</returns>
        [Obsolete("This endpoint should no longer be used. Uses POST, should use PUT.  Please update your code to use /batchUpdate2 method.")]
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        [Route("/api/securityChecklist/batchUpdate")]
        public async Task<IActionResult> BatchUpdate([FromBody] SecurityChecklistCreateModel[] checklistModels)
        {
            // The body matches BatchUpdate2 line for line; only the POST verb and the route
            // differ, so behaviour changes made to one need to be made in both.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            try
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                foreach (SecurityChecklistCreateModel model in checklistModels)
                {
                    var scm = await context.SecurityChecklists.AsNoTracking()
                        .Where(x => x.TenantsId == tenantId)
                        .Where(x => x.Id == model.Id).FirstOrDefaultAsync();

                    if (scm == null)
                    {
                        return BadRequest($"Unable to find security checklist model ID {model.Id}");
                    }

                    scm.IsPublic = model.IsPublic;
                    scm.Tool = model.Tool;
                    scm.VulnerabilityId = model.VulnerabilityId;
                    scm.RuleId = model.RuleId;
                    scm.CCI = model.CCI;
                    scm.Baseline = model.Baseline;
                    scm.DatePerformed = model.DatePerformed;
                    scm.Version = model.Version;
                    scm.Check = model.Check;
                    scm.Results = model.Results;
                    scm.Comments = model.Comments;
                    scm.Status = model.Status;
                    scm.AssetId = model.AssetId;
                    scm.TenantsId = tenantId;
                    scm.DateLastUpdated = DateTime.UtcNow;
                    scm.LastUpdatedById = strUser;

                    context.SecurityChecklists.Update(scm);
                }

                await context.SaveChangesAsync();
                return Ok(checklistModels);
            }
            catch (Exception ex)
            {
                return BadRequest("Unable to save the security checklist items.");
            }
        }

        /// <summary>
        /// Will update a security checklist by internal system ID.
        /// This method returns the submitted security checklist model if successful.
        /// </summary>
        /// <param name="ID">The id</param>
        /// <param name="d">Security Checklist Create Model</param>
        /// <returns></returns>
        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] SecurityChecklistCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validation runs first, but its result is only checked after the Id guard below.
            var strResults = Validate(d);

            // This guard checks the Id in the body, while the lookup uses the route ID, so the
            // body Id only has to be positive.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strResults == string.Empty)
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // The query is tracked (no AsNoTracking), so the field assignments below are
                // change-tracked on the instance loaded here.
                var bd = await context.SecurityChecklists
                    .Where(x=>x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();
                // A 404 covers both a missing row and a row that belongs to another tenant.
                if (bd == null)
                {
                    return NotFound();
                }

                // TenantsId, UUID and the creation fields are left as stored; only the editable
                // fields plus the last-updated stamp change.
                bd.IsPublic = d.IsPublic;
                bd.Tool = d.Tool;
                bd.VulnerabilityId = d.VulnerabilityId;
                bd.RuleId = d.RuleId;
                bd.CCI = d.CCI;
                bd.Baseline = d.Baseline;
                bd.DatePerformed = d.DatePerformed;
                bd.Version = d.Version;
                bd.Check = d.Check;
                bd.Results = d.Results;
                bd.Comments = d.Comments;
                bd.Status = d.Status;
                bd.AssetId = d.AssetId;
                bd.DateLastUpdated = DateTime.UtcNow;
                bd.LastUpdatedById = strUser;

                // Calling Update on an already tracked entity marks all its properties modified,
                // so the UPDATE statement writes every column.
                context.SecurityChecklists.Update(bd);
                await context.SaveChangesAsync();
                // Returns the submitted model, not the saved entity.
                return Ok(d);
            }

            return BadRequest(strResults);
        }

        /// <summary>
        /// Will validate a security checklist object.
        /// Returns an empty string if the required fields are filled in.
        /// </summary>
        /// <param name="r">The security checklist object.</param>
        /// <returns>Returns an empty string if passed validation, otherwise the list of validation messages.</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(SecurityChecklistCreateModel r)
        {
            // The ApiExplorerSettings and NonAction attributes keep this public helper out of
            // routing and API docs, so it is only reachable from other actions. Each check trims
            // before testing, so a whitespace-only value counts as missing; all failing checks are
            // reported, not just the first.
            string strResponse = string.Empty;

            if (string.IsNullOrEmpty(r.Tool.Trim()))
            {
                strResponse += "Tool is required.\n";
            }

            if (string.IsNullOrEmpty(r.Baseline.Trim()))
            {
                strResponse += "Baseline is required.\n";
            }

            if (string.IsNullOrEmpty(r.Check.Trim()))
            {
                strResponse += "Check is required.\n";
            }

            if (string.IsNullOrEmpty(r.Results.Trim()))
            {
                strResponse += "Results are required.\n";
            }

            if (string.IsNullOrEmpty(r.Status.Trim()))
            {
                strResponse += "Status is required.\n";
            }


            return strResponse;
        }

        /// <summary>
        /// Will delete a security checklist.
        /// Returns 200 OK if the request to delete 
        /// is successful.
        /// </summary>
        /// <param name="ID">The internal system id of the security checklist object.</param>
        /// <returns></returns>
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Tenant scoping means a caller can only delete rows in their own tenant.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The row is loaded tracked so context.Remove can mark it deleted directly before the
            // save.
            var d = await context.SecurityChecklists
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID).OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            // A 404 covers both an unknown ID and an ID owned by another tenant.
            if (d == null)
            {
                return NotFound();
            }

            context.Remove(d);
            await context.SaveChangesAsync();

            // Echoes the deleted ID as the response body.
            return Ok(ID);
        }

        /// <summary>
        /// Will retrieve a single security checklist by internal system ID.
        /// Returns a SecurityChecklistViewModel if successful.
        /// </summary>
        /// <param name="intID">The ID of the SecurityChecklist.</param>
        /// <returns>A SecurityChecklistViewModel is successful. If not, will return 401 or 404.</returns>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            // The tenant is resolved per request from the user name, as in the other CRUD actions.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // CreatedBy and LastUpdatedBy are eagerly loaded so the mapper can fill the view
            // model's user details; the id and tenant are matched in one predicate.
            var d = await context.SecurityChecklists
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            // Missing and cross-tenant ids both return 404.
            if (d == null)
            {
                return NotFound();
            }
            SecurityChecklistViewModel r = mapper.Map<SecurityChecklistViewModel>(d);

            return Ok(r);
        }

        /// <summary>
        /// Get the security posture rollup by organizer.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        [Route("getPostureRollupByOrganizer/{strModule}")]
        public async Task<ActionResult<IEnumerable<PostureRollupResponseModel>>> GetPostureRollupByOrganizer(string strModule)
        {
            // Every exception in this action is logged and its message is returned in the 400
            // body.
            try
            {

                // Acceptable modules are Components and SecurityPlans.
                string strSqlName = string.Empty;
                // The route value picks both the table and the column used as the organizer's
                // display title.
                string strSqlModule = string.Empty;

                // The comparison is exact and case-sensitive, so "SecurityPlans" or "Components"
                // fall through to the error branch.
                if (strModule == "securityplans")
                {
                    strSqlModule = "SecurityPlans";
                    strSqlName = "SystemName";
                }
                else if (strModule == "components")
                {
                    strSqlModule = "Components";
                    strSqlName = "Title";
                }
                else
                {
                    // Rejecting anything else means only the two fixed table and column names
                    // assigned above are ever interpolated into the SQL text.
                    return BadRequest("ERROR: Unsupported module.  API only accepts securityplans or components.");
                }

                // Rows come from inner joins organizer→asset→checklist, so there is one row per
                // checklist. COUNT(DISTINCT att.Id) counts each asset once, and each COUNT(CASE
                // ...) counts only rows whose status matches, because the missing ELSE yields
                // NULL. The pass count is cast to DECIMAL to avoid integer division: 3 passes of 4
                // checks gives 0.75 × 100 = 75, where integer division would give 0. Deleted
                // assets are excluded.
                var sql = $@"
                        SELECT sp.{strSqlName} AS Title,
                        sp.Id,
                        COUNT(DISTINCT att.Id) AS AssetCount,
                        COUNT(scl.Id) AS TotalCount,
                        COUNT(CASE WHEN scl.Status = 'Pass' THEN 1 END) AS PassCount,
                        COUNT(CASE WHEN scl.Status = 'Fail' THEN 1 END) AS FailCount,
                        COUNT(CASE WHEN scl.Status = 'Not Applicable' THEN 1 END) AS NaCount,
                        COUNT(CASE WHEN scl.Status = 'Not Reviewed' THEN 1 END) AS NotReviewedCount,
                        CASE
                                WHEN COUNT(scl.Id) > 0 THEN (CAST(COUNT(CASE WHEN scl.Status = 'Pass' THEN 1 END) AS DECIMAL) / COUNT(scl.Id)) * 100
                                ELSE 0
                            END AS PostureScore
                        FROM {strSqlModule} sp
                        JOIN Assets att on sp.Id = att.ParentId
                        JOIN SecurityChecklist scl on att.Id = scl.AssetId
                        WHERE att.ParentModule = @Module AND att.TenantsId = @TenantId AND att.IsDeleted = 0
                        GROUP BY sp.{strSqlName}, sp.Id
                        ORDER BY Title DESC;
                      ";

                // Values travel as SQL parameters. @Module is the raw lowercase route value, not
                // the mapped table name, and is matched against Assets.ParentModule.
                var parameters = new[]
                {
                        new SqlParameter("@Module", strModule),
                        new SqlParameter("@TenantId", _requestContext.TenantId)
                    };

                // SqlQueryRaw maps result columns onto PostureRollupResponseModel, so the SQL
                // column aliases need to match that model's property names.
                var result = await _dataRepository.GetDbContext().Database.SqlQueryRaw<PostureRollupResponseModel>(sql, parameters)
                    .ToListAsync();

                return Ok(result);
            }
            catch (Exception ex)
            {
                // The log message names the action so failures can be traced, and the exception
                // text is returned to the caller.
                _logger.LogError(ex, "Error in SecurityChecksController.GetPostureRollupByOrganizer");
                return BadRequest(ex.Message);
            }
        }
    }
}
