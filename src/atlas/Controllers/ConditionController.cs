/*
 * Exposes tenant-scoped create, read, update, delete and list-by-parent endpoints for condition
 * records stored through Entity Framework. Each action first turns the signed-in user name into a
 * tenant id through the user service, then filters or stamps records with that id, so a caller
 * only ever touches its own tenant's rows. Create and Update share Validate, whose empty-string
 * result is the only signal that input passed. Reads map entities to view models with AutoMapper,
 * while writes build or edit the entity directly.
 */
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using System.Data;
using Microsoft.AspNetCore.JsonPatch;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.WebUtilities;
using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers;

/// <summary>
/// Requires an authenticated caller, because every action reads User.Identity.Name to resolve the
/// tenant and user id.
/// </summary>
[Authorize]
[Route("/api/conditions")]
public class ConditionController : Controller {
    /// <summary>
    /// Injected per request: the database context, the entity-to-view-model mapper, the user lookup
    /// service and the parent validator.
    /// </summary>
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    private readonly IUserService userSvc;
    private readonly IValidatorService _validatorService;
    public ConditionController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService) {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
        _validatorService = validatorService;
    }

    [HttpGet]
    [Route("/api/conditions/getAllByParent/{intParentID}/{strModule}")]
    public async Task<ActionResult<List<ConditionsViewModel>>> GetAllByParent(int intParentID, string strModule) {
        List<Conditions>? conditions;

        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Reads without tracking since nothing is saved, and orders by Id so the list is stable
        // across calls.
        conditions = await context.Conditions.AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .Where(t => t.ParentId == intParentID && t.ParentModule == strModule)
            .OrderBy(s => s.Id)
            .ToListAsync();

        // No matches give 200 with an empty list, not 404, so clients can treat "no conditions" as
        // normal.
        if (conditions.Count <= 0) {
            return Ok(new List<ConditionsViewModel>());
        }

        List<ConditionsViewModel>? models = mapper.Map<List<ConditionsViewModel>>(conditions);
        return Ok(models);
    }

    [HttpPost]
    public async Task<IActionResult> Create([FromBody] ConditionsCreateModel d) {
        if (!ModelState.IsValid) {
            return BadRequest(ModelState);
        }

        // Validation messages are collected before any database work, and nothing is written
        // unless the combined text is empty.
        var mResult = Validate(d);

        if (mResult == string.Empty) {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // Creator and last updater are the same user and both timestamps share the same UtcNow
            // moment. The tenant comes from the caller, never from the request body.
            Conditions condition = new Conditions {
                IsPublic = d.IsPublic,
                Title = d.Title,
                ConditionType = d.ConditionType,
                Description = d.Description,
                Justification = d.Justification,
                Notes = d.Notes,
                ParentID = d.ParentID,
                ParentModule = d.ParentModule,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                TenantsId = tenantId
            };

            context.Conditions.Add(condition);
            await context.SaveChangesAsync();
            // Returns the saved entity, whose Id has been filled in by SaveChangesAsync.
            return Ok(condition);
        }
        return BadRequest(mResult);
    }

    [HttpPut("{ID}")]
    public async Task<IActionResult> Update(int ID, [FromBody] ConditionsCreateModel d) {
        if (!ModelState.IsValid) {
            return BadRequest(ModelState);
        }

        var mResult = Validate(d);

        // This check reads the Id inside the body, while the record itself is looked up by the
        // route ID.
        if (d.Id <= 0) {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        if (mResult == string.Empty) {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // The tenant filter makes a record that belongs to another tenant look missing, so it
            // returns 404.
            var c = await context.Conditions
                .OrderBy(x => x.Id)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .FirstOrDefaultAsync();

            if (c == null) {
                return NotFound();
            }

            // Only editable fields are copied. DateCreated, CreatedById and TenantsId keep their
            // stored values.
            c.IsPublic = d.IsPublic;
            c.Title = d.Title;
            c.ConditionType = d.ConditionType;
            c.Description = d.Description;
            c.Justification = d.Justification;
            c.Notes = d.Notes;
            c.ParentID = d.ParentID;
            c.ParentModule = d.ParentModule;
            c.DateLastUpdated = DateTime.UtcNow;
            c.LastUpdatedById = strUser;

            context.Conditions.Update(c);
            await context.SaveChangesAsync();
            // The response echoes the submitted model rather than the stored entity.
            return Ok(d);
        }
        return BadRequest(mResult);
    }
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(ConditionsCreateModel r) {
        string strResult = string.Empty;
        strResult += _validatorService.ValidateParent(r.ParentID, r.ParentModule);

        if (string.IsNullOrEmpty(r.Title.Trim())) {
            strResult += "Title is required.\n";
        }
        if (string.IsNullOrEmpty(r.ConditionType.Trim())) {
            strResult += "Condition type is required.\n";
        }

        return strResult;
    }
    [HttpDelete("{ID}")]
    public async Task<IActionResult> Delete(int ID) {
        // Scoped to the caller's tenant, so an Id from another tenant gives 404 and nothing is
        // deleted.
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        var data = await context.Conditions
            .OrderBy(x => x.Id)
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.Id == ID)
            .FirstOrDefaultAsync();

        if (data == null) {
            return NotFound();
        }

        context.Remove(data);
        await context.SaveChangesAsync();
        // Echoes the deleted Id so the client can drop it from its list.
        return Ok(ID);
    }

    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID) {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Loads the creator and last-updater navigation properties so the mapped view model can
        // carry who made and changed the record.
        Conditions? d = await context.Conditions
            .AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Where(d => d.Id == intID && d.TenantsId == tenantId)
            .FirstOrDefaultAsync();

        if (d == null) {
            return NotFound();
        }

        ConditionsViewModel model = mapper.Map<ConditionsViewModel>(d);
        return Ok(model);
    }
}
