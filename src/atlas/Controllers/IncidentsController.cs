/*
 * Serves the incidents REST API: reading, searching, charting, creating, updating and deleting
 * incident records within the caller's tenant. Read paths start from _rbacService.FindByUser,
 * which supplies the incident query visible to the signed-in user, and then narrow it to the
 * tenant id looked up from the user name. Write paths go through _context directly and check
 * tenant, IsPublic and CanUpdate themselves. Endpoints that group by a caller-supplied field first
 * pass that name through IsIncidentPropertyPath before System.Linq.Dynamic.Core receives it.
 * Create and Update both run Validate, save, write an audit entry, re-read the record through Get
 * and store its JSON snapshot with TimeTravelService.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using System.Reflection;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller, and each action narrows this further with its
    /// own role list. Only the read endpoints include ReadOnly; Create, Update and Delete leave it
    /// out.
    /// </summary>
    [Authorize]
    [Route("/api/incidents")]

    public class IncidentsController : Controller
    {
        /// <summary>
        /// Used directly for the writes in Create, Update and Delete and for the custom-field join.
        /// Most reads instead start from the query returned by _rbacService.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        /// <summary>
        /// Resolves the signed-in user name to a tenant id, a user id and role membership. Most
        /// actions call it before they touch any data.
        /// </summary>
        private readonly IUserService _userSvc;
        private readonly Microsoft.Extensions.Logging.ILogger<IncidentsController> _logger;
        /// <summary>
        /// Supplies the per-user incident query (FindByUser) and the per-record check (CanUpdate).
        /// Update and Delete use CanUpdate before changing a non-public incident.
        /// </summary>
        private readonly IRbacService _rbacService;
        /// <summary>
        /// Used by Validate to check the parent id and module pair; whatever text it returns
        /// becomes the start of the validation message.
        /// </summary>
        private readonly IValidatorService _validatorService;
        /// <summary>
        /// Writes the Create, Update and View audit entries.
        /// </summary>
        private readonly IHistoryService _historyService;
        /// <summary>
        /// Handles the whole filterIncidents search; this controller only forwards the posted model
        /// to it.
        /// </summary>
        private readonly Atlas.Application.Interfaces.IIncidentService _incidentService;

        /// <summary>
        /// Constructor to initialize services
        /// </summary>
        /// <param name="context"></param>
        /// <param name="mapper"></param>
        /// <param name="userSvc"></param>
        /// <param name="logger"></param>
        /// <param name="rbacService"></param>
        /// <param name="validatorService"></param>
        /// <param name="historyService"></param>
        /// <param name="incidentService"></param>
        public IncidentsController(ATLASDbContext context, IMapper mapper, IUserService userSvc, ILogger<IncidentsController> logger, IRbacService rbacService, IValidatorService validatorService, IHistoryService historyService, Atlas.Application.Interfaces.IIncidentService incidentService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _incidentService = incidentService;
        }

        /// <summary>
        /// Guards the dynamic GroupBy endpoints. A dotted path is accepted only if every segment
        /// names a public instance property of the type reached so far, starting at incidents, and
        /// none of those properties is flagged by QueryHelper.IsSecret. Matching ignores case and
        /// trims each segment, so " phase " matches Phase. For a path "A.B", A is looked up on
        /// incidents and then B on A's property type. An unknown or secret segment at any depth
        /// rejects the whole path.
        /// </summary>
        private static bool IsIncidentPropertyPath(string strPath)
        {
            // Null, empty or whitespace-only paths are rejected before Split, which would
            // otherwise yield a single empty segment.
            if (string.IsNullOrWhiteSpace(strPath))
            {
                return false;
            }
            Type type = typeof(atlas.Models.incidents);
            foreach (string strName in strPath.Split('.'))
            {
                string strMember = strName.Trim();
                var prop = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(p => string.Equals(p.Name, strMember, StringComparison.OrdinalIgnoreCase));
                if (prop == null || QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                // Descends into the property's type, so the next segment is resolved against it
                // rather than against incidents.
                type = prop.PropertyType;
            }
            return true;
        }

        /// <summary>
        /// Get the total incident count by the total # for the client's tenant
        /// </summary>
        /// <returns>int</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("/api/incidents/getCount")]
        public async Task<int> GetCount()
        {
            // FindByUser gives the incidents this user may see, and the tenant filter is applied
            // on top of it. A record must pass both tests to be counted.
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // CountAsync runs the count in the database instead of loading rows; AsNoTracking fits
            // because nothing is modified.
            return await db.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
        }

        /// <summary>
        /// Get all the incidents associated with the passed in parent module
        /// </summary>
        /// <remarks>
        /// Sample request for getting incidents for contract # 100 (incidents are linked to all modules in ATLAS)<br />
        /// GET /api/incidents/getAllByParent/100/contract
        /// </remarks>
        /// <param name="intId">ID of the parent (ex: contract)</param>
        /// <param name="strModule">The linked parent module (ex: contract or consult etc...)</param>
        /// <returns>IncidentViewModel</returns>
        /// <response code="200">Returns all the incidents and any errors</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("getAllByParent/{intId}/{strModule}")]
        public async Task<ActionResult<List<atlas.ViewModels.IncidentViewModel>>> GetAllByParent(int intId, string strModule)
        {
            List<incidents> iList;
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Loads the POC, the last-updated and created-by users, the facility and the org so
            // the mapper can fill the view model. ParentModule is compared as an exact string, so
            // the module name must match the stored value. Results are sorted by Title.
            iList = await db.AsNoTracking().Include(x => x.IncidentPOC).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(t => t.ParentId == intId && t.ParentModule == strModule && t.TenantsId == tenantId).OrderBy(s => s.Title).ToListAsync();
            // When nothing matches, the action still returns 200 with an empty list rather than
            // NotFound.
            if (iList.Count > 0)
            {
                var i = _mapper.Map<List<atlas.ViewModels.IncidentViewModel>>(iList);
                return Ok(i);
            }
            else
            {
                return Ok(new List<atlas.ViewModels.IncidentViewModel>());
            }
        }

        /// <summary>
        /// Gets a simple array of incident Ids and their titles matching the search text (generally used for modal dropdown lists)
        /// </summary>
        /// <returns>Array of Id/Incident title</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("/api/incidents/getFilteredList/{strFind}")]
        public async Task<IEnumerable<object>> GetFilteredList(string strFind)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The search text is matched against the Id rendered as text or against a substring of
            // Title. So "12" matches ids 12, 112 and 120, as well as any title containing "12".
            // Only Id and Title are projected, which keeps the dropdown payload small. The earlier
            // OrderBy still sorts the filtered rows by Title.
            var i = await db.AsNoTracking().Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Title)
                .Where(x => x.Id.ToString().Contains(strFind) == true ||
                    x.Title.Contains(strFind) == true)
                .Select(x => new
                {
                    x.Id,
                    x.Title
                }).ToListAsync();
            return i;
        }

        /// <summary>
        /// Query the incidents for the passed in parameters and group them
        /// </summary>
        /// <param name="s">The posted SearchModel</param>
        /// <returns>List of group names and counts</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // s.GroupBy reaches Dynamic LINQ as an expression string, so it is checked against the
            // incidents property tree before any query is built. A failing path returns 400.
            if (!IsIncidentPropertyPath(s.GroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The query stays an IQueryable. This lets the base step, the filter step and the
            // grouping below run as one database query.
            var iList = db.Include(x => x.IncidentPOC).Include(x => x.Facility).Include(x => x.Org).Where(t => t.TenantsId == tenantId).AsNoTracking().AsQueryable();
            // Apply the base query to the incident list
            iList = QueryHelper.IncidentBaseQuery(iList, s);
            // Apply the filter query to the incident list
            iList = QueryHelper.FilterQuery(iList, s);
            // Groups on the validated path and returns {Name, Count} pairs. Take(10) follows the
            // ordering by Name, so the result is the first ten groups alphabetically by key, not
            // the ten largest. For example, with twelve distinct values the two that sort last are
            // dropped.
            var group = await iList
                .GroupBy(s.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
            return group;
        }

        /// <summary>
        /// Group the incidents created in the passed in year
        /// </summary>
        /// <param name="strGroupBy">The field to group by</param>
        /// <param name="year">The year created</param>
        /// <returns>List of group names and counts</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)
        {
            // Same path check as Graph; after it passes, the route segment goes straight into the
            // dynamic GroupBy.
            if (!IsIncidentPropertyPath(strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Keeps incidents whose DateCreated falls in the requested year. Rows with no
            // DateCreated cannot satisfy the year test.
            var iList = db.AsNoTracking()
                .Include(x => x.IncidentPOC)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId && x.DateCreated.Value.Year == year).AsQueryable();
            // Same shape and ten-group limit as Graph, but without the SearchModel filters.
            var group = await iList.GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
            return group;
        }

        /// <summary>
        /// Get the counters for the main (grid view)
        /// </summary>
        /// <param name="intYear">Incident year</param>
        /// <returns>Closed, due and overdue counts for the year and open/closed counts for the current month</returns>
        [HttpGet("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public async Task<object> MainDashboard(int intYear)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Pulls the year's Phase and DateDetected pairs into memory with ToList; the year is
            // taken from DateDetected. Every yearly counter below is computed from this list, and
            // its DueDate is actually DateDetected.
            var tech = db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateDetected.Value.Year == intYear)
                .Select(x => new { Status = x.Phase, DueDate = x.DateDetected }).ToList();
            // Builds an empty list of the same anonymous type {Status, DueDate} so that either
            // branch below can assign to t. The property names, types and order must stay
            // identical to both projections, or the assignments will not compile.
            var t = new List<Tuple<string, DateTime?>>().Select(x => new { Status = x.Item1, DueDate = x.Item2 }).ToList();

            // The month counters always describe the current UTC month of the current year. When
            // the requested year is the current one, the month is taken from tech in memory;
            // otherwise a second query fetches it from the database.
            if (intYear == DateTime.UtcNow.Year)
            {
                t = tech.Where(x => x.DueDate.Value.Month == DateTime.UtcNow.Month).ToList();
            }
            else
            {
                t = db.AsNoTracking().Where(x => x.DateDetected.Value.Year == DateTime.UtcNow.Year && x.TenantsId == tenantId && x.DateDetected.Value.Month == DateTime.UtcNow.Month)
                    .Select(x => new { Status = x.Phase, DueDate = x.DateDetected }).ToList();
            }
            // Worked example: tech holds 5 rows, 2 of them Closed, 1 open row with DueDate today
            // or later and 2 open rows with earlier DueDates. That gives Closed=2, DueThisWeek=1,
            // OverDue=2 and Total=5. An open row with no DueDate counts in neither DueThisWeek nor
            // OverDue, because comparisons with a null DateTime? are false.
            return new
            {
                Closed = tech.Count(x => x.Status == "Closed"),
                DueThisWeek = tech.Count(x => x.Status != "Closed" && x.DueDate >= DateTime.Today),
                OverDue = tech.Count(x => x.DueDate < DateTime.Today && x.Status != "Closed"),
                Total = tech.Count(),
                ClosedCount = t.Count(x => x.Status == "Closed"),
                OpenCount = t.Count(x => x.Status != "Closed")
            };
        }

        /// <summary>
        /// Get the open and closed case counters for the main chart
        /// </summary>
        /// <param name="year">Incident year</param>
        /// <returns>The total number of open cases and the number of closed cases</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("mainDashboardChart/{year}")]
        public async Task<object> MainDashboardChart(int year)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var i = db.AsNoTracking().Where(x => x.DateDetected.Value.Year == year && x.TenantsId == tenantId);
            // Groups by Phase in the database and returns one row per distinct phase with its
            // count.
            var t = i.GroupBy(x => new { Status = x.Phase }).Select(x => new { x.Key.Status, Count = x.Count() }).ToList();
            // OpenCases sums every phase other than "Closed"; for example, Triage 3 plus another
            // phase with 2 gives 5. MaxClosedCases is the "Closed" group's count, or 0 when no
            // incident that year is Closed.
            return new
            {
                OpenCases = t.Where(x => x.Status != "Closed").Sum(x => x.Count),
                MaxClosedCases = t.Where(x => x.Status == "Closed").Select(x => x.Count).FirstOrDefault()
            };
        }

        /// <summary>
        /// Returns a filtered list of incidents
        /// Expected behavior:
        /// Return the incidents matching the posted search for the client's tenant
        /// </summary>
        /// <param name="s">The posted SearchModel</param>
        /// <returns>List of IncidenViewModel</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("filterIncidents")]
        public async Task<atlas.Models.ListView<object>> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // All search logic lives in the incident service. This action adds no filtering of its
            // own and returns the service's ListView unchanged.
            var retVal = await _incidentService.Filter(s);
            return retVal;
        }

        /// <summary>
        /// Query the incidents for the passed in parameters
        /// </summary>
        /// <param name="strFieldName"></param>
        /// <param name="strValue"></param>
        /// <returns>IncidentViewModel</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("/api/incidents/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<atlas.ViewModels.IncidentViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Joins the visible incidents to CustomFieldsData on parentId. It keeps only rows of
            // the caller's tenant whose fieldName and fieldValue exactly equal the route values
            // and whose moduleId is 8. The tenant test is applied to the custom-field row. An
            // incident with several matching field rows appears once per row.
            var iList = await db.AsNoTracking()
                .Join(_context.CustomFieldsData, inc => inc.Id, cfd => cfd.parentId,
                (inc, cfd) => new { inc, cfd })
                .Where(x => x.cfd.TenantsId == tenantId && x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 8).Select(x => x.inc).OrderBy(x => x.Title).ToListAsync();
            // When nothing matches, the action returns null instead of an empty list, which
            // ASP.NET Core's default output formatters send as 204 No Content.
            if (iList.Count > 0)
            {
                var i = _mapper.Map<List<atlas.ViewModels.IncidentViewModel>>(iList);
                return i;
            }
            return null;
        }

        /// <summary>
        /// Creates a new incident - required parameters (parentId, parentModule, title, category, incidentPOCId, dateDetected, detectionMethod, phase)
        /// </summary>
        /// <param name="d">Array of values for an incident</param>
        /// <remarks>Sample request:
        /// POST
        /// Incident - Create
        /// {
        /// 
        ///     "parentId":1,
        ///     "parentModule": "contract",
        ///     "title": "Test xxx",
        ///     "category": "A",
        ///     "incidentPOCId":"1",
        ///     "dateDetected": "03/01/2021",
        ///     "detectionMethod": "Monitoring",
        ///     "phase": "Triage",
        ///     "dateResolved": null,
        ///     "compromiseDate": "03/01/2021",
        ///     "description": null,
        ///     "iOC": null,
        ///     "impact": null,
        ///     "responseActions": null,
        ///     "sourceCause": null,
        ///     "cost": null,
        ///     "attackVector": null,
        ///     "postIncident": null,
        ///     "facilityId": 1,
        ///     "orgId": 1
        /// }
        /// </remarks>
        /// <response code="200">Returns newly created incident</response>
        /// <response code="400">If the incident is invalid</response>  
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser")]
        public async Task<IActionResult> Create([FromBody] atlas.ViewModels.IncidentCreateModel d)
        {
            // Model-binding errors stop the request before any user lookup or database work.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when all rules pass. Any other text means at least
            // one rule failed, and the whole text is returned as the 400 body.
            string strError = Validate(d);
            if (strError == string.Empty)
            {
                int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
                // The tenant, creator, last updater, both timestamps and a fresh UUID come from
                // the server, not from the body. Both timestamps are set from UtcNow.
                Models.incidents i = new()
                {
                    TenantsId = tenantId, DateCreated = DateTime.UtcNow, DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser, LastUpdatedById = strUser,
                    UUID = Guid.NewGuid().ToString(), ParentId = d.ParentId, ParentModule = d.ParentModule, Title = d.Title, Category = d.Category,
                    IncidentPOCId = d.IncidentPOCId, DateDetected = d.DateDetected,
                    Phase = d.Phase, CompromiseDate = d.CompromiseDate, DateResolved = d.DateResolved, Description = d.Description,
                    DetectionMethod = d.DetectionMethod, IOC = d.IOC, Impact = d.Impact, ResponseActions = d.ResponseActions,
                    SourceCause = d.SourceCause, Cost = d.Cost, AttackVector = d.AttackVector, PostIncident = d.PostIncident,
                    FacilityId = d.FacilityId, OrgId = d.OrgId,RecoverySteps = d.RecoverySteps, EradicationSteps = d.EradicationSteps,
                    ContainmentSteps = d.ContainmentSteps,Severity = d.Severity
                };
                _context.Incidents.Add(i);
                // The save must come before the audit and history calls, because they need i.Id,
                // which is filled in once the insert completes.
                await _context.SaveChangesAsync();
                //Audit
                await _historyService.CreateAuditLog("incidents", i.Id, "Create");
                //add history
                var j = await Get(i.Id);
                // The snapshot j is read back through Get, so it carries the included POC, users,
                // facility and org. Because Get uses the RBAC query, j is null if the creator
                // cannot see the new record.
                atlas.Services.TimeTravelService t = new atlas.Services.TimeTravelService(_context);
                // Stores the JSON form of that view model as the record's history link, under the
                // creating user and tenant.
                await t.CreateLinkAsync(strUser, i.Id, "incidents", Newtonsoft.Json.JsonConvert.SerializeObject(j), tenantId);
                // The response is mapped from the entity just saved, not from the snapshot
                // returned by Get.
                return Ok(_mapper.Map<atlas.ViewModels.IncidentViewModel>(i));
            }
            else
            {
                return BadRequest(strError);
            }
        }

        /// <summary>
        /// Updates an existing information security incident
        /// </summary>
        /// <param name="id">Incident ID</param>
        /// <param name="d">Values for an incident</param>
        /// <remarks>
        /// Sample request: 
        /// PUT/Edit
        /// {
        /// 
        ///     "id": 1,
        ///     "parentId":1,
        ///     "parentModule": "contract",
        ///     "title": "Test xxx",
        ///     "category": "A",
        ///     "incidentPOCId":"1",
        ///     "dateDetected": "03/01/2021",
        ///     "detectionMethod": "Monitoring",
        ///     "phase": "Closed",
        ///     "dateResolved": "03/02/2021",
        ///     "compromiseDate": "03/01/2021",
        ///     "description": null,
        ///     "iOC": null,
        ///     "impact": null,
        ///     "responseActions": null,
        ///     "sourceCause": null,
        ///     "cost": null,
        ///     "attackVector": null,
        ///     "postIncident": null,
        ///     "facilityId": 1,
        ///     "orgId": 1
        /// }
        /// </remarks>
        /// <response code="200">Updates the incident and returns the incident record if there are no errors.  If there is an error, lists the error.</response>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser")]
        public async Task<IActionResult> Update(int id, [FromBody] atlas.ViewModels.IncidentCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Fetched with tracking and a tenant filter, but not through FindByUser; access to
            // non-public records is decided by CanUpdate below. A wrong id or another tenant's
            // record gives 404.
            var i = await _context.Incidents.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(x => x.Id == id).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (i == null)
            {
                return NotFound();
            }

            // Public incidents skip the per-record check, so any caller in the same tenant with
            // one of the listed roles may edit them. Other incidents need CanUpdate; a refusal is
            // logged and returns 403.
            if (!i.IsPublic)
            {
                bool bAuth = await _rbacService.CanUpdate<Models.incidents>(id, User.Identity.Name);
                if (bAuth == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Incident #" + i.Id.ToString() + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            // Validation runs before the body Id check, but its result is used only once d.Id is
            // positive.
            string strError = Validate(d);
            // The body Id must be positive, but the record changed is the one found by the route
            // id, and the history snapshot uses that record's id.
            if (d.Id > 0)
            {
                if (strError == string.Empty)
                {
                    // ParentId and ParentModule are not copied, so an update cannot move an
                    // incident to another parent. CreatedById, DateCreated and UUID are kept as
                    // well.
                    i.DateLastUpdated = DateTime.UtcNow;
                    i.LastUpdatedById = strUser;
                    i.Title = d.Title;
                    i.Category = d.Category;
                    i.IncidentPOCId = d.IncidentPOCId;
                    i.DateDetected = d.DateDetected;
                    i.Phase = d.Phase;
                    i.CompromiseDate = d.CompromiseDate;
                    i.DateResolved = d.DateResolved;
                    i.Description = d.Description;
                    i.DetectionMethod = d.DetectionMethod;
                    i.IOC = d.IOC;
                    i.Impact = d.Impact;
                    i.ResponseActions = d.ResponseActions;
                    i.SourceCause = d.SourceCause;
                    i.Cost = d.Cost;
                    i.AttackVector = d.AttackVector;
                    i.PostIncident = d.PostIncident;
                    i.FacilityId = d.FacilityId;
                    i.OrgId = d.OrgId;
                    i.RecoverySteps = d.RecoverySteps;
                    i.EradicationSteps = d.EradicationSteps;
                    i.ContainmentSteps = d.ContainmentSteps;
                    i.Severity = d.Severity;
                    // Update marks the whole entity as modified, so every column is written, not
                    // only the ones that changed.
                    _context.Incidents.Update(i);
                    await _context.SaveChangesAsync();
                    //Audit
                    await _historyService.CreateAuditLog("incidents", i.Id, "Update");
                    // The snapshot is taken after the save, so the history holds the post-update
                    // state.
                    var c = await Get(i.Id);
                    atlas.Services.TimeTravelService t = new atlas.Services.TimeTravelService(_context);
                    await t.CreateLinkAsync(strUser, i.Id, "incidents", Newtonsoft.Json.JsonConvert.SerializeObject(c), tenantId);
                    return Ok(_mapper.Map<atlas.ViewModels.IncidentViewModel>(i));
                }
                else
                {
                    return BadRequest(strError);
                }
            }
            else
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
        }

        /// <summary>
        /// Checks that the incident values are valid
        /// </summary>
        /// <param name="inc">Incident values</param>
        /// <returns>string</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(atlas.ViewModels.IncidentCreateModel inc)
        {
            // Collects every failing rule into one newline-separated message instead of stopping
            // at the first failure. An empty result means the values are valid.
            string strMsg = string.Empty;
            strMsg += _validatorService.ValidateParent(inc.ParentId, inc.ParentModule);
            // Text fields are trimmed before the empty test, so a value made only of spaces counts
            // as missing.
            if (string.IsNullOrEmpty(inc.Title.Trim()))
            {
                strMsg += "Title is required.\n";
            }
            if (string.IsNullOrEmpty(inc.Category.Trim()))
            {
                strMsg += "Category is required.\n";
            }
            if (string.IsNullOrEmpty(inc.IncidentPOCId.Trim()))
            {
                strMsg += "Incident Point of Contact (POC) is required.\n";
            }
            if (inc.DateDetected == null)
            {
                strMsg += "Date Detected is required.\n";
            }
            if (string.IsNullOrEmpty(inc.DetectionMethod.Trim()))
            {
                strMsg += "Detection method is required.\n";
            }
            if (string.IsNullOrEmpty(inc.Phase.Trim()))
            {
                strMsg += "Phase is required.\n";
            }
            // Phase and DateResolved must agree. "Closed", matched exactly and case-sensitively,
            // requires a DateResolved, and any other phase must have none. For example, Phase
            // "closed" with a DateResolved fails the second rule.
            if (inc.Phase == "Closed")
            {
                if (inc.DateResolved == null)
                {
                    strMsg += "You must enter a date resolved if the phase is Closed.\n";
                }
            }
            else if (inc.DateResolved != null)
            {
                strMsg += "You cannot enter a date resolved unless the phase is Closed.\n";
            }
            // These ordering rules are checked only when a resolved date exists: DateResolved must
            // not precede DateDetected. If a CompromiseDate is also present, DateResolved must not
            // precede it and it must not follow DateDetected. So the compromise-after-detection
            // rule is never checked for incidents without a DateResolved.
            if (inc.DateResolved != null)
            {
                if (inc.DateResolved < inc.DateDetected)
                {
                    strMsg += "THe date resolved cannot be before the date detected.\n";
                }
                if (inc.CompromiseDate != null)
                {
                    if (inc.DateResolved < inc.CompromiseDate)
                    {
                        strMsg += "THe date resolved cannot be before the compromise date.\n";
                    }
                    if (inc.CompromiseDate > inc.DateDetected)
                    {
                        strMsg += "The compromise date cannot be after the date detected.\n";
                    }
                }
            }
            return strMsg;
        }

        /// <summary>
        /// Deletes an incident
        /// </summary>
        /// <remarks>
        /// Sample request: 
        /// 
        ///     DELETE /api/incidents/5
        ///     
        /// </remarks>
        /// <param name="id">The incident ID</param>
        /// <response code="200">Deletes the incident and returns ID passed in if there are no errors. If there is an error, informs user of record not found or not authorized to delete.</response>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser")]
        public async Task<IActionResult> Delete(int id)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Admin status is read up front because it lets an administrator delete records
            // created by someone else.
            bool bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");
            // Tenant-scoped and tracked, so the entity can be removed directly; it is not filtered
            // through FindByUser.
            var i = await _context.Incidents.Where(x => x.Id == id).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (i == null)
            {
                return NotFound();
            }

            // Same IsPublic/CanUpdate gate as Update. Passing it is not enough to delete; the
            // creator-or-administrator test below also applies.
            if (!i.IsPublic)
            {
                bool bAuth = await _rbacService.CanUpdate<Models.incidents>(id, User.Identity.Name);
                if (bAuth == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Incident #" + i.Id.ToString() + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            if (i.CreatedById == strUser || bAdmin)
            {
                // CleanupSubsystems runs with the incident id and module name before the incident
                // row is removed. Its returned count is not part of the response.
                Maintenance m = new Maintenance(_context);
                int subDelete = m.CleanupSubsystems(id, "incidents");
                _context.Remove(i);
                await _context.SaveChangesAsync();
                // Success returns the deleted id with 200.
                return Ok(id);
            }
            else
            {
                return Forbid();
            }
        }

        /// <summary>
        /// Find and return a specific incident
        /// </summary>
        /// <param name="intId">Incident ID</param>
        /// <returns></returns>
        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var i = await db.AsNoTracking().Include(x => x.IncidentPOC).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId).Where(x => x.Id == intId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (i == null)
            {
                return NotFound();
            }
            var result = _mapper.Map<atlas.ViewModels.IncidentViewModel>(i);
            // Only a successful read writes a View audit entry; a 404 records nothing.
            await _historyService.CreateAuditLog("incidents", i.Id, "View");
            return Ok(result);
        }

        /// <summary>
        /// Find and return a specific incident
        /// </summary>
        /// <param name="intId">Incident ID</param>
        /// <returns></returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<atlas.ViewModels.IncidentViewModel> Get(int intId)
        {
            // Internal helper for the Create and Update snapshots. It uses the same RBAC and
            // tenant scoping and includes as Find, but returns null instead of NotFound and writes
            // no audit entry.
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var i = await db.AsNoTracking().Include(x => x.IncidentPOC).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId).Where(x => x.Id == intId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (i == null)
            {
                return null;
            }
            var result = _mapper.Map<atlas.ViewModels.IncidentViewModel>(i);
            return result;
        }

        /// <summary>
        /// Returns list of incident report data based on passed in report name
        /// Expected behavior: 
        /// Return list of incident report data based on passed in report name:
        /// Incidents - The first 25 incidents by date created
        /// Incidents List - The first 25 open incidents created before today
        /// </summary>
        /// <param name="strReport">String value of the report</param>
        /// <returns>IEnumerable</returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("report/{strReport}")]
        public async Task<object> Report(string strReport)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Starts from the visible, tenant-scoped incidents, with the POC loaded for the name
            // column.
            var iList = db.AsNoTracking().Include(x => x.IncidentPOC).Where(t => t.TenantsId == tenantId).AsQueryable();
            
            // Report names are matched exactly. "Incidents List" keeps incidents that are not
            // Closed and were created before local midnight today, oldest first, at most 25.
            if (strReport == "Incidents List") 
            {
                iList = iList.Where(t => t.Phase != "Closed" && t.DateCreated < DateTime.Today).OrderBy(t => t.DateCreated).Take(25);
            }
            else if (strReport == "Incidents")
            {
                // Any report name other than the two handled here leaves the query unordered and
                // unlimited, so every visible incident in the tenant is returned.
                iList = iList.OrderBy(t => t.DateCreated).Take(25);
            }
            // The POC is flattened to "LastName, FirstName".
            var c = await iList.Select(x =>new
            {
                x.Id, x.Title, IncidentPOC = x.IncidentPOC.LastName + ", " + x.IncidentPOC.FirstName,
                x.Category,x.DateDetected, x.Phase
            }).ToListAsync();
            return c;
        }

        /// <summary>
        /// Gets the count of incidents by month and year of the passed in date field
        /// </summary>
        /// <returns>IEnumerable (Object)</returns>
        /// <response code="200">Returns a count, month and incident year numbers</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("schedule/{year}/{dvar}")]
        public async Task<object> Schedule(int year, string dvar)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // dvar chooses which date column is bucketed; each of the five recognised names has
            // its own branch. Any other value falls back to DateCreated, the same as
            // "DateCreated".
            if (dvar == "DateDetected")
            {
                var iList = db.AsNoTracking().Where(inc => inc.TenantsId == tenantId && inc.DateDetected.Value.Year == year).AsQueryable();
                // Groups the year's rows by month and formats each key as month/year without zero
                // padding; for example, month 3 gives "3/" followed by the year. No ordering is
                // applied. The grouped query is returned without being materialized, so it runs
                // when the response enumerates it.
                var i = iList
                    .GroupBy(inc => new
                    {
                        month = inc.DateDetected.Value.Month,
                        year = inc.DateDetected.Value.Year
                    })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return i;
            }
            else if(dvar == "CompromiseDate")
            {
                var iList = db.AsNoTracking().Where(inc => inc.TenantsId == tenantId && inc.CompromiseDate.Value.Year == year).AsQueryable();
                var i = iList
                    .GroupBy(inc => new
                    {
                        month = inc.CompromiseDate.Value.Month,
                        year = inc.CompromiseDate.Value.Year
                    })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return i;
            }
            else if(dvar == "DateCreated")
            {
                var iList = db.AsNoTracking().Where(inc => inc.TenantsId == tenantId && inc.DateCreated.Value.Year == year).AsQueryable();
                var i = iList
                    .GroupBy(inc => new
                    {
                        month = inc.DateCreated.Value.Month,
                        year = inc.DateCreated.Value.Year
                    })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return i;
            }
            else if(dvar == "DateLastUpdated")
            {
                var iList = db.AsNoTracking().Where(inc => inc.TenantsId == tenantId && inc.DateLastUpdated.Value.Year == year).AsQueryable();
                var i = iList
                    .GroupBy(inc => new
                    {
                        month = inc.DateLastUpdated.Value.Month,
                        year = inc.DateLastUpdated.Value.Year
                    })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return i;
            }
            else if (dvar == "DateResolved")
            {
                var iList = db.AsNoTracking().Where(inc => inc.TenantsId == tenantId && inc.DateResolved.Value.Year == year).AsQueryable();
                var i = iList
                    .GroupBy(inc => new
                    {
                        month = inc.DateResolved.Value.Month,
                        year = inc.DateResolved.Value.Year
                    })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return i;
            }
            else
            {
                var iList = db.AsNoTracking().Where(inc => inc.TenantsId == tenantId && inc.DateCreated.Value.Year == year).AsQueryable();
                var i = iList
                    .GroupBy(inc => new
                    {
                        month = inc.DateCreated.Value.Month,
                        year = inc.DateCreated.Value.Year
                    })
                    .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return i;
            }

        }

        /// <summary>
        /// Gets the count of detected and resolved incidents for each month of the year
        /// </summary>
        /// <returns>IEnumerable (Object)</returns>
        /// <response code="200">Returns the month with its resolved and detected incident counts</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("graphDueDate/{year}")]
        public async Task<object> GraphDueDate(int year)
        {
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Detected counts are grouped by the month of DateDetected and materialized with
            // ToList. Each key becomes a "MMM yyyy" label so it can be matched to the month labels
            // built below.
            var detected = db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateDetected.Value.Year == year)
                .GroupBy(t => new
                {
                    month = t.DateDetected.Value.Month,
                    year = t.DateDetected.Value.Year
                })
                .Select(d => new { dt = $"{new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}", count = d.Count() }).ToList();
            // Resolved counts use DateResolved in the same way. An incident detected in one month
            // and resolved in another therefore adds to both months.
            var resolved = db.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateResolved.Value.Year == year)
                .GroupBy(t => new
                {
                    month = t.DateResolved.Value.Month,
                    year = t.DateResolved.Value.Year
                })
                .Select(d => new { dt = $"{new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0):MMM yyyy}", count = d.Count() }).ToList();

            var t = new List<object>();
            // Steps from January 1 of the year, one month at a time, while not past December 31.
            // This produces exactly twelve entries, so months without incidents still appear with
            // zero counts.
            for (DateTime start = new DateTime(year, 1, 1), end = new DateTime(year, 12, 31, 23, 59, 59); start <= end; start = start.AddMonths(1))
            {
                // The labels on both sides are built with the same format and culture, which is
                // what lets the string comparison below match them.
                string dt = $"{new DateTime(start.Year, start.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int detectedCount = 0;
                int resolvedCount = 0;
                // Each label matches at most one group, because groups are keyed by month within
                // the year. MinBy returns that group, or null when there is no match, in which
                // case the count stays 0.
                var opened = detected.Where(x => x.dt == dt).MinBy(x => x.dt);
                if (opened != null)
                {
                    detectedCount = opened.count;
                }
                var closed = resolved.Where(x => x.dt == dt).MinBy(x => x.dt);
                if (closed != null)
                {
                    resolvedCount = closed.count;
                }
                t.Add(new
                {
                    dt,
                    Resolved = resolvedCount,
                    Detected = detectedCount
                });
            }
            return t;
        }

        /// <summary>
        /// Gets the incident counts grouped by the passed in field
        /// </summary>
        /// <returns>IEnumerable (Object)</returns>
        /// <response code="200">Returns the group names and counts</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            // Validated for the same reason as Graph.
            if (!IsIncidentPropertyPath(strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Covers all visible incidents in the tenant, with no date or parent filter; only the
            // POC is included.
            var iList = db.Include(x => x.IncidentPOC).Where(t => t.TenantsId == tenantId).AsNoTracking().AsQueryable();
            // Returns the first ten groups by Name, as in Graph.
            var group = await iList
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
            return group;
        }

        /// <summary>
        /// Gets the counts of a parent's incidents grouped by the passed in field
        /// </summary>
        /// <returns>IEnumerable (Object)</returns>
        /// <response code="200">Returns the group names and counts</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, IncidentUser, ReadOnly")]
        [Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        public async Task<object> DashboardByParent(string strGroupBy, int intId, string strModule)
        {
            if (!IsIncidentPropertyPath(strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var db = _rbacService.FindByUser<atlas.Models.incidents>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Same grouping as Dashboard, limited to incidents attached to the given parent id and
            // the exact module name.
            var iList = db.Include(x => x.IncidentPOC).Include(x => x.Facility).Include(x => x.Org).Where(t => t.TenantsId == tenantId && t.ParentId == intId && t.ParentModule == strModule).AsNoTracking().AsQueryable();
            var group = await iList
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
            return group;
        }
    }
}
