/*
 * Serves a JSON API for functional roles, with each lookup of a role limited to the tenant found
 * from the caller's user name through the user service. Any signed-in user can list and find
 * roles, but create, update and delete need the Administrator role. Writes pass model-state checks
 * and then Validate. They stamp audit fields with the caller's user id and the UTC time before
 * saving through the shared database context. Delete removes the role's assignment rows in the
 * same save as the role.
 */
using atlas.Models;
using AutoMapper;
using Atlas.Controllers;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Route("/api/functionalRoles")]
    [Authorize]
    public class FunctionalRolesController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;
        private readonly ILogger<FunctionalRolesController> _logger;

        public FunctionalRolesController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService, ILogger<FunctionalRolesController> logger)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
            _logger = logger;
        }

        [HttpGet]
        [Route ("/api/functionalRoles/getList")]
        public async Task<IEnumerable<object>> GetList()
         {
            // The tenant comes from the signed-in user, never from the request, so a caller only
            // sees roles of their own tenant.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Projects to Id and Role only and sorts by role name, so the list stays small and
            // does not expose the audit fields.
            var result = await context.FunctionalRoles.AsNoTracking().Where(x => x.TenantsId == tenantId).Select(s => new { Id = s.Id, Role = s.Role }).OrderBy(s => s.Role).ToListAsync();

            return result;
        }

        #region CRUD

        /// <param name="d">The input object for the record to create.</param>
        /// <returns>Returns the created object.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Create([FromBody] FunctionalRoleCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when nothing is wrong, so an empty result is the
            // signal to go on with the save.
            string strErrorList = Validate(d); // if we've any validation issues they will be listed in the error
            if (strErrorList == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                atlas.Models.FunctionalRole r = new atlas.Models.FunctionalRole();
                // A fresh GUID string is set for each new role, apart from the integer Id, which
                // is not set here.
                r.UUID = Guid.NewGuid().ToString();
                r.Role = d.Role;
                r.DateCreated = DateTime.UtcNow;
                r.DateLastUpdated = DateTime.UtcNow;
                r.CreatedById = strUser;
                r.LastUpdatedById = strUser;
                // The tenant is taken from the caller and not from the input model, so the new
                // role always belongs to the caller's tenant.
                r.TenantsId=tenantId;

                context.FunctionalRoles.Add(r);
                await context.SaveChangesAsync();

                // Returns the saved entity, not the input model.
                return Ok(r);
            }
            else
            {
                return BadRequest(strErrorList);
            }
        }


        /// <param name="ID">The ID of the record to update.</param>
        /// <param name="d">The input object for the record to update.</param>
        /// <returns>Returns a list of the updated object collection.</returns>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Update(int ID, [FromBody] FunctionalRoleCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            string strErrorList = Validate(d); // if we've any validation issues they will be listed in the error
            // This check reads the Id in the body, but the record that gets changed is chosen by
            // the route ID alone. A body Id of 0 is rejected even when the route ID is valid.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (strErrorList == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Filtering by tenant means a role of another tenant gives NotFound rather than
                // being changed.
                var functionalrole = await context.FunctionalRoles.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

                if (functionalrole == null)
                {
                    return NotFound();
                }
                functionalrole.Role = d.Role;
                functionalrole.DateLastUpdated = DateTime.UtcNow;
                functionalrole.LastUpdatedById = strUser;

                // The entity was loaded with tracking, and Update marks all of its properties as
                // modified before the save.
                context.FunctionalRoles.Update(functionalrole);
                await context.SaveChangesAsync();

                // Returns the submitted model, not the stored entity with its new audit values.
                return Ok(d);
            }
            else
            {
                return BadRequest(strErrorList);
            }
        }
        #region Validate
        /// <summary>
        /// Checks if a submitted Functional Role representation is valid
        /// </summary>
        /// <param name="r">The Functional Role to validate</param>
        /// <returns>A string indicating any validation errors</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(FunctionalRoleCreateModel r)
        {
            string strResponse = string.Empty;

            // A Role that is null, empty or only whitespace adds a line ending in a newline. More
            // checks would add to the same string.
            if (string.IsNullOrWhiteSpace(r.Role)) { strResponse += "Role is required.\n"; }

            return strResponse;
        }
        #endregion

        /// <param name="ID"></param>
        /// <returns>Returns the ID of the removed record if successful.</returns>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Delete(int ID)
        {

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The tenant filter keeps an administrator from deleting another tenant's role. Such a
            // request returns NotFound.
            var ctx = await context.FunctionalRoles.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (ctx == null) { return NotFound(); }
            try
            {
                // The role's assignment rows are removed in the same SaveChanges call as the role.
                // The assignments are matched by role id only, which is enough because the role
                // itself passed the tenant check.
                List<FunctionalRoleAssignments> ass = await context.FunctionalRoleAssignments.Where(x => x.RoleId == ctx.Id).ToListAsync();
                context.RemoveRange(ass);
                context.Remove(ctx);
                await context.SaveChangesAsync();

                return Ok(ID);
            }
            catch (Exception ex)
            {
                 _logger.LogError(ex, $"Error in FunctionalRole.Delete");
                // When the exception comes from the relational EF Core layer, a fixed message is
                // returned. Any other failure sends the inner exception text back to the client.
                if (ex.Source == "Microsoft.EntityFrameworkCore.Relational")
                {
                    // Delete attempt appears to be associated with other records (foreign key?)
                    return BadRequest("Error deleting functional role: The functional role cannot be associated with any existing records.");
                }

                return BadRequest($"Error in FunctionalRole.Delete: {ex.InnerException}");
            }
        }
        #endregion
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(Int32 intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Loads the CreatedBy and LastUpdatedBy users, so the mapper has them for the view
            // model.
            var model = await context.FunctionalRoles
                .Include(x => x.LastUpdatedBy)//includes the User object referenced by updatedBy for join on userTable
                .Include(x => x.CreatedBy)
                .AsNoTracking().Where(d => d.Id == intID)
                .Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();

            if (model == null) { return NotFound(); }
            FunctionalRoleViewModel fnRoleViewModel = mapper.Map<atlas.ViewModels.FunctionalRoleViewModel>(model);
            return Ok(fnRoleViewModel);
        }

        [HttpGet("findByName/{strName}")]
        public async Task<IActionResult> FindByName(string strName)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var model = await context.FunctionalRoles
                .AsNoTracking()
                .Where(d => d.Role == strName)
                .Where(x => x.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            // A name with no match returns 200 with a null body instead of 404. Callers can test
            // whether a name exists without an error status.
            if (model == null) { return Ok(null); }
            FunctionalRoleViewModel fnRoleViewModel = mapper.Map<atlas.ViewModels.FunctionalRoleViewModel>(model);
            return Ok(fnRoleViewModel);

        }
    }
}
