/*
 * Serves the requirements API over the Requirement table. Most read endpoints start from the set
 * that the RBAC service returns for the signed-in user's name, narrow it to that user's tenant id,
 * and then filter, group, page or project it. The graph and dashboard endpoints take a
 * caller-supplied property path, check it against the Requirement type, and pass it to a dynamic
 * LINQ GroupBy that yields Name/Count pairs. The scorecard endpoints reuse QueryHelper's base and
 * filter steps over a SearchModel, while the main grid hands the whole request to the requirement
 * service. Creation saves the row first so its generated Id exists, then records an audit entry
 * and a serialized snapshot link.
 */
using atlas.Services;
using atlas.Helpers;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Controller for managing requirement-related operations, including creation, retrieval, and updates.
    /// </summary>
    [Authorize]
    [Route("/api/requirements")]
    public partial class RequirementsController : Controller
    {
        /// <summary>
        /// EF Core context used directly by the list helpers, the schedule helper, the snapshot
        /// service and Create; the RBAC-scoped endpoints read through _rbacService instead.
        /// </summary>
        private readonly ATLASDbContext _context;
        /// <summary>
        /// Resolves the signed-in user's tenant id and user id from the identity name; nearly every
        /// action calls it before querying.
        /// </summary>
        private readonly IUserService _userSvc;
        private readonly IMapper _mapper;
        private readonly ILogger<RequirementsController> _logger;
        /// <summary>
        /// Supplies the per-user starting IQueryable&lt;Requirement&gt;; tenant and other filters
        /// are composed on top of it, so they only ever narrow what it returns.
        /// </summary>
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;
        /// <summary>
        /// Writes the audit log entry after a requirement is saved in Create.
        /// </summary>
        private readonly IHistoryService _historyService;
        /// <summary>
        /// Backs the grid Filter route and the per-parent lookups in GraphDueDateByStatus.
        /// </summary>
        private readonly IRequirementService _requirementService;
        /// <summary>
        /// Initializes a new instance of the <see cref="RequirementsController"/> class.
        /// </summary>
        /// <param name="context">The database context.</param>
        /// <param name="userSvc">The user service.</param>
        /// <param name="mapper">The AutoMapper instance.</param>
        /// <param name="logger">The logger instance.</param>
        /// <param name="rbacService">The RBAC service.</param>
        /// <param name="validatorService">The validator service.</param>
        /// <param name="historyService">The history service.</param>
        /// <param name="requirementService">The requirement service.</param>
        public RequirementsController(
            ATLASDbContext context,
            IUserService userSvc,
            IMapper mapper,
            ILogger<RequirementsController> logger,
            IRbacService rbacService,
            IValidatorService validatorService,
            IHistoryService historyService,
            IRequirementService requirementService) // Inject IRequirementService
        {
            // Every dependency comes from the DI container and is stored unchanged for use by the
            // actions below.
            _context = context;
            _userSvc = userSvc;
            _mapper = mapper;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _requirementService = requirementService; // Initialize the service
        }

        /// <summary>
        /// Retrieves requirements by parent ID and module.
        /// </summary>
        /// <param name="intParentId">The parent ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>A list of requirement view models.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RequirementUser, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/requirements/getByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<RequirementViewModel>>> GetByParent(int intParentId, string strModule)
        {
            // Starts from the user-scoped set and then adds the tenant filter, so a row must pass
            // both checks to be returned.
            var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking keeps these read-only rows out of the change tracker, and the owner
            // Include loads RequirementOwner so the mapper can fill owner fields in the view
            // model.
            var items = await db
                .AsNoTracking()
                .Include(x => x.RequirementOwner)
                .Where(e => e.ParentId == intParentId && e.ParentModule == strModule && e.TenantsId == tenantId)
                .OrderBy(e => e.Title)
                .ToListAsync();

            // The mapped list keeps the title order from the query; when nothing matches, the
            // result is an empty list with a 200 response, not a 404.
            var mapped = _mapper.Map<List<RequirementViewModel>>(items);
            return Ok(mapped);
        }

        /// <summary>
        /// Retrieves the count of requirements by parent ID and module.
        /// </summary>
        /// <param name="intID">The parent ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>The count of requirements.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("/api/requirements/getCountByParent/{intID}/{strModule}")]
        public async Task<int> GetCountByParent(int intID, string strModule)
        {
            // Uses the same user scope and tenant filter as GetByParent but lets the database
            // count the rows, so no entities are loaded.
            var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var items = await db
                .AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == strModule)
                .Where(x => x.TenantsId == tenantId)
                .CountAsync();

            return items;
        }

        /// <summary>
        /// Retrieves assessment results by parent ID and module.
        /// </summary>
        /// <param name="intParentId">The parent ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>An object containing assessment results.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, ReadOnly")]
        [Route("/api/requirements/getAssessmentResultsByParent/{intParentId}/{strModule}")]
        public async Task<IActionResult> GetAssessmentResultsByParent(int intParentId, string strModule)
        {
            var db = ListHelper.GetList<Requirement>(_context, intParentId, strModule, string.Empty);
            var data = await db
                .Where(x => x.LastAssessmentResult != null)
                .ToListAsync();

            var y = 75;
            var g = 76;
            var r = 77;

            var score = new { LastAssessmentScorecard = new { yellow = y, green = g, red = r } };

            return Ok(score);
        }

        /// <summary>
        /// Retrieves assessment results list by policy.
        /// </summary>
        /// <param name="intParent">The parent ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>An object containing assessment list details.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("/api/requirements/getMasterAssessmentList/{intParent}/{strModule}")]
        public async Task<IActionResult> GetMasterAssessmentList(int intParent, string strModule)
        {
            // Takes its rows from the list helper rather than the RBAC service, so only the parent
            // and tenant filters below narrow them; strModule plays no part in the query.
            var db = ListHelper.GetLinkList<Requirement>(_context, 12);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var items = await db
                .Where(e => e.ParentId == intParent && e.TenantsId == tenantId)
                .OrderBy(e => e.Title)
                .ToListAsync();

            // Mapped into the same view model that GetByParent returns, so clients can treat both
            // lists alike.
            var mapped = _mapper.Map<List<RequirementViewModel>>(items);

            return Ok(mapped);
        }

        /// <summary>
        /// Gets a list of requirements for a specific policy.
        /// </summary>
        /// <param name="intPolicy">The policy ID.</param>
        /// <returns>A list of requirements.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("/api/requirements/getRequirementListByPolicy/{intPolicy}")]
        public async Task<IActionResult> GetRequirementListByPolicy(int intPolicy)
        {
            // Keeps requirements linked to the policy through at least one PolicyRequirement row,
            // then projects a light shape for list displays.
            var requirements = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Inside the projection, policyRequirement is filtered to the requested policy again,
            // so each item lists only its links to intPolicy even if it belongs to other policies
            // too.
            var db = requirements
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.PolicyRequirement.Any(p => p.PolicyId == intPolicy))
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.ControlID,
                    policyRequirement = x.PolicyRequirement
                                    .Select(p => new
                                    {
                                        p.PolicyId
                                    }).Where(p => p.PolicyId == intPolicy).ToList()
                })
                .OrderBy(e => e.Title);

            var items = await db
                .OrderBy(e => e.Title)
                .ToListAsync();

            return Ok(items);
        }

        /// <summary>
        /// Retrieves a wizard-related list by parent ID and module.
        /// </summary>
        /// <param name="intParentId">The parent ID.</param>
        /// <param name="strModule">The module name.</param>
        /// <returns>A collection of wizard objects.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("/api/requirements/wizard/{intParentId}/{strModule}")]
        public async Task<IEnumerable<object>> Wizard(int intParentId, string strModule)
        {
            // Builds card-style objects for a selection wizard; Selected always starts false so
            // the client begins with nothing ticked.
            var requirements = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The route value is a plain string literal, not an interpolated one, so its {0} and
            // {1} placeholders reach the client as written. The avatar path lowercases
            // ParentModule, so a module named Policy maps to /images/re-policy.png.
            var db = requirements.Where(x => x.ParentId == intParentId && x.ParentModule == strModule && x.TenantsId == tenantId)
                 .Select(x => new
                 {
                     x.Id,
                     x.Title,
                     Selected = false,
                     x.DateCreated,
                     Type = x.ParentModule,
                     title = $"{x.Title} ({x.DateCreated.Value.Year})",
                     text = x.ParentModule,
                     avatar = $"/images/re-{x.ParentModule.ToLower()}.png",
                     route = "/cms/requirements/{0}/{1}",    // goes to destinations
                 })
                 .OrderBy(e => e.Title);

            var items = await db
                .OrderBy(e => e.Title)
                .ToListAsync();

            return items;
        }


        /// <summary>
        /// Gets graph.
        /// </summary>
        /// <returns>An IActionResult.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("graph")]
        public async Task<dynamic> Graph([FromBody] SearchModel s)
        {
            // Counts requirements per value of a caller-chosen property, after the same tenant,
            // base and filter steps that the scorecard grid uses.
            var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);

            IQueryable<Requirement> query;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = db
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            // The base query runs before the filter step, matching the order used in
            // FilterScorecard and ScorecardCount, so the chart and the grid count the same rows.
            query = QueryHelper.RequirementBaseQuery(query, s);
            query = QueryHelper.FilterQuery(query, s);

            // GroupBy takes its key from the request body as a dynamic LINQ expression, so it must
            // name a real property path on Requirement; anything else gets a 400 before the query
            // is built.
            if (!QueryHelper.IsPropertyPath(typeof(Requirement), s.GroupBy))
                return BadRequest();

            // Groups are sorted by key and cut to the first 10. If the groups carry keys A through
            // L, only A through J come back, each with its Count.
            var result = await query
            .GroupBy(s.GroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();

            return result;
        }

        /// <summary>
        /// Graph By Date.
        /// </summary>
        /// <returns>An IActionResult.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<dynamic> GraphByDate(string strGroupBy, int year)
        {
            // Same grouping as Graph, but limited to requirements created in the given year and
            // keyed by a path taken from the URL.
            var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);

            IQueryable<Requirement> query;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = db
            .AsNoTracking().Include(x => x.RequirementOwner)
            .Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year)
                .AsQueryable();

            // The path check runs before any database work, so a bad strGroupBy returns 400
            // without touching the query.
            if (!QueryHelper.IsPropertyPath(typeof(Requirement), strGroupBy))
                return BadRequest();

            var result = await query
            .GroupBy(strGroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();

            return result;
        }

        /// <summary>
        /// Retrieves requirement data grouped by year and status for graphing.
        /// </summary>
        /// <param name="year">The selected year.</param>
        /// <returns>A dynamic list of requirement counts.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("graphDueDateByStatus/{year}")]
        public async Task<object> GraphDueDateByStatus(int year)
        {
            // The schedule helper works out due dates either from a numeric assessment schedule id
            // or from the ad-hoc rule.
            AssessmentScheduleHelper scheduleHelper = new AssessmentScheduleHelper(_context);

            var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Rows without DateCreated are dropped before the year test, and the list is loaded
            // into memory because the due date work below runs per row in C#.
            var query = db.AsNoTracking()
                .Where(x => x.TenantsId == tenantId
                            && x.DateCreated.HasValue
                            && x.DateCreated.Value.Year == year)
                .ToList(); // Materialize for in-memory sorting

            // Sort manually (By most recent date)
            query = query
                .OrderByDescending(x => x.DateLastAssessed != null
                                        ? x.DateLastAssessed.Value
                                        : new DateTime(1, 1, 1))
                .ThenByDescending(x => x.DateCreated)
                .ToList();

            List<object> items = new List<object>();

            foreach (var r in query)
            {
                // AssessmentPlan is stored as text. A non-numeric or null value gives null and "0"
                // gives 0, and both count as ad hoc; "5" is passed to CalculateAsync as schedule
                // 5.
                int? strAssessmentScheduleId = int.TryParse(r.AssessmentPlan, out var planId) ? planId : null;
                bool isAdhoc = strAssessmentScheduleId == null || strAssessmentScheduleId == 0;

                DueDateResult result;
                if (isAdhoc)
                {
                    result = scheduleHelper.CalculateAdhoc(r.DateLastAssessed, r.DateCreated);
                }
                else
                {
                    result = await scheduleHelper.CalculateAsync(strAssessmentScheduleId, r.DateLastAssessed, r.DateCreated);
                }

                string status;
                int totalCount;

                if (result != null)
                {
                    // Dates are compared at day level in UTC. With a due date 10 days out the
                    // status is Due Soon, 40 days out it is On Time, and today or earlier it is
                    // Past Due, because only dates strictly after today are treated as upcoming.
                    DateTime dueDate = result.CalculatedDueDate.Date;
                    var today = DateTime.UtcNow.Date;
                    var dueSoonThreshold = DateTime.UtcNow.AddDays(30).Date;

                    if (dueDate > today)
                        status = dueDate <= dueSoonThreshold
                            ? "Due Soon"
                            : "On Time";
                    else
                        status = "Past Due";
                }
                else
                {
                    // When no due date could be worked out, the row is marked Past Due.
                    status = "Past Due";
                }

                // Legacy aggregation for scorecard-style dashboards
                totalCount = (r.AssessmentResult ?? 0) + (r.AssessmentResultTotal ?? 0);
                // Any positive combined assessment count overrides the due date status.
                // AssessmentResult 2 with a null total gives 2, so the status becomes Historic;
                // two nulls give 0 and the due date status stays.
                if (totalCount > 0)
                    status = "Historic";

                items.Add(new
                {
                    r.Id,
                    r.UUID,
                    r.Title,
                    r.ControlID,
                    Ownder = r.RequirementOwner?.FullName,
                    ParentId = r.ParentId,
                    ParentModule = r.ParentModule,
                    year = r.DateCreated?.Year,
                    Status = status,
                    DueDate = result != null
                    ? result.CalculatedDueDate.ToString("yyyy-MM-dd HH:mm:ss")
                    : null
                });
            }

            // The anonymous items are grouped by their ParentId and ParentModule, which are read
            // back by reflection because the list is typed as object. Each distinct pair produces
            // one GetParentDetailsAsync call, and its awaited result is what gets returned.
            var allItems = items
                .GroupBy(item => new
                {
                    ParentId = (int)item.GetType().GetProperty("ParentId")!.GetValue(item),
                    ParentModule = (string)item.GetType().GetProperty("ParentModule")!.GetValue(item)
                })
                .Select(group => _requirementService.GetParentDetailsAsync(group.Key.ParentId, group.Key.ParentModule))
                .Select(task => task.Result)
                .ToList();

            return Ok(allItems);
        }

        /// <summary>
        /// Get data for Requirement, Policy, and Security Plan detail dashboards.
        /// </summary>
        /// <returns>An IActionResult.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        public async Task<dynamic> DashboardByParent(string strGroupBy, int intId, string strModule)
        {
            // Like GraphByDate, but scoped to one parent record and module, and without the top-10
            // cut, so every group is returned.
            var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);

            IQueryable<Requirement> query;
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            query = db
            .AsNoTracking().Include(x => x.RequirementOwner)
            .Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule)
                .AsQueryable();

            // The group key comes from the URL path, so it goes through the same property-path
            // check before it reaches dynamic LINQ.
            if (!QueryHelper.IsPropertyPath(typeof(Requirement), strGroupBy))
                return BadRequest();

            var result = await query
            .GroupBy(strGroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .ToDynamicListAsync();

            return result;
        }

        /// <summary>
        /// Retrieves filtered query data along with the total record count.
        /// This asynchronous operation applies filtering criteria to retrieve pagedModels data.
        /// </summary>
        /// <returns>List View.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("filterRequirements")]
        public async Task<ListView<dynamic>> Filter([FromBody] SearchModel s) // This is the grid route
        {
            // The grid route passes the SearchModel to the requirement service as it is; it uses a
            // non-cancellable token, so an aborted request does not stop the query.
            ListView<dynamic> response = await _requirementService.Filter(s, CancellationToken.None);
            return response;
        }

        /// <summary>
        /// Gets List View.
        /// </summary>
        /// <returns>An IActionResult.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("filterScorecard")]
        public async Task<ListView<dynamic>> FilterScorecard([FromBody] SearchModel s, [FromServices] IRbacService rbacService)
        {
            try
            {
                // 1. RBAC + tenant
                var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);

                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

                // 2. Build query (apply RBAC FIRST)
                IQueryable<Requirement> query = db
                    .AsNoTracking()
                    .Where(x => x.TenantsId == tenantId)
                    .AsQueryable();

                // 3. Apply your existing logic
                query = QueryHelper.RequirementBaseQuery(query, s);
                // TotalItems is counted after filtering but before paging, so it reflects every
                // match and not just the page returned.
                query = QueryHelper.FilterQuery(query, s);

                // 4. Get total count
                var totalCount = await query.CountAsync();

                // 5. Apply paging + project
                var data = await query
                    .OrderBy(x => x.Title)
                    .Skip(s.PageSize * s.Page - s.PageSize)
                    .Take(s.PageSize)
                    .Select(x => new
                    {
                        x.Id,
                        x.Title,
                        x.ControlID,
                        x.DateCreated,
                        x.DateLastUpdated,
                        x.Status,
                        x.DateLastAssessed,
                        x.LastAssessmentResult,
                        x.LastAssessmentResultNumeric,
                        x.RequirementOwnerId,
                        RequirementOwnerName =
                            x.RequirementOwner != null
                                ? x.RequirementOwner.FullName
                                : null
                    })
                    .ToListAsync();

                ListView<dynamic> response = new ListView<dynamic>
                {
                    Items = data,
                    TotalItems = totalCount
                };

                return response;
            }
            catch (Exception ex)
            {
                // The failure is logged with its exception and then rethrown unchanged, so the
                // client still gets the error response.
                _logger.LogError(ex, "FilterScorecard failed");
                throw;
            }
        }

        /// <summary>
        /// Gets Scoreboard Count.
        /// </summary>
        /// <returns>An IActionResult.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("ScorecardCount")]
        public async Task<int> ScorecardCount([FromBody] SearchModel s, [FromServices] IRbacService rbacService)
        {
            // Repeats FilterScorecard's scope, base and filter steps without paging, so its count
            // equals that grid's TotalItems for the same SearchModel.
            try
            {
                // 1. RBAC + tenant
                var db = _rbacService.FindByUser<Requirement>(User.Identity.Name);

                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

                // 2. Build query (apply RBAC FIRST)
                IQueryable<Requirement> query = db
                    .AsNoTracking()
                    .Where(x => x.TenantsId == tenantId)
                    .AsQueryable();

                // 3. Apply your existing logic
                query = QueryHelper.RequirementBaseQuery(query, s);
                query = QueryHelper.FilterQuery(query, s);

                // 4. Get total count
                var totalCount = await query.CountAsync();

                return totalCount;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "FilterScorecard failed");
                throw;
            }
        }

        /// <summary>
        /// Retrieves a scorecard for a specific requirement.
        /// </summary>
        /// <param name="intId">The ID of the requirement.</param>
        /// <returns>A filtered scorecard.</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("requirementScorecard/{intId}/{strModule}")]
        public async Task<ListView<dynamic>> RequirementScorecard([FromServices] IRbacService rbacService, int intId, string strModule)
        {
            // Rows come from the list helper for the given parent, and the tenant and parent
            // filters are applied again on top of them.
            var db = ListHelper.GetList<Requirement>(_context, intId, strModule, string.Empty);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var data = await db
                        .Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule)
                        .OrderBy(x => x.Title)
                        .Select(x => new
                        {
                            x.Id,
                            x.Title,
                            x.ControlID,
                            x.DateCreated,
                            x.DateLastUpdated,
                            x.Status,
                            x.DateLastAssessed,
                            x.LastAssessmentResult,
                            x.LastAssessmentResultNumeric,
                            x.RequirementOwnerId,
                            RequirementOwnerName =
                                x.RequirementOwner != null
                                    ? x.RequirementOwner.FullName
                                    : null
                        })
                        .ToListAsync();

            // Nothing is paged here, so TotalItems is simply the number of rows returned.
            ListView<dynamic> response = new ListView<dynamic>
            {
                Items = data,
                TotalItems = data.Count()
            };

            return response;
        }

        /// <summary>
        /// Queries requirements by a custom field name and value.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser, ReadOnly")]
        [Route("/api/requirements/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<RequirementViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            // Loads all of the tenant's user-scoped requirements into memory, because the field
            // switch and the parse-based comparisons below cannot be translated to SQL.
            var dbBase = _rbacService.FindByUser<Requirement>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var items = await dbBase
                .AsNoTracking()
                .Where(r => r.TenantsId == tenantId)
                .ToListAsync();

            var matches = items
                .Where(r =>
                {
                    // Only the names Field1 to Field10 are recognised, and case matters; any other
                    // name gives null, and the request then returns an empty list.
                    string fieldValue = strFieldName switch
                    {
                        "Field1" => r.Field1,
                        "Field2" => r.Field2,
                        "Field3" => r.Field3,
                        "Field4" => r.Field4,
                        "Field5" => r.Field5,
                        "Field6" => r.Field6,
                        "Field7" => r.Field7,
                        "Field8" => r.Field8,
                        "Field9" => r.Field9,
                        "Field10" => r.Field10,
                        _ => null
                    };

                    if (fieldValue == null || strValue == null)
                        return false;

                    // A case-insensitive exact match is tried first for every field, so the typed
                    // comparisons below only run when the plain text differs.
                    if (string.Equals(fieldValue, strValue, StringComparison.OrdinalIgnoreCase))
                        return true;

                    // Datetime
                    if (strFieldName == "Field6" && strValue.Length == 4
                        && DateTime.TryParse(fieldValue, out var dateValue)
                        && int.TryParse(strValue, out var year))
                        return dateValue.Year == year;

                    // Numeric
                    if ((strFieldName == "Field7" || strFieldName == "Field8" || strFieldName == "Field9" || strFieldName == "Field10")
                        && int.TryParse(fieldValue, out var intValue)
                        && int.TryParse(strValue, out var intCompare))
                        return intValue == intCompare;

                    return false;
                })
                .ToList();

            var mappedItems = _mapper.Map<IEnumerable<RequirementViewModel>>(matches);

            return mappedItems;
        }

        /// <summary>
        /// Creates a new requirement.
        /// </summary>
        /// <param name="d">The requirement create model.</param>
        /// <returns>An IActionResult.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, RequirementUser")]
        public async Task<IActionResult> Create([FromBody] RequirementCreateModel d)
        {
            // Model-binding errors are sent back as a 400 containing the ModelState details.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Validate is expected to return an empty string for valid input; any other text is
            // returned to the caller as the 400 body.
            string strMessage = Validate(d);

            if (strMessage == string.Empty)
            {
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                // Tenant, creator and timestamps are set on the server from the signed-in user and
                // the UTC clock, never from the request; the UUID is a new GUID string for each
                // row.
                Requirement obj = new Requirement()
                {
                    TenantsId = tenantId,
                    UUID = Guid.NewGuid().ToString(),
                    ParentId = d.ParentId,
                    ParentModule = d.ParentModule,
                    Title = d.Title,
                    Description = d.Description,
                    Implementation = d.Implementation,
                    Status = d.Status,
                    AssessmentPlan = d.AssessmentPlan,
                    DateLastAssessed = d.DateLastAssessed,
                    LastAssessmentResult = d.LastAssessmentResult,
                    RequirementOwnerId = d.RequirementOwnerId,
                    ControlID = d.ControlID,
                    ParentRequirementId = d.ParentRequirementId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser
                };

                _context.Requirements.Add(obj);
                // Saving here, before the audit and snapshot steps, is what fills obj.Id; both of
                // those steps are keyed on it.
                await _context.SaveChangesAsync();

                await _historyService.CreateAuditLog("requirements", obj.Id, "Create");

                // The stored record is reloaded as a view model and serialized to JSON as the
                // snapshot content for the new link, stored under the same user and tenant.
                RequirementViewModel item = await Get(obj.Id);
                TimeTravelService travel = new TimeTravelService(_context, null);
                await travel.CreateLinkAsync(strUser, obj.Id, "requirements", JsonConvert.SerializeObject(item), tenantId);

                // The response maps the entity just saved, not the reloaded view model used for
                // the snapshot.
                return Ok(_mapper.Map<RequirementViewModel>(obj));
            }
            // Reached only when Validate returned a message; no row is written in that case.
            return BadRequest(strMessage);
        }
    }
}
