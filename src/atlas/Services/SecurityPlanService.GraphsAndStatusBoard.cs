/*
 * Builds dashboard counts and a paged control status board over security plans. Graph and
 * GraphByDate limit rows to the caller's RBAC view and tenant, group them by a caller-supplied
 * property path that GroupByPropertyPath checks before Dynamic LINQ parses it, and return up to
 * ten name/count pairs. UserOpenItemsDays counts one user's pending work across several tables.
 * StatusBoard joins system security plans with their implementations under one parent plan,
 * narrows the rows by the current user's role and a search term, and returns one page with totals
 * and the parent plan.
 */
using System.Linq.Dynamic.Core;
using System.Reflection;
using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using Atlas.ServiceContracts;

namespace atlas.Services;

public sealed partial class SecurityPlanService
{
    /// <summary>
    /// Filters run in order: tenant, SearchModel base query, then FilterQuery, and only then
    /// grouping. Because Take follows OrderBy("Name"), the result is the first ten groups
    /// alphabetically, not the ten largest.
    /// </summary>
    public async Task<object> Graph(SearchModel s, CancellationToken cancellationToken)
    {
        var db = _rbacService
            .FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name,
                cancellationToken);

        // The tenant filter is applied on top of whatever FindByUser already restricts.
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name,
            cancellationToken);

        var queryable = db
            .AsNoTracking()
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId)
            .AsQueryable()
            .SecurityPlanBaseQuery(s)
            .FilterQuery(s);

        // The validated path becomes the group key, so "Facility.Name" yields one row per facility
        // name with its plan count.
        return await queryable
            .GroupBy(GroupByPropertyPath(s.GroupBy))
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync(cancellationToken);
    }

    /// <summary>
    /// Unlike Graph, no SearchModel filters apply here; only tenant and the calendar year of
    /// DateCreated, so year 2023 keeps plans created within that year.
    /// </summary>
    public async Task<object> GraphByDate(string strGroupBy,
        int year,
        CancellationToken cancellationToken)
    {
        var db = _rbacService
            .FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name,
                cancellationToken);

        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name,
            cancellationToken);

        return await db
            .AsNoTracking()
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId && x.DateCreated.Year == year)
            .GroupBy(GroupByPropertyPath(strGroupBy))
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10).ToDynamicListAsync(cancellationToken);
    }

    /// <summary>
    /// Walks each dot-separated segment by reflection, starting at security_plans and moving to
    /// each property's type, matching case-insensitively. For "Facility.Name", Facility is found on
    /// security_plans and Name is then looked up on Facility's type. Unknown segments and
    /// properties QueryHelper.IsSecret flags throw ArgumentException. The path is returned as
    /// given, not rewritten.
    /// </summary>
    private static string GroupByPropertyPath(string path)
    {
        if (string.IsNullOrWhiteSpace(path))
            throw new ArgumentException("A group-by property is required.", nameof(path));

        var type = typeof(security_plans);
        foreach (var part in path.Split('.'))
        {
            var property = type.GetProperty(part.Trim(),
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || QueryHelper.IsSecret(property))
                throw new ArgumentException($"'{path}' is not a property of a security plan.", nameof(path));
            type = property.PropertyType;
        }

        return path;
    }

    /// <summary>
    /// The four counts are awaited one after another, which EF Core needs because a DbContext does
    /// not allow concurrent queries. With intDays = 7, tickets and tasks count when due before
    /// midnight starting the day seven days ahead; those with no target or due date always count.
    /// </summary>
    public async Task<object> UserOpenItemsDays(string strUserId, int intDays,
        CancellationToken cancellationToken = default)
    {
        return new
        {
            OpenAccessApprovals = await _context.AccessRequestReview.Where(x =>
                     x.ApproverUserId == strUserId &&
                     x.IsComplete == false)
                 .CountAsync(cancellationToken),

            OpenTickets = await _context.Tickets
                .Where(x =>
                    x.AssignedTo == strUserId &&
                    x.ClosedAt == null &&
                    (x.SlaTargetTime == null || x.SlaTargetTime < DateTime.Now.AddDays(intDays).Date))
                .CountAsync(cancellationToken),

            OpenTasks = await _context.Tasks.Where(x =>
                    x.assignedToId == strUserId &&
                    (x.dateClosed == null) &&
                    (x.dueDate == null || x.dueDate < DateTime.Now.AddDays(intDays).Date))
                .CountAsync(cancellationToken),
            SspsNeedingAttention = await _context.security_plans.Where(x =>
                     x.SystemOwnerId == strUserId &&
                     x.PreparerId == strUserId &&
                     x.PlanStatus == SspStatus.InProgress)
                 .CountAsync(cancellationToken)
        };
    }

    public async Task<ListView<object>> StatusBoard(int intId,
        string strSearch,
        int intPage,
        int pageSize,
        CancellationToken cancellationToken = default)
    {
        // Loads the control uids of all child plans; list.Contains below is translated into an IN
        // filter.
        ISet<string> list = await GetControlsFromSystemSecurityPlanParentId(intId);

        var currentUserId = await _context.Users.Where(x => x.UserName == _httpContextAccessor.HttpContext.User.Identity.Name).Select(x => x.Id).FirstOrDefaultAsync(cancellationToken);
        // FirstAsync throws when no user row matches the name; its Role picks the filters below.
        var currentUser = await _context.Users.FirstAsync(x => x.UserName == _httpContextAccessor.HttpContext.User.Identity.Name);

        // The join pairs plan rows and implementations under the same parent by ControlUid, so one
        // control with several implementations gives several rows.
        var queryable = (_rbacService
            .FindByUser<system_security_plans>(_httpContextAccessor.HttpContext
                    ?.User.Identity.Name!, cancellationToken))
                    
            .Include(x => x.ControlSummaries)
            .Include(x => x.ControlImplementations)
            .AsNoTracking()
            .Where(x => x.ParentId == intId && list.Contains(x.ControlUid))
            .Join(_context.system_implementations.Where(x => x.Ssp.ParentId == intId).AsNoTracking()
                    .Include(x => x.AssignedUser),
                p => p.ControlUid,
                p => p.ControlUid,
                (p, o) => new
                {
                    systemSecurityPlan = p,
                    systemImplementation = o
                });

        // Approvers and full users see controls without a disposition that are incorporated in the
        // site, plus common-control-provider controls.
        if (currentUser.Role == Roles.Approver || currentUser.Role == Roles.FullUser)
        {
            queryable = queryable.Where(x =>
                (x.systemSecurityPlan.Disposition == null && x.systemImplementation.IncorporateInSite == true) ||
                x.systemSecurityPlan.Disposition == DispositionType.CommonControlProvider)
                .Where(x => (x.systemImplementation.AssignedUserId == currentUserId) ||
                    x.systemSecurityPlan.Disposition ==  DispositionType.CommonControlProvider ||
                    x.systemSecurityPlan.Disposition == null);
                    
        }
        // Read-only and author-only users see only undisposed controls assigned to them; any other
        // role gets no role filter.
        if(currentUser.Role == Roles.SSPReadOnlyUser || currentUser.Role == Roles.SSPAuthorOnlyUser)
        {
            queryable = queryable.Where(x => x.systemSecurityPlan.Disposition == null)
                .Where(x => x.systemImplementation.AssignedUserId == currentUserId);
        }

        if (!string.IsNullOrWhiteSpace(strSearch))
        {
            strSearch = strSearch.Trim();

            // The first clause lets a query like "AC 2" match acronym AC with number 2; user-name
            // clauses guard against a missing assigned user.
            queryable = queryable.Where(x =>
                (x.systemSecurityPlan.Control.ControlAcronym + " " + x.systemSecurityPlan.Control.Number).Contains(
                    strSearch) ||
                x.systemSecurityPlan.Control.Number.Contains(strSearch) ||
                x.systemSecurityPlan.Control.Title.Contains(strSearch) ||
                (x.systemImplementation.AssignedUser != null &&
                 x.systemImplementation.AssignedUser.FirstName.Contains(strSearch)) ||
                (x.systemImplementation.AssignedUser != null &&
                 x.systemImplementation.AssignedUser.LastName.Contains(strSearch)));
        }

        // The parent plan is returned as lv.Values; it is null when intId matches no plan.
        var ssp = await _context.security_plans
            .Include(x => x.Facility)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.Org)
            .AsNoTracking()
            .SingleOrDefaultAsync(x => x.Id == intId, cancellationToken);

        // intPage is 1-based: page 3 with pageSize 20 skips 40 rows. A null StatusBoardStatus is
        // shown as "NA".
        var items = await (queryable.OrderBy(x => x.systemImplementation.Status))
            .Skip((intPage - 1) * pageSize)
            .Take(pageSize)
            .Select(x => new
            {
                AssignedUserId = x.systemImplementation.AssignedUserId,
                ControlUid = x.systemSecurityPlan.ControlUid,
                Control = x.systemSecurityPlan.Control,
                ControlImplementation = x.systemImplementation,
                controlSummaries = x.systemSecurityPlan.ControlSummaries,
                statusBoardStatus = x.systemImplementation.StatusBoardStatus ?? "NA",
                Disposition = x.systemSecurityPlan.Disposition,
                AssignedUser = x.systemImplementation.AssignedUser != null
                    ? new
                    {
                        x.systemImplementation.AssignedUser
                            .FirstName,
                        x.systemImplementation.AssignedUser
                            .LastName
                    }
                    : null
            }).ToListAsync(cancellationToken);


        var lv = new ListView<object>();
        lv.Containers ??= new List<object>();

        // The whole page list is added as one element of Containers, and only when it has rows.
        if (items.Any())
        {
            lv.Containers.Add(items);
        }

        lv.CurrentPageIndex = intPage;
        lv.PageSize = pageSize;
        // Counts the filtered query without paging, so 45 matches at pageSize 20 give
        // TotalPageCount 3.
        lv.TotalEntries = await queryable.CountAsync(cancellationToken);
        lv.TotalPageCount =
            (int)Math.Ceiling(Convert.ToDouble(lv.TotalEntries) / Convert.ToDouble(pageSize));
        lv.Values = ssp;
        return lv;
    }
    /// <summary>
    ///     The control uids of the system security plans under the given security plan.
    /// </summary>
    private async Task<ISet<string>> GetControlsFromSystemSecurityPlanParentId(int intId)
    {
        // The hash set removes duplicate uids across child plans.
        return (await _context.system_security_plans
            .Where(x => x.ParentId == intId)
            .Select(x => x.ControlUid)
            .ToListAsync()).ToHashSet();
    }
}
