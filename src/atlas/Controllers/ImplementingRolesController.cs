/*
 * Manages implementing-role records, which link a role to a parent record given by an id and a
 * module name. It reads and writes them directly through the EF Core context. Every query filters
 * on the tenant looked up from the signed-in user's name, so rows of other tenants are never read,
 * changed or deleted. Create and Update first run Validate, which gathers error text from the
 * validator service and a role check. Any non-empty text rejects the request with 400.
 */
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using atlas.ViewModels;

namespace atlas.Controllers;
/// <summary>
/// The class-level Authorize requires a signed-in user, and per-action Roles lists narrow it
/// further.
/// </summary>
[Authorize]
[Route("/api/implementingRoles")]
public class ImplementingRolesController : Controller
{
    /// <summary>
    /// The context is used directly, and each write is committed with SaveChangesAsync within the
    /// same request.
    /// </summary>
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    private readonly IUserService userSvc;
    private readonly IValidatorService _validatorService;

    public ImplementingRolesController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
    {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
        _validatorService = validatorService;
    }
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/implementingRoles/getAllByParent/{intID}/{strModule}")]
    public async Task<ActionResult<List<ImplementingRoleViewModel>>> GetAllByParent(int intID, string strModule)
    {
        // The tenant lookup comes first because the query below filters on it.
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // AsNoTracking suits a read-only query, and Role is included so rows can be ordered by
        // RoleName and mapped along with their role.
        var details = await context.ImplementingRoles
            .AsNoTracking()
            .Include(x => x.Role)
            .Where(x => x.TenantsId == tenantId)
            .Where(t => t.ParentId == intID && 
                        t.ParentModule == strModule )
            .OrderBy(s => s.Role.RoleName)
            .ToListAsync();
        // An empty result still returns 200 with an empty list.
        if(details.Count > 0)
        {
            var viewModel = mapper.Map<List<ImplementingRoleViewModel>>(details);

            return Ok(viewModel);
        }
        else
        {
            return Ok(new List<ImplementingRoleViewModel>());
        }
    }

    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
    public async Task<IActionResult> Create([FromBody] ImplementingRoleCreateModel d)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        // Validate returns an empty string when every check passes, so any other value is the
        // error text sent back.
        var validation = Validate(d);

        if(validation == string.Empty)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // The server sets the UUID, the UTC timestamps, the creator and the tenant. Only
            // IsPublic, ParentId, ParentModule and RoleId come from the body.
            var newItem = new ImplementingRoles
            {
                IsPublic = d.IsPublic,
                UUID = Guid.NewGuid().ToString(),
                ParentId = d.ParentId,
                ParentModule = d.ParentModule,
                RoleId = d.RoleId,

                DateCreated= DateTime.UtcNow,
                DateLastUpdated= DateTime.UtcNow,
                CreatedById= strUser,
                LastUpdatedById= strUser,
                TenantsId= tenantId
            };                      
            context.ImplementingRoles.Add(newItem);
            await context.SaveChangesAsync();
            
            // The saved entity itself, not a view model, is returned.
            return Ok(newItem);
        }
        else
        {
            return BadRequest(validation);
        }
    }

    [HttpPut("{ID}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
    public async Task<IActionResult> Update(int ID, [FromBody] ImplementingRoleCreateModel d)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        // Validation runs before the Id check, but an invalid Id is reported first.
        var validation = Validate(d);

        // The body's Id must be positive, while the row loaded below is chosen by the route ID.
        if(d.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        if(validation == string.Empty)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // The lookup is limited to the caller's tenant, so an ID owned by another tenant gives
            // 404 just like a missing one.
            var exists = await context.ImplementingRoles.Where(x=>x.TenantsId == tenantId).OrderBy(x=>x.Id).FirstOrDefaultAsync(x=>x.Id == ID);
            if(exists == null)
            {
                return NotFound();
            }

            // Only these four fields and the last-update stamp change. The UUID, creator, creation
            // date and tenant keep their stored values.
            exists.IsPublic = d.IsPublic;
            exists.ParentId = d.ParentId;
            exists.ParentModule = d.ParentModule;
            exists.RoleId = d.RoleId;

            exists.DateLastUpdated = DateTime.UtcNow;
            exists.LastUpdatedById = strUser;

            context.ImplementingRoles.Update(exists);
            await context.SaveChangesAsync();
            
            // The request body is echoed back, not the stored entity.
            return Ok(d);
        }
        else
        {
            return BadRequest(validation);
        }
    }

    /// <summary>
    /// NonAction and IgnoreApi keep this public helper from being routed or listed as an endpoint.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(ImplementingRoleCreateModel r)
    {
        var strError = string.Empty;

        // Errors build up in one string. For example, RoleId 0 appends the role message after
        // whatever the parent check returned.
        strError += _validatorService.ValidateParent(r.ParentId, r.ParentModule);

        if (r.RoleId <= 0)
        {
            strError += "Parent System Role is required.\n";
        }
        return strError;
    }

    [HttpDelete("{ID}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
    public async Task<IActionResult> Delete(int ID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // As in Update, the row must belong to the caller's tenant, otherwise the result is 404.
        var exists = await context.ImplementingRoles.Where(x=>x.TenantsId == tenantId).OrderBy(x=>x.Id).FirstOrDefaultAsync(x=>x.Id == ID);
        if(exists == null)
        {
            return NotFound();
        }
        // Remove only marks the entity for deletion, and the row is deleted when SaveChangesAsync
        // runs.
        context.Remove(exists);
        await context.SaveChangesAsync();
        return Ok(ID);
    }

    /// <summary>
    /// Only the class-level Authorize applies here, so any signed-in user may call this action
    /// without a role check.
    /// </summary>
    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The includes load the creator, last updater and role so the view model maps from one
        // query, which is still limited to the caller's tenant.
        var details = await context.ImplementingRoles
            .AsNoTracking()
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.Role)
            .FirstOrDefaultAsync(d => d.Id == intID && d.TenantsId == tenantId);
        
        if(details == null)
        {
            return NotFound();
        }
        var viewModel = mapper.Map<ImplementingRoleViewModel>(details);

        return Ok(viewModel);
    }
}
