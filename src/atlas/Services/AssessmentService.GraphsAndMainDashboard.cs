/*
 * Read-only assessment queries for graphs, date-range lists and the main dashboard. Every public
 * method starts from the assessments query that _rbacService.FindByUser returns for the request
 * principal's name, then narrows it to the tenant that _userService resolves from the strUserName
 * argument, so two user names from different sources shape each result. After that the paths
 * differ: GraphByDate aggregates in the database through Dynamic LINQ, the date-range lists return
 * AutoMapper view models, the owner/type graphs load rows and group them in memory, and Schedule
 * returns a query that has not yet run.
 */
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace atlas.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Counts assessments per distinct value of a caller-chosen property, limited to those
        /// whose planned finish falls in the given year. Grouping, counting, ordering by group key
        /// and Take(15) are all part of one Dynamic LINQ query, so only the first 15 groups in key
        /// order come back, as objects with Name and Count.
        /// </summary>
        public async Task<object> GraphByDate(string strUserName, string strGroupBy, int year, CancellationToken cancellationToken)
        {
            // If there is no HttpContext, a null name is passed to the RBAC filter.
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // Rows whose PlannedFinish is null fail the year comparison in the translated query
            // and drop out of every group.
            var objRet = await db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.PlannedFinish.Value.Year == year)
                .GroupBy(ResolvePropertyPath<assessments>(strGroupBy))
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(15)
                .ToDynamicListAsync(cancellationToken);

            return objRet;
        }

        /// <summary>
        /// Turns a dotted, case-insensitive path into the exact property names of T, walking one
        /// property type per segment. For example "leadassessor" becomes "LeadAssessor". Blank
        /// input, an empty segment such as the trailing one in "Org.", an unknown name, or any
        /// property flagged by QueryHelper.IsSecret all throw ArgumentException, and the message
        /// echoes the whole path.
        /// </summary>
        private static string ResolvePropertyPath<T>(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentException("A grouping property is required.", nameof(path));

            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            var type = typeof(T);
            var names = new List<string>();
            foreach (var part in path.Split('.'))
            {
                var name = part.Trim();
                // When the current type is a Nullable<>, the lookup falls back to the underlying
                // struct, so a path can continue through a nullable value.
                var prop = type.GetProperty(name, flags)
                    ?? Nullable.GetUnderlyingType(type)?.GetProperty(name, flags);
                if (prop == null || atlas.Helpers.QueryHelper.IsSecret(prop))
                    throw new ArgumentException($"Unknown grouping property '{path}'.", nameof(path));
                // prop.Name carries the declared casing, so the returned path is canonical even
                // though matching ignored case.
                names.Add(prop.Name);
                type = prop.PropertyType;
            }
            return string.Join(".", names);
        }

        /// <summary>
        /// Lists assessments whose planned or actual finish lies in [dtStart, dtEnd], both ends
        /// inclusive. One matching date is enough. A row with neither date set never matches.
        /// Results are ordered by PlannedFinish and mapped to AssessmentViewModel.
        /// </summary>
        public async Task<object> GetByDateRangeAll(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            var assessmentList = await db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(t => (t.PlannedFinish >= dtStart && t.PlannedFinish <= dtEnd)
                || (t.ActualFinish >= dtStart && t.ActualFinish <= dtEnd))
                .OrderBy(t => t.PlannedFinish)
                .ToListAsync(cancellationToken);

            return _mapper.Map<List<AssessmentViewModel>>(assessmentList);
        }

        /// <summary>
        /// Unlike GetByDateRangeAll, only the planned finish is tested, and rows whose Status
        /// equals "Complete" are dropped.
        /// </summary>
        public async Task<object> GetByDateRangeOpen(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            var assessmentList = await db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.Status != "Complete"
                      && t.PlannedFinish >= dtStart && t.PlannedFinish <= dtEnd)
                .OrderBy(t => t.PlannedFinish)
                .ToListAsync(cancellationToken);

            return _mapper.Map<List<AssessmentViewModel>>(assessmentList);
        }

        /// <summary>
        /// Selects by ActualFinish alone, with inclusive bounds, and does not look at Status.
        /// </summary>
        public async Task<object> GetByDateRangeClosed(string strUserName, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            var assessmentList = await db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(t => t.ActualFinish >= dtStart && t.ActualFinish <= dtEnd)
                .OrderBy(t => t.ActualFinish)
                .ToListAsync(cancellationToken);

            return _mapper.Map<List<AssessmentViewModel>>(assessmentList);
        }

        /// <summary>
        /// The date column and the range test are left to
        /// ReportingService.Assessments.FilterWithinRange. The mapper is given the query itself, so
        /// the SQL runs synchronously when the mapper enumerates it, not through an awaited call.
        /// </summary>
        public async Task<object> GetByDateRangeAndDateField(string strUserName,
            string dateField, DateTime dtStart, DateTime dtEnd,
            CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            IQueryable<assessments> query = db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            query = ReportingService.Assessments.FilterWithinRange(query, dateField, dtStart, dtEnd);

            return _mapper.Map<List<AssessmentViewModel>>(query);
        }

        /// <summary>
        /// Loads every matching row, then groups in memory: first by LeadAssessorId, then by Status
        /// within each assessor. For example, an assessor with two rows of one status and one
        /// "Complete" row yields one entry whose Statuses holds counts 2 and 1.
        /// </summary>
        public async Task<object> GraphByOwnerThenStatus(string strUserName,
            string dateField, DateTime dtStart, DateTime dtEnd,
            CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            IQueryable<assessments> query = db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            query = ReportingService.Assessments.FilterWithinRange(query, dateField, dtStart, dtEnd);

            // Inner groups are never empty, so First() always finds a row. Its LeadAssessor name
            // is copied into each status entry. Statuses stays a deferred enumerable and is only
            // computed when the result is enumerated.
            var objRet = query.ToList().GroupBy(x => new { x.LeadAssessorId })
                .Select(x => new
                {
                    x.Key.LeadAssessorId,
                    Statuses = x.AsEnumerable().GroupBy(p => p.Status).Select(p =>
                      new
                      {
                          LeadAssessor = p.AsEnumerable().Select(q => q.LeadAssessor.FullName).First()
                        , Count = p.Count()
                        , Status = p.Key
                      })
                })
                .ToList();

            return objRet;
        }

        /// <summary>
        /// Same two-level shape as GraphByOwnerThenStatus, keyed by AssessmentType. Each status
        /// entry repeats the type taken from its first row.
        /// </summary>
        public async Task<object> GraphByTypeThenStatus(string strUserName,
            string dateField, DateTime dtStart, DateTime dtEnd,
            CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            IQueryable<assessments> query = db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            query = ReportingService.Assessments.FilterWithinRange(query, dateField, dtStart, dtEnd);

            var objRet = query.ToList().GroupBy(x => new { x.AssessmentType })
                .Select(x => new
                {
                    x.Key.AssessmentType,
                    Statuses = x.AsEnumerable().GroupBy(p => p.Status).Select(p =>
                      new
                      {
                          AssessmentType = p.AsEnumerable().Select(q => q.AssessmentType).First()
                        , Count = p.Count()
                        , Status = p.Key
                      })
                })
                .ToList();

            return objRet;
        }

        /// <summary>
        /// Gives one entry per lead assessor with the assessor's name, total count and a
        /// materialised list of per-status counts. The name sits on the outer entry, not inside
        /// each status as in GraphByOwnerThenStatus.
        /// </summary>
        public async Task<object> GroupByOwnerThenStatus(string strUserName,
            string dateField, DateTime dtStart, DateTime dtEnd,
            CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);

            IQueryable<assessments> query = db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor).AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            query = ReportingService.Assessments.FilterWithinRange(query, dateField, dtStart, dtEnd);

            var objRet = query.ToList().GroupBy(x => new { x.LeadAssessorId })
                .Select(x => new
                {
                    LeadAssessor = x.AsEnumerable().Select(p => p.LeadAssessor.FullName).First()
                    , x.Key.LeadAssessorId
                    , Count = x.Count()
                    , Statuses = x.AsEnumerable().GroupBy(p => p.Status).Select(p =>
                      new { Count = p.Count(), Status = p.Key }
                    ).ToList()
                })
                .ToList();

            return objRet;
        }

        /// <summary>
        /// Returns the full matching assessment rows for the year, with related Facility, Org and
        /// LeadAssessor loaded, as a Dynamic LINQ list rather than view models.
        /// </summary>
        public async Task<object> MainDashboardChart(string strUserName, int year, CancellationToken cancellationToken)
        {
            IQueryable<assessments> db = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            var objRet = await db.Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.PlannedFinish.Value.Year == year)
                .AsNoTracking()
                .ToDynamicListAsync(cancellationToken);
            return objRet;
        }

        /// <summary>
        /// Counts the year's assessments per AssessmentType in memory and lists the distinct
        /// Semester values found for each type.
        /// </summary>
        public async Task<object> MainDashboard(string strUserName, int intYear, CancellationToken cancellationToken)
        {
            IQueryable<assessments> dbAssessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // Only ToList runs against the database. The grouping and the outer Select stay
            // deferred LINQ-to-objects, recomputed each time the returned sequence is enumerated.
            var dbAssessments2 = dbAssessments.Include(x => x.Facility)
                                    .Include(x => x.Org)
                                    .Include(x => x.LeadAssessor)
                                    .Where(x => x.TenantsId == tenantId)
                                    .Where(t => t.PlannedFinish.Value.Year == intYear)
                                    .AsNoTracking()
                                    .ToList().GroupBy(x => new { x.AssessmentType })
                                    .Select(x => new
                                    {
                                          Count = x.Count()
                                        , x.Key.AssessmentType
                                        , Semesters = x.AsEnumerable().GroupBy(p => p.Semester).Select(p => new
                                        {
                                            Semester = p.Key
                                        })
                                    });

            return dbAssessments2;
        }

        /// <summary>
        /// Overdue means planned finish at or before the server's local current time while Status
        /// is not "Complete". No related entities are included, and the list is built with the
        /// synchronous ToDynamicList.
        /// </summary>
        public async Task<object> MainDashboardOverdue(string strUserName, CancellationToken cancellationToken)
        {
            IQueryable<assessments> dbAssessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // DateTime.Now is read each time the query is built, so the cutoff moves with every
            // call.
            var dbAssessments2 = dbAssessments.Where(t => t.PlannedFinish <= DateTime.Now
                                     && t.Status != "Complete" && t.TenantsId == tenantId)
                                    .AsNoTracking()
                                    .AsQueryable()
                                    .ToDynamicList();

            return dbAssessments2;
        }

        /// <summary>
        /// Upcoming means a planned start at or after the current local time with Status other than
        /// "Complete". Started but unfinished work is therefore excluded.
        /// </summary>
        public async Task<object> MainDashboardUpcoming(string strUserName, CancellationToken cancellationToken)
        {
            IQueryable<assessments> dbAssessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // A row with no PlannedStart fails the comparison and is left out.
            var dbAssessments2 = dbAssessments.Where(t => t.PlannedStart
                                                    >= DateTime.Now
                                                    && t.TenantsId == tenantId && t.Status != "Complete"
                                            )
                                            .AsNoTracking()
                                            .AsQueryable()
                                            .ToDynamicList();

            return dbAssessments2;
        }

        /// <summary>
        /// Resolves the tenant through the userService argument instead of the injected
        /// _userService. An assessment matches if either its actual or its planned finish falls in
        /// the year.
        /// </summary>
        public async Task<IQueryable<dynamic>> Schedule(IUserService userService, string strUserName, int year, CancellationToken cancellationToken = default)
        {
            IQueryable<assessments> dbAssessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            IQueryable<requirementSets> dbRequirementSets = _rbacService.FindByUser<requirementSets>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await userService.GetUserTenantByUserName(strUserName, cancellationToken);

            // AsNoTracking and the Includes are only recorded here. Nothing runs until the caller
            // enumerates the returned query.
            var dbAssessments2 = dbAssessments
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor)
                .Where(x => x.TenantsId == tenantId && (x.ActualFinish.Value.Year == year
                        || x.PlannedFinish.Value.Year == year))
                .AsNoTracking()
                .AsQueryable();
            // The tenant-filtered requirement-set query is built here but is not part of the
            // returned value.
            var dbRequirementSets2 = dbRequirementSets.Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .AsQueryable();

            return dbAssessments2;
        }
    }
}
