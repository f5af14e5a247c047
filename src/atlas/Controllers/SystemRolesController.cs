/*
 * Exposes tenant-scoped REST endpoints to list, create, batch-create, update, delete and fetch
 * system role records tied to a security plan. Every action first resolves the caller's tenant
 * through the user service from the signed-in user name, and each query filters on that tenant id
 * or stamps it onto new rows. Create, BatchCreate and Update run the shared Validate method before
 * touching the database, and an empty result from it means the input passed. Entities are mapped
 * to view models with AutoMapper on read paths, while writes copy fields by hand from the create
 * model.
 */
using System.Text;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Class-level Authorize requires an authenticated user on every action, and the per-action
    /// role lists narrow this further; Find carries no role list, so any signed-in user may call
    /// it.
    /// </summary>
    [Authorize]
    [Route("/api/systemRoles")]
    public class SystemRolesController : Controller
    {
        /// <summary>
        /// Database context injected per request, used for both reads and writes.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        public SystemRolesController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

        [HttpGet]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SecurityPlanUser) + ", " + nameof(atlasRoles.ReadOnly))]
        [Route("/api/systemRoles/getAllByParent/{intSPID}")]
        public async Task<ActionResult<List<SystemRoleViewModel>>> GetAllByParent(int intSPID)
        {
            List<SystemRoles> trows;
            // The tenant id scopes the query, so a caller only sees roles from their own tenant
            // even when guessing another plan id.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking suits this read-only path, and AssignedUser is loaded eagerly so the
            // mapper can fill the assigned-user details in the view model.
            trows = await context.SystemRoles.AsNoTracking()
                .Include(x => x.AssignedUser)
                 .Where(x => x.TenantsId == tenantId)
                .Where(t => t.SecurityPlanId == intSPID)
                .OrderBy(s => s.RoleName).ToListAsync();
            // Both branches answer 200, so a plan with no roles yields an empty JSON array rather
            // than NotFound.
            if (trows.Count > 0)
            {
                var trowsvm = mapper.Map<List<SystemRoleViewModel>>(trows);
                return Ok(trowsvm);
            }
            else
            {
                return Ok(new List<SystemRoleViewModel>());
            }
        }

        [HttpPost]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SecurityPlanUser))]
        public async Task<IActionResult> Create([FromBody] SystemRoleCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validate returns concatenated messages, so an empty string is the only success
            // value.
            string v = this.Validate(d);
            if (v == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                SystemRoles r = new SystemRoles();
                r.IsPublic = d.IsPublic;
                // A fresh GUID string is generated per role, independent of the database-assigned
                // Id.
                r.UUID = Guid.NewGuid().ToString();
                r.RoleName = d.RoleName;
                r.FedrampRoleId = d.FedrampRoleId;
                r.AssignedUserId = d.AssignedUserId;
                r.ExternalUserId = d.ExternalUserId;
                r.RoleType = d.RoleType;
                r.AccessLevel = d.AccessLevel;
                r.SensitivityLevel = d.SensitivityLevel;
                r.PrivilegeDescription = d.PrivilegeDescription;
                r.Functions = d.Functions;
                r.SecurityPlanId = d.SecurityPlanId;
                r.DateCreated = DateTime.UtcNow;
                r.DateLastUpdated = DateTime.UtcNow;
                // Creator and last updater start as the same user, and both timestamps are UTC.
                r.CreatedById = strUser;
                r.LastUpdatedById = strUser;
                r.TenantsId = tenantId;
                context.SystemRoles.Add(r);
                await context.SaveChangesAsync();
                // Returns the saved entity itself, which after SaveChangesAsync carries the
                // generated Id.
                return Ok(r);
            }
            return BadRequest(v);

        }

        [HttpPost]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SecurityPlanUser))]
        [Route("/api/systemRoles/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] SystemRoleCreateModel[] list)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Messages from all items are gathered first, so one invalid item rejects the whole
            // batch before any row is added.
            var sb = new StringBuilder();
            foreach (SystemRoleCreateModel o in list)
            {
                sb.Append(Validate(o));
            }

            // For example, two items each missing Functions produce the message twice, and nothing
            // is written.
            if (sb.ToString() != string.Empty)
            {
                return BadRequest(sb.ToString());
            }

            // Tenant and user are looked up once and reused for every item in the batch.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            foreach (SystemRoleCreateModel d in list)
            {
                SystemRoles r = new SystemRoles();
                r.IsPublic = d.IsPublic;
                r.UUID = Guid.NewGuid().ToString();
                r.RoleName = d.RoleName;
                r.FedrampRoleId = d.FedrampRoleId;
                r.AssignedUserId = d.AssignedUserId;
                r.ExternalUserId = d.ExternalUserId;
                r.RoleType = d.RoleType;
                r.AccessLevel = d.AccessLevel;
                r.SensitivityLevel = d.SensitivityLevel;
                r.PrivilegeDescription = d.PrivilegeDescription;
                r.Functions = d.Functions;
                r.SecurityPlanId = d.SecurityPlanId;
                r.DateCreated = DateTime.UtcNow;
                r.DateLastUpdated = DateTime.UtcNow;
                r.CreatedById = strUser;
                r.LastUpdatedById = strUser;
                r.TenantsId = tenantId;
                context.SystemRoles.Add(r);
            }
            // A single SaveChangesAsync commits all added rows together, so either the batch is
            // stored as a whole or the call fails.
            await context.SaveChangesAsync();
            // Echoes the submitted models, not the saved entities, so the response holds no
            // generated ids or UUIDs.
            return Ok(list);
        }


        [HttpPut("{ID}")]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SecurityPlanUser))]
        public async Task<IActionResult> Update(int ID, [FromBody] SystemRoleCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string validation = this.Validate(d);
            // This check reads the Id in the body, while the lookup below uses the route ID.
            if (d.Id <= 0) { return BadRequest("Invalid ID provided for updating the record."); }
            SystemRoles t;
            if (validation == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Loaded with tracking so the assignments below are detected; the tenant filter
                // makes a row from another tenant look like NotFound.
                t = await context.SystemRoles.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID)
                    .OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (t == null)
                {
                    return NotFound();
                }
                // UUID, TenantsId, CreatedById and DateCreated are left as they are; only editable
                // fields and the last-updated stamp change.
                t.IsPublic = d.IsPublic;
                t.RoleName = d.RoleName;
                t.FedrampRoleId = d.FedrampRoleId;
                t.AssignedUserId = d.AssignedUserId;
                t.ExternalUserId = d.ExternalUserId;
                t.RoleType = d.RoleType;
                t.AccessLevel = d.AccessLevel;
                t.SensitivityLevel = d.SensitivityLevel;
                t.PrivilegeDescription = d.PrivilegeDescription;
                t.Functions = d.Functions;
                t.SecurityPlanId = d.SecurityPlanId;
                t.DateLastUpdated = DateTime.UtcNow;
                t.LastUpdatedById = strUser;
                // Update marks the whole entity as modified, so every column is written back, not
                // only changed ones.
                context.SystemRoles.Update(t);
                await context.SaveChangesAsync();
                // Returns the request body rather than the stored entity.
                return Ok(d);
            }
            return BadRequest(validation);
        }


        /// <summary>
        /// NonAction and IgnoreApi keep this public helper from being routed as an endpoint or
        /// listed in API docs.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(SystemRoleCreateModel r)
        {
            // Each blank required field appends one line ending in a newline, so a model missing
            // RoleName and Functions returns two lines in that order.
            string valid = string.Empty;
            // Trim makes whitespace-only values count as missing.
            if (string.IsNullOrEmpty(r.RoleName.Trim()))
            {
                valid += "Role Name field is required.\n";
            }
            if (string.IsNullOrEmpty(r.RoleType.Trim()))
            {
                valid += "Role Type field is required.\n";
            }
            if (string.IsNullOrEmpty(r.AccessLevel.Trim()))
            {
                valid += "Access Level field is required.\n";
            }
            if (string.IsNullOrEmpty(r.SensitivityLevel.Trim()))
            {
                valid += "Sensitivity Level is required.\n";
            }
            if (string.IsNullOrEmpty(r.PrivilegeDescription.Trim()))
            {
                valid += "Privilege Description is required.\n";
            }
            if (string.IsNullOrEmpty(r.Functions.Trim()))
            {
                valid += "Functions field is required.\n";
            }
            return valid;
        }


        [HttpDelete("{ID}")]
        [Authorize(Roles = nameof(atlasRoles.Administrator) + ", " + nameof(atlasRoles.GeneralUser) + ", " + nameof(atlasRoles.Manager) + ", " + nameof(atlasRoles.SecurityPlanUser))]
        public async Task<IActionResult> Delete(int ID)
        {
            // Resolves the tenant before any lookup so the role and its assignments are matched
            // only within the caller's tenant.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            SystemRoles r = await context.SystemRoles.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();
            // Internal and external user assignments pointing at this role are gathered so they
            // are removed along with it.
            List<SystemRoleAssignments> internalUsers = await context.SystemRoleAssignments.Where(x => x.RoleId == ID && x.TenantsId == tenantId).ToListAsync();
            List<SystemRoleExternalAssignments> externalUsers = await context.SystemRoleExternalAssignments.Where(x => x.RoleId == ID && x.TenantsId == tenantId).ToListAsync();
            // NotFound is decided only after the assignment queries have run; for a missing role
            // those lists are discarded unused.
            if (r == null)
            {
                return NotFound();
            }
            // Count checks skip RemoveRange on empty lists; the role and its assignments are then
            // deleted in one SaveChangesAsync.
            if (internalUsers.Count > 0)
            {
                context.SystemRoleAssignments.RemoveRange(internalUsers);
            }
            if (externalUsers.Count > 0)
            {
                context.SystemRoleExternalAssignments.RemoveRange(externalUsers);
            }
            context.Remove(r);
            await context.SaveChangesAsync();
            // Answers with the deleted id rather than the entity.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            SystemRoles t;
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AssignedUser, LastUpdatedBy and CreatedBy are included so the view model can show
            // user details, and the tenant filter hides rows from other tenants.
            t = await context.SystemRoles.AsNoTracking()
                .Include(x => x.AssignedUser)
                .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (t == null)
            {
                return NotFound();
            }
            var v = mapper.Map<SystemRoleViewModel>(t);

            return Ok(v);
        }
    }
}
