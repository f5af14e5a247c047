/*
 * Serves HTTP endpoints that list, read, create, update and delete assignments of external
 * stakeholders to a role, stored as SystemRoleExternalAssignments rows. Each action gets the
 * caller's tenant id from the user service by signed-in user name. Queries filter on that tenant
 * id, and created rows are stamped with it. Create and Update check model state, then call
 * Validate, whose non-empty message string becomes a 400 response. Reads are mapped to view models
 * through AutoMapper, while writes keep the creator, last updater and UTC timestamps on the
 * entity.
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
    /// Every action needs an authenticated caller; Find carries no role list, so any signed-in user
    /// may call it.
    /// </summary>
    [Authorize]
    [Route("/api/systemRoleExternalAssignments")]
    public class SystemRoleExternalAssignmentsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService) : Controller
    {
        private readonly ATLASDbContext context = context;
        private readonly IMapper mapper = mapper;
        private readonly IUserService userSvc = userSvc;
        private readonly IValidatorService _validatorService = validatorService;

        /// <summary>
        /// Absolute route outside the class prefix. ReadOnly callers may list but cannot write.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/systemRoleExternalAssignments/getAllByParent/{intRole}")]
        public async Task<ActionResult<List<SystemRoleExternalViewModel>>> GetAllByParent(int intRole)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // No-tracking read that includes the stakeholder so results sort by stakeholder name;
            // for example, intRole 7 returns only role 7 rows of the caller's tenant.
            List<SystemRoleExternalAssignments> d = await context.SystemRoleExternalAssignments.AsNoTracking()
                .Include(x => x.Stakeholder)
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.RoleId == intRole)
                .OrderBy(s => s.Stakeholder.Name)
                .ToListAsync();
            // With no matches the response is still 200 with an empty list.
            if (d.Count > 0)
            {
                List<SystemRoleExternalViewModel> mapped = mapper.Map<List<SystemRoleExternalViewModel>>(d);
                return Ok(mapped);
            }
            return Ok(new List<SystemRoleExternalViewModel>());
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] SystemRoleExternalCreateModel d)
        {
            // Binding and attribute errors come back as a structured object before Validate's
            // string checks run.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState); // HTTP 400 for invalid model
            }
            // Validate returns an empty string on success; otherwise its messages form the 400
            // body.
            string validationCheck = Validate(d);
            if (validationCheck == string.Empty)
            {
                //---Audit Trail----//
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // A client-supplied UUID is kept when it is not the empty string; otherwise a new
                // one is generated. The caller is recorded as both creator and last updater.
                SystemRoleExternalAssignments newEntry = new()
                {
                    UUID = d.UUID != string.Empty ? d.UUID : Guid.NewGuid().ToString(),
                    StakeholderId = d.StakeholderId,
                    RoleId = d.RoleId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = userId,
                    LastUpdatedById = userId,
                    TenantsId = tenantId
                };
                context.SystemRoleExternalAssignments.Add(newEntry);
                await context.SaveChangesAsync(); // insert the entity in the database 
                return Ok(newEntry);  // return the newly created entity with its updated Id.
            }
            return BadRequest(validationCheck);

        }



        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] SystemRoleExternalCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState); // HTTP 400 for invalid model
            }
            string validationCheck = Validate(d);
            // The check uses the body's Id, not the route's ID. Zero or below returns 400 ahead of
            // any validation messages.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (validationCheck == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Tracked lookup so assignments below persist. The tenant filter turns another
                // tenant's row into a 404.
                SystemRoleExternalAssignments? dtRec = await context.SystemRoleExternalAssignments.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID)
                     .OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (dtRec == null)
                {
                    return NotFound();
                }
                // Only the stakeholder, role and last-update pair change; UUID, creation fields
                // and tenant stay as stored.
                dtRec.StakeholderId = d.StakeholderId;
                dtRec.RoleId = d.RoleId;
                dtRec.DateLastUpdated = DateTime.UtcNow;
                dtRec.LastUpdatedById = strUser;
                // Marks all properties modified, so the save writes the whole row.
                context.SystemRoleExternalAssignments.Update(dtRec);
                await context.SaveChangesAsync();
                // Echoes the request model rather than the saved entity.
                return Ok(d);
            }
            return BadRequest(validationCheck);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(SystemRoleExternalCreateModel r)
        {
            string strSelectionMade = string.Empty;
            if (r.StakeholderId <= 0)
            {
                strSelectionMade += "Stakeholder field is required.\n";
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
            // Lookup matches both id and tenant; an absent or foreign id answers 404.
            SystemRoleExternalAssignments? ass = await context.SystemRoleExternalAssignments.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID)
                     .OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (ass == null)
            {
                return NotFound();
            }

            context.Remove(ass);
            await context.SaveChangesAsync();
            // Returns the removed id so the client can update its list.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Loads the creator, last updater and stakeholder so the view model can show their
            // details.
            SystemRoleExternalAssignments? ass = await context.SystemRoleExternalAssignments.AsNoTracking()
                   .Include(x => x.LastUpdatedBy)
                   .Include(x => x.CreatedBy)
                   .Include(x => x.Stakeholder)
                   .Where(d => d.Id == intID && d.TenantsId == tenantId)
                   .FirstOrDefaultAsync();
            if (ass == null)
            {
                return NotFound();
            }
            SystemRoleExternalViewModel record = mapper.Map<SystemRoleExternalViewModel>(ass);
            return Ok(record);
        }
    }
}
