/*
 * Reads assessment records for the caller, creates recurring copies of an assessment, and builds
 * month calendars and grouped counts. Every read starts from the row set that
 * `_rbacService.FindByUser` returns for the HTTP context's user name. It then narrows that set to
 * the tenant looked up from the `strUserName` argument, so the two names don't have to match.
 * Reads load without change tracking and map to view models; most list reads return null rather
 * than an empty list when nothing matches. `BatchRecurring` writes through `_atlasDbContext`
 * directly, saving each copy before its audit entry and time-travel link are made.
 */
using AutoMapper;
using HotChocolate.Subscriptions;
using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Data;
using System.Linq.Dynamic.Core;
using System.Reflection;
using MediatR;
using Atlas.ServiceContracts;
using Atlas.Application.Entities;

namespace atlas.Services
{
	public partial class AssessmentService : IAssessmentService
	{
		/// <summary>
		/// Used by `BatchRecurring` only, both to load the source assessment and to insert the
		/// copies; the read methods go through the RBAC query instead.
		/// </summary>
		private readonly ATLASDbContext _atlasDbContext;
		private readonly IMapper _mapper;
        private readonly ITimeTravelService _timeTravelService;
        private readonly IRbacService _rbacService;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ILogger<AssessmentService> _logger;
        private readonly IUserService _userService;
        private readonly ILineageService _lineageService;
        private readonly IHistoryService _historyService;
        private readonly RequestContext _requestContext;

        public AssessmentService(ATLASDbContext atlasDbContext, IMapper mapper, ILogger<AssessmentService> logger, ILineageService lineageService,
            IUserService userService, ITimeTravelService timeTravelService, IRbacService rbacService, IHistoryService historyService, IHttpContextAccessor httpContextAccessor, RequestContext requestContext)
		{
            _atlasDbContext = atlasDbContext;
			_mapper = mapper;
            _timeTravelService = timeTravelService;
            _rbacService = rbacService;
            _httpContextAccessor = httpContextAccessor;
            _userService = userService;
            _logger = logger;
            _lineageService = lineageService;
            _historyService = historyService;
            _requestContext = requestContext;
		}

        public async Task<IEnumerable<AssessmentViewModel>> GetAllByParent(string strUserName, int intParentId, string strModule, CancellationToken cancellationToken)
        {
            // The row set already limited by the RBAC service for the signed-in identity; when
            // there is no HTTP context the user name passed in is null.
            var db = _rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // Tenant comes from the `strUserName` argument, not from the HTTP identity used just
            // above.
            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // No-tracking read; the includes load the people, facility and org that the mapper
            // turns into view model fields.
            var assessment = db.AsNoTracking()
                                .Include(x => x.LeadAssessor)
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy)
                                .Include(x => x.Facility)
                                .Include(x => x.Org)
                                .Where(x => x.TenantsId == tenantId)
                                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule);

            List<atlas.Models.assessments> assessments = await assessment.OrderBy(s => s.Title)
                                                                        .ToListAsync(cancellationToken);
            // An empty match gives null, not an empty list, so callers must test for null before
            // enumerating.
            if (assessments.Count > 0)
            {
                return _mapper.Map<List<AssessmentViewModel>>(assessments);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Finds an open (Draft or In Progress) Lightning Assessment under the given parent.
        /// Without an `OrderBy`, which row comes back when several qualify depends on the database.
        /// </summary>
        public async Task<AssessmentViewModel> GetExistingLightningByParent(string strUserName, int intParentId, string strModule, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            var assessment = await db.AsNoTracking()
                                .Include(x => x.LeadAssessor)
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy)
                                .Include(x => x.Facility)
                                .Include(x => x.Org)
                                .Where(x => x.TenantsId == tenantId)
                                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule && (t.Status == "Draft" || t.Status == "In Progress") && t.AssessmentType == "Lightning Assessment")
                                .FirstOrDefaultAsync();

            if (assessment is not null)
            {
                return _mapper.Map<AssessmentViewModel>(assessment);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Unlike `GetAllByParent`, this matches on a module-specific foreign key and does not
        /// include `Facility` or `Org`, so those navigations are not loaded when mapped. Results
        /// sort by planned finish.
        /// </summary>
        public async Task<IEnumerable<AssessmentViewModel>> GetAllByGrandParent(string strUserName, int intParentId, string strModule, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            var assessment = db.AsNoTracking()
                                .Include(x => x.LeadAssessor)
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy)
                                .Where(x => x.TenantsId == tenantId);

            // The parent id must sit in the foreign key column for the module. A module outside
            // this list returns null before any query runs.
            switch (strModule)
            {
                case "components":
                    assessment = assessment.Where(x => x.ComponentId == intParentId);
                    break;
                case "securityplans":
                    assessment = assessment.Where(x => x.SecurityPlanId == intParentId);
                    break;
                case "policies":
                    assessment = assessment.Where(x => x.PolicyId == intParentId);
                    break;
                case "projects":
                    assessment = assessment.Where(x => x.ProjectId == intParentId);
                    break;
                case "supplychain":
                    assessment = assessment.Where(x => x.SupplyChainId == intParentId);
                    break;
                default:
                    return null;
            }

            // Reached only for one of the five known modules; empty results still map to null
            // below.
            List<atlas.Models.assessments> assessments = await assessment.OrderBy(s => s.PlannedFinish)
                                                                        .ToListAsync(cancellationToken);
            if (assessments.Count > 0)
            {
                return _mapper.Map<List<AssessmentViewModel>>(assessments);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Lists every assessment in the tenant with the given `MasterId`, sorted by title, or null
        /// when none exist.
        /// </summary>
        public async Task<IEnumerable<AssessmentViewModel>> GetAllByMaster(int intMaster, string strUserName, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            var assessment = db.AsNoTracking()
                                .Include(x => x.LeadAssessor)
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy)
                                .Include(x => x.Facility)
                                .Include(x => x.Org)
                                .Where(x => x.TenantsId == tenantId)
                                .Where(t => t.MasterId == intMaster).OrderBy(s => s.Title);
            List<atlas.Models.assessments> assessments = await assessment.ToListAsync(cancellationToken);
            if (assessments.Count > 0)
            {
                List<atlas.ViewModels.AssessmentViewModel> assessment_viewmodel = _mapper.Map<List<atlas.ViewModels.AssessmentViewModel>>(assessments);
                return assessment_viewmodel;
            }
            else
            {
                return null;
            }

        }



        /// <summary>
        /// Makes a series of dated copies of assessment `intId` for each user id, each user
        /// becoming lead assessor of their own series. If the source isn't found in `tenantId`,
        /// nothing is written and an empty list returns. The first copy for each user uses
        /// `dtStart` and `dtEnd` as given. Every later copy shifts both dates by the frequency.
        /// Copies are made only while the start is before `repeatUntil`.
        /// </summary>
        public async Task<List<assessments>> BatchRecurring(int intId, DateTime dtStart, DateTime dtEnd, DateTime repeatUntil, int strFrequency, string currentUserId, string[] strUserIds, int tenantId, CancellationToken cancellationToken = default)
        {
            List<assessments> ast = new List<assessments>();

            var old = await _atlasDbContext.Assessments.Where(e => e.Id == intId).Where(e => e.TenantsId == tenantId)
                    .FirstOrDefaultAsync(cancellationToken);

            // Keep track of how many assessments were created
            int newAssessmentCount = 0;

            foreach (string strUser in strUserIds)
            {
                int intCount = 0;
                DateTime startDate = dtStart;
                DateTime endDate = dtEnd;
                // A missing source assessment skips all users, so the loop produces nothing.
                if (old != null)
                {
                    var intDuration = Convert.ToInt32((Convert.ToDateTime(old.PlannedFinish) - Convert.ToDateTime(old.PlannedStart)).TotalDays);

                    // Example with `strFrequency` 7, start on day 1, end on day 3, `repeatUntil`
                    // on day 20: copies start on days 1, 8 and 15. The next start, day 22, fails
                    // the check below and the while condition ends the loop.
                    while (startDate < repeatUntil)
                    {
                        var newRecord = new assessments();
                        // Shifts happen only after the first copy; `intCount` rises only when a
                        // copy is saved.
                        if (intCount > 0)
                        {
                            // strFrequency is a count of days. Below 15 each copy moves by that
                            // many days; from 15 to 364 it moves by whole months; 365 moves one
                            // year; any larger value ends the series for this assessor after the
                            // first copy, and so does one that doesn't move the start forward.
                            DateTime previousStartDate = startDate;
                            if (strFrequency < 15)
                            {
                                startDate = startDate.AddDays(strFrequency);
                                endDate = endDate.AddDays(strFrequency);
                            }
                            else if (strFrequency < 365)
                            {
                                // Integer division: 45 gives 1 month, 90 gives 3, 364 gives 12,
                                // and 15 to 29 give 0, which the start check below turns into a
                                // stop.
                                var months = strFrequency / 30;
                                startDate = startDate.AddMonths(months);
                                endDate = endDate.AddMonths(months);
                            }
                            else if (strFrequency == 365)
                            {
                                startDate = startDate.AddYears(1);
                                endDate = endDate.AddYears(1);
                            }
                            else
                            {
                                break;
                            }

                            if (startDate <= previousStartDate)
                            {
                                break;
                            }

                            // An end date past `repeatUntil` is clamped to it, so the last copy
                            // can be shorter than the others.
                            if (repeatUntil < endDate)
                            {
                                endDate = repeatUntil;
                            }

                        }

                        // Also guards the first pass, so a `dtStart` already at or past
                        // `repeatUntil` produces no copy for that user.
                        if (startDate < repeatUntil)
                        {
                            // Add Assessment
                            newRecord.PlannedStart = startDate;
                            newRecord.PlannedFinish = endDate;
                            newRecord.OriginalPlannedFinish = endDate;
                            // Both timestamps use local server time.
                            newRecord.DateCreated = DateTime.Now;
                            newRecord.CreatedById = currentUserId;
                            newRecord.DateLastUpdated = DateTime.Now;
                            newRecord.LastUpdatedById = currentUserId;
                            newRecord.Title = old.Title;
                            newRecord.OtherIdentifier = "";
                            newRecord.AssessmentType = old.AssessmentType;
                            // Each copy starts unfinished: empty result, no actual finish, score
                            // zero and status Scheduled; only plan and linkage fields come from
                            // the source.
                            newRecord.AssessmentResult = string.Empty;
                            newRecord.ActualFinish = null;
                            newRecord.AssessmentReport = old.AssessmentReport;
                            // Each entry in `strUserIds` gets a full series, so a repeated id gets
                            // the series twice.
                            newRecord.LeadAssessorId = strUser;
                            newRecord.OrgId = old.OrgId;
                            newRecord.FacilityId = old.FacilityId;
                            newRecord.Status = "Scheduled";
                            newRecord.ParentId = old.ParentId;
                            newRecord.ParentModule = old.ParentModule;
                            newRecord.ComplianceScore = 0;
                            // Copied Fields
                            newRecord.Targets = old.Targets;
                            newRecord.AutomationInfo = old.AutomationInfo;
                            newRecord.Metadata = old.Metadata;
                            newRecord.AssessmentPlan = old.AssessmentPlan;
                            newRecord.OSCALSSPId = old.OSCALSSPId;
                            newRecord.OSCALComponentId = old.OSCALComponentId;
                            newRecord.ControlId = old.ControlId;
                            newRecord.RequirementId = old.RequirementId;
                            newRecord.SecurityPlanId = old.SecurityPlanId;
                            newRecord.ProjectId = old.ProjectId;
                            newRecord.SupplyChainId = old.SupplyChainId;
                            newRecord.PolicyId = old.PolicyId;
                            newRecord.ComponentId = old.ComponentId;
                            newRecord.IncidentId = old.IncidentId;
                            // Uses the parameter; the source was already filtered to this tenant,
                            // so the values agree.
                            newRecord.TenantsId = tenantId;
                            // We need to generate a UUID so that the NEXT record inserted doesn't cause the Save to FAIL in the multiple assessment case.
                            if (string.IsNullOrEmpty(newRecord.UUID))
                            {
                                newRecord.UUID = Guid.NewGuid().ToString();
                            }

                            // Saved one at a time so the database assigns `Id` before the audit
                            // log and time-travel link use it. A failure partway leaves earlier
                            // copies saved.
                            _atlasDbContext.Assessments.Add(newRecord);

                            intCount++;
                            await _atlasDbContext.SaveChangesAsync(cancellationToken);
                            var intNewId = newRecord.Id;

                            await _historyService.CreateAuditLog("assessments", newRecord.Id, "Create", cancellationToken);

                            ast.Add(newRecord);

                            // The snapshot is serialized after the save, so it carries the new
                            // `Id` and `UUID`.
                            await _timeTravelService.CreateLinkAsync(currentUserId, intNewId, "assessments", JsonConvert.SerializeObject(newRecord), tenantId, cancellationToken);
                            newAssessmentCount++;
                        }
                    }
                }
            }
            // Holds the saved entities in creation order, user by user.
            return ast;
        }

        /// <summary>
        /// Lists assessments whose planned finish falls in the same month and year as `dtDate`,
        /// sorted by planned finish. Zero for `fId` or `orgId` and the literal string "undefined"
        /// for `userId` each turn their filter off.
        /// </summary>
        public async Task<IEnumerable<AssessmentViewModel>> Calendar(string strUserName, DateTime dtDate, int fId, int orgId, string userId, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            var assessment = db.AsNoTracking()
                                .Include(x => x.LeadAssessor)
                                .Include(x => x.Facility)
                                .Include(x => x.Org)
                                .Where(x => x.TenantsId == tenantId)
                                .Where(t => t.PlannedFinish.Value.Month == dtDate.Month && t.PlannedFinish.Value.Year == dtDate.Year);
            if (fId != 0)
            {
                assessment = assessment.Where(x => x.Facility.Id == fId);
            }
            if (orgId != 0)
            {
                assessment = assessment.Where(x => x.Org.Id == orgId);
            }
            if (userId != "undefined")
            {
                assessment = assessment.Where(x => x.LeadAssessorId == userId);
            }

            // Unlike the other list reads, no match yields an empty list here, not null.
            var assessments = await assessment.OrderBy(s => s.PlannedFinish).ToListAsync(cancellationToken);

            var viewModels = _mapper.Map<List<AssessmentViewModel>>(assessments);

            return viewModels;

        }

        /// <summary>
        /// Applies the shared base query and search filters from `QueryHelper`, groups by the
        /// property path in `s.GroupBy`, and returns dynamic objects with `Name` and `Count`.
        /// </summary>
        public async Task<object> Graph(string strUserName, SearchModel s, CancellationToken cancellationToken)
        {
            var db = _rbacService.FindByUser<atlas.Models.assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            int tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            var q = db.AsNoTracking()
                        .Include(x => x.LeadAssessor)
                        .Include(x => x.Facility)
                        .Include(x => x.Org)
                        .Where(x => x.TenantsId == tenantId);

            q = QueryHelper.AssessmentBaseQuery(q, s);
            q = QueryHelper.FilterQuery(q, s);

            // `GroupBy` is spliced into a Dynamic LINQ expression, so it must first resolve to a
            // real, non-secret property path on the entity.
            if (!IsMemberPath(typeof(atlas.Models.assessments), s.GroupBy))
            {
                throw new ArgumentException("Invalid group by field.", nameof(s));
            }

            // Groups are sorted by key and cut to the first ten by name, not the ten largest
            // counts.
            var list = await q.GroupBy(s.GroupBy)
                            .Select("new(Key AS Name, COUNT() AS Count)")
                            .OrderBy("Name")
                            .Take(10)
                            .ToDynamicListAsync(cancellationToken);

            return list;
        }

        /// <summary>
        /// Walks a dotted path such as "Facility.Id" one segment at a time. Each segment is looked
        /// up as a public instance property of the current type, ignoring case and surrounding
        /// spaces. The walk then moves to that property's type.
        /// </summary>
        private static bool IsMemberPath(Type type, string path)
        {
            // Null, empty or blank paths are rejected before any reflection.
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }
            foreach (var part in path.Split('.'))
            {
                var prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A missing segment, including the empty one after a trailing dot, or a property
                // `QueryHelper.IsSecret` flags, rejects the whole path.
                if (prop == null || QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                type = prop.PropertyType;
            }
            return true;
        }

    }
}
