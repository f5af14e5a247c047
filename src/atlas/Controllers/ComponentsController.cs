/*
 * Serves the Components REST API for the signed-in user's tenant. Most reads start from the
 * role-scoped queryable returned by `_rbacService.FindByUser` and then keep only rows whose
 * `TenantsId` matches the tenant id from `_userSvc`. Create and Update validate the body, save
 * through `_context` and write an audit entry through `_historyService`. They then re-read the
 * record with the private `Get` and store a JSON snapshot of it through `TimeTravelService`.
 * Filtering, the dashboard, the Gantt chart and deletion are handed to `_componentService`. Group
 * and field names from the caller are checked with `QueryHelper.IsPropertyPath` before being
 * placed in System.Linq.Dynamic.Core string expressions.
 */
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/components")]
    public partial class ComponentsController : Controller
    {
        /// <summary>
        /// Used directly for the inserts and updates, for Update's lookup of the existing row, and
        /// to construct `TimeTravelService`; the read endpoints otherwise query through the
        /// RBAC-scoped set.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IComponentService _componentService;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILogger<ComponentsController> _logger;
        private readonly IRbacService _rbacService;
        private readonly IHistoryService _historyService;
        public ComponentsController(ATLASDbContext context, IComponentService componentService, IMapper mapper, IUserService userSvc,
            ILogger<ComponentsController> logger, IRbacService rbacService, IHistoryService historyService)
        {
            _context = context;
            _componentService = componentService;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _historyService = historyService;
        }
        // GET: api/components
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/components/getList")]
        public async Task<IActionResult> GetList()
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );

            // Returns the entities themselves, not view models, limited to the tenant and to rows
            // flagged `showInList`, sorted by `Title`.
            return Ok(await db
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.showInList == true)
                .OrderBy(x => x.Title)
                .ToListAsync());
        }

        // GET: api/components/getAllByParent/{intId}

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/components/getAllByParent/{intId}")]
        public async Task<ActionResult<List<ComponentViewModel>>> GetAllByParent(int intId)
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            List<Components> l;

            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );

            // `intId` is matched against `SecurityPlansId`, so this lists the components of one
            // security plan within the caller's tenant.
            l = await db
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.SecurityPlansId == intId)
                .OrderBy(x => x.Title)
                .ToListAsync();

            // A plan with no visible components yields 200 with an empty list, not 404.
            if (l.Count > 0)
            {
                var ls = _mapper.Map<List<ComponentViewModel>>(l);
                return Ok(ls);
            }
            else
            {
                return Ok(new List<ComponentViewModel>());
            }
        }

        // GET: api/components/getCount
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/components/getCount")]
        public async Task<int> GetCount()
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            int intCount;
            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );

            // Counts every tenant component the user can see, including those with `showInList`
            // false, so it can differ from the length of `getList`.
            intCount = await db
                        .AsNoTracking()
                        .Where(x => x.TenantsId == tenantId)
                        .CountAsync();

            return intCount;
        }

        /// <summary>
        /// The relative route combines with the controller route, giving POST
        /// /api/components/graph.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            IQueryable<Components> iQuery;

            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );

            // The tenant filter is applied before the search model narrows the query, so
            // `QueryHelper` only ever works on the caller's own rows.
            iQuery = db.AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();
            iQuery = QueryHelper.BaseQueryWithParent(iQuery, s, true);
            iQuery = QueryHelper.FilterQuery(iQuery, s);
            // `GroupBy` is spliced into a dynamic LINQ string, so it must name a real property
            // path of `Components`; any other value returns 400.
            if (!QueryHelper.IsPropertyPath(typeof(Components), s.GroupBy))
                return BadRequest();

            // Groups rows by the chosen property and yields objects with `Name` and `Count`. The
            // result is sorted by `Name` and cut to 10 groups, so these are the first 10 names
            // alphabetically, not the 10 largest. Example: grouping by `Status` with 4 Active and
            // 2 Retired gives `[{Name:"Active",Count:4},{Name:"Retired",Count:2}]`.
            var result = await iQuery.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return result;
        }
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("graphByDate/{strGroupBy}")]
        public async Task<object> GraphByDate(string strGroupBy)
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            IQueryable<Components> iQuery;
            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );

            // Keeps only components whose security plan's `ExpirationDate` is today or later,
            // where today is the server's local date from `DateTime.Today`.
            iQuery = db.Include(x => x.ComponentOwner).Include(x => x.SecurityPlans).AsNoTracking()
                        .Where(x => x.TenantsId == tenantId && x.SecurityPlans.ExpirationDate >= DateTime.Today)
                        .AsQueryable();

            // Same guard as in `Graph`: the route segment goes into the dynamic `GroupBy` only if
            // it names a property path.
            if (!QueryHelper.IsPropertyPath(typeof(Components), strGroupBy))
                return BadRequest();

            var result = await iQuery.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return result;
        }
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("report/{strReport}")]
        public async Task<object> Report(string strReport)
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            IQueryable<Components> iQuery;
            List<Components> l;

            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );

            // Loads every component of the tenant, with creator and last updater, in one unpaged
            // list.
            iQuery = db.Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy).AsNoTracking()
                .Where(x => x.TenantsId == tenantId);

            l = await iQuery.ToListAsync();

            return l;
        }

        // POST: api/components/filterComponents
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("filterComponents")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {
            // No tenant or RBAC filter is applied here; `_componentService.Filter` builds and
            // scopes the query.
            ListView<object> l = await _componentService.Filter(s);
            return l;
        }

        //componentdashboard
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("filterComponentDashboard")]
        public async Task<ListView<object>> FilterDashboard([FromBody] SearchModel s)
        {
            // Same delegation as `Filter`, but to the service's dashboard variant.
            ListView<object> l = await _componentService.FilterDashboard(s);
            return l;
        }

        // GET: api/components/queryByCustomField/{strFieldName}/{strValue}
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/components/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<ComponentViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            var tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );
            // An unknown field name returns an empty list with status 200, not 400.
            if (!QueryHelper.IsPropertyPath(typeof(Components), strFieldName))
                return new List<ComponentViewModel>();

            // The value is bound as parameter `@0`, not spliced into the expression text;
            // `ProjectTo` maps to the view model inside the database query.
            return await db
                        .AsNoTracking()
                        .Where(x => x.TenantsId == tenantId)
                        .Where($"{strFieldName} == @0", strValue)
                        .ProjectTo<ComponentViewModel>(_mapper.ConfigurationProvider)
                        .ToListAsync();
        }

        // POST: api/components
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] ComponentCreateModel d)
        {
            // Rejects bodies that failed model binding or data-annotation checks before any custom
            // validation runs.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            IActionResult ret;
            // `Validate` can also change `d`, setting `DefaultAssessmentDays` to 365. It must
            // therefore run before the entity is built from `d`.
            var strErrors = Validate(d);

            if (strErrors == string.Empty)
            {
                // This user id is stored as both creator and last updater and is also passed on to
                // the time-travel link.
                var strUser = await _userSvc.GetUserIdByUserName(
                    User.Identity.Name
                );

                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

                // Tenant, UTC timestamps, creator and a fresh GUID `UUID` are set by the server;
                // the other fields are copied from the request. `Id` comes from the database on
                // save.
                Components newComponent = new Components
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    UUID = Guid.NewGuid().ToString(),

                    SecurityPlansId = d.SecurityPlansId,
                    Title = d.Title,
                    ExternalId = d.ExternalId,
                    Purpose = d.Purpose,
                    ComponentType = d.ComponentType,
                    ComponentOwnerId = d.ComponentOwnerId,
                    Status = d.Status,
                    ExplanationForOther = d.ExplanationForOther,
                    Description = d.Description,

                    CMMCAssetType = d.CMMCAssetType,
                    CMMCExclusion = d.CMMCExclusion,
                    FedrampAssetType = d.FedrampAssetType,
                    RiskCategorization = d.RiskCategorization,
                    DefaultAssessmentDays = d.DefaultAssessmentDays
                };

                try
                {
                    _context.Components.Add(newComponent);
                    // Saving assigns `newComponent.Id`, which the audit log, `Get` and the
                    // snapshot below all depend on.
                    await _context.SaveChangesAsync();

                    //log in history
                    await _historyService.CreateAuditLog("components", newComponent.Id, "Create");

                    //log timetravel
                    var l = await Get(newComponent.Id);
                    // `Get` re-reads through the RBAC-scoped set; if the user cannot see the new
                    // row, `l` is null and the stored snapshot is the JSON text "null".
                    var au = new TimeTravelService(_context, null);
                    // Stores the serialized view model as the snapshot for this component, keyed
                    // by user, id, the "components" table name and tenant.
                    await au.CreateLinkAsync(strUser, newComponent.Id, "components", JsonConvert.SerializeObject(l), tenantId);

                    // Returns the mapping of the tracked entity, not the re-read `l`, so
                    // navigation properties loaded by `Get` are not part of this response.
                    return Ok(_mapper.Map<ComponentViewModel>(newComponent));
                }
                catch (Exception e)
                {
                    // Any exception from saving, auditing or snapshotting lands here and returns
                    // 500. If the failure comes after `SaveChangesAsync`, the row is already
                    // stored.
                    _logger.LogError(e.ToString());
                    return Problem("ERROR: Unable to save component.  Please check logs for more information.", "", 500, "", "");
                }
            }
            else
            {
                ret = BadRequest(strErrors);
            }
            return ret;
        }
        // PUT: api/components/5
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] ComponentCreateModel d)
        {
            // Same model-state gate as Create.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            IActionResult ret;
            // Validation runs before the id check, so a body with bad fields and a bad id gets the
            // id error.
            var strErrors = Validate(d);

            // This checks the `Id` in the body, but the record loaded and changed below is the one
            // named by the route `ID`.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strErrors == string.Empty)
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(
                    User.Identity.Name
                );

                var strUser = await _userSvc.GetUserIdByUserName(
                    User.Identity.Name
                );

                // Loaded from `_context` with change tracking, filtered by id and tenant only;
                // RBAC is enforced by the explicit check below.
                var cp = await _context.Components
                    .Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
                    .Where(x => x.Id == ID && x.TenantsId == tenantId)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                // A missing id and a row from another tenant both give 404.
                if (cp == null) return NotFound();

                // --- SECURED UPDATE CHECK START ---
                if (!cp.IsPublic)
                {
                    // Runs only for non-public rows; public components can be updated by any
                    // caller holding one of the allowed roles.
                    bool hasPermission = await _rbacService.CanUpdate<Components>(ID, User.Identity.Name);
                    if (!hasPermission)
                    {
                        // Logs the user and component id, then answers 403 without changing
                        // anything.
                        _logger.LogWarning($"Unauthorized Access Attempt on Component #{cp.Id} by {User.Identity.Name}");
                        return Forbid();
                    }
                }
                // --- SECURED UPDATE CHECK END ---

                cp.TenantsId = tenantId;
                // The timestamp and updater are refreshed on every update, even when no field
                // changes.
                cp.DateLastUpdated = DateTime.UtcNow;
                cp.LastUpdatedById = strUser;

                // `SecurityPlansId` is not copied from the request, so an update cannot move a
                // component to another plan.
                cp.Title = d.Title;
                cp.ExternalId = d.ExternalId;
                cp.Purpose = d.Purpose;
                cp.ComponentType = d.ComponentType;
                cp.ComponentOwnerId = d.ComponentOwnerId;
                cp.Status = d.Status;
                cp.ExplanationForOther = d.ExplanationForOther;
                cp.Description = d.Description;
                cp.CMMCAssetType = d.CMMCAssetType;
                cp.CMMCExclusion = d.CMMCExclusion;
                cp.FedrampAssetType = d.FedrampAssetType;
                cp.RiskCategorization = d.RiskCategorization;
                cp.DefaultAssessmentDays = d.DefaultAssessmentDays;

                try
                {
                    // Marks the tracked entity as modified before the save writes it.
                    _context.Components.Update(cp);
                    await _context.SaveChangesAsync();
                    //log in history
                    await _historyService.CreateAuditLog("components", cp.Id, "Update");

                    //TimeTravel
                    var l = await Get(cp.Id);
                    var au = new TimeTravelService(_context, null);
                    await au.CreateLinkAsync(strUser, cp.Id, "components", JsonConvert.SerializeObject(l), tenantId);

                    // Unlike Create, returns the re-read view model, which includes owner, creator
                    // and last updater.
                    return Ok(l);
                }
                catch (Exception e)
                {
                    _logger.LogError(e.ToString());
                    return Problem("ERROR: Unable to update component.  Please check logs for more information.", "", 500, "", "");
                }
            }
            else
            {
                ret = BadRequest(strErrors);
            }
            return ret;
        }

        // GET: api/components/ganttChart/34
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("ganttChart/{intId}")]
        public async Task<IEnumerable<object>> GanttChart(int intId, CancellationToken cancellationToken)
        {
            // The cancellation token from the request is passed through to the service query.
            return await _componentService.GetGanttChart(intId, cancellationToken);
        }

        /// <summary>
        /// Builds the view model used for snapshots and Update's response. Returns null when the id
        /// is absent, belongs to another tenant or is not visible to the user.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        private async Task<ComponentViewModel> Get(int intID)
        {
            var db = _rbacService.FindByUser<Models.Components>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The RBAC scope, tenant and id filters are all required for a match; ordering by `Id`
            // gives `FirstOrDefaultAsync` a defined order.
            var m = await db.AsNoTracking().Include(x => x.ComponentOwner).Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy).Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (m == null)
            {
                return null;
            }

            var r = _mapper.Map<ComponentViewModel>(m);

            return r;
        }

        /// <summary>
        /// Public so it can be called directly, but `NonAction` keeps MVC from routing requests to
        /// it.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ComponentCreateModel c)
        {
            // Messages are appended one per line, and an empty string means the model is valid.
            // Example: a blank `Title` plus `Status` "Other" with a blank explanation gives
            // "Component Title is required.\nExplanation for Other is required for this status
            // selection.\n".
            string strRet = string.Empty;

            // `Trim` is called on the value itself, so a null `Title`, owner, type, status or
            // explanation throws `NullReferenceException` instead of adding a message.
            if (string.IsNullOrEmpty(c.Title.Trim()))
            {
                strRet += "Component Title is required.\n";
            }
            if (string.IsNullOrEmpty(c.ComponentOwnerId.Trim()))
            {
                strRet += "Component Owner is required.\n";
            }
            if (string.IsNullOrEmpty(c.ComponentType.Trim()))
            {
                strRet += "Component Type is required.\n";
            }
            // The explanation is checked only when `Status` is non-blank and exactly "Other"; the
            // comparison is case-sensitive.
            if (string.IsNullOrEmpty(c.Status.Trim()))
            {
                strRet += "Status is required.\n";
            }
            else if (c.Status == "Other" && string.IsNullOrEmpty(c.ExplanationForOther.Trim()))
            {
                strRet += "Explanation for Other is required for this status selection.\n";
            }
            // Changes the caller's model: zero or negative days become 365, and that value is what
            // Create and Update then store.
            if (c.DefaultAssessmentDays <= 0)
            {
                c.DefaultAssessmentDays = 365;
            }
            return strRet;
        }

        // DELETE: api/components/5
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
        public async Task<IActionResult> Delete(int id)
        {
            // With only a route int bound, this fails only if `id` cannot be parsed.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The service decides visibility and permission. False maps to 404,
                // `UnauthorizedAccessException` to 403, and any other exception to 400.
                var result = await _componentService.Delete(id);

                if (result)
                {
                    return Ok(id);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                _logger.LogError(ex, "Unauthorized Access Attempt on Component #{Id}", id);
                return Forbid();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Unable to delete Control Implementation #{Id}", id); return BadRequest("An error occurred during the delete, please check the logs.");

            }
        }
        // GET api/components/find/5
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Route("/api/components/find/{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            // --- SECURED QUERY START ---
            var db = _rbacService.FindByUser<Components>(User.Identity.Name);
            // --- SECURED QUERY END ---

            Components? c;
            int tenantId;
            tenantId = await _userSvc.GetUserTenantByUserName(
                User.Identity.Name
            );
            // The component must be both visible through the RBAC scope and in the caller's
            // tenant, with owner, creator and last updater loaded for mapping.
            c = await db
                        .Include(x => x.ComponentOwner).Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy)
                        .AsNoTracking()
                        .Where(x => x.Id == intID && x.TenantsId == tenantId)
                        .OrderBy(x => x.Id)
                        .FirstOrDefaultAsync();

            // No audit entry is written when nothing is found.
            if (c == null)
            {
                return NotFound();
            }

            // A "View" audit entry is recorded on every successful lookup, after mapping and
            // before the response.
            var ret = _mapper.Map<ComponentViewModel>(c);
            //create audit log
            await _historyService.CreateAuditLog("components", c.Id, "View");
            return Ok(ret);

        }
    }
}
