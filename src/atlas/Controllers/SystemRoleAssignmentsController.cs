/*
 * Serves HTTP endpoints that list, read, create, update and delete assignments of users to a role,
 * stored as SystemRoleAssignments rows. Every action first gets the caller's tenant id from the
 * user service using the signed-in user name. Each query is filtered by that tenant id, and new
 * rows are stamped with it. Create and Update check model state first and then call Validate; a
 * non-empty message string from Validate becomes a 400 response. Reads are mapped to view models
 * with AutoMapper, while writes keep the creator, last updater and UTC timestamps on the entity.
 */
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Class-level Authorize requires an authenticated caller for every action, and actions with
    /// their own Authorize add a role list on top. Find has no role list, so any signed-in user can
    /// call it.
    /// </summary>
    [Authorize]
    [Route("/api/systemRoleAssignments")]
    public class SystemRoleAssignmentsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService) : Controller
    {
        private readonly ATLASDbContext context = context;
        private readonly IMapper mapper = mapper;
        private readonly IUserService userSvc = userSvc;
        private readonly IValidatorService _validatorService = validatorService;

        /// <summary>
        /// This route is an absolute path rather than the class prefix. The ReadOnly role may call
        /// it, but none of the write actions.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/systemRoleAssignments/getAllByParent/{intRole}")]
        public async Task<ActionResult<List<SystemRoleAssignmentViewModel>>> GetAllByParent(int intRole)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // No-tracking read that loads the assigned user so rows can be ordered by last name
            // and mapped with user details; for example, intRole 5 returns only role 5 rows of the
            // caller's tenant.
            List<SystemRoleAssignments> d = await context.SystemRoleAssignments.AsNoTracking()
                .Include(x => x.AssignedUser)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.RoleId == intRole)
                .OrderBy(s => s.AssignedUser.LastName)
                .ToListAsync();
            // No match still answers 200 with an empty list, never 404.
            if (d.Count > 0)
            {
                List<SystemRoleAssignmentViewModel> mapped = mapper.Map<List<SystemRoleAssignmentViewModel>>(d);
                return Ok(mapped);
            }
            return Ok(new List<SystemRoleAssignmentViewModel>());
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] SystemRoleAssignmentCreateModel d)
        {
            // Binding and attribute errors are returned as a structured error object, so only a
            // bound model reaches the string checks in Validate.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState); // HTTP 400 for invalid model
            }
            // An empty string means valid; any other value holds one or more messages and becomes
            // the 400 body.
            string validationCheck = Validate(d);
            if (validationCheck == string.Empty)
            {
                //---Audit Trail----//
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // The UUID is always generated here. Creator and last updater both start as the
                // caller, with both timestamps in UTC.
                SystemRoleAssignments newEntry = new()
                {
                    IsPublic = d.IsPublic,
                    UUID = Guid.NewGuid().ToString(),
                    AssignedUserId = d.AssignedUserId,
                    RoleId = d.RoleId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = userId,
                    LastUpdatedById = userId,
                    TenantsId = tenantId
                };
                context.SystemRoleAssignments.Add(newEntry);
                await context.SaveChangesAsync(); // insert the entity in the database 
                return Ok(newEntry);  // return the newly created entity with its updated Id.
            }
            return BadRequest(validationCheck);

        }



        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] SystemRoleAssignmentCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState); // HTTP 400 for invalid model
            }
            string validationCheck = Validate(d);
            // The Id is read from the body, not the route's ID. Zero or below returns 400 before
            // any validation messages are reported.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (validationCheck == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Tracked lookup so the edits below are saved. The tenant filter makes another
                // tenant's record answer 404, the same as a missing one.
                SystemRoleAssignments? dtRec = await context.SystemRoleAssignments.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID)
                     .OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (dtRec == null)
                {
                    return NotFound();
                }
                // Only the assignment fields and the last-update pair change; DateCreated,
                // CreatedById, UUID and TenantsId keep their stored values.
                dtRec.IsPublic = d.IsPublic;
                dtRec.AssignedUserId = d.AssignedUserId;
                dtRec.RoleId = d.RoleId;
                dtRec.DateLastUpdated = DateTime.UtcNow;
                dtRec.LastUpdatedById = strUser;
                // Update marks every property modified, so the save writes the full row.
                context.SystemRoleAssignments.Update(dtRec);
                await context.SaveChangesAsync(); 
                // Responds with the request body, not the saved entity, so audit fields are not
                // echoed back.
                return Ok(d);  
            }
            return BadRequest(validationCheck);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(SystemRoleAssignmentCreateModel r)
        {
            string strSelectionMade = string.Empty;
            // Trim makes a whitespace-only id count as missing.
            if (string.IsNullOrEmpty(r.AssignedUserId.Trim()))
            {
                strSelectionMade += "Assigned User field is required.\n";
            }
            if (r.RoleId <= 0)
            {
                strSelectionMade += "Parent System Role is required.\n";
            }
            return strSelectionMade;
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Same tenant-scoped lookup as Update; an absent or other-tenant id gives 404.
            SystemRoleAssignments? ass = await context.SystemRoleAssignments.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID)
                     .OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (ass == null)
            {
                return NotFound();
            }

            context.Remove(ass);
            await context.SaveChangesAsync();
            // Returns the deleted id so the client can drop it from its list.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Loads the creator, last updater and assigned user for the mapper; both the id and
            // the tenant must match.
            SystemRoleAssignments? ass = await context.SystemRoleAssignments.AsNoTracking()
                   .Include(x => x.LastUpdatedBy)
                   .Include(x => x.CreatedBy)
                   .Include(x => x.AssignedUser)
                   .Where(d => d.Id == intID && d.TenantsId == tenantId)
                   .FirstOrDefaultAsync();
            if (ass == null)
            {
                return NotFound();
            }
            SystemRoleAssignmentViewModel record = mapper.Map<SystemRoleAssignmentViewModel>(ass);
            return Ok(record);
        }
    }
}
