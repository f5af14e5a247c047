/*
 * Serves tenant-scoped read and write endpoints for implementation objective records, which link a
 * control implementation to one of its security control's objectives. Most actions first resolve
 * the caller's tenant from the signed-in user name through IUserService and filter every query on
 * TenantsId. Create, BatchCreate, Update and Reset save their changes and then call
 * UpdateControlStatus. That method reloads the parent controlImplementation with its Objectives,
 * passes both to ControlImplementationBValueUpdate.UpdateControlBValues, and saves the result.
 * Delete goes through the objective service. MergeObjectives lays a control's objective list over
 * the recorded entries and fills gaps with placeholder rows.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace atlas.Controllers
{
    /// <summary>
    /// Class-level Authorize requires an authenticated caller, and each action's Roles list narrows
    /// this further. Only ReadOnly-capable GET actions include the ReadOnly role.
    /// </summary>
    [Authorize]
    [Route("/api/implementationObjectives")]
    public class ImplementationObjectivesController : Controller
    {
        /// <summary>
        /// The context is queried directly by most actions. Delete is the one that goes through
        /// _implementationObjectivesService.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IUserService userSvc;
        private readonly IMapper mapper;
        private readonly ILogger<ImplementationObjectivesController> _logger;
        private readonly IImplementationObjectiveService _implementationObjectivesService;
        private readonly IControlImplementationService _controlImplementationService;

        public ImplementationObjectivesController(ATLASDbContext context, IUserService userSvc, IMapper mapper, ILogger<ImplementationObjectivesController> logger, IImplementationObjectiveService implementationObjectivesService, IControlImplementationService controlImplementationService)
        {
            this.context = context;
            this.userSvc = userSvc;
            this.mapper = mapper;
            _logger = logger;
            _implementationObjectivesService = implementationObjectivesService;
            _controlImplementationService = controlImplementationService;
        }

        [HttpGet]
        [Route("getByControl/{intControl}/")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> GetByControl(int intControl)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The projection gives OptionDescription an empty string when no option is linked, so
            // clients never receive a null there. Sorting happens after projection, on the
            // objective Name.
            var objective = await context.ImplementationObjectives.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.ImplementationId == intControl)
                .Include(x => x.Objective)
                .Include(x => x.Option)
                .Select(x => new
                {
                    x.Id,
                    x.Notes,
                    x.Objective.Description,
                    x.Objective.Name,
                    x.ObjectiveId,
                    x.OptionId,
                    OptionDescription = x.Option != null ? x.Option.Name : string.Empty,
                    x.ImplementationId,
                    ControlId = x.SecurityControlId,
                    x.Status,
                    x.DateLastAssessed,
                    x.Statement,
                    x.Inherited,
                    x.ParentObjectiveId,
                    x.AuthorizationId,
                    x.Responsibility
                })
                .OrderBy(s => s.Name)
                .ToListAsync();
            return Ok(objective);
        }

        [HttpGet]
        [Route("getBothLevelsByControl/{intControl}/")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> GetBothLevelsByControl(int intControl)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Only the implementation's ControlID is needed, to find which security control's
            // objectives apply. SingleOrDefaultAsync throws if more than one row matches the
            // tenant and Id.
            var controlId = await context
                .ControlImplementation
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.Id == intControl)
                .Select(x => new
                {
                    x.Id,
                    x.ControlID
                })
            .SingleOrDefaultAsync();

            // An implementation that is missing or belongs to another tenant yields a success
            // result with no body content instead of NotFound.
            if (controlId == null)
            {
                return Ok(null);
            }

            // Catalogue objectives are keyed by the security control (controlId.ControlID), not by
            // the implementation Id passed in the route.
            var objectives = await context
               .ControlObjectives
               .AsNoTracking()
               .Where(x => x.TenantsId == tenantId && x.SecurityControlId == controlId.ControlID)
               .ToListAsync();

            var controlObjective = await context.ImplementationObjectives.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.ImplementationId == intControl)

                .ToListAsync();

            // The two lists are returned side by side without being matched up. The client pairs
            // ImplementationDetails to ObjectiveDetails by objective Id.
            var returnObject = new
            {
                ObjectiveDetails = objectives == null ? null : mapper.Map<List<ControlObjectiveResponseModel>>(objectives),
                ImplementationDetails = controlObjective == null ? null : mapper.Map<List<ImplementationObjectiveViewModel>>(controlObjective)
            };

            return Ok(returnObject);
        }

        [HttpGet]
        [Route("getAssessment/{intControl}/{intObjective}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> GetAssessment(int intControl, int intObjective)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // If several rows share the same pair, ordering by Id makes the call return the oldest
            // one.
            ImplementationObjectives assessment = await context.ImplementationObjectives.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.ImplementationId == intControl && x.ObjectiveId == intObjective)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (assessment == null)
            {
                return NotFound();
            }

            return Ok(mapper.Map<ImplementationObjectiveViewModel>(assessment));
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] ImplementationObjectiveCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The user id is resolved once and used for both CreatedById and LastUpdatedById, so a
            // new record starts with identical creator and updater.
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // A matching tenant, implementation and objective triple returns 400 rather than
            // inserting a second row for the pair.
            var assessment = await context.ImplementationObjectives.AsNoTracking()
                .Where(x => x.TenantsId == tenantId
                            && x.ImplementationId == d.ImplementationId
                            && x.ObjectiveId == d.ObjectiveId)
                .FirstOrDefaultAsync();

            if (assessment != null)
            {
                return BadRequest("Duplicate implementation objective record found. Please check the data and try again.");
            }

            // A 404 here means the implementation Id in the body is not a ControlImplementation
            // row of the caller's tenant.
            bool implementationExists = await context.ControlImplementation.AsNoTracking()
                .AnyAsync(x => x.TenantsId == tenantId && x.Id == d.ImplementationId);

            if (!implementationExists)
            {
                return NotFound();
            }

            // TenantsId comes from the caller, not the body. AuthorizationId 0 is stored as null,
            // so a body with 0 saves null and one with 7 saves 7. An empty or missing UUID gets a
            // fresh GUID string.
            var s = new ImplementationObjectives
            {
                Notes = d.Notes,
                Status = d.Status,
                DateLastAssessed = d.DateLastAssessed,
                OptionId = d.OptionId,
                Statement = d.Statement,
                CloudResponsibility = d.CloudResponsibility,
                CustomerResponsibility = d.CustomerResponsibility,
                ImplementationId = d.ImplementationId,
                SecurityControlId = d.SecurityControlId,
                ObjectiveId = d.ObjectiveId,
                AuthorizationId = d.AuthorizationId == 0 ? null : d.AuthorizationId,
                Responsibility = d.Responsibility,
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                Inherited = d.Inherited,
                ParentObjectiveId = d.ParentObjectiveId,
                UUID = string.IsNullOrEmpty(d.UUID) ? Guid.NewGuid().ToString() : d.UUID
            };
            context.ImplementationObjectives.Add(s);

            // The save comes before the status recalculation, so the new row is already in the
            // database when UpdateControlStatus reloads the implementation's objectives.
            await context.SaveChangesAsync();

            await UpdateControlStatus(d);

            // The saved entity is mapped after SaveChangesAsync, so the response carries the
            // database-assigned Id.
            return Ok(mapper.Map<ImplementationObjectiveViewModel>(s));
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        [Route("/api/implementationObjectives/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] ImplementationObjectiveCreateModel[] newArray)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                var s = newArray.ToList();
                // Each element is mapped the same way as in Create, with the same zero-to-null
                // AuthorizationId and UUID defaulting rules.
                foreach (var authormatrix in s)
                {


                    ImplementationObjectives newObjective = new()
                    {
                        Notes = authormatrix.Notes,
                        Status = authormatrix.Status,
                        DateLastAssessed = authormatrix.DateLastAssessed,
                        OptionId = authormatrix.OptionId,
                        Statement = authormatrix.Statement,
                        CloudResponsibility = authormatrix.CloudResponsibility,
                        CustomerResponsibility = authormatrix.CustomerResponsibility,
                        ImplementationId = authormatrix.ImplementationId,
                        SecurityControlId = authormatrix.SecurityControlId,
                        ObjectiveId = authormatrix.ObjectiveId,
                        AuthorizationId = authormatrix.AuthorizationId == 0 ? null : authormatrix.AuthorizationId,
                        Responsibility = authormatrix.Responsibility,
                        TenantsId = tenantId,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        CreatedById = strUser,
                        LastUpdatedById = strUser,
                        Inherited = authormatrix.Inherited,
                        ParentObjectiveId = authormatrix.ParentObjectiveId,
                        UUID = string.IsNullOrEmpty(authormatrix.UUID) ? Guid.NewGuid().ToString() : authormatrix.UUID
                    };
                    context.ImplementationObjectives.Add(newObjective);
                }

                // All rows go through a single SaveChangesAsync, so they are written together
                // before any status recalculation starts.
                await context.SaveChangesAsync();

                _logger.LogError("ImplementationObjectives.BatchCreate : Finished adding {0} records", s.Count);

                // Recalculation runs once per element, not once per implementation. Three entries
                // for the same implementation reload and save that implementation three times. A
                // failure here leaves the inserted rows in place and still returns 400.
                foreach (var o in newArray)
                {
                    await UpdateControlStatus(o);
                }

                _logger.LogError("ImplementationObjectives.BatchCreate : Finished updating control status");

                // The response echoes the submitted array, so it carries neither the generated Ids
                // nor any generated UUIDs.
                return Ok(newArray);

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ImplementationObjectives.BatchCreate");
                return BadRequest("Error in ImplementationObjectives.BatchCreate: see Event Logs for more information");
            }

        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] ImplementationObjectiveCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The body Id only has to be positive. The record changed is the one selected by the
            // route ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // This query is tracked, unlike the read actions, so the assignments below are what
            // SaveChangesAsync persists.
            ImplementationObjectives assessment = await context.ImplementationObjectives.Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (assessment == null)
            {
                return NotFound();
            }

            // UUID, DateCreated and CreatedById are not touched, so the record keeps its original
            // identity and creator.
            assessment.Notes = d.Notes;
            assessment.Status = d.Status;
            assessment.DateLastAssessed = d.DateLastAssessed;
            assessment.OptionId = d.OptionId;
            assessment.Statement = d.Statement;
            assessment.CloudResponsibility = d.CloudResponsibility;
            assessment.CustomerResponsibility = d.CustomerResponsibility;
            assessment.ImplementationId = d.ImplementationId;
            assessment.SecurityControlId = d.SecurityControlId;
            assessment.ObjectiveId = d.ObjectiveId;
            // As in Create, an AuthorizationId of 0 clears the link.
            assessment.AuthorizationId = d.AuthorizationId == 0 ? null : d.AuthorizationId;
            assessment.Responsibility = d.Responsibility;
            assessment.TenantsId = tenantId;
            assessment.DateLastUpdated = DateTime.UtcNow;
            assessment.LastUpdatedById = strUser;
            assessment.Inherited = d.Inherited;
            assessment.ParentObjectiveId = d.ParentObjectiveId;

            context.ImplementationObjectives.Update(assessment);
            await context.SaveChangesAsync();


            // The recalculation uses d.ImplementationId, which has just been copied onto the
            // record, so it targets the implementation the record now belongs to.
            await UpdateControlStatus(d);
            // The response is the request body, not the stored entity.
            return Ok(d);
        }

        [HttpPut("reset/{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Reset(int ID, [FromBody] ImplementationObjectiveCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            ImplementationObjectives assessment = await context.ImplementationObjectives.Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (assessment == null)
            {
                return NotFound();
            }

            // Text fields become empty strings and OptionId and AuthorizationId become null.
            // ImplementationId, SecurityControlId, ObjectiveId, DateLastAssessed, Inherited and
            // ParentObjectiveId keep their stored values.
            assessment.Notes = "";
            assessment.Status = "";
            assessment.OptionId = null;
            assessment.Statement = "";
            assessment.CloudResponsibility = "";
            assessment.CustomerResponsibility = "";
            assessment.AuthorizationId = null;
            assessment.Responsibility = "";
            assessment.DateLastUpdated = DateTime.UtcNow;
            assessment.LastUpdatedById = strUser;

            context.ImplementationObjectives.Update(assessment);
            await context.SaveChangesAsync();

            // The recalculation reads ImplementationId from the request body, not from the record
            // that was reset.
            await UpdateControlStatus(d);
            return Ok(d);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        private async Task<bool> UpdateControlStatus(ImplementationObjectiveCreateModel m)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // A tracked load with Objectives included gives UpdateControlBValues the
            // implementation's full set of objective rows as currently stored.
            controlImplementation c = await context.ControlImplementation.Where(x => x.TenantsId == tenantId && x.Id == m.ImplementationId)
                .Include(x => x.Objectives).FirstOrDefaultAsync();

            // If no implementation matches in the caller's tenant, nothing is recalculated and
            // false is returned.
            if (c == null)
            {
                return false;
            }

            // The returned instance replaces c and is what gets marked for update and saved.
            c = ControlImplementationBValueUpdate.UpdateControlBValues(c, c.Objectives);

            context.ControlImplementation.Update(c);
            await context.SaveChangesAsync();

            return true;
        }

        [HttpPost]
        [Authorize(Roles = "Administrator")]
        [Route("/api/implementationObjectives/deleteDuplicates")]
        public async Task<ActionResult<bool>> DeleteDuplicates()
        {
            try
            {
                await context.Database.ExecuteSqlRawAsync("exec DeleteDuplicateImplementationObjectives");

                Console.WriteLine("Deleted duplicate implementation objectives.");
                return Ok(true);
            }
            catch
            {
                return BadRequest("An error occurred while attempting to delete duplicate implementation objectives.");
            }
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Delete(int ID)
        {

            // Only the route ID is bound, so this check can fail only on an invalid ID.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {

                // A false result from the service becomes 400. A true result echoes the deleted
                // ID.
                bool deletionResult = await _implementationObjectivesService.Delete(ID);

                if (deletionResult == true)
                {

                    return Ok(ID);
                }
                else
                {
                    return BadRequest("Unable to delete record.");
                }

            }
            catch (DbUpdateException)
            {
                return NotFound();
            }
            catch (UnauthorizedAccessException)
            {
                _logger.LogWarning("Unauthorized Access Attempt on ImplementationObjective #{Id}", ID);
                return Unauthorized($"User is not authorized to delete this implementation objective: #{ID}");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ImplementationObjectivesController.Delete");
                return BadRequest("Error deleting implementation objective");
            }
        }

        [HttpGet("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        public async Task<IActionResult> Find(int ID)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            ImplementationObjectives assessment = await context.ImplementationObjectives.AsNoTracking()
                 .Where(x => x.TenantsId == tenantId)
                 .Where(x => x.Id == ID)
                 .Include(x => x.CreatedBy)
                 .Include(x => x.LastUpdatedBy)
                 .OrderBy(x => x.Id)
                 .FirstOrDefaultAsync();

            if (assessment == null)
            {
                return NotFound();
            }

            return Ok(mapper.Map<ImplementationObjectiveViewModel>(assessment));
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/implementationObjectives/merge/{implementationID}/{securityControlID}")]
        public async Task<IActionResult> MergeObjectives(int implementationID, int securityControlID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The catalogue is taken from securityControlID in the route and is not checked
            // against the implementation's own control.
            var controlObjectives = await context.ControlObjectives.AsNoTracking()
               .Where(x => x.TenantsId == tenantId && x.SecurityControlId == securityControlID)
               .OrderBy(s => s.Name)
               .ToListAsync();

            // Recorded entries are projected once and then matched in memory against each
            // catalogue objective.
            var implementation = await context.ImplementationObjectives.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.ImplementationId == implementationID)
                .Include(x => x.Objective)
                .Include(x => x.Option)
                .Select(x => new
                {
                    x.Id,
                    x.Notes,
                    x.Objective.Name,
                    x.ObjectiveId,
                    x.OptionId,
                    OptionDescription = x.Option != null ? x.Option.Name : string.Empty,
                    x.ImplementationId,
                    ControlId = x.SecurityControlId,
                    x.Status,
                    x.DateLastAssessed,
                    x.Statement,
                    x.Inherited,
                    x.ParentObjectiveId,
                    x.AuthorizationId,
                    x.Responsibility
                })
                .OrderBy(s => s.Name)
                .ToListAsync();

            var returnObject = new List<object>();
            // Example: the catalogue has objectives 10 and 11, and there are two entries with
            // ObjectiveId 10 and none with 11. The output is two real rows for 10, then one
            // placeholder for 11. Entries whose ObjectiveId is not in the catalogue do not appear
            // at all.
            foreach (var objective in controlObjectives)
            {
                // The placeholder has Id 0 and status "Implementation Pending". It uses 0, not
                // null, for OptionId, ImplementationId and AuthorizationId, which clients can use
                // to tell unsaved rows apart.
                var blankRow = new
                {
                    Id = 0,
                    Notes = "",
                    Name = objective.Name,
                    Description = objective.Description,
                    Status = "Implementation Pending",
                    DateLastAssessed = null as DateTime?,
                    OptionId = 0,
                    ImplementationId = 0,
                    Statement = "",
                    Inherited = false,
                    ObjectiveId = objective.Id,
                    ParentObjectiveId = objective.ParentObjectiveId,
                    AuthorizationId = 0,
                    Responsibility = ""
                };

                // FindAll keeps every match, so duplicate entries for one objective all appear.
                var SelectedObjective = implementation.FindAll(x => x.ObjectiveId == objective.Id);
                if (SelectedObjective.Count > 0)
                {
                    foreach (var o in SelectedObjective)
                    {
                        // Name and Description come from the catalogue objective rather than the
                        // entry's own objective navigation. This keeps real and placeholder rows
                        // in the same shape.
                        var row = new
                        {
                            o.Id,
                            o.Notes,
                            Name = objective.Name,
                            Description = objective.Description,
                            o.Status,
                            o.DateLastAssessed,
                            o.OptionId,
                            o.ImplementationId,
                            o.Statement,
                            o.Inherited,
                            ObjectiveId = o.ObjectiveId,
                            o.ParentObjectiveId,
                            o.AuthorizationId,
                            o.Responsibility
                        };

                        returnObject.Add(row);
                    }
                }
                else
                {
                    returnObject.Add(blankRow);
                }
            }

            return Ok(returnObject);
        }
    }
}
