/*
 * Serves HTTP endpoints for case records: counts, parent lists, grouped chart data, monthly
 * schedules, reports, custom-field lookups, create, update, delete and single reads. Most reads
 * start from the RBAC service's per-user query, narrow it to the caller's tenant looked up by user
 * name, and then project, group or map to CaseViewModel with AutoMapper. Group-by text from the
 * client is run as dynamic LINQ only after IsCasePropertyPath accepts it. Create and Update check
 * model state and Validate, save through the DbContext, write an audit entry and then store a JSON
 * snapshot of the case re-read through Get, which needs the save to have happened first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user and one of the listed roles. Write actions leave
    /// out ReadOnly. Relative templates such as "graph" sit under /api/cases, while templates
    /// starting with "/" are used as written.
    /// </summary>
    [Authorize]
    [Route("/api/cases")]
    public class CasesController : Controller
    {
        /// <summary>
        /// The DbContext is used directly for writes, the Update and Delete lookups and the
        /// custom-field join. Most reads instead start from the RBAC service's query.
        /// </summary>
        private readonly atlas.Models.ATLASDbContext context;
        /// <summary>
        /// Maps Cases entities to CaseViewModel, either one at a time or as lists.
        /// </summary>
        private readonly AutoMapper.IMapper mapper;
        /// <summary>
        /// Resolves the caller's tenant id and user id from the identity name, and answers the
        /// Administrator role check in Delete.
        /// </summary>
        private readonly Atlas.ServiceContracts.IUserService userSvc;
        private readonly ILogger<CasesController> _logger;
        /// <summary>
        /// Supplies the per-user filtered query that reads start from, and the per-record CanUpdate
        /// check used by Update and Delete.
        /// </summary>
        private readonly Atlas.ServiceContracts.IRbacService _rbacService;
        /// <summary>
        /// Used only by Validate, to check the parent reference of an incoming model.
        /// </summary>
        private readonly Atlas.ServiceContracts.IValidatorService _validatorService;
        /// <summary>
        /// Writes the audit entries for Create, Update and View.
        /// </summary>
        private readonly Atlas.ServiceContracts.IHistoryService _historyService;
        /// <summary>
        /// Only Filter uses this. It passes the search model straight through.
        /// </summary>
        private readonly Atlas.Application.Interfaces.ICaseService _caseService;

        /// <summary>
        /// Stores the injected services. Nothing is validated or called here.
        /// </summary>
        public CasesController(
            atlas.Models.ATLASDbContext context,
            AutoMapper.IMapper mapper,
            Atlas.ServiceContracts.IUserService userSvc,
            ILogger<CasesController> logger,
            Atlas.ServiceContracts.IRbacService rbacService,
            Atlas.ServiceContracts.IValidatorService validatorService,
            Atlas.ServiceContracts.IHistoryService historyService,
            Atlas.Application.Interfaces.ICaseService caseService
        )
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            _caseService = caseService;
        }

        #region Read

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("/api/cases/getCount")]
        public async Task<int> GetCount()
        {
            // This is the RBAC-filtered set, and it is further restricted to the caller's tenant
            // before counting.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            // The tenant is looked up again on every request. Because the count compares it with
            // TenantsId, cases from another tenant are left out even if the RBAC query would
            // include them.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // filter by tenant ID first.
            return await db.Where(x => x.TenantsId == tenantId).CountAsync();
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("/api/cases/getAllByParent/{intParentId}/{strModule}")]
        public async Task<ActionResult<List<CaseViewModel>>> GetAllByParent(
            int intParentId,
            string strModule
        )
        {
            // Both the parent id and the module name must match. The same numeric id under another
            // module counts as a different parent.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var userTenant = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Tracking is off because the entities are only mapped and returned, never saved. The
            // includes load the related users, facility and org that the view model is mapped
            // from.
            var clist = await db
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.CaseWorker)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(t => t.ParentId == intParentId && t.ParentModule == strModule)
                .Where(t => t.TenantsId == userTenant)
                .OrderBy(s => s.Title)
                .ToListAsync();
            // Both branches return 200. A parent with no cases gets an empty array, not null.
            if (clist.Count > 0)
            {
                var mapped = mapper.Map<List<CaseViewModel>>(clist);
                return Ok(mapped);
            }
            else
                return Ok(new List<CaseViewModel>());
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("graph")]
        public async Task<object> Graph([FromBody] SearchModel s)
        {
            // Graph takes the grouping field from the request body, while the GET variants take it
            // from the route.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);

            // filter by tenant first!
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var query = db.AsNoTracking()
                .Include(x => x.CaseWorker)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();
            // The search model is applied on top of the tenant-filtered query, first by BaseQuery
            // and then by FilterQuery.
            query = QueryHelper.BaseQuery(query, s, true);
            query = QueryHelper.FilterQuery(query, s);

            // The group-by text is run as a dynamic LINQ expression, so it has to pass the
            // property-path check before it reaches GroupBy.
            if (!IsCasePropertyPath(s.GroupBy))
            {
                // Up to this point the query has only been composed, not run, so rejecting the
                // field here costs no database round trip.
                return BadRequest("Invalid group by field.");
            }

            // This returns at most 10 groups, ordered by key name. Each group has the shape {
            // Name, Count }.
            return await query
                .GroupBy(s.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("filterDashboard/{dtStart}/{dtEnd}")]
        public async Task<object> FilterDashboard(DateTime dtStart, DateTime dtEnd, [FromBody] SearchModel s)
        {
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            //filter by tenant first
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The two negated tests keep cases whose reported-to-resolved span overlaps the range.
            // Example: for a range of 1 to 31 March, a case reported 10 Feb and resolved 20 Feb
            // fails the first test and is dropped. One reported 10 Feb and resolved 5 Mar passes
            // both and is kept.
            var query = db.AsNoTracking()
                .Include(x => x.CaseWorker)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId
                    && !(x.DateReported <= dtStart && x.DateResolved <= dtStart)
                    && !(x.DateReported >= dtEnd && x.DateResolved >= dtEnd))
                .AsQueryable();
            query = QueryHelper.BaseQuery(query, s, true);
            // Filtering happens before the count below and paging only after it. So TotalItems is
            // the full number of matches, while Items holds one page.
            query = QueryHelper.FilterQuery(query, s);
            // Create the ListView<object> result object
            var result = new ListView<object>();

            // Get the total number of items that match the filter criteria
            result.TotalItems = await query.CountAsync();

            // Apply sorting and pagination
            query = QueryHelper.SortAndPageQuery(query, s);

            // The projection builds the worker name as "LastName, FirstName" in the query, so only
            // these columns are fetched.
            result.Items =
                await query
                    .Select(x => new
                    {
                        x.Id,
                        x.Title,
                        x.Status,
                        CaseWorker = x.CaseWorker.LastName + ", " + x.CaseWorker.FirstName,
                        OwnerAvatar = x.CaseWorker.Avatar,
                        x.DateReported,
                        x.DateResolved,
                    })
                    .ToListAsync();
            // Items holds anonymous rows, not CaseViewModel, so only the projected columns reach
            // the client.
            return result;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)
        {
            // No search model is used here. The only filters are the tenant and the year of
            // DateReported.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var query =
                db
                    .AsNoTracking()
                    .Include(x => x.CaseWorker)
                    .Include(x => x.Facility)
                    .Include(x => x.Org)
                    .Where(x => x.TenantsId == tenantId && x.DateReported.Year == year)
                    .AsQueryable();

            // The group-by field arrives in the URL and is checked the same way as in Graph before
            // it is run.
            if (!IsCasePropertyPath(strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }

            // This has the same shape as Graph: up to 10 { Name, Count } groups, ordered by Name.
            return await query
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
        }

        [HttpGet("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<Object> MainDashboard(int intYear)
        {
            // Each count in the returned object comes from one of three lists built below: query,
            // groupedData or monthData.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // This loads status and dates for cases reported or resolved in intYear. It is
            // materialised, so the counts below run in memory. Cases with no resolved date match
            // only through DateReported.
            var query =
                db.AsNoTracking()
                    .Where(x => x.TenantsId == tenantId && ((x.DateReported.Year == intYear) || (x.DateResolved.Value.Year == intYear)))
                    .Select(_ => new { _.Status, _.DateReported, _.DateResolved })
                    .ToList();

            // The empty list exists only to fix the anonymous element type, so groupedData can be
            // reassigned from either branch below.
            var groupedData = new List<Tuple<string, DateTime, DateTime?>>()
                .Select(
                    t =>
                        new
                        {
                            Status = t.Item1,
                            DateReported = t.Item2,
                            DateResolved = t.Item3,
                        }
                )
                .ToList();

            // For the current year, the list is cut to cases reported in the current month. For
            // any other year, it is queried afresh for the current month of the current year, not
            // the requested year.
            if (intYear == DateTime.UtcNow.Year)
            {
                // Example: with intYear 2024 during March 2024, this keeps only the already-loaded
                // cases reported in March 2024. Cases that matched only through their resolved
                // date fall out here.
                groupedData = query.Where(x => x.DateReported.Month == DateTime.UtcNow.Month && x.DateReported.Year == DateTime.UtcNow.Year).ToList();
            }
            else
            {
                groupedData =
                    db
                        .AsNoTracking().Where(x => x.DateReported.Year == DateTime.UtcNow.Year)
                        .Where(x => x.TenantsId == tenantId)
                        .Where(x => x.DateReported.Month == DateTime.UtcNow.Month)
                        .Select(_ => new { _.Status, _.DateReported, _.DateResolved })
                        .ToList();
            }

            // Counts are grouped by reported month and status, and each month is labelled with
            // "MMM yyyy" formatting. That label is the key the loop below matches on, so both
            // sides must use the same format.
            var monthData =
                db
                    .AsNoTracking()
                    .Where(x => x.TenantsId == tenantId && x.DateReported.Year == intYear)
                    .GroupBy(
                        t =>
                            new
                            {
                                month = t.DateReported.Month,
                                year = t.DateReported.Year,
                                t.Status
                            }
                    )
                    .Select(
                        d =>
                            new
                            {
                                dt = string.Format(
                                    "{0:MMM yyyy}",
                                    new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)
                                ),
                                count = d.Count(),
                                d.Key.Status
                            }
                    )
                    .ToList();

            // Each of the 12 points has the form { dt, unresolvedCount, resolvedCount }.
            var chartData = new List<object>();
            // This walks all 12 months of intYear, so months with no cases still appear with zero
            // counts.
            for (var dtMonth = new DateTime(intYear, 1, 1, 0, 0, 0, 0); dtMonth < new DateTime(intYear + 1, 1, 1, 0, 0, 0, 0); dtMonth = dtMonth.AddMonths(1))
            {
                // The date is rebuilt as the first of the month and formatted, for example "Mar
                // 2024", in the same way monthData builds dt, so that the string comparisons below
                // find matching rows.
                var dt = $"{new DateTime(dtMonth.Year, dtMonth.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                // Example: if March has Complete 4, Cancelled 3 and two other statuses with 2 and
                // 1, the point is { "Mar 2024", 3, 4 }. Cancelled counts in neither total.
                var resolvedCount = 0;
                var unresolvedCount = 0;

                // Month and status form the group key, so at most one "Complete" row exists per
                // month; MinBy just picks it or returns null.
                var resolved = monthData.Where(x => x.dt == dt && x.Status == "Complete").MinBy(x => x.dt);
                if (resolved != null)
                {
                    resolvedCount += resolved.count;
                }

                // Unresolved means any status other than Complete or Cancelled. Where() never
                // returns null, so the list is summed even when empty.
                var unresolved = monthData.Where(x => x.dt == dt && x.Status != "Complete" && x.Status != "Cancelled").ToList();
                if (unresolved != null)
                {
                    unresolved.ForEach(x => unresolvedCount += x.count);
                }

                // The anonymous property names become the keys of each chart point in the
                // response.
                chartData.Add(new { dt, unresolvedCount, resolvedCount });
            }

            // The names do not match what they hold: "open" counts Complete cases and "closed"
            // counts those not Complete or Cancelled. year2 and year1Open are current-month counts
            // built the same way. Client code depends on these names as they stand.
            return new
            {
                open = query.Count(x => x.Status == "Complete"),
                closed = query.Count(x => x.Status != "Complete" && x.Status != "Cancelled"),

                // Chart Data
                year1 = chartData,
                year2 = groupedData.Count(x => x.Status == "Complete"),
                year1Open = groupedData.Count(x => x.Status != "Complete" && x.Status != "Cancelled")
            };
        }

        /// <summary>
        /// Cases are grouped by status in the database, and the two totals below are then summed in
        /// memory from those few rows. Example: Complete 6, Cancelled 2, and two other statuses
        /// with 3 and 2 give open 5 and closed 6.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("mainDashboardChart/{year}")]
        public async Task<object> MainDashboardChart(int year)
        {
            // Grab filtered query based on user permissions.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            // Only DateReported sets the year here. A case reported in one year and resolved in
            // the next counts only under the year it was reported.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Prepare our query
            var query =
                db
                    .AsNoTracking()
                    .Where(x => x.DateReported.Year == year && x.TenantsId == tenantId)
                    .GroupBy(x => new { x.Status })
                    .Select(x => new { x.Key.Status, Count = x.Count() })
                    .ToList();

            // Open sums every status except Complete and Cancelled. Closed takes the single
            // Complete group, or 0 when there is none.
            return new
            {
                open = query
                    .Where(x => x.Status != "Complete" && x.Status != "Cancelled")
                    .Select(x => x.Count)
                    .Sum(),
                closed = query
                    .Where(x => x.Status == "Complete")
                    .Select(x => x.Count)
                    .FirstOrDefault()
            };
        }

        /// <summary>
        /// Unlike GraphByDate, no date filter is applied, so every tenant case visible to the user
        /// is grouped.
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            // This starts from the same RBAC query as the other reads, so groups only count cases
            // the user may see.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var query =
                db
                    .AsNoTracking()
                    .Include(x => x.CaseWorker)
                    .Include(x => x.Facility)
                    .Include(x => x.Org)
                    .Where(x => x.TenantsId == tenantId)
                    .AsQueryable();
            // Route text goes straight into dynamic LINQ, so it must pass the property-path check
            // first.
            if (!IsCasePropertyPath(strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            // Grouping is on the chosen property's value. Only the first 10 groups by name are
            // returned, so any later keys are not reported.
            var result =
                await query
                    .GroupBy(strGroupBy)
                    .Select("new(Key AS Name, COUNT() AS Count)")
                    .OrderBy("Name")
                    .Take(10)
                    .ToDynamicListAsync();

            return result;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        [Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
        public async Task<object> DashboardByParent(
            string strGroupBy,
            int intId,
            string strModule
        )
        {
            // These are the same grouped counts as in Dashboard, limited to the cases attached to
            // one parent record.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // As in GetAllByParent, both the parent id and the module name have to match.
            var query =
                db
                    .AsNoTracking()
                    .Include(x => x.CaseWorker)
                    .Include(x => x.Facility)
                    .Include(x => x.Org)
                    .Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule)
                    .AsQueryable();
            // Invalid fields get 400, just as in Dashboard.
            if (!IsCasePropertyPath(strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var result = await query
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();
            // The result is a list of { Name, Count } rows with at most 10 entries.
            return result;
        }

        [HttpGet("graphDateRangeByStatus/{dvar}/{year}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<object> GraphDueDateByStatus(string dvar, int year)
        {
            // Within each branch, status and month both come from the group key, so each (month,
            // status) pair appears at most once in tempData.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The empty list fixes the anonymous element type shared by both branches.
            var tempData = new List<Tuple<string, string, int>>() { }
                .Select(
                    t => new { dt = t.Item1, status = t.Item2, count = t.Item3 }
                )
                .ToList();

            // Any dvar other than "DateReported" groups by DateResolved. Only the DateReported
            // branch leaves out Cancelled cases.
            if (dvar == "DateReported")
            {
                // Grouping and counting run in the database. The "MMM yyyy" label is built in the
                // final Select, in the same format as the loop below.
                tempData = db.AsNoTracking()
                    .Where(x =>
                        x.TenantsId == tenantId
                        && x.DateReported.Year == year
                        && x.Status != "Cancelled"
                    )
                    .GroupBy(
                        t =>
                            new
                            {
                                month = t.DateReported.Month,
                                year = t.DateReported.Year,
                                status = t.Status
                            }
                    )
                    .Select(
                        d =>
                            new
                            {
                                dt = string.Format(
                                    "{0:MMM yyyy}",
                                    new DateTime(
                                        d.Key.year,
                                        d.Key.month,
                                        1,
                                        0,
                                        0,
                                        0,
                                        0
                                    )
                                ),
                                d.Key.status,
                                count = d.Count()
                            }
                    )
                    .ToList();
            }
            else
            {
                // In this branch, cases with no resolved date cannot match the year test, so only
                // resolved cases are counted.
                tempData = db.AsNoTracking()
                    .Where(x =>
                        (x.TenantsId == tenantId)
                        && (x.DateResolved.Value.Year == year)
                    )
                    .GroupBy(
                        t =>
                            new
                            {
                                month = t.DateResolved.Value.Month,
                                year = t.DateResolved.Value.Year,
                                status = t.Status
                            }
                    )
                    .Select(
                        d =>
                            new
                            {
                                dt = string.Format(
                                    "{0:MMM yyyy}",
                                    new DateTime(
                                        d.Key.year,
                                        d.Key.month,
                                        1,
                                        0,
                                        0,
                                        0,
                                        0
                                    )
                                ),
                                d.Key.status,
                                count = d.Count()
                            }
                    )
                    .ToList();
            }

            // There is one output row per month, including months with no data, for which both
            // counts stay 0.
            var result = new List<object>();
            // The end is 31 December at 23:59:59, so stepping a month at a time yields exactly the
            // 12 first-of-month dates of the year.
            for (DateTime dtMonth = new DateTime(year, 1, 1), dtLast = new DateTime(year, 12, 31, 23, 59, 59); dtMonth <= dtLast; dtMonth = dtMonth.AddMonths(1))
            {
                var dt = $"{new DateTime(dtMonth.Year, dtMonth.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                var resolvedCount = 0;
                var unresolvedCount = 0;

                // Because of the group key, there is at most one Complete row per month, and MinBy
                // picks it or gives null.
                var resolved = tempData.Where(x => x.dt == dt && x.status == "Complete").MinBy(x => x.dt);
                if (resolved != null)
                {
                    resolvedCount = resolved.count;
                }

                // In this method, unresolved counts every status except Complete, which includes
                // Cancelled in the DateResolved branch.
                var unresolved = tempData.Where(x => x.dt == dt && x.status != "Complete").Select(x => x.count).Sum();
                // When the sum is zero, unresolvedCount keeps its starting value of 0, so the
                // result is the same either way.
                if (unresolved != 0)
                {
                    unresolvedCount = unresolved;
                }

                // The keys here are in the order dt, resolvedCount, unresolvedCount, which is the
                // reverse of MainDashboard's chart points.
                result.Add(new { dt, resolvedCount, unresolvedCount });
            }

            return result;
        }

        /// <summary>
        /// Unlike the chart endpoints, this fills in no empty months. Only months that have cases
        /// produce a row.
        /// </summary>
        [HttpGet("schedule/{year}/{strDateField}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<object> Schedule(int year, string strDateField)
        {
            // Every branch filters on the tenant and on the year of the chosen date field.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            //filter by tenant first
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Each supported field returns rows of { dt = "month/year", count }, such as "3/2024".
            // An unrecognised field name is echoed back with 200 OK.
            if (strDateField == "DateReported")
            {
                // No OrderBy is applied, so the rows come back in whatever order the database
                // groups them. The label has no zero padding, for example "3/2024".
                var query = await db
                    .AsNoTracking()
                    .Where(x =>
                        (x.DateReported.Year == year)
                        && (x.TenantsId == tenantId)
                    )
                    .GroupBy(
                        ast => new
                        {
                            month = ast.DateReported.Month,
                            year = ast.DateReported.Year,
                        }
                    )
                    .Select(d => new
                    {
                        dt =
                            string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count(),
                    })
                    .ToListAsync();
                return query;
            }

            // Only this branch leaves out Cancelled cases. The other three count every status.
            if (strDateField == "DateResolved")
            {
                // Cases with a null DateResolved cannot match the year, so they are absent from
                // these counts.
                var monthlyCounts = db.AsNoTracking()
                    .Where(ast =>
                        (ast.DateResolved.Value.Year == year)
                        && (ast.TenantsId == tenantId)
                        && (ast.Status != "Cancelled")
                    )
                    .GroupBy(
                        ast => new
                        {
                            month = ast.DateResolved.Value.Month,
                            year = ast.DateResolved.Value.Year,
                        }
                    )
                    .Select(d => new
                    {
                        dt =
                            string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count(),
                    });
                var query = await monthlyCounts.ToListAsync();

                return query;
            }

            // DateCreated is set by Create, so every case made through this controller can appear
            // in this branch.
            if (strDateField == "DateCreated")
            {
                var monthlyCounts = db.AsNoTracking()
                    .Where(ast =>
                        (ast.DateCreated.Value.Year == year)
                        && (ast.TenantsId == tenantId)
                    )
                    .GroupBy(
                        ast => new
                        {
                            month = ast.DateCreated.Value.Month,
                            year = ast.DateCreated.Value.Year,
                        }
                    )
                    .Select(d => new
                    {
                        dt =
                            string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count(),
                    });
                var query = await monthlyCounts.ToListAsync();
                return query;
            }

            // DateLastUpdated is refreshed by both Create and Update, so a case is counted under
            // the month of its latest save.
            if (strDateField == "DateLastUpdated")
            {
                var monthlyCounts = db.AsNoTracking()
                    .Where(ast =>
                        (ast.DateLastUpdated.Value.Year == year)
                        && (ast.TenantsId == tenantId)
                    )
                    .GroupBy(
                        ast => new
                        {
                            month = ast.DateLastUpdated.Value.Month,
                            year = ast.DateLastUpdated.Value.Year,
                        }
                    )
                    .Select(d => new
                    {
                        dt =
                            string.Format("{0}/{1}", d.Key.month, d.Key.year),
                        count = d.Count(),
                    });
                var query = await monthlyCounts.ToListAsync();
                return query;
            }

            return Ok(strDateField);
        }

        /// <summary>
        /// The report name comes from the route and is matched exactly, including case and spaces.
        /// </summary>
        [HttpGet("report/{strReport}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<List<CaseViewModel>> Report(string strReport)
        {
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Tenant and RBAC filters are applied here, before either report's ordering and limit.
            var cs = db
                .AsNoTracking()
                .Include(x => x.CaseWorker)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();
            // Each of the two named reports returns the 25 newest cases. Any other name returns
            // every tenant case with no ordering or limit.
            if (strReport == "Most Recent Cases Opened")
            {
                // The report names differ, so at most one of the two if blocks can apply.
                cs = cs
                    .OrderByDescending(t => t.DateReported)
                    .Take(25);
            }
            if (strReport == "Most Recent Cases Resolved")
            {
                // Cases are sorted by resolved date, newest first.
                cs = cs
                    .OrderByDescending(t => t.DateResolved)
                    .Take(25);
            }

            var clist = await cs.ToListAsync();
            // Every report result is mapped to CaseViewModel, so the related worker, facility and
            // org are loaded through the includes above.
            return mapper.Map<List<CaseViewModel>>(clist);
        }

        /// <summary>
        /// This action does no filtering of its own: no tenant lookup and no RBAC query.
        /// </summary>
        [HttpPost("filterCases")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        {
            // The case service receives the search model and returns the ListView itself.
            var res = await _caseService.Filter(s);
            return res;
        }
        #endregion

        #region Extended-Actions

        /// <summary>
        /// This route starts with "/", so it is used as written and is not combined with the
        /// controller prefix.
        /// </summary>
        [HttpGet("/api/cases/queryByCustomField/{strFieldName}/{strValue}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<IEnumerable<CaseViewModel>> QueryByCustomField(
            string strFieldName,
            string strValue
        )
        {
            // Only the case side is scoped to the tenant and RBAC. The custom-field rows come from
            // the DbContext directly and are matched through the join.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Cases are joined to custom field rows on parentId. Module 28 restricts the match to
            // custom fields of this module. A case with several matching rows appears once for
            // each match.
            var query = db.AsNoTracking()
                .Join(
                    context.CustomFieldsData,
                    cs => cs.Id,
                    cfd => cfd.parentId,
                    (cs, cfd) => new { cs, cfd }
                )
                .Where(x =>
                (
                    (x.cfd.fieldName == strFieldName)
                    && (x.cfd.fieldValue == strValue)
                )
                && (x.cfd.moduleId == 28)
                && (x.cs.TenantsId == tenantId)
            )
                .OrderBy(x => x.cs.Title)
                .Select(x => x.cs);

            // Results are sorted by Title before they are loaded.
            var clist = await query.ToListAsync();
            // When nothing matches, the action returns null instead of an empty list. ASP.NET Core
            // by default sends that as 204 No Content.
            if (clist.Count > 0)
            {
                var mapped = mapper.Map<List<CaseViewModel>>(clist);
                return mapped;
            }
            else
                return null;
        }
        #endregion

        #region Write

        /// <summary>
        /// With no route template, this action answers POST /api/cases.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser")]
        public async Task<IActionResult> Create([FromBody] CaseCreateModel d)
        {
            // Model binding and attribute checks run first. Validate only runs on a model that
            // passed them.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // An empty string means the model is valid. Otherwise the string holds every error
            // found, each ending in a newline.
            var strValidateMessage = Validate(d);
            // Example: a model with Status "Open" and a DateResolved value returns 400 with the
            // date-resolved message, and nothing is saved.
            if (strValidateMessage == string.Empty)
            {
                // Tenant and user ids come from the signed-in identity, never from the request
                // body.
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
                // Id is set by the database on save. IsPublic is not set, so it keeps its default.
                var c = new Cases();
                c.TenantsId = tenantId;
                // Both timestamps use UTC.
                c.DateCreated = DateTime.UtcNow;
                c.DateLastUpdated = DateTime.UtcNow;
                c.CreatedById = strUser;
                c.LastUpdatedById = strUser;
                // Each case gets a new random GUID string as its UUID, apart from the numeric Id.
                c.UUID = Guid.NewGuid().ToString();
                // The parent link is set only here. Update copies neither ParentId nor
                // ParentModule, so a case cannot be moved to another parent.
                c.ParentId = d.ParentId;
                c.ParentModule = d.ParentModule;
                c.Title = d.Title;
                c.CaseWorkerId = d.CaseWorkerId;
                c.DateReported = d.DateReported;
                c.Status = d.Status;
                c.DateResolved = d.DateResolved;
                c.Notes = d.Notes;
                c.CaseNumber = d.CaseNumber;
                c.ReportedBy = d.ReportedBy;
                c.Description = d.Description;
                c.FacilityId = d.FacilityId;
                c.OrgId = d.OrgId;

                // The case has to be saved first so that c.Id exists for the audit log and the
                // snapshot.
                context.Cases.Add(c);
                await context.SaveChangesAsync();
                // The audit entry is written after the save, so that it can use the new Id.
                await _historyService.CreateAuditLog("cases", c.Id, "Create");

                // Get re-reads the saved case with its related entities, and its serialised form
                // is stored as this version's snapshot.
                var html = await Get(c.Id);

                // Every save writes a new snapshot of the case, tagged with the user and tenant.
                var tts = new TimeTravelService(context, null);
                await tts.CreateLinkAsync(
                    strUser,
                    c.Id,
                    "cases",
                    JsonConvert.SerializeObject(html),
                    tenantId
                );
                // The response maps the entity that was just saved, while the snapshot was taken
                // from the re-read copy returned by Get.
                return Ok(mapper.Map<CaseViewModel>(c));
            }
            else
            {
                // The body is the newline-separated text that Validate built.
                return BadRequest(strValidateMessage);
            }
        }

        /// <summary>
        /// The record to change comes from the route ID and is looked up inside the caller's
        /// tenant.
        /// </summary>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] CaseCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // strUser becomes LastUpdatedById on the updated record and is also the user recorded
            // on the snapshot.
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            //Restrict by tenant
            var x = await context.Cases
                .AsTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId && x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            // A case in another tenant also gets 404, because the lookup above filters on tenant.
            if (x == null)
            {
                return NotFound();
            }

            // Public cases skip the per-record RBAC update check.
            if (x.IsPublic == false)
            {
                // Example: user B opens a non-public case that the RBAC service does not let B
                // update. The attempt is logged and B gets 403 before any field changes.
                if (await _rbacService.CanUpdate<Cases>(ID, User.Identity.Name) == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Case #" + x.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            // Validate runs only after the case has been found and the permission check has
            // passed.
            var strValidateMessage = Validate(d);
            // The route ID picks the record and the snapshot is taken from it. d.Id is checked
            // only to be positive and is not compared with ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            // Fields are copied onto the tracked entity only when there are no validation errors.
            if (strValidateMessage == string.Empty)
            {
                // DateLastUpdated is refreshed, while DateCreated and CreatedById are left as they
                // were.
                x.DateLastUpdated = DateTime.UtcNow;
                x.LastUpdatedById = strUser;
                x.Title = d.Title;
                x.CaseWorkerId = d.CaseWorkerId;
                x.DateReported = d.DateReported;
                x.Status = d.Status;
                x.DateResolved = d.DateResolved;
                x.Notes = d.Notes;
                x.CaseNumber = d.CaseNumber;
                x.ReportedBy = d.ReportedBy;
                x.Description = d.Description;
                x.FacilityId = d.FacilityId;
                x.OrgId = d.OrgId;
                // Update marks the whole entity as modified, so every mapped column is written.
                // That includes any column that did not change.
                context.Cases.Update(x);
                await context.SaveChangesAsync();
                // Each successful update gets its own "Update" audit entry.
                await _historyService.CreateAuditLog("cases", x.Id, "Update");

                // The snapshot is taken after saving, so it shows the updated state.
                var html = await Get(x.Id);

                // The snapshot is serialised from Get's view model, not from the tracked entity.
                var tts = new TimeTravelService(context, null);
                await tts.CreateLinkAsync(
                    strUser,
                    x.Id,
                    "cases",
                    JsonConvert.SerializeObject(html),
                    tenantId
                );
                return Ok(mapper.Map<CaseViewModel>(x));
            }

            // This is reached only when Validate reported errors. The tracked entity was not
            // changed.
            return BadRequest(strValidateMessage);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(CaseCreateModel c)
        {
            // Each check appends its own message, so one response can list several problems at
            // once.
            var valid = string.Empty;
            // The parent check result is appended first. An empty string means the parent is
            // valid.
            valid += _validatorService.ValidateParent(c.ParentId, c.ParentModule);
            // Trim is called directly on these fields, so ReportedBy, Title, CaseWorkerId and
            // Status must be non-null, or this throws.
            if (string.IsNullOrEmpty(c.ReportedBy.Trim()))
            {
                // A value of only spaces trims to empty and counts as missing.
                valid += "Reported By is required.\n";
            }

            if (string.IsNullOrEmpty(c.Title.Trim()))
            {
                valid += "Title is required.\n";
            }

            if (string.IsNullOrEmpty(c.CaseWorkerId.Trim()))
            {
                valid += "Case Worker is required.\n";
            }

            if (string.IsNullOrEmpty(c.Status.Trim()))
            {
                valid += "Status is required.\n";
            }

            // Status and DateResolved must agree. Complete requires a resolved date, and every
            // other status forbids one.
            if (c.Status == "Complete")
            {
                if (!c.DateResolved.HasValue)
                {
                    // This message is returned when a Complete case has no resolved date.
                    valid += "Date resolved must be entered if the status is Closed.\n";
                }
            }

            // The comparisons use the raw status without trimming. So " Complete" counts as not
            // Complete, and a resolved date is then rejected.
            if (c.Status != "Complete")
            {
                if (c.DateResolved.HasValue)
                {
                    valid += "Date resolved cannot be entered unless the status is complete.\n";
                }
            }

            // An empty string means valid. Create and Update compare the result with string.Empty.
            return valid;
        }

        /// <summary>
        /// Deletion is permanent. No audit entry or snapshot is written for it here.
        /// </summary>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // The admin role is checked on the current identity. It is the only way to delete a
            // case someone else created.
            var bAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");
            // As in Update, the lookup is scoped to the caller's tenant, so another tenant's Id
            // gives 404.
            var x = await context.Cases.Where(x => x.TenantsId == tenantId && x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (x == null)
            {
                return NotFound();
            }

            // Delete uses the same CanUpdate permission as Update, and it is likewise skipped for
            // public cases.
            if (x.IsPublic == false)
            {
                if (await _rbacService.CanUpdate<Cases>(ID, User.Identity.Name) == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Case #" + x.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            // Only the creator or an administrator may delete a case.
            if (x.CreatedById == strUser || bAdmin == true)
            {
                // CleanupSubsystems is called with the case Id and the "cases" module name before
                // the row is removed.
                var hm = new Maintenance(context);
                // Records in other subsystems linked to the case are cleaned up before the case
                // row itself is removed.
                var i = hm.CleanupSubsystems(ID, "cases");
                // The case row is removed only after the subsystem cleanup has been called.
                context.Remove(x);
                await context.SaveChangesAsync();
                // The response body is the deleted Id.
                return Ok(ID);
            }
            else
                return Forbid();
        }
        #endregion

        #region Read-Single
        /// <summary>
        /// This is the public single-case read. Unlike Get, it returns 404 and writes an audit
        /// entry.
        /// </summary>
        [HttpGet("{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ReadOnly")]
        public async Task<IActionResult> Find(int intID)
        {
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The record must be visible through RBAC and also belong to the caller's tenant.
            var t = await db
                .AsNoTracking()
                .Include(x => x.CaseWorker)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                return NotFound();
            }

            // The case is mapped before the audit call, and the audit entry uses the entity's Id.
            var result = mapper.Map<CaseViewModel>(t);

            // Each successful read by ID is recorded as a "View" audit entry. A 404 is not
            // recorded.
            await _historyService.CreateAuditLog("cases", t.Id, "View");

            return Ok(result);
        }

        /// <summary>
        /// This is not an HTTP action. Create and Update call it to build the snapshot of a case
        /// after it has been saved.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<CaseViewModel> Get(int intID)
        {
            // Like Find, it reads through the RBAC query scoped to the current user, so the
            // snapshot reflects what that user can see.
            var db = _rbacService.FindByUser<Cases>(User.Identity.Name);
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var t = await db
                .AsNoTracking()
                .Include(x => x.CaseWorker)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (t == null)
            {
                // A missing or hidden case gives null, which the callers then serialise as the
                // snapshot.
                return null;
            }
            // No audit entry is written here, so snapshot reads are not logged as views.
            var result = mapper.Map<CaseViewModel>(t);
            return result;
        }

        /// <summary>
        /// Allows a dynamic GroupBy path only if every dot-separated segment resolves,
        /// case-insensitively, to a public instance property of Cases. The last segment must also
        /// be a scalar type: primitive, enum, string, decimal, DateTime, DateTimeOffset or Guid. A
        /// null, empty or whitespace path is rejected. For example, "CaseWorker.LastName" passes,
        /// but "CaseWorker" alone fails because it ends on an entity type.
        /// </summary>
        private static bool IsCasePropertyPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            // Resolution starts at Cases, and each segment is looked up on the previous property's
            // type.
            var type = typeof(Cases);
            // Example: for "CaseWorker.LastName", "CaseWorker" resolves on Cases, then "LastName"
            // resolves on that property's type.
            foreach (var segment in path.Split('.'))
            {
                // Surrounding spaces are trimmed from each segment, and the name match ignores
                // case.
                var prop = type.GetProperty(
                    segment.Trim(),
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase
                );
                // A property that QueryHelper.IsSecret flags rejects the whole path, even if a
                // later segment would be valid.
                if (prop == null || QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                // The next segment is resolved against this property's declared type.
                type = prop.PropertyType;
            }

            // Nullable wrappers are unwrapped so that optional fields such as DateResolved are
            // accepted as DateTime.
            var t = Nullable.GetUnderlyingType(type) ?? type;
            // Only scalar end types are accepted, so a path ending on an entity, such as "Org"
            // alone, returns false.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
                || t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(Guid);
        }
        #endregion

    }
}
