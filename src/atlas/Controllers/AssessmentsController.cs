/*
 * Serves assessment records as JSON over HTTP under /api/assessments. Most actions pass the
 * caller's user name from User.Identity, plus route or body values, to the assessment service and
 * return its result. Depending on the action, a null result becomes a 404 or an empty list, and an
 * exception becomes a 400 or a 500. AssessmentFirstAndLast and AssessmentTimeline build their own
 * EF Core queries on per-user queryables from the RBAC service, and GetCount goes straight to the
 * data repository. Every action but GetMyAssessmentsDueSoon names its roles, and the create,
 * update, delete and batch actions leave out ReadOnly.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using AutoMapper;
using LinqKit;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.Extensions.Logging;

using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.ViewModels;
using IAssessmentService = Atlas.Application.Interfaces.IAssessmentService;
using AssessmentCreateModel = Atlas.Application.Models.AssessmentCreateModel;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires a signed-in caller for every action, and each action's
    /// Roles list then narrows access. The Route template prefixes every relative template below,
    /// so findWithDetails/{intID} becomes /api/assessments/findWithDetails/{intID}, while templates
    /// that begin with a slash replace the prefix. There is no ApiController attribute, so a failed
    /// model binding does not stop an action by itself. Only the actions that check ModelState
    /// react to it.
    /// </summary>
    [Authorize]
    [Route("/api/assessments")]
    [Produces("application/json")]
    public class AssessmentsController : Controller
    {
        /// <summary>
        /// Used only by GetCount, which passes it no user name.
        /// </summary>
        private readonly IAtlasDataRepository _atlasDataRepository;
        /// <summary>
        /// Maps entities to AssessmentViewModel in AssessmentFirstAndLast and maps the
        /// batch-created results in BatchCreate.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Turns the caller's user name into a tenant id (AssessmentTimeline and the upload action)
        /// and into a user id (the upload action).
        /// </summary>
        private readonly IUserService _userService;
        /// <summary>
        /// Does the work for most actions and is usually given the caller's name together with the
        /// route values.
        /// </summary>
        private readonly IAssessmentService _assessmentService;
        /// <summary>
        /// Used only by ProcessLineage.
        /// </summary>
        private readonly ILineageService _lineageService;
        private readonly ILogger<AssessmentsController> _logger;
        /// <summary>
        /// FindByUser&lt;T&gt; takes the caller's name and returns a queryable of T.
        /// AssessmentFirstAndLast and AssessmentTimeline add Where, Include and ordering to it
        /// before running it.
        /// </summary>
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;

        /// <summary>
        /// Every dependency arrives through constructor injection and is kept as-is for the
        /// request. The constructor does no other setup.
        /// </summary>
        public AssessmentsController(
            IAtlasDataRepository atlasDataRepository,
            IMapper mapper,
            IUserService userService,
            IValidatorService validatorService,
            IAssessmentService assessmentService,
            ILineageService lineageService,
            ILogger<AssessmentsController> logger,
            IRbacService rbacService)
        {
            _atlasDataRepository = atlasDataRepository;
            _mapper = mapper;
            _userService = userService;
            _assessmentService = assessmentService;
            _lineageService = lineageService;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
        }

        #region #api methods

        /// <summary>
        /// Passes the caller's name and the strUserId route value as separate arguments, along with
        /// intDays, and returns the service's object as-is.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/userOpenItemsDays/{strUserId}/{intDays}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> UserOpenItemsDays(string strUserId, int intDays, CancellationToken cancellationToken)
        {
            var result = await _assessmentService
                .UserOpenItemsDays(User.Identity?.Name, strUserId, intDays, cancellationToken);
            return result;
        }

        [HttpGet]
        [Route("/api/assessments/getAllByParent/{intParentID}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<ActionResult<List<atlas.ViewModels.AssessmentViewModel>>> GetAllByParent(int intParentID,
            string strModule, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService
                .GetAllByParent(User.Identity?.Name, intParentID, strModule, cancellationToken);
            // A null from the service becomes a 200 with an empty JSON array, so callers get []
            // rather than an empty body.
            if (rows is null)
            {
                return Ok(new List<atlas.ViewModels.AssessmentViewModel>());
            }

            return Ok(rows);
        }

        /// <summary>
        /// Unlike GetAllByParent, this action passes no caller name to the service. Only the parent
        /// id and module select the data.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/complianceTrendByParent/{intParentID}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IActionResult> ComplianceTrendByParent(int intParentID,
            string strModule, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid) { return null; }

            // Any service exception is logged with its stack, and its message is returned as the
            // 400 body.
            try
            {
                var data = await _assessmentService
                    .ComplianceTrendByParent(intParentID, strModule, cancellationToken);
                return Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in AssessmentsController.ComplianceTrendByParent");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// No token is bound here, so the service gets default and is not cancelled when the client
        /// disconnects.
        /// </summary>
        [HttpGet]
        [Route("findWithDetails/{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IActionResult> FindWithDetails(int intID)
        {
            var f = await _assessmentService.FindWithDetails(intID, default);
            // A null result gives a 404 rather than an empty 200.
            if (f is null) { return NotFound(); }

            return Ok(f);
        }

        /// <summary>
        /// Returns the service's view model directly. If it is null, ASP.NET Core's default output
        /// formatting sends 204 No Content instead of 404.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/getExistingLightningByParent/{intParentID}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<atlas.ViewModels.AssessmentViewModel> GetExistingLightningByParent(int intParentID,
            string strModule, CancellationToken cancellationToken)
        {
            var result = await _assessmentService
                .GetExistingLightningByParent(User.Identity?.Name, intParentID, strModule, cancellationToken);
            return result;
        }

        /// <summary>
        /// Takes the same arguments as GetAllByParent but returns the service's sequence unchanged,
        /// without that action's null-to-empty-list step.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/getAllByGrandParent/{intParentID}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> GetAllByGrandParent(int intParentID,
            string strModule, CancellationToken cancellationToken)
        {
            var @bool = await _assessmentService
                .GetAllByGrandParent(User.Identity?.Name, intParentID, strModule, cancellationToken);
            return @bool;
        }

        /// <summary>
        /// Only the master id is forwarded, so no caller name reaches the service here.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/getAllByMaster/{intMaster}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> GetAllByMaster(int intMaster,
            CancellationToken cancellationToken)
        {
            var @bool = await _assessmentService.GetAllByMaster(intMaster, cancellationToken);
            return @bool;
        }

        /// <summary>
        /// Counts through the data repository rather than the assessment service, and passes only
        /// the token.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/getCount")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<int> GetCount(CancellationToken cancellationToken)
        {
            var intCount = await _atlasDataRepository.CountAsync<Models.assessments>(cancellationToken);
            return intCount;
        }

        /// <summary>
        /// Both dates, repeatUntil and the frequency are bound from path segments, and the user ids
        /// come from the JSON body as a string array. Invalid binding returns 400 with ModelState.
        /// This action returns the service's whole list, whereas BatchRecurring takes the same
        /// inputs and returns only a count.
        /// </summary>
        [HttpPost]
        [Route("/api/assessments/batchRecurringPreview" +
               "/{intID}/{dtStart}/{dtEnd}/{repeatUntil}/{intFrequency}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<ActionResult<List<Models.assessments>>> BatchRecurringPreview(
            int intID, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil, int intFrequency,
            [FromBody] string[] strUserIds, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); }

            try
            {
                var list = await _assessmentService.BatchRecurringPreview(intID, dtStart, dtEnd, repeatUntil,
                    intFrequency, strUserIds, cancellationToken);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in AssessmentsController.BatchRecurringPreview");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Takes the same inputs as BatchRecurringPreview, with the int strFrequency in the place
        /// of intFrequency. There is no try/catch, so a service exception goes to the ASP.NET Core
        /// pipeline instead of becoming a 400.
        /// </summary>
        [HttpPost]
        [Route("/api/assessments/batchRecurring/{intID}/{dtStart}/{dtEnd}/{repeatUntil}/{strFrequency}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> BatchRecurring(int intID, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil,
            int strFrequency, [FromBody] string[] strUserIds, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);
            var results = await _assessmentService.BatchRecurring(intID, dtStart, dtEnd, repeatUntil, strFrequency,
                strUserIds, cancellationToken);
            // Only the number of items the service returned is sent to the client.
            return Ok(results.Count);
        }


        /// <summary>
        /// A GET that returns the service's bool, which is written as JSON true or false.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/processLineage/{intAssessmentID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<bool> ProcessLineage(int intAssessmentID, CancellationToken cancellationToken)
        {
            var processLineage = await _lineageService
                .AssessmentLookup(intAssessmentID, User.Identity?.Name, cancellationToken);
            return processLineage;
        }

        /// <summary>
        /// Answers, for one parent record and module, with two mapped view models: the most
        /// recently completed assessment and the open one due soonest.
        /// </summary>
        [HttpGet]
        [Route("assessmentFirstAndLast/{intId}/{strModule}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> AssessmentFirstAndLast(int intId, string strModule,
            CancellationToken cancellationToken)
        {
            // Both queries below build on this one per-user queryable. Each FirstOrDefaultAsync
            // runs its own database query, one after the other.
            var db = _rbacService.FindByUser<Models.assessments>(User.Identity?.Name, cancellationToken);
            // Ordering by ActualFinish descending makes the first row the latest finish. Include
            // loads LeadAssessor so the mapper can fill it. With no completed rows the result is
            // null.
            var first = await db
                .Where(x => x.Status == "Complete" && x.ParentId == intId && x.ParentModule == strModule)
                .Include(x => x.LeadAssessor)
                .OrderByDescending(x => x.ActualFinish)
                .FirstOrDefaultAsync(cancellationToken);
            // Open here means any Status other than Complete or Cancelled. Ascending PlannedFinish
            // picks the earliest-planned row, e.g. between open rows planned for day 10 and day 5
            // of a month, the day-5 row wins.
            var dueSoon = await db
                .Where(x => x.Status != "Complete" && x.Status != "Cancelled" &&
                            x.ParentId == intId && x.ParentModule == strModule)
                .Include(x => x.LeadAssessor)
                .OrderBy(x => x.PlannedFinish)
                .FirstOrDefaultAsync(cancellationToken);
            // lastCompleted and nextAssessment are the JSON keys clients read.
            var obj = new
            {
                lastCompleted = _mapper.Map<atlas.ViewModels.AssessmentViewModel>(first),
                nextAssessment = _mapper.Map<atlas.ViewModels.AssessmentViewModel>(dueSoon)
            };
            return obj;
        }

        /// <summary>
        /// Counts completed assessments per month of ActualFinish for one parent record and its
        /// child items. strType chooses whether the children are controls or requirements.
        /// </summary>
        [HttpGet]
        [Route("assessmentTimeline/{intId}/{strModule}/{strType}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> AssessmentTimeline(int intId, string strModule, string strType,
            CancellationToken cancellationToken)
        {
            if (strType == "controls")
            {
                // Step one loads only the Ids of the controlImplementation rows under this parent
                // in the caller's tenant. The anonymous projection keeps the SELECT to one column,
                // and the second Select flattens it to an in-memory List<int>.
                var db = _rbacService.FindByUser<Models.controlImplementation>(User.Identity?.Name, default);
                var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
                var scList = (await db
                        .Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule)
                        .Select(x => new { x.Id })
                        .ToListAsync(cancellationToken))
                    .Select(x => x.Id)
                    .ToList();
                // In the query below, a completed assessment in the tenant counts if it sits on
                // one of those child controls (ParentModule "controls") or directly on the parent.
                // E.g. for controls 7 and 9 it counts assessments on control 7, control 9 and the
                // parent, but not on a requirement numbered 7. Groups are keyed by the month and
                // year of ActualFinish and produce a Date string "{month}/{year}" with no zero
                // padding, plus a count. There is no OrderBy, so the groups come in database
                // order.
                var dbAssessments = _rbacService.FindByUser<Models.assessments>(User.Identity?.Name, default);

                // Get the groups
                var groups = await dbAssessments
                    .Where(x => x.TenantsId == tenantId &&
                                x.Status == "Complete" &&
                                ((scList.Contains(x.ParentId) &&
                                  x.ParentModule == "controls")
                                 ||
                                 (x.ParentId == intId &&
                                  x.ParentModule == strModule)))
                    .GroupBy(x => new { x.ActualFinish.Value.Month, x.ActualFinish.Value.Year })
                    .Select(group => new
                    {
                        Date = $"{group.Key.Month}/{group.Key.Year}",
                        Count = group.Count()
                    })
                    .ToListAsync(cancellationToken);

                return groups;
            }

            if (strType == "requirements")
            {
                // Mirrors the controls branch, with Requirement rows as the children and
                // "requirements" as their ParentModule.
                var db = _rbacService.FindByUser<Models.Requirement>(User.Identity?.Name, cancellationToken);
                var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, cancellationToken);
                var scList = (await db
                        .Where(x => x.TenantsId == tenantId && x.ParentId == intId &&
                                    x.ParentModule == strModule)
                        .Select(x => new { x.Id })
                        .ToListAsync(cancellationToken))
                    .Select(x => x.Id)
                    .ToList();
                var dbAssessments = _rbacService.FindByUser<Models.assessments>(User.Identity?.Name, cancellationToken);

                // Get the groups
                var groups = await dbAssessments
                    .Where(x => x.TenantsId == tenantId &&
                                x.Status == "Complete" &&
                                ((scList.Contains(x.ParentId) &&
                                  x.ParentModule == "requirements")
                                 ||
                                 (x.ParentId == intId &&
                                  x.ParentModule == strModule)))
                    .GroupBy(x => new { x.ActualFinish.Value.Month, x.ActualFinish.Value.Year })
                    .Select(group => new
                    {
                        Date = $"{group.Key.Month}/{group.Key.Year}",
                        Count = group.Count()
                    })
                    .ToListAsync(cancellationToken);

                return groups;
            }

            // Any other strType ends here. With default formatting, a null object result is sent
            // as 204 No Content.
            return null;
        }

        /// <summary>
        /// The route values dtDate, fId, orgId and userId are bound by name and passed on in that
        /// order, after the caller's name.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/calendarAssessments/{dtDate}/{fId}/{orgId}/{userId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> Calendar(DateTime dtDate,
            int fId, int orgId, string userId, CancellationToken cancellationToken)
        {
            var data = await _assessmentService
                .Calendar(User.Identity?.Name, dtDate, fId, orgId, userId, cancellationToken);
            return data;
        }

        /// <summary>
        /// Takes its SearchModel from the JSON body and returns whatever the service builds.
        /// </summary>
        [HttpPost]
        [Route("graph")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> Graph([FromBody] Atlas.ResponseModels.SearchModel s, CancellationToken cancellationToken)
        {
            var rData = await _assessmentService.Graph(User.Identity?.Name, s, cancellationToken);
            return rData;
        }

        [HttpGet]
        [Route("graphByDate/{strGroupBy}/{year}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken)
        {
            var rData = await _assessmentService.GraphByDate(User.Identity?.Name, strGroupBy, year, cancellationToken);
            return rData;
        }

        /// <summary>
        /// Not async: it returns the service's IQueryable unexecuted. The query runs while MVC
        /// serialises the response after the action returns, so errors from it surface there rather
        /// than in this method.
        /// </summary>
        [HttpGet]
        [Route("schedule/{year}/{strField}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public IQueryable<object> Schedule(int year, string strField, CancellationToken cancellationToken)
        {
            var rows = _assessmentService.Schedule(User.Identity?.Name, year, strField, cancellationToken);
            return rows;
        }

        /// <summary>
        /// The four GetByDateRange actions all bind dtStart and dtEnd from the path and pass them
        /// on with the caller's name. Only GetByDateRangeOpen turns a null result into 404.
        /// </summary>
        [HttpGet]
        [Route("GetByDateRangeAll/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GetByDateRangeAll(DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.GetByDateRangeAll(User.Identity?.Name, dtStart, dtEnd, cancellationToken);
            return rows;
        }

        [HttpGet]
        [Route("getByDateRangeOpen/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GetByDateRangeOpen(DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.GetByDateRangeOpen(User.Identity?.Name, dtStart, dtEnd, cancellationToken);
            if (rows is null) { return NotFound(); }

            return Ok(rows);
        }

        [HttpGet]
        [Route("getByDateRangeClosed/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GetByDateRangeClosed(DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.GetByDateRangeClosed(User.Identity?.Name, dtStart, dtEnd, cancellationToken);
            return rows;
        }

        /// <summary>
        /// dateField is passed to the service unchecked, along with the range.
        /// </summary>
        [HttpGet]
        [Route("getByDateRangeAndDateField/{dateField}/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GetByDateRangeAndDateField(string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.GetByDateRangeAndDateField(User.Identity?.Name, dateField, dtStart, dtEnd, cancellationToken);
            return rows;
        }

        /// <summary>
        /// This action and the two below share the dateField, dtStart and dtEnd inputs and differ
        /// only in which service method they call.
        /// </summary>
        [HttpGet]
        [Route("graphByOwnerThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GraphByOwnerThenStatus(string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rData = await _assessmentService
                .GraphByOwnerThenStatus(User.Identity?.Name, dateField, dtStart, dtEnd, cancellationToken);
            return rData;
        }

        [HttpGet]
        [Route("graphByTypeThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GraphByTypeThenStatus(string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rData = await _assessmentService
                .GraphByTypeThenStatus(User.Identity?.Name, dateField, dtStart, dtEnd, cancellationToken);
            return rData;
        }

        [HttpGet]
        [Route("groupByOwnerThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GroupByOwnerThenStatus(string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService
                .GroupByOwnerThenStatus(User.Identity?.Name, dateField, dtStart, dtEnd, cancellationToken);
            return rows;
        }

        /// <summary>
        /// year is forwarded as-is, and no range or filter comes from the client.
        /// </summary>
        [HttpGet]
        [Route("mainDashboardChart/{year}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> MainDashboardChart(int year, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.MainDashboardChart(User.Identity?.Name, year, cancellationToken);
            return rows;
        }

        [HttpGet]
        [Route("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> MainDashboard(int intYear, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.MainDashboard(User.Identity?.Name, intYear, cancellationToken);
            return rows;
        }

        /// <summary>
        /// MainDashboardOverdue and MainDashboardUpcoming take no input beyond the caller's name.
        /// </summary>
        [HttpGet]
        [Route("mainDashboardOverdue")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> MainDashboardOverdue(CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.MainDashboardOverdue(User.Identity?.Name, cancellationToken);
            return rows;
        }

        [HttpGet]
        [Route("mainDashboardUpcoming")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> MainDashboardUpcoming(CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.MainDashboardUpcoming(User.Identity?.Name, cancellationToken);
            return rows;
        }

        /// <summary>
        /// year is an int path segment. If it fails to parse, the action still runs with year 0,
        /// because this controller does not check ModelState here.
        /// </summary>
        [HttpGet]
        [Route("graphDueDate/{year}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GraphDueDate(int year, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.GraphDueDate(User.Identity?.Name, year, cancellationToken);
            return rows;
        }

        [HttpGet]
        [Route("graphDueDateByStatus/{year}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> GraphDueDateByStatus(int year, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService.GraphDueDateByStatus(User.Identity?.Name, year, cancellationToken);
            return rows;
        }

        /// <summary>
        /// strReport is passed to the service without any check, and the service's object is
        /// returned as-is.
        /// </summary>
        [HttpGet]
        [Route("report/{strReport}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<object> Report(string strReport, CancellationToken cancellationToken)
        {
            var rData = await _assessmentService.Report(User.Identity?.Name, strReport, cancellationToken);
            return rData;
        }

        /// <summary>
        /// The argument order differs from most calls here: the field name and value come first and
        /// the caller's name third.
        /// </summary>
        [HttpGet]
        [Route("/api/assessments/queryByCustomField/{strFieldName}/{strValue}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IEnumerable<atlas.ViewModels.AssessmentViewModel>> QueryByCustomField(string strFieldName, 
            string strValue, CancellationToken cancellationToken)
        {
            var rows = await _assessmentService
                .QueryByCustomField(strFieldName, strValue, User.Identity?.Name, cancellationToken);
            return rows;
        }

        /// <summary>
        /// Performs a filter operation on the assessments in the database using the specified search model.
        /// </summary>
        /// <param name="s">The search model used to filter the assessments.</param>
        /// <returns>ListView containing the filtered rows.</returns>
        [HttpPost]
        [Route("filterAssessments")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<ListView<object>> Filter([FromBody] Atlas.ResponseModels.SearchModel s)
        {
            // No token is bound, so default is passed and the filter is not cancelled when the
            // client leaves.
            var compiled = await _assessmentService.Filter(User.Identity?.Name, s, default);
            return compiled;
        }

        /// <summary>
        /// Asynchronously creates a new assessment from the provided model.
        /// </summary>
        /// <param name="assessmentToCreate">The assessment to create.</param>
        /// <returns>An IActionResult representing the result of the create operation.</returns>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Create([FromBody] AssessmentCreateModel assessmentToCreate)
        {
            // A binding failure returns 400 with ModelState before any validation runs.
            if (!ModelState.IsValid) { return BadRequest(ModelState); }

            // ValidateAssessment returns text. Only string.Empty counts as valid, and any other
            // value, null included, falls through to a 400 that carries it.
            var result = _assessmentService.ValidateAssessment(assessmentToCreate);
            if (result == string.Empty)
            {
                try
                {
                    var results = await _assessmentService.Create(assessmentToCreate, default);
                    return Ok(results);
                }
                catch (Exception ex)
                {
                    // Only the stack trace string is logged, and the client gets a fixed 500 text
                    // with no exception detail.
                    _logger.LogError(ex.StackTrace);
                    return StatusCode(500, "Internal server error, please check logs.");
                }
            }

            return BadRequest(result);
        }

        [HttpPost]
        [Route("/api/assessments/batchCreate")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<ActionResult<atlas.ViewModels.AssessmentViewModel[]>> BatchCreate([FromBody] AssessmentCreateModel[] newAssessments)
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); }
            try
            {
                // The service's results are mapped to an AssessmentViewModel array before they are
                // returned.
                var results = await _assessmentService.BatchCreate(newAssessments, default);
                return Ok(_mapper.Map<atlas.ViewModels.AssessmentViewModel[]>(results));
            }
            catch (ValidationException vex)
            {
                // ValidationException here is the DataAnnotations type. Its message gets a prefix,
                // while every other exception is logged and also returns 400, but with the bare
                // message.
                return BadRequest("An assessment failed validation: " + vex.Message);
            }
            catch (Exception e)
            {
                _logger.LogError(e.Message, e);
                return BadRequest(e.Message);
            }
        }

        [HttpPost("/api/assessments/heimdall/{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> HeimdallUpload(int intID, [FromBody] AssessmentCreateModel[] d)
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); }

            // The tenant id and user id are looked up from the caller's name one after the other.
            // They are then handed to the service with the parent intID and the body array, and
            // whatever it returns goes back with 200. There is no try/catch.
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity?.Name, default);
            var userId = await _userService.GetUserIdByUserName(User.Identity?.Name, default);
            var createModelList = await _assessmentService.HeimdallUpload(intID, d, tenantId, userId, default);
            return Ok(createModelList);
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] AssessmentUpdateModel d)
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); }

            var result = _assessmentService.ValidateAssessment(d);
            // Validation runs first, but an Id of zero or less is rejected before its result is
            // read, so a bad Id always gives this fixed message.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (result == string.Empty)
            {
                try
                {
                    var update = await _assessmentService.Update(User.Identity?.Name, d.Id, d, default);
                    // A null from the service is treated as no permission and answered with a
                    // ForbidResult.
                    if (update == null)
                    {
                        return Forbid();
                    }

                    return Ok(update);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex.StackTrace);
                    return StatusCode(500, "Internal server error, please check logs.");
                }
            }

            return BadRequest(result);
        }

        /// <summary>
        /// Deletes an object with the specified ID asynchronously.
        /// </summary>
        /// <param name="id">The ID of the object to delete.</param>
        /// <returns>An ActionResult indicating the outcome of the delete operation.</returns>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<ActionResult<int>> Delete(int id)
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); }

            try
            {
                // true means the record was deleted, and the id is echoed back. false gives 404.
                var delete = await _assessmentService.Delete(id, default);
                if (delete) { return Ok(id); }

                return NotFound();
            }
            catch (UnauthorizedAccessException)
            {
                // The UnauthorizedAccessException clause must stay ahead of the general catch,
                // which C# requires for the more specific type. It answers 401 with the id in the
                // text.
                return Unauthorized("User is not authorized to delete this Assessment record: " + id);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.StackTrace);
                return StatusCode(500, "Internal server error, please check logs.");
            }
        }

        [HttpGet("{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IActionResult> Find(int intID)
        {
            // Same null-to-404 rule as FindWithDetails, also with the default token.
            var result = await _assessmentService.Find(intID, default);
            if (result is null) { return NotFound(); }

            return Ok(result);
        }

        [HttpGet("findByOtherIdentifier/{strID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IActionResult> FindByOtherIdentifier(string strID)
        {
            // This lookup and OtherIdentifierStartsWith pass only the strID path value to the
            // service, with no caller name or token. A null list gives 404.
            var list = await _assessmentService.FindByOtherIdentifier(strID);
            if (list is null) { return NotFound(); }

            return Ok(list);
        }

        [HttpGet("otherIdentifierStartsWith/{strID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<IActionResult> OtherIdentifierStartsWith(string strID)
        {
            var list = await _assessmentService.OtherIdentifierStartsWith(strID);
            if (list is null) { return NotFound(); }

            return Ok(list);
        }

        [HttpGet("getCompletedOnSchedule/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        public async Task<int> CompletedOnSchedule(int intYear, CancellationToken cancellationToken)
        {
            // Returns a bare int, sent as a JSON number.
            var rows = await _assessmentService.CompletedOnSchedule(User.Identity?.Name, intYear, cancellationToken);
            return rows;
        }

        /// <summary>
        /// Only the class-level Authorize guards this action, so any signed-in user reaches it.
        /// intDays, intPage and intPageSize go to the service unchecked, with no caller name or
        /// token.
        /// </summary>
        [HttpGet]
        [Route("getMyAssessmentsDueSoon/{intDays}/{intPage}/{intPageSize}")]
        public async Task<ActionResult<ListView<object>>> GetMyAssessmentsDueSoon(int intDays, int intPage,
            int intPageSize)
        {
            try
            {
                // Any exception is logged with its stack, and its message is returned as a 400.
                var wObj = await _assessmentService.GetMyAssessmentsDueSoon(intDays, intPage, intPageSize);
                return Ok(wObj);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in AssessmentsController.GetMyAssessmentsDueSoon");
                return BadRequest(e.Message);
            }
        }

        #endregion
    }
}
