using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Text.RegularExpressions;

using atlas.Helpers;
using atlas.Models;

using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;

using AutoMapper;

using HtmlAgilityPack;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

using Newtonsoft.Json;


using Task = System.Threading.Tasks.Task;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/changes")]
public partial class ChangesController : Controller
{
    private readonly atlas.Models.ATLASDbContext context;
    private readonly IMapper mapper;
    private readonly IUserService userSvc;
    private readonly ILogger<ChangesController> _logger;
    private readonly IRbacService _rbacService;
    private readonly IValidatorService _validatorService;
    private readonly IHistoryService _historyService;
    private readonly IChangeService _changeService;

    /// <summary>
    /// Initializes a new instance of the <see cref="ChangesController"/> class.
    /// </summary>
    /// <param name="context">The Atlas database context.</param>
    /// <param name="mapper">The mapper instance.</param>
    /// <param name="userSvc">The user service.</param>
    /// <param name="logger">The logger instance.</param>
    /// <param name="rbacService">The RBAC service.</param>
    /// <param name="validatorService">The validator service.</param>
    /// <param name="historyService">The history service.</param>
    /// <param name="changeService">The change service.</param>
    public ChangesController(atlas.Models.ATLASDbContext context, IMapper mapper, IUserService userSvc, ILogger<ChangesController> logger, IRbacService rbacService, IValidatorService validatorService, IHistoryService historyService, IChangeService changeService)
    {
        this.context = context;
        this.mapper = mapper;
        this.userSvc = userSvc;
        _logger = logger;
        _rbacService = rbacService;
        _validatorService = validatorService;
        _historyService = historyService;
        _changeService = changeService;
    }

    /// <summary>
    /// Retrieves the count of items.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("/api/changes/getCount")]
    public async Task<int> GetCount()
    {
        // The RBAC service supplies the changes this user may see. The tenant filter below narrows
        // them to the user's own tenant.
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = (from x in db where x.TenantsId == tenantId select x);
        return await query.CountAsync();
    }

    /// <summary>
    ///	Gets this list by primary parent ID and Module as input.
    /// </summary>
    /// <param name="intParentId"></param>
    /// <param name="strModule"></param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("/api/changes/getAllByParent/{intParentId}/{strModule}")]
    public async Task<ActionResult<List<ChangesViewModel>>> GetAllByParent(int intParentId, string strModule)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Parent matching needs both the id and the module name, so the same numeric id under a
        // different module never matches. The result is sorted by Title.
        var query = db.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.ChangeOwner).Include(x => x.Facility).Include(x => x.Org).Where(t => t.ParentId == intParentId && t.ParentModule == strModule).Where(t => t.TenantsId == tenantId).OrderBy(s => s.Title);
        var lst = await query.ToListAsync();

        // Both branches return an empty list rather than null when nothing matches, so callers can
        // iterate the result without a null check.
        if (lst.Count > 0)
        {
            var map = mapper.Map<List<ChangesViewModel>>(lst);
            return Ok(map);
        }
        return Ok(new List<ChangesViewModel>());
    }

    /// <summary>
    /// Gets the number of grouping for a given grouping expresssion i.e. LINQ Group By 
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("graph")]
    public async Task<object> Graph([FromBody] SearchModel s)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = db.AsNoTracking().Include(x => x.ChangeOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId).AsQueryable();
        // The parent and filter conditions from the search model narrow the tenant-scoped query.
        // The grouping below runs on the narrowed set.
        query = QueryHelper.BaseQueryWithParent(query, s, true);
        query = QueryHelper.FilterQuery(query, s);
        // Grouped counts come back as {Name, Count} pairs sorted by Name, capped at ten groups. A
        // grouping with more than ten distinct keys loses every group after the tenth in name
        // order.
        var lst = await query.GroupBy(GroupByProperty(s.GroupBy)).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
        return lst;
    }

    /// <summary>
    /// Graphs the due date by status.
    /// </summary>
    /// <param name="dvar"></param>
    /// <param name="year"></param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, CaseUser, ChangeUser, ReadOnly")]
    [Route("graphDateRangeByStatus/{dvar}/{year}")]
    public async Task<object> GraphDueDateByStatus(string dvar, int year)
    {
        // This call passes false as its flag, the same value GraphDateRequestedByStatus passes, so
        // both routes return the same result for the same arguments.
        var lst = await this.GraphDateRangeByStatus(dvar, year, false, User.Identity.Name, this.context);
        return lst;
    }

    /// <summary>
    /// Filters the dashboard.
    /// </summary>
    /// <param name="dtStart">The dt start.</param>
    /// <param name="dtEnd">The dt end.</param>
    /// <param name="s">The s.</param>
    /// <returns></returns>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("filterDashboard/{dtStart}/{dtEnd}")]
    public async Task<object> FilterDashboard(DateTime dtStart, DateTime dtEnd, [FromBody] SearchModel s)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var groupBy = GroupByProperty(s.GroupBy);
        // The start date is inclusive and the end date is exclusive, so adjacent ranges such as
        // the first of one month to the first of the next never count a request twice. Only tenant
        // and date filters apply here, with no Include calls, so the grouping path is resolved on
        // Changes alone.
        var query = (from x in db where x.TenantsId == tenantId && x.DateRequested >= dtStart && x.DateRequested < dtEnd select x).OrderBy(groupBy);
        // The grouping and the ten-group cap match those in Graph.
        var lst = await query.GroupBy(groupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
        return lst;
    }

    /// <summary>
    /// Graphs the by date.
    /// </summary>
    /// <param name="strGroupBy"></param>
    /// <param name="year"></param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("graphByDate/{strGroupBy}/{year}")]
    public async Task<object> GraphByDate(string strGroupBy, int year)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // The year is matched on DateRequested only. A request counts in the year it was asked
        // for, whatever the dates of its later work.
        var query = db.AsNoTracking().Include(x => x.ChangeOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId && x.DateRequested.Year == year).AsQueryable();
        var lst = await query.GroupBy(GroupByProperty(strGroupBy)).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
        return lst;
    }

    /// <summary>
    /// Mains Dashboard.
    /// </summary>
    /// <param name="intYear"></param>
    /// <returns>an object list with aggregate values</returns>
    [HttpGet("mainDashboard/{intYear}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    public async Task<object> MainDashboard(int intYear)
    {
        var intTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // The array positions are fixed: total requested in the year, in progress, a constant
        // zero, not started, and completed. A client reading by index depends on this order, so a
        // new figure belongs at the end. Each count runs as its own query against context.Changes,
        // without the RBAC-filtered source the other endpoints use.
        var lst = new object[]
        {
        (from x in context.Changes.AsNoTracking() where x.TenantsId == intTenantId && x.DateRequested.Year == intYear select x).Count(),
        (from x in context.Changes.AsNoTracking() where x.TenantsId == intTenantId && (x.DateWorkStarted != null && x.DateWorkCompleted == null) && x.DateRequested.Year == intYear select x).Count(),
        0,
        (from x in context.Changes.AsNoTracking() where x.DateWorkStarted == null && x.TenantsId == intTenantId && x.DateRequested.Year == intYear select x).Count(),
        (from x in context.Changes.AsNoTracking() where x.DateWorkCompleted != null && x.TenantsId == intTenantId && x.DateRequested.Year == intYear select x).Count()
        };

        return lst;
    }

    /// <summary>
    /// Dashboards the chart.
    /// </summary>
    /// <param name="year">The year.</param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("mainDashboardChart/{year}")]
    public async Task<object> MainDashboardChart(int year)
    {
        var intTenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Rows are grouped by the full DateAssigned value, so two assignments on the same day with
        // different times form separate groups and produce repeated dd-MMM labels.
        var q = from x in context.Changes.AsNoTracking()
                where x.TenantsId == intTenantId && x.DateAssigned.Year == year
                group x by x.DateAssigned into g
                select new
                {
                    // The label carries day and month only. The year filter above keeps the labels
                    // within one year, and the query orders them by the underlying date rather
                    // than by the label text.
                    Name = g.Key.ToString("dd-MMM"),
                    DateAssigned = g.Key,
                    Assigned = g.Count(),
                    Completed = g.Where(r => r.DateWorkCompleted != null).Count()
                };

        // Ordering by DateAssigned keeps the chart chronological, which sorting by the dd-MMM
        // label would not.
        return await q.OrderBy(a => a.DateAssigned).ToListAsync();
    }

    /// <summary>
    /// Dashboards the specified string group by.
    /// </summary>
    /// <param name="strGroupBy">The string group by.</param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("dashboard/{strGroupBy}")]
    public async Task<object> Dashboard(string strGroupBy)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = db.AsNoTracking().Include(x => x.ChangeOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId).AsQueryable();
        var lst = await query.GroupBy(GroupByProperty(strGroupBy)).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
        return lst;
    }

    /// <summary>
    /// Dashboards the by parent.
    /// </summary>
    /// <param name="strGroupBy">The string group by.</param>
    /// <param name="intId">The int identifier.</param>
    /// <param name="strModule">The string module.</param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("dashboardByParent/{strGroupBy}/{intId}/{strModule}")]
    public async Task<object> DashboardByParent(string strGroupBy, int intId, string strModule)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = db.AsNoTracking().Include(x => x.ChangeOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule).AsQueryable();
        var lst = await query.GroupBy(GroupByProperty(strGroupBy)).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
        return lst;
    }

    /// <summary>
    /// Graphs the due date requested by status.
    /// </summary>
    /// <param name="dvar">The dvar.</param>
    /// <param name="year">The year.</param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("graphDateRequestedRangeByStatus/{dvar}/{year}")]
    public async Task<object> GraphDateRequestedByStatus(string dvar, int year)
    {
        var lst = await this.GraphDateRangeByStatus(dvar, year, false, User.Identity.Name, this.context);
        return lst;
    }

    /// <summary>
    /// Reports the specified string report.
    /// </summary>
    /// <param name="strReport">The string report.</param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("report/{strReport}")]
    public async Task<List<ChangesViewModel>> Report(string strReport)
    {
        var db = _rbacService.FindByUser<Changes>(User.Identity.Name);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = db.AsNoTracking().Include(x => x.ChangeOwner).Include(x => x.Facility).Include(x => x.Org).Where(x => x.TenantsId == tenantId).AsQueryable();
        // Report names are compared as exact, case-sensitive strings. Any other name, including a
        // blank one, applies no ordering or limit and returns every change the user may see in the
        // tenant.
        if (strReport == "Most Recent Changes Requested")
        {
            query = query.OrderByDescending(t => t.DateRequested).Take(25);
        }
        else if (strReport == "Most Recent Changes Completed")
        {
            // Rows with no completion or approval date still belong to the ordered set. Where they
            // fall depends on how the database sorts nulls in descending order.
            query = query.OrderByDescending(t => t.DateWorkCompleted).Take(25);
        }
        else if (strReport == "Most Recent Changes Approved")
        {
            query = query.OrderByDescending(t => t.DateChangeApproved).Take(25);
        }
        var lst = await query.ToListAsync();
        var map = this.mapper.Map<List<ChangesViewModel>>(lst);
        return map;
    }

    /// <summary>
    /// Filters the specified s.
    /// </summary>
    /// <param name="s">The s.</param>
    /// <returns></returns>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("filterChanges")]
    public async Task<ListView<object>> Filter([FromBody] SearchModel s)
    {
        var lstView = await _changeService.Filter(s);
        return lstView;
    }

    /// <summary>
    /// Gets the Changes by custom fields.
    /// </summary>
    /// <param name="strFieldName"></param>
    /// <param name="strValue"></param>
    /// <returns></returns>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
    [Route("/api/changes/queryByCustomField/{strFieldName}/{strValue}")]
    public async Task<IEnumerable<ChangesViewModel>> QueryByCustomField(string strFieldName, string strValue)
    {
        // The third argument passes null.
        IEnumerable<ChangesViewModel> lst = await _changeService.GetByCustomField(strFieldName, strValue, null);
        return lst;
    }

    /// <summary>
    /// Counts the tenant's changes of the year per month of the date named by dvar (DateRequested,
    /// DateChangeApproved, DateWorkStarted, DateWorkCompleted, DateTested, DateAssigned; any other
    /// name counts by DateRequested): twelve entries, January first, each with the completed changes
    /// (status "Complete") and the rest in progress. Cancelled changes count only when bCancelled.
    /// </summary>
    private async Task<List<object>> GraphDateRangeByStatus(string dvar, int year, bool bCancelled, string strUserName, atlas.Models.ATLASDbContext db)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(strUserName);
        System.Linq.Expressions.Expression<Func<Changes, DateTime?>> date = dvar switch
        {
            "DateChangeApproved" => x => x.DateChangeApproved,
            "DateWorkStarted" => x => x.DateWorkStarted,
            "DateWorkCompleted" => x => x.DateWorkCompleted,
            "DateTested" => x => x.DateTested,
            "DateAssigned" => x => x.DateAssigned,
            _ => x => x.DateRequested
        };
        // Months (of the chosen date, within the year) of the tenant's changes, all or only completed ones.
        Task<List<int>> MonthsOf(IQueryable<Changes> changes) => changes
            .Where(x => x.TenantsId == tenantId && (bCancelled || x.Status != "Cancelled"))
            .Select(date)
            .Where(d => d != null && d.Value.Year == year)
            .Select(d => d.Value.Month)
            .ToListAsync();
        var all = await MonthsOf(db.Changes.AsNoTracking());
        var completed = await MonthsOf(db.Changes.AsNoTracking().Where(x => x.Status == "Complete"));

        var months = new List<object>();
        for (var month = 1; month <= 12; month++)
        {
            var dt = string.Format("{0:MMM yyyy}", new DateTime(year, month, 1, 0, 0, 0, 0));
            var complete = completed.Count(m => m == month);
            var inprogress = all.Count(m => m == month) - complete;
            months.Add(new { dt, complete, inprogress });
        }
        return months;
    }

    /// <summary>
    /// Returns the grouping expression if it is a property path of <see cref="Changes"/>.
    /// </summary>
    private static string GroupByProperty(string path)
    {
        // Reject blank input before reflection, because an empty path would otherwise fall through
        // and reach the dynamic GroupBy as an empty expression.
        if (string.IsNullOrWhiteSpace(path))
        {
            throw new ArgumentException("A grouping property is required.", nameof(path));
        }
        var type = typeof(Changes);
        // Each dot-separated segment must name a public instance property of the type reached so
        // far, matched without regard to case. For "Facility.Name", Facility is looked up on
        // Changes and then Name on Facility's type, and any unknown segment throws.
        foreach (var part in path.Split('.'))
        {
            var prop = type.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null || QueryHelper.IsSecret(prop))
            {
                throw new ArgumentException($"'{path}' is not a property of Changes.", nameof(path));
            }
            // Unwrap Nullable<T> so the next segment is looked up on T. A nullable value-type
            // property such as DateTime? would otherwise resolve the next segment against
            // Nullable<DateTime>.
            type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
        }
        // The caller's string is returned as given, with its original casing and any spaces around
        // segments. Only the existence of each segment was checked, and the dynamic GroupBy parses
        // the text itself.
        return path;
    }
}
