/*
 * Exposes HTTP endpoints under /api/userGroups that create, change, read, list and remove
 * membership rows linking a user to a group, scoped to the caller's tenant. Each action resolves
 * the tenant id from the signed-in user name through the user service, and its queries filter on
 * that id or stamp new rows with it. Create, update and delete first check that the caller created
 * the group involved or holds the Administrator role. They then save through the shared EF Core
 * context and map the entity to a view model with AutoMapper. Reads use no-tracking queries and
 * return NotFound when nothing matches.
 */
#region

using Atlas.Application.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement.Mvc;
using static System.Net.Mime.MediaTypeNames;
using atlas.ViewModels;

#endregion

namespace atlas.Controllers;

/// <summary>
/// The class-level Authorize requires an authenticated caller for every action. The response cache
/// settings with NoStore tell clients and proxies not to keep responses, so a membership change
/// shows on the next request.
/// </summary>
[Authorize]
[Route("/api/userGroups")]
[ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
public class UserGroupsController : Controller
{
    /// <summary>
    /// Database context that every action queries and saves through directly.
    /// </summary>
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    /// <summary>
    /// Supplies the tenant id, user id and role membership for the caller's identity; each action
    /// calls it before touching data.
    /// </summary>
    private readonly IUserService userSvc;
    private readonly UserManager<atlasUser> UM;

    /// <summary>
    /// The dependencies arrive through dependency injection; the constructor only stores them.
    /// </summary>
    public UserGroupsController(UserManager<atlasUser> userManager, ATLASDbContext context, IMapper mapper, IUserService userSvc)
    {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
        UM = userManager;
    }

    /// <summary>
    ///     HTTP POST creates a new entry in the table.
    /// </summary>
    /// <param name="d">The data model</param>
    [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
    [HttpPost]
    public async Task<IActionResult> Create([FromBody] UserGroupCreateModel d)
    {
        // Any exception from the lookups below becomes a generic 500 body that carries no
        // exception detail.
        try
        {
            if (ModelState.IsValid)
            {
                var user = await context.Users.Where(_ => _.UserName == User.Identity.Name).FirstOrDefaultAsync();
                // The tenant comes from the caller, not from the request body, so the new row is
                // stamped with the caller's own tenant.
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity?.Name);
                var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
                var isAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");
                // Only the Id and CreatedById of the target group are projected, which is all the
                // ownership check below reads.
                var parentGroup = await context.Groups.Where(x => x.Id == d.GroupsId).Select(_ => new { _.Id, _.CreatedById }).FirstOrDefaultAsync();

                // The caller must have created the group or be an Administrator. For example, if
                // user A created the group and user B without that role calls, B gets a 400 and
                // nothing is written.
                if (parentGroup.CreatedById != userId && !isAdmin)
                {
                    return StatusCode(400, new { StatusCode = 400, Message = "Unauthorized: You do not have permission to update this group." });
                }

                // A row with the same user, group and tenant counts as a duplicate, and any count
                // above zero stops the insert.
                var alreadyExists = await context.UserGroups.Where(x => x.TenantsId == tenantId && x.UserId == d.UserId && x.GroupsId == d.GroupsId).CountAsync();
                if (alreadyExists > 0)
                {
                    return StatusCode(400, new { StatusCode = 400, Message = "Bad Request. User and group already exist." });
                }

                // Rows created here are always public, and the created and last-updated stamps get
                // the same user and UTC time.
                var t = new userGroups
                {
                    GroupsId = d.GroupsId,
                    UserId = d.UserId,
                    TenantsId = tenantId,
                    IsPublic = true,
                    CreatedById = userId,
                    DateCreated = DateTime.UtcNow,
                    LastUpdatedById = userId,
                    DateLastUpdated = DateTime.UtcNow,
                };
                // A failed save is caught here and returns the same 500 body as the outer handler.
                try
                {
                    context.UserGroups.Add(t);
                    await context.SaveChangesAsync();
                    // Mapping runs after the save, so any values the database sets on insert are
                    // part of the response.
                    var g = mapper.Map<UserGroupsViewModel>(t);
                    return Ok(g);
                }
                catch (Exception ex)
                {
                    return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." }); // Return a 500 status code for internal server error
                }
            }

            // When validation fails, the model-state errors are returned as a 400.
            return BadRequest(ModelState);
        }
        catch (Exception ex)
        {
            return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." }); // Return a 500 status code for internal server error
        }
    }

    /// <summary>
    ///     HTTP PUT updates an existing record in the db table
    /// </summary>
    /// <param name="ID">The ID of the record to update</param>
    /// <param name="d">The data model</param>
    [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
    [HttpPut("{tenantId}/{ID}")]
    public async Task<IActionResult> Update(int ID, [FromBody] UserGroupUpdateModel d)
    {
        try
        {
            if (ModelState.IsValid)
            {
                // The body's Id must be positive, but the row itself is looked up by the route ID,
                // not by d.Id.
                if (d.Id <= 0)
                {
                    return BadRequest("Invalid ID provided for updating the record.");
                }

                var user = await context.Users.Where(_ => _.UserName == User.Identity.Name).FirstOrDefaultAsync();
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity?.Name);
                var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
                var isAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");
                // This first check is against the destination group named in the body.
                var parentGroup = await context.Groups.Where(x => x.Id == d.GroupsId).Select(_ => new { _.Id, _.CreatedById }).FirstOrDefaultAsync();

                if (parentGroup.CreatedById != userId && !isAdmin)
                {
                    return StatusCode(400, new { StatusCode = 400, Message = "Unauthorized: You do not have permission to update this group." });
                }

                // The lookup is limited to the caller's tenant, so an ID that belongs to another
                // tenant yields NotFound.
                var t = await context.UserGroups.Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

                if (t == null)
                {
                    return NotFound();
                }

                var currentGroup = await context.Groups.Where(x => x.Id == t.GroupsId).Select(_ => new { _.Id, _.CreatedById }).FirstOrDefaultAsync();
                // A second check runs on the group the row currently belongs to. Moving a member
                // from group 5 to group 8 therefore needs rights on both groups, or the
                // Administrator role.
                if (currentGroup?.CreatedById != userId && !isAdmin)
                {
                    return StatusCode(400, new { StatusCode = 400, Message = "Unauthorized: You do not have permission to update this group." });
                }

                // Only the membership and update stamps are overwritten; CreatedById, DateCreated
                // and IsPublic keep their stored values.
                t.GroupsId = d.GroupsId;
                t.UserId = d.UserId;
                t.TenantsId = tenantId;
                t.DateLastUpdated = DateTime.UtcNow;
                t.LastUpdatedById = userId;

                // Update marks the tracked entity as modified so SaveChangesAsync writes the
                // changed columns.
                context.UserGroups.Update(t);
                await context.SaveChangesAsync();

                var g = mapper.Map<UserGroupsViewModel>(t);

                return Ok(g);
            }

            return BadRequest(ModelState);
        }
        catch (Exception ex)
        {
            return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." }); // Return a 500 status code for internal server error
        }
    }

    /// <summary>
    ///     HTTP GET returns a specific entry by ID
    /// </summary>
    /// <param name="intID">The id</param>
    [Authorize]
    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        try
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The Include calls load the CreatedBy and LastUpdatedBy users so the mapper can fill
            // them in. Both the id and the tenant must match.
            var t = await context.UserGroups.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsNoTracking().Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            if (t == null)
            {
                return NotFound();
            }

            var g = mapper.Map<UserGroupsViewModel>(t);
            return Ok(g);
        }
        catch (Exception ex)
        {
            return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." }); // Return a 500 status code for internal server error
        }
    }

    /// <summary>
    /// A route template that starts with '/' ignores the controller prefix, so this template
    /// repeats the full path.
    /// </summary>
    [Authorize]
    [HttpGet]
    [Route("/api/userGroups/getUsersByGroup/{intGroupId}")]
    public async Task<ActionResult<List<UserViewModel>>> GetUsersByGroup(int intGroupId)
    {
        try
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Users are joined to memberships on the user id and then filtered by group and
            // tenant. A user appears once for each matching membership row.
            var users = await context.AtlasUser.AsNoTracking()
                .Join(context.UserGroups,
                      d => d.Id,
                      ug => ug.UserId,
                      (d, ug) => new { d, ug })
                .Where(dug => dug.ug.GroupsId == intGroupId && dug.ug.TenantsId == tenantId)
                .Select(dug => dug.d)
                .ToListAsync();

            // An empty result returns NotFound instead of an empty list.
            if (users.Count == 0)
            {
                return NotFound();
            }

            var groups = mapper.Map<List<UserViewModel>>(users);

            return Ok(groups);
        }
        catch (Exception ex)
        {
            // Errors here return a 400 carrying the exception message, unlike the generic 500 used
            // by the other actions.
            return BadRequest(ex.Message);
        }
    }

    [Authorize]
    [HttpGet]
    [Route("/api/userGroups/getGroupsByUser/{strUserId}")]
    public async Task<ActionResult<List<GroupsViewModel>>> GetGroupsByUser(string strUserId)
    {
        try
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Mirrors GetUsersByGroup: groups are joined to memberships on the group id and
            // filtered by the given user and the caller's tenant.
            var groups = await context.Groups.AsNoTracking()
                .Join(context.UserGroups,
                      d => d.Id,
                      ug => ug.GroupsId,
                      (d, ug) => new { d, ug })
                .Where(dug => dug.ug.UserId == strUserId && dug.ug.TenantsId == tenantId)
                .Select(dug => dug.d)
                .ToListAsync();

            // A user with no memberships in this tenant gets NotFound, not an empty list.
            if (groups.Count == 0)
            {
                return NotFound();
            }

            var groupList = mapper.Map<List<GroupsViewModel>>(groups);

            return Ok(groupList);
        }
        catch (Exception ex)
        {
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    ///     HTTP DELETE removes an entry from the db table
    /// </summary>
    /// <param name="intID">A specific entry by ID</param>
    [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
    [HttpDelete("{intID}")]
    public async Task<IActionResult> Delete(int intID)
    {
        try
        {
            var user = await context.Users.Where(r => r.UserName == User.Identity.Name).FirstOrDefaultAsync();
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);
            var isAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");

            // The tenant-scoped lookup runs before the permission check, so an unknown id gives a
            // 404 before rights are judged.
            var t = await context.UserGroups.Where(x => x.TenantsId == tenantId && x.Id == intID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            // Permission is judged on the group the row actually belongs to, which the client
            // cannot choose.
            var parentGroup = await context.Groups.Where(x => x.Id == t.GroupsId).Select(_ => new { _.Id, _.CreatedById }).FirstOrDefaultAsync();

            if (parentGroup.CreatedById != userId && !isAdmin)
            {
                return StatusCode(400, new { StatusCode = 400, Message = "Unauthorized: You do not have permission to delete this group member." });
            }

            // Remove only deletes the membership row; the user and the group themselves are
            // untouched.
            context.UserGroups.Remove(t);
            await context.SaveChangesAsync();

            return Ok();
        }
        catch (Exception ex)
        {
            return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." }); // Return a 500 status code for internal server error
        }
    }

    /// <summary>
    ///     HTTP GET returns all entries in the db table with specific filters
    /// </summary>
    /// <param name="intPage">The page number</param>
    /// <param name="intPageSize">hte number of entries returned per page</param>
    [Authorize]
    [HttpGet]
    [Route("filterUserGroups/{intGroupId}/{intPage}/{intPageSize}")]
    public async Task<IActionResult> Filter(int intGroupId, int intPage, int intPageSize)
    {
        // A page size of zero or less falls back to 25, and a page below 1 falls back to the first
        // page.
        if (intPageSize <= 0)
        {
            intPageSize = 25; //Default
        }

        if (intPage <= 0)
        {
            intPage = 1; //Default
        }

        // The result carries the total count alongside the current page's items so callers can
        // work out the page count.
        var result = new ListView<UserGroupsViewModel>();

        try
        {
            var user = await context.Users.Where(r => r.UserName == User.Identity.Name).FirstOrDefaultAsync();
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The query is ordered by the member's last name before paging, which gives Skip and
            // Take a defined sequence.
            var baseQuery = context.UserGroups.AsNoTracking()
                .Include(x => x.User) // Ensure related data is loaded
                .Include(x => x.Groups)
                .Where(x => x.TenantsId == tenantId && x.Groups.Id == intGroupId) // Filter based on group if needed
                .OrderBy(x => x.User.LastName); // Adjust ordering as necessary

            // The count covers the whole filtered set, before paging.
            result.TotalItems = await baseQuery.CountAsync();

            // For example, page 3 with size 25 skips 50 rows and takes up to 25. With a TotalItems
            // of 60, that page returns 10 items.
            var query = baseQuery
                    .Skip((intPage - 1) * intPageSize) // pagination
                    .Take(intPageSize);

            // Fetch the result
            var t = await query.ToListAsync();


            // Map to view model
            var groups = mapper.Map<List<UserGroupsViewModel>>(t);
            // Items holds only the current page, while TotalItems reflects every match.
            result.Items = groups;

            return Ok(result);
        }
        catch (Exception ex)
        {
            return StatusCode(500, new { StatusCode = 500, Message = "A problem has occurred. Please check the server log for details." }); // Return a 500 status code for internal server error
        }
    }
}
