/*
 * Serves the facility endpoints of the API: listing, counting, a status board, filtered paging,
 * lookup, create, update, status toggle and delete. Every action resolves the caller's tenant id
 * from the signed-in user name through the user service. Its queries are restricted to that
 * tenant, except GetTenantFacilities for the user named "admin". Reads use no-tracking queries and
 * mostly map entities to FacilityViewModel with AutoMapper. Writes build or load a tracked entity,
 * stamp the audit fields with the caller's user id and UTC time, then save through the shared
 * context.
 */
using atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Atlas.ServiceContracts;
using Asp.Versioning;
using Microsoft.AspNetCore.Identity.UI.Services;
using AutoMapper;
using LinqKit;
using Microsoft.Extensions.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;

namespace atlas.Controllers;

[Authorize]
[Route("/api/facilities")]
public class FacilitiesController : Controller
{
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    private readonly IUserService userSvc;

    public FacilitiesController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
    {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
    }
    
    [HttpGet, Route("/api/facilities/getList")]
    public async Task<IActionResult> GetList()
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        var query = context.Facilities.AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .OrderBy(x => x.Name);

        var list = await query
            .Select(a => new { a.Id, a.Name, a.Address, a.City, a.State, a.ZipCode })
            .ToListAsync();

        return Ok(list);
    }
    
    [HttpGet, Route("/api/facilities/getAll/{intID}")]
    public async Task<IEnumerable<FacilityViewModel>> GetTenantFacilities(int intID)
    {
        // The comparison is an exact, case-sensitive match on the user name. For any other user
        // the route value is discarded: a user in tenant 3 calling getAll/7 still gets tenant 3's
        // facilities.
        if (User.Identity.Name != "admin")
        {
            int tID = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            intID = tID;
        }

        var query = context.Facilities.AsNoTracking().Where(x => x.TenantsId == intID).OrderBy(x => x.Name);
        var list = await query.ToListAsync();
        var can = mapper.Map<List<FacilityViewModel>>(list);

        return can.AsEnumerable();
    }
    
    [HttpGet, Route("/api/facilities/getActive")]
    [ResponseCache(NoStore = true, Duration = 0, Location = ResponseCacheLocation.None)]
    public async Task<IEnumerable<FacilityViewModel>> GetActive()
    {
        int tID = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        int tenantId = tID;

        var query = context.Facilities.AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.Status == "Active")
            .OrderBy(x => x.Name);

        var list = await query.ToListAsync();
        var can = mapper.Map<List<FacilityViewModel>>(list);

        return can.AsEnumerable();
    }
    
    [HttpGet, Route("/api/facilities/getCount")]
    public async Task<int> GetCount()
    {
        int tID = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        int tenantId = tID;

        // Counts every facility of the tenant whatever its status, unlike GetActive.
        int count = await context.Facilities.AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
            .CountAsync();

        return count;
    }
    
    /// <summary>
    /// These roles apply on top of the class-level Authorize, so a signed-in user outside them is
    /// refused.
    /// </summary>
    [Authorize(Roles = "Administrator, GeneralUser, Manager")]
    [HttpGet, Route("statusboard")]
    [ResponseCache(NoStore = true, Duration = 0, Location = ResponseCacheLocation.None)]
    public async Task<object> StatusBoard()
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The nested counts sit inside one query that runs at ToListAsync, so the whole board
        // comes from a single database call. Date cut-offs compare with DateTime.Today. An item
        // due today counts as open or in progress, while one due yesterday counts as overdue.
        var query = context.Facilities
            .AsNoTracking()
            .Where(c => c.TenantsId == tenantId && c.Status == "Active")
            .Select(c => new
            {
                c,
                foo = new
                {
                    Facility = c,
                    astScheduled = context.Assessments
                        .Where(r => r.FacilityId == c.Id && r.Status == "Scheduled" && r.PlannedFinish >= DateTime.Today)
                        .Count(),
                    astInProgress = context.Assessments
                        .Where(r => r.FacilityId == c.Id && r.Status == "In Progress" && r.PlannedFinish >= DateTime.Today)
                        .Count(),
                    astOverDue = context.Assessments
                        .Where(r => r.FacilityId == c.Id && (r.Status == "Scheduled" || r.Status == "In Progress") && r.PlannedFinish < DateTime.Today)
                        .Count(),
                    csOpen = context.CausalAnalysis
                        .Where(r => r.FacilityId == c.Id && r.Status == "In Progress" && r.DateDue >= DateTime.Today)
                        .Count(),
                    csOverdue = context.CausalAnalysis
                        .Where(r => r.FacilityId == c.Id && r.Status == "In Progress" && r.DateDue < DateTime.Today)
                        .Count(),
                    issOpen = context.Issues
                        .Where(r => r.FacilityId == c.Id && r.Status == "Open" && r.DueDate >= DateTime.Today)
                        .Count(),
                    issOverdue = context.Issues
                        .Where(r => r.FacilityId == c.Id && r.Status == "Open" && r.DueDate < DateTime.Today)
                        .Count()
                }
            })
            .OrderBy(h => h.c.Name)
            .Select(h => h.foo);

        var list = await query.ToListAsync();

        return list;
    }
    
    [Authorize(Roles = "Administrator, GeneralUser, Manager")]
    [HttpPost]
    [Route("filterFacilities")]
    public async Task<ListView<FacilityViewModel>> Filter([FromBody] SearchModel s)
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The creator and last-updater navigations are loaded with each facility before mapping.
        var query2 = context.Facilities.Include(x=>x.CreatedBy).Include(x => x.LastUpdatedBy).AsNoTracking().Where(x => x.TenantsId == tenantId);

        IQueryable<facilities> query = query2.AsQueryable();

        // Filters are applied before counting, so TotalItems is the filtered total across all
        // pages and not the size of the returned page.
        query = Helpers.QueryHelper.FilterQuery(query, s);

        ListView<FacilityViewModel> result = new ListView<FacilityViewModel>();

        result.TotalItems = await query.CountAsync();

        // Sorting and paging come only after the count; reversing the two would make TotalItems
        // the page size.
        query = Helpers.QueryHelper.SortAndPageQuery(query, s);

        var list = await query.ToListAsync();
        var can = mapper.Map<List<FacilityViewModel>>(list);

        result.Items = can.AsEnumerable();

        return result;
    }

    [HttpPost]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Create([FromBody] FacilityViewModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

        // Id is not copied from the body. The tenant comes from the caller, not from the request,
        // so a client cannot create a facility in another tenant.
        atlas.Models.facilities a = new atlas.Models.facilities();
        a.TenantsId = tenantId;
        a.Name = d.Name;
        a.Description = d.Description;
        a.Address = d.Address;
        a.City = d.City;
        a.State = d.State;
        a.ZipCode = d.ZipCode;
        a.Status = d.Status;
        a.Latitude = d.Latitude;
        a.Longitude = d.Longitude;
        a.ParentFacilityId = d.ParentFacilityId;

        a.CreatedById = strUser;
        a.LastUpdatedById = strUser;
        // Creation and last-update stamps both start as the creation time in UTC.
        a.DateCreated = DateTime.UtcNow;
        a.DateLastUpdated = DateTime.UtcNow;

        context.Facilities.Add(a);
        await context.SaveChangesAsync();

        // The saved entity itself is returned, not a FacilityViewModel.
        return Ok(a);
    }

    [HttpPut("{ID}")]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Update(int ID, [FromBody] FacilityViewModel d)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        // This check only requires the body's Id to be positive. The record updated is chosen by
        // the route ID: PUT /5 with body Id 9 updates facility 5.
        if (d.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name); ;
        string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
        
        
        // The query is tracked, so the changes below are written by SaveChangesAsync. A facility
        // outside the caller's tenant yields NotFound.
        var exists = await context.Facilities.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
        if (exists == null)
        {
            return NotFound();
        }

        exists.DateLastUpdated = DateTime.UtcNow;
        exists.LastUpdatedById = strUser;

        exists.Name = d.Name;
        exists.Description = d.Description;
        exists.Address = d.Address;
        exists.City = d.City;
        exists.State = d.State;
        exists.ZipCode = d.ZipCode;
        exists.Status = d.Status;
        exists.Latitude = d.Latitude;
        exists.Longitude = d.Longitude;
        exists.ParentFacilityId = d.ParentFacilityId;
        // The tenant is set again from the caller, so an update never moves a facility to another
        // tenant.
        exists.TenantsId = tenantId;

        // Update marks every property as modified, so all columns are written, including fields
        // unchanged from the body.
        context.Facilities.Update(exists);
        await context.SaveChangesAsync();

        return Ok(exists);
    }
    
    /// <summary>
    /// strStatus is the status the client currently sees, and it is flipped: "Active" becomes
    /// "Inactive" and the reverse. Any other value leaves Status unchanged, yet the save still runs
    /// and true is returned.
    /// </summary>
    [Authorize]
    [HttpGet, Route("/api/facilities/toggle/{intID}/{strStatus}")]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Toggle(int intID, string strStatus)
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        atlas.Models.facilities exists = await context.Facilities.FirstOrDefaultAsync(r => r.Id == intID && r.TenantsId == tenantId);
        
        if (exists == null)
        {
            return NotFound();
        }

        if (strStatus == "Active")
        {
            exists.Status = "Inactive";
        } else if (strStatus == "Inactive")
        {
            exists.Status = "Active";
        }

        context.Facilities.Update(exists);
        await context.SaveChangesAsync();

        return (Ok(true));
    }

    [HttpDelete("{ID}")]
    [Authorize(Roles = "Administrator")]
    public async Task<IActionResult> Delete(int ID)
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        
        // Deletion is limited to the caller's tenant; an id from another tenant gives NotFound
        // rather than removing anything.
        var exists = await context.Facilities.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
        if (exists == null)
        {
            return NotFound();
        }

        context.Remove(exists);
        await context.SaveChangesAsync();

        // The response echoes the deleted id.
        return Ok(ID);
    }

    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Both creator and last-updater are loaded so the view model can be filled from them.
        var exists = await context.Facilities.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsNoTracking().Where(x => x.Id == intID).Where(x=>x.TenantsId == tenantId).FirstOrDefaultAsync();
        if (exists == null)
        {
            return NotFound();
        }

        FacilityViewModel a = mapper.Map<FacilityViewModel>(exists);

        return Ok(a);
    }
    
    [HttpGet, Route("getByName/{strName}")]
    public async Task<IActionResult> FindByName(string strName)
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The name must match exactly. When several facilities in a tenant share a name, the one
        // returned is not determined, because no ordering is applied.
        var exists = await context.Facilities.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
            .AsNoTracking().Where(x => x.Name == strName).Where(x=>x.TenantsId == tenantId)
            .FirstOrDefaultAsync();
        if (exists == null)
        {
            // A missing name yields a success result with a null value instead of NotFound, unlike
            // Find.
            return Ok(null);
        }

        FacilityViewModel a = mapper.Map<FacilityViewModel>(exists);

        return Ok(a);
    }
}
