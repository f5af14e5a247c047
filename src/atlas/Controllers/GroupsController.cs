/*
 * Serves the tenant-scoped group API under /api/groups: listing, creating, editing, activating and
 * filtering groups, plus membership lookups through the UserGroups join table. Most actions first
 * resolve the caller's tenant id, and often the user id, from the signed-in user name through
 * IUserService, then query ATLASDbContext restricted to that tenant. Edits follow two steps: a
 * small projection of the group's creator decides whether a non-Administrator may proceed, then
 * the full entity is loaded within the tenant, stamped with the editor and the UTC time, and
 * saved. Results are mapped by AutoMapper into view models, and most actions turn any exception
 * into a generic 500 body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Web;
using System.Net.Mail;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;
using Atlas.Application.Models;
using atlas.Services;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Atlas.Utilities;
using System.Security.Cryptography;
using atlas.Helpers;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires an authenticated caller for every action; the Roles lists
    /// on individual actions narrow this further, so the caller must hold at least one of the
    /// listed roles.
    /// </summary>
    [Authorize]
    [Route("/api/groups")]
    public sealed class GroupsController : Controller
    {
        /// <summary>
        /// Dependencies supplied through the constructor by dependency injection and kept for the
        /// life of the controller instance.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IRbacService rbacSvc;
        private readonly UserManager<atlasUser> UM;

        public GroupsController(UserManager<atlasUser> userManager, ATLASDbContext context, IMapper mapper, IUserService userSvc, IRbacService rbacSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this.UM = userManager;
            this.rbacSvc = rbacSvc;
        }

        /// <summary>
        /// Retrieve the entire collection of active groups sorted by name.
        /// </summary>
        [Authorize]
        [HttpGet]
        public async Task<IActionResult> GetAll()
        {
            try
            {
                // The tenant id comes from the caller's user name, and the query below filters on
                // it, so groups belonging to other tenants never appear.
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                // AsNoTracking because the rows are only read; the two Includes load the creator
                // and last-updater users so the view-model mapping can read them. The placeholder
                // names "N/A" and "System" and deactivated groups are excluded.
                var groups = await context
                    .Groups.AsNoTracking()
                    .Include(x => x.LastUpdatedBy)
                    .Include(x => x.CreatedBy)
                    .Where(x =>
                        x.Name != "N/A" && x.Name != "System" && (bool)x.Activated == true
                    )
                    .Where(x => x.TenantsId == tenantId)
                    .OrderBy(x => x.Name)
                    .ToListAsync();

                if (groups == null)
                {
                    return NotFound();
                }

                List<GroupsViewModel> g = mapper.Map<List<GroupsViewModel>>(groups);
                return Ok(g);
            }
            catch (Exception)
            {
                // Same anonymous error shape used by every try block in this controller; the
                // exception itself is discarded here.
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Retrieve records that the current user created.
        /// </summary>
        [Authorize]
        [HttpGet]
        [Route("getMyList")]
        public async Task<IActionResult> GetMyList()
        {
            try
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // Administrators see every active group in their tenant; any other caller sees
                // only the groups they created.
                bool mbrUserInRole = userSvc.IsUserInRole(User.Identity, "Administrator");

                // Kept as an IQueryable so the optional creator filter and the ordering are
                // composed before ToListAsync runs a single query.
                IQueryable<groups> queryableResult = context.Groups.AsNoTracking()
                    .Include(x => x.LastUpdatedBy)
                    .Include(x => x.CreatedBy)
                    .Where(x => x.Name != "N/A" && x.Name != "System" && (bool)x.Activated == true)
                    .Where(x => x.TenantsId == tenantId);

                if (!mbrUserInRole)
                {
                    // For example, a Manager whose user id is "abc" gets only rows whose
                    // CreatedById is "abc", even if other users' groups exist in the same tenant.
                    queryableResult = queryableResult.Where(x => x.CreatedById == strUser);
                }

                queryableResult = queryableResult.OrderBy(x => x.Name);

                List<groups> groups = await queryableResult.ToListAsync();

                if (groups == null)
                {
                    return NotFound();
                }

                List<GroupsViewModel> g = mapper.Map<List<GroupsViewModel>>(groups);
                return Ok(g);
            }
            catch (Exception)
            {
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Create a new group.
        /// </summary>
        [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] GroupCreateModel d)
        {
            // Rejects the request with the validation errors collected from GroupCreateModel
            // before anything is read or written.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Fetch the current user
            atlasUser u = await context
                .Users.Where(r => r.UserName == User.Identity.Name)
                .FirstOrDefaultAsync();
            // The resolved user id becomes both creator and last updater of the new group.
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // TenantsId is taken from the caller, not from the request body, so a new group always
            // lands in the creator's own tenant.
            groups group = new()
            {
                Name = d.Name,
                Activated = d.Activated,
                TenantsId = tenantId,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow
            };

            try
            {
                // Add followed by SaveChangesAsync inserts the row; the entity is then mapped and
                // returned as the view model.
                context.Groups.Add(group);
                await context.SaveChangesAsync();

                GroupsViewModel viewModel = mapper.Map<GroupsViewModel>(group);
                return Ok(viewModel);
            }
            catch (Exception)
            {
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Change the status of a group.
        /// </summary>
        [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
        [HttpGet]
        [Route("changeGroupStatus/{id}/{strActivated}")]
        public async Task<IActionResult> ChangeGroupStatus(int id, string strActivated)
        {
            try
            {
                atlasUser u = await context
                    .Users.Where(r => r.UserName == User.Identity.Name)
                    .FirstOrDefaultAsync();
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // Only Id and CreatedById are projected for the permission check; this lookup is
                // by id alone, and the tenant restriction is applied by the load further down.
                var obj = await context.Groups
                    .Where(x => x.Id == id)
                    .Select(x => new { x.Id, x.CreatedById })
                    .FirstOrDefaultAsync();

                bool adminRole = userSvc.IsUserInRole(User.Identity, "Administrator");

                if (obj == null)
                {
                    return NotFound();
                }

                // Only the creator or an Administrator continues; anyone else receives a 400
                // response carrying the permission message.
                if (obj.CreatedById != strUser && !adminRole)
                {
                    return StatusCode(
                        400,
                        new { StatusCode = 400, Msg = "Unauthorized: You do not have permission to update this group." }
                    );
                }

                // Loaded with tracking, unlike the read actions, so the field changes below are
                // written by SaveChangesAsync; a group outside the caller's tenant yields 404.
                var group = await context.Groups.Where(x => x.Id == id)
                    .Where(x => x.TenantsId == tenantId)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (group == null)
                {
                    return NotFound();
                }

                // Reassigns the tenant id the group was just filtered on, so its value does not
                // change.
                group.TenantsId = tenantId;
                group.DateLastUpdated = DateTime.UtcNow;
                group.LastUpdatedById = strUser;

                // The literal "undefined" means no status was supplied; it and any text
                // bool.TryParse rejects, such as "yes", leave Activated unchanged, while the
                // update stamp above is still saved. TryParse ignores case, so "False" deactivates
                // the group.
                if (strActivated != "undefined")
                {
                    if (bool.TryParse(strActivated, out bool successfulResult))
                    {
                        group.Activated = successfulResult;
                    }
                }

                // Update marks the whole entity as modified before the save.
                context.Groups.Update(group);
                await context.SaveChangesAsync();

                return Ok();
            }
            catch (Exception)
            {
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Update group information.
        /// </summary>
        [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
        [HttpPut]
        [Route("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] GroupUpdateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Only the body's Id is checked for being positive; the lookups below use the route
            // value ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                bool adminRole = userSvc.IsUserInRole(User.Identity, "Administrator");
                var obj = await context.Groups
                    .Where(x => x.Id == ID)
                    .Select(x => new { x.Id, x.CreatedById })
                    .FirstOrDefaultAsync();

                if (obj == null)
                {
                    return NotFound();
                }

                if (obj.CreatedById != strUser && !adminRole)
                {
                    return StatusCode(
                        400,
                        new { StatusCode = 400, Msg = "Unauthorized: You do not have permission to update this group." }
                    );
                }

                var group = await context.Groups
                    .Where(x => x.Id == ID)
                    .Where(x => x.TenantsId == tenantId)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (group == null)
                {
                    return NotFound();
                }

                // Update group fields
                group.Name = d.Name;
                // Name and Activated are overwritten from the request body, and the editor and the
                // UTC time are recorded.
                group.Activated = d.Activated;
                group.DateLastUpdated = DateTime.UtcNow;
                group.LastUpdatedById = strUser;

                context.Groups.Update(group);
                await context.SaveChangesAsync();

                // Map the updated entity to ViewModel
                GroupsViewModel g = mapper.Map<GroupsViewModel>(group);

                return Ok(g);
            }
            catch (Exception)
            {
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Retrieve a group based on its unique ID.
        /// </summary>
        [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            try
            {
                atlasUser u = await context
                    .Users.AsNoTracking()
                    .Where(r => r.UserName == User.Identity.Name)
                    .FirstOrDefaultAsync();
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                // Id and tenant are matched in one predicate, so an id that belongs to another
                // tenant gives the same 404 as an id that does not exist.
                groups d = await context
                .Groups.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                    .Where(d => d.Id == intID && d.TenantsId == tenantId)
                    .FirstOrDefaultAsync();

                if (d == null)
                {
                    return NotFound();
                }

                GroupsViewModel viewModel = mapper.Map<GroupsViewModel>(d);
                return Ok(viewModel);
            }
            catch (Exception)
            {
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Retrieve the groups a user belongs to.
        /// </summary>
        [Authorize]
        [HttpGet]
        [Route("findGroupsByUser/{strUser}")]
        public async Task<IActionResult> FindGroupsByUser(string strUser)
        {
            // Any authenticated caller may use this action, and it has no try block, so exceptions
            // propagate to the framework pipeline.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Joins groups to UserGroups on the group id, keeps the rows for the requested user
            // inside the caller's tenant, and projects back to the group. If a user has two
            // membership rows for the same group, that group is listed twice.
            var groups = await context.Groups.AsNoTracking()
                .Join(context.UserGroups, x => x.Id, u => u.GroupsId, (x, u) => new { x, u })
                .Where(g => g.u.UserId == strUser && g.x.TenantsId == tenantId)
                .OrderBy(g => g.x.Name)
                .Select(g => g.x)
                .ToListAsync();

            if (groups == null)
            {
                return NotFound();
            }

            List<GroupsViewModel> result = mapper.Map<List<GroupsViewModel>>(groups);
            return Ok(result);
        }

        /// <summary>
        /// Filter, sort, or paginate groups.
        /// </summary>
        [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
        [HttpGet]
        [Route("filterGroups/{strName}/{strActivated}/{strSortBy}/{strDirection}/{intPage}/{intPageSize}")]
        public async Task<IActionResult> Filter(
            string strName,
            string strActivated,
            string strSortBy,
            string strDirection,
            int intPage,
            int intPageSize
        )
        {
            try
            {
                // The user entity supplies the creator id for the non-Administrator filter below.
                atlasUser u = await context.Users.AsNoTracking().Where(r => r.UserName == User.Identity.Name).FirstOrDefaultAsync();
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                bool mbrUserInRole = userSvc.IsUserInRole(User.Identity, "Administrator");

                ListView<object> list = new();

                // Lowered before the "undefined" check, so "Undefined" also disables the name
                // filter. Contains then compares the lowered text with stored names, and whether
                // case matters depends on the database collation.
                strName = strName.ToLower();

                bool successfulResult;
                // Unlike GetAll, this base query excludes only "System" and keeps inactive groups
                // and "N/A", so the activation filter can select either state.
                IQueryable<groups> queryableResult = context.Groups.AsNoTracking()
                    .Where(s => s.TenantsId == tenantId && s.Name != "System");

                if (!mbrUserInRole)
                {
                    queryableResult = queryableResult.Where(x => x.CreatedById == u.Id);
                }

                if (strName != "undefined")
                {
                    queryableResult = queryableResult.Where(x => x.Name.Contains(strName));
                }
                // A parsable value such as "true" keeps only groups with that status; "undefined"
                // or unparsable text applies no status filter.
                if (strActivated != "undefined")
                {
                    if (bool.TryParse(strActivated, out successfulResult))
                    {
                        queryableResult = queryableResult.Where(x => x.Activated == successfulResult);
                    }
                }

                // Any direction other than exactly "Descending" sorts ascending. Only the exact
                // keys "name" and "activated" add an ordering; any other sort key leaves the query
                // unordered before paging.
                if (strDirection == "Descending")
                {
                    if (strSortBy == "name")
                    {
                        queryableResult = queryableResult.OrderByDescending(x => x.Name);
                    }
                    else if (strSortBy == "activated")
                    {
                        queryableResult = queryableResult.OrderByDescending(x => x.Activated);
                    }
                }
                else
                {
                    if (strSortBy == "name")
                    {
                        queryableResult = queryableResult.OrderBy(x => x.Name);
                    }
                    else if (strSortBy == "activated")
                    {
                        queryableResult = queryableResult.OrderBy(x => x.Activated);
                    }
                }

                // Counted after filtering but before Skip and Take, so TotalItems is the full
                // number of matches for the pager, not the size of the current page.
                list.TotalItems = await queryableResult.CountAsync();

                // Assign default values if not positive
                if (intPageSize <= 0)
                {
                    // For example, intPage 3 with intPageSize 25 skips 50 rows and takes 25, while
                    // intPage 0 with intPageSize -1 becomes page 1 of 25 and skips nothing.
                    intPageSize = 25;
                }

                if (intPage <= 0)
                {
                    intPage = 1;
                }

                queryableResult = queryableResult.Skip((intPage - 1) * intPageSize).Take(intPageSize);
                // Projects into an anonymous shape so only the columns needed for the grid are
                // read; MemberCount is the number of UserGroups rows for each group, computed
                // inside the query.
                var sitesResult = await queryableResult.Select(x => new { x.Id, Name=x.Name, MemberCount=x.UserGroups.Count, Activated=x.Activated} ).ToListAsync();

                list.Items = sitesResult;
                return Ok(list);
            }
            catch (Exception)
            {
                return StatusCode(
                    500,
                    new { StatusCode = 500, Msg = "A problem has occurred. Please check the server log for details." }
                );
            }
        }

        /// <summary>
        /// Retrieve a specyfic group and its members based on its unique ID.
        /// </summary>
        [Authorize(Roles = "Administrator, Maintainer, Manager, GeneralUser")]
        [HttpGet]
        [Route("findUsersByGroup/{intGroupId}")]
        public async Task<IActionResult> FindUsersByGroup(int intGroupId)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Filters the group by tenant and id, then joins through UserGroups to Users. A group
            // id outside the caller's tenant, or a group with no members, returns 200 with an
            // empty list rather than 404.
            var users = await context.Groups.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.Id == intGroupId)
                .Join(context.UserGroups, x => x.Id, u => u.GroupsId, (x, u) => new { x, u })
                .Join(context.Users, g => g.u.UserId, t => t.Id, (g, t) => t)
                .ToListAsync();

            if (users == null)
            {
                return NotFound();
            }

            List<UserViewModel> p = mapper.Map<List<UserViewModel>>(users);
            return Ok(p);
        }

        //Confirm user permissions on dependent modules
        [Authorize]
        [HttpGet]
        [ApiExplorerSettings(IgnoreApi = true)]
        [Route("isAuthorized/{intModule}/{intID}")]
        public async Task<IActionResult> IsAuthorized(int intID, int intModule, CancellationToken cancellationToken)
        {
            // Delegates to the RBAC service for the caller's highest permission type on the given
            // module and record. Route values bind by name, so the parameter order differing from
            // the template does not swap them, and the cancellation token is bound from the
            // request.
            var cntAccessPermission = await rbacSvc.GetHighestPermissionType(intModule, intID, cancellationToken);
            return Ok(cntAccessPermission);
        }
    }
}
