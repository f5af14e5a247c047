/*
 * Serves an authenticated REST API for functional role assignments, which link a user id to a
 * numeric role inside a tenant. Every action first resolves the caller's tenant id from the
 * signed-in user name through the user service. Queries filter on that tenant id and new rows are
 * stamped with it, so reads and writes stay inside the caller's tenant. Create and Update run the
 * model-state check and then Validate before writing through the shared EF Core context. Reads map
 * entities to view models with AutoMapper.
 */
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Requires an authenticated caller for every action; the write actions below also require the
    /// Administrator role.
    /// </summary>
    [Authorize]
    [Route("/api/functionalRoleAssignments")]
    public class FunctionalRoleAssignmentsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public FunctionalRoleAssignmentsController(
            ATLASDbContext context,
            IMapper mapper,
            IUserService userSvc,
            IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }

        /// <summary>Get all functional role assignments by parent functional role</summary>
        /// <param name="intRole">Int... Role</param>
        /// <response code="200">Returns records</response>
        /// <response code="401">Not authorized</response>
        [HttpGet]
        [Route("/api/functionalRoleAssignments/getAllByParent/{intRole}")]
        public async Task<ActionResult<List<FunctionalRoleAssignmentViewModel>>> GetAllByParent(int intRole)
        {
            // The tenant id found here limits the query to the caller's tenant.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);
            // The query is read-only, so tracking is skipped. The assigned user is included so the
            // mapper has it, and rows are sorted by that user's last name.
            var result = await context.FunctionalRoleAssignments
                                        .AsNoTracking()
                                        .Include(x => x.AssignedUser)
                                        .Where(x => x.TenantsId == tenantId)
                                        .Where(t => t.RoleId == intRole)
                                        .OrderBy(s => s.AssignedUser.LastName)
                                        .ToListAsync(default);

            // Both branches answer 200. When nothing matches, the body is an empty list rather
            // than a 404.
            if (result.Count > 0)
            {
                // Map
                var m = mapper.Map<List<FunctionalRoleAssignmentViewModel>>(result);

                // Return mapped model
                return m;
            }
            else
                return (ActionResult<List<FunctionalRoleAssignmentViewModel>>)Ok(new List<FunctionalRoleAssignmentViewModel>());
        }

        /// <summary>
        /// Answers a POST to the controller's base route.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Create([Microsoft.AspNetCore.Mvc.FromBody] FunctionalRoleAssignmentCreateModel d)
        {
            // Check the ModelState for validation errors
            if (!ModelState.IsValid)
            {
                // Binding and annotation errors are returned before the custom checks in Validate
                // run.
                return BadRequest(ModelState);
            }
            // Validate
            var validationResult = Validate(d);

            // Check if validation passed
            if (validationResult == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);
                // The caller's user id is stored as both creator and last updater.
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, default);

                var r = new FunctionalRoleAssignments();
                // UUID gets a fresh random GUID string. The numeric Id is not set here.
                r.UUID = Guid.NewGuid().ToString();

                r.AssignedUserId = d.AssignedUserId;
                r.RoleId = d.RoleId;
                r.DateCreated = DateTime.UtcNow;
                r.DateLastUpdated = DateTime.UtcNow;
                r.CreatedById = strUser;
                r.LastUpdatedById = strUser;
                // The tenant comes from the caller, never from the request body.
                r.TenantsId = tenantId;

                context.FunctionalRoleAssignments.Add(r);
                await context.SaveChangesAsync();

                return Ok(r);
            }

            // The body of this 400 is the newline-separated message text built by Validate.
            return BadRequest(validationResult);
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Update(int ID, [Microsoft.AspNetCore.Mvc.FromBody] FunctionalRoleAssignmentCreateModel d)
        {
            // Check the ModelState for validation errors
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validate
            var validationResult = Validate(d);

            // Validate the ID
            if (d.Id <= 0)
            {
                // This check reads Id from the request body, while the record is looked up by the
                // route ID. For example, PUT to 5 with body Id 0 is rejected, while PUT to 5 with
                // body Id 7 updates row 5.
                return BadRequest("Invalid ID provided for updating the record.");
            }

            // Check if validation passed
            if (validationResult == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, default);

                // Because of the tenant filter, an ID that belongs to another tenant gives the
                // same 404 as a missing ID.
                var r = await context.FunctionalRoleAssignments
                                        .OrderBy(x => x.Id)
                                        .Where(x => x.TenantsId == tenantId)
                                        .Where(x => x.Id == ID)
                                        .FirstOrDefaultAsync();
                // Check found
                if (r == null)
                    return NotFound();

                // Only the assigned user, the role and the update stamp change. UUID, tenant and
                // the creation fields keep their stored values.
                r.AssignedUserId = d.AssignedUserId;
                r.RoleId = d.RoleId;
                r.DateLastUpdated = DateTime.UtcNow;
                r.LastUpdatedById = strUser;

                // The entity is already tracked from the query above, and Update marks it modified
                // before the save.
                context.FunctionalRoleAssignments.Update(r);
                await context.SaveChangesAsync();

                // Returns the request model as sent, not the stored entity.
                return Ok(d);
            }

            return BadRequest(validationResult);
        }

        /// <summary>
        /// NonAction stops MVC from routing this public method as an endpoint, and the ApiExplorer
        /// setting hides it from API docs.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(FunctionalRoleAssignmentCreateModel r)
        {
            // Messages are appended, so an empty result means the model passed. For example, a
            // blank user id with RoleId 0 yields two lines.
            string d = string.Empty;

            // Validation checks 
            if (string.IsNullOrWhiteSpace(r.AssignedUserId))
                d = d + "Assigned User field is required.\n";

            // Any role id of zero or below counts as missing.
            if (r.RoleId <= 0)
                d = d + "Parent Functional Role is required.\n";

            return d;
        }

        /// <summary>Delete functional role assignment</summary>
        /// <param name="ID">Int... ID of the model</param>
        /// <response code="200">Returns ID of the deleted item</response>
        /// <response code="401">Unauthorised</response>
        /// <response code="404">Item not found</response>
        /// <response code="500">Internal server error</response>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Get the tenant
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);

            // retrieve the model from the database
            var model = await context.FunctionalRoleAssignments
                                        .OrderBy(x => x.Id)
                                        .Where(x => x.TenantsId == tenantId)
                                        .Where(x => x.Id == ID)
                                        .FirstOrDefaultAsync();
            // Check found
            if (model == null)
                return NotFound();

            // The entity was tracked by the query above, so Remove marks it deleted and the save
            // issues the delete. The response echoes the route ID.
            context.Remove(model);
            await context.SaveChangesAsync();

            //return the ID if successful
            return Ok(ID);
        }

        /// <summary>Check if user is in role</summary>
        /// <param name="intRole">Int... Role</param>
        /// <response code="200">Returns string True/False</response>
        [HttpGet("isInRole/{intRole}")]
        public async Task<IActionResult> IsInRole(int intRole)
        {
            // The tenant and user ids come from the signed-in caller, so this only answers for the
            // caller's own assignments.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, default);

            // Checks whether a row exists for this role, tenant and user. The answer is the text
            // "True" or "False" rather than a JSON boolean.
            var r = await context.FunctionalRoleAssignments.AsNoTracking()
                                        .Where(d => d.RoleId == intRole && d.TenantsId == tenantId && d.AssignedUserId == strUser)
                                        .FirstOrDefaultAsync();
            // Check found
            if (r == null)
                return Ok("False");

            return Ok("True");
        }

        /// <summary>
        /// Looks up one assignment by id within the caller's tenant. A missing row or one in
        /// another tenant gives 404.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, default);

            // The last updater, creator and assigned user are loaded so the mapper can fill the
            // view model from them.
            var r = await context.FunctionalRoleAssignments.AsNoTracking()
                                                            .Include(x => x.LastUpdatedBy)
                                                            .Include(x => x.CreatedBy)
                                                            .Include(x => x.AssignedUser)
                                                            .Where(d => d.Id == intID && d.TenantsId == tenantId)
                                                            .FirstOrDefaultAsync();

            // Check found
            if (r == null)
                return NotFound();

            // Map
            var m = mapper.Map<FunctionalRoleAssignmentViewModel>(r);
            return Ok(m);
        }
    }
}
