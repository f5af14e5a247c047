/*
 * Serves a REST API for cause records, each with a name, value, public flag and optional parent
 * cause. Most actions first resolve the caller's tenant from the authenticated user name through
 * the user service, then filter the Causes set by that tenant id, so reads and writes stay within
 * that tenant. Create and Update share Validate, which returns an empty string when the input
 * passes and newline-joined messages otherwise; that empty-string check chooses between saving and
 * BadRequest. Reads use AsNoTracking, while Update and Delete load tracked entities so
 * SaveChangesAsync can persist the changes.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using System.Net;
using Atlas.ServiceContracts;
using atlas.ViewModels;

namespace atlas.Controllers;

[Route("/api/causes")]
[Authorize]
public class CausesController : Controller
{
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    /// <summary>
    /// Maps the authenticated user name to a tenant id and a user id; every tenant filter and audit
    /// field here depends on it.
    /// </summary>
    private readonly IUserService userSvc;

    public CausesController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
    {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
    }

    [HttpGet]
    [Route("/api/causes/getList")]
    public async Task<IActionResult> GetList()
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        
        // Projects each cause to four fields only, ordered by name, so callers get a light list
        // without audit data.
        var list = await context.Causes.AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Name)
            .Select(x => new { x.Id, x.Name, x.Value, x.ParentCauseId }).ToListAsync();
            
        return Ok(list);
    }

    [Authorize(Roles = "GlobalAdmin, Administrator")]
    [HttpGet("/api/causes/getAll/{intID}")]
    public async Task<IEnumerable<CauseViewModel>> GetTenantCauses(int intID)
    {
        // Only the user literally named "admin" can choose the tenant through the route; anyone
        // else has intID replaced by their own tenant. For example, a tenant-3 administrator
        // requesting getAll/7 still receives tenant 3's causes.
        if (User.Identity.Name != "admin")
        {
            var tenantID = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            intID = tenantID;
        }

        var causes = await context.Causes
            .AsNoTracking()
            .Where(x => x.TenantsId == intID)
            .OrderBy(x => x.Name)
            .ToListAsync();

        var mappedList = mapper.Map<List<CauseViewModel>>(causes);

        return mappedList;
    }

    [HttpGet("/api/causes/getCount")]
    public async Task<int> GetCount()
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        int count = await context.Causes.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
        return count;
    }

    /// <summary>
    /// The relative route is combined with the controller's /api/causes prefix, giving
    /// /api/causes/filterCauses.
    /// </summary>
    [HttpPost]
    [Route("filterCauses")]
    [Authorize(Roles = "Administrator")]
    public async Task<ListView<CauseViewModel>> Filter([FromBody] SearchModel s)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = context.Causes.AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();

        query = QueryHelper.FilterQuery<Causes>(query, s);

        var result = new ListView<CauseViewModel>();
        // The count is taken after filtering but before paging, so TotalItems is the number of all
        // matching rows rather than the page length.
        result.TotalItems = await query.CountAsync();

        query = QueryHelper.SortAndPageQuery<Causes>(query, s);

        var causes = await query.ToListAsync();
        var mappedData = mapper.Map<List<CauseViewModel>>(causes);
        result.Items = mappedData;
        return result;
    }

    [HttpPost]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Create([FromBody]CauseViewModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        var msg = Validate(d);

        // An empty message means Validate found no problems.
        if (msg == string.Empty)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Creator and last updater are the same user at creation, and both timestamps come
            // from UtcNow.
            var e = new Causes();

            e.Name = d.Name;
            e.Value = d.Value;
            e.IsPublic = d.IsPublic;
            e.ParentCauseId = d.ParentCauseId;
            e.TenantsId = tenantId;
            e.CreatedById = strUser;
            e.DateCreated = DateTime.UtcNow;
            e.LastUpdatedById = strUser;
            e.DateLastUpdated = DateTime.UtcNow;
            context.Causes.Add(e);

            await context.SaveChangesAsync();
            // The response echoes the submitted model as received.
            return Ok(d);
        }
        else
        {
            return BadRequest(msg);
        }
    }


    [HttpPut("{ID}")]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Update(int ID, [FromBody] CauseViewModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The body's Id is checked here and used by Validate's self-parent test, while the row is
        // located by the route ID.
        if (d.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        var msg = Validate(d);

        if (msg == String.Empty)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Because the lookup is scoped by tenant, an id that belongs to another tenant gives
            // NotFound, the same as a missing id.
            var e = await context.Causes.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (e == null)
            {
                return NotFound();
            }

            e.LastUpdatedById = strUser;
            e.DateLastUpdated = DateTime.UtcNow;

            e.Name = d.Name;
            e.Value = d.Value;
            e.IsPublic = d.IsPublic;
            e.ParentCauseId = d.ParentCauseId;
            e.TenantsId = tenantId;
            context.Causes.Update(e);

            await context.SaveChangesAsync();
            return Ok(d);
        }
        else
        {
            return BadRequest(msg);
        }
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(CauseViewModel c)
    {
        var msg = string.Empty;

        // Trimming first means a name of only spaces counts as missing.
        if (string.IsNullOrEmpty(c.Name.Trim()))
        {
            msg += "Name is required.\n";
        }

        // An Id of 0 marks a new record, so the self-parent test is skipped; an Id of 5 with
        // ParentCauseId 5 fails. Both messages can add up in one result.
        if (c.Id != 0 && c.Id == c.ParentCauseId)
        {
            msg += "Cause cannot be its own parent.\n";
        }

        return msg;
    }

    [HttpDelete("{ID}")]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Delete(int ID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // The tenant filter keeps a delete from reaching another tenant's cause.
        var e = await context.Causes.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
        if (e == null)
        {
            return NotFound();
        }

        context.Causes.Remove(e);
        await context.SaveChangesAsync();
        // The deleted id is returned so the caller can confirm which record was removed.
        return Ok(ID);
    }

    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var e = await context.Causes.AsNoTracking()
        .Where(x => x.Id == intID)
        .Where(x => x.TenantsId == tenantId)
        .FirstOrDefaultAsync();

        if (e == null)
        {
            return NotFound();
        }

        var result = mapper.Map<CauseViewModel>(e);

        return Ok(result);
    }

    [HttpGet]
    [Route("getByName/{strName}")]
    public async Task<IActionResult> FindByName(string strName)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The route value is URL-decoded before an exact, tenant-scoped match on Name.
        strName = WebUtility.UrlDecode(strName);
        var e = await context.Causes.AsNoTracking()
        .Where(x => x.Name == strName)
        .Where(x => x.TenantsId == tenantId)
        .FirstOrDefaultAsync();

        if (e == null)
        {
            // A name that is not found returns 200 with a null body, unlike Find, which returns
            // NotFound.
            return Ok(null);
        }

        var result = mapper.Map<CauseViewModel>(e);

        return Ok(result);
    }
}
