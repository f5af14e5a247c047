/*
 * Serves two rate-limited read endpoints that summarise data calls for the signed-in user's
 * tenant. Both take the RBAC-scoped set for the user name, narrow it to the tenant and a due-date
 * year without tracking, and count statuses in memory. The KPI endpoint returns one row per month,
 * and the overview returns year totals plus current-month figures.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.RateLimiting;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.Dynamic;
using System.Web;

namespace atlas.Controllers;
public partial class DataCallsController : Controller
{
    [HttpGet("GetDataCallsKPI")]
    [EnableRateLimiting("fixed")]
    public async Task<object> GetDataCallsKPI(int year)
    {
        var rbacQuery = _rbacService.FindByUser<datacalls>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        // The tenant filter applies on top of the RBAC scope, so visible rows from other tenants
        // are excluded.
        var query = rbacQuery.AsNoTracking().Where(x => x.TenantsId == tenantId && x.DateDue.Year == year);

        // Each group is one month and status pair, so a pair appears at most once, and dt uses the
        // same MMM yyyy format as the loop so the labels match.
        var data = query
            .GroupBy(t => new { month = t.DateDue.Month, year = t.DateDue.Year, status = t.Status })
            .Select(d => new
            {
                dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1)),
                d.Key.status,
                count = d.Count()
            })
            .ToList();

        var list = new List<object>();

        // Stepping by whole months from 1 January up to the 31 December bound gives exactly 12
        // rows, January to December.
        for (DateTime dt = new DateTime(year, 1, 1); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
        {
            string month = string.Format("{0:MMM yyyy}", new DateTime(dt.Year, dt.Month, 1));
            int inprogress = 0;
            int completed = 0;
            int cancelled = 0;

            // MinBy returns null when no row matches, which leaves the count at 0, and statuses
            // other than these three are not reported.
            var rowInProgress = data.Where(x => x.dt == month && x.status == "In Progress").MinBy(x => x.dt);
            if (rowInProgress != null)
            {
                inprogress = rowInProgress.count;
            }
            var rowCompleted = data.Where(x => x.dt == month && x.status == "Completed").MinBy(x => x.dt);
            if (rowCompleted != null)
            {
                completed = rowCompleted.count;
            }

            var rowCancelled = data.Where(x => x.dt == month && x.status == "Cancelled").MinBy(x => x.dt);
            if (rowCancelled != null)
            {
                cancelled = rowCancelled.count;
            }
            list.Add(new { dt = month, completed, inprogress, cancelled });
        }

        return list;
    }

    [HttpGet("getDataCallOverview")]
    [EnableRateLimiting("fixed")]
    public async Task<object> getDataCallOverview(int intYear, int? intMonth)
    {
        var rbacQuery = _rbacService.FindByUser<datacalls>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = rbacQuery.AsNoTracking()
            .Where(x => x.DateDue.Year == intYear && x.TenantsId == tenantId);

        var dataCalls = query.Select(x => new { x.Status, DueDate = x.DateDue }).ToList();

        // This starts as an empty list with the same anonymous shape as the projections, so either
        // branch can assign to it.
        var dataCallsMth = new List<Tuple<string, DateTime>>().Select(t => new { Status = t.Item1, DueDate = t.Item2 }).ToList();

        if (intYear == DateTime.UtcNow.Year)
        {
            dataCallsMth = dataCalls.Where(x => x.DueDate.Month == DateTime.UtcNow.Month).ToList();
        }
        else
        {
            // For any year other than the current one, the month figures still come from the
            // current UTC year and month.
            dataCallsMth = rbacQuery.AsNoTracking().Where(x => x.DateDue.Year == DateTime.UtcNow.Year && x.TenantsId == tenantId && x.DateDue.Month == DateTime.UtcNow.Month).Select(x => new { x.Status, DueDate = x.DateDue }).ToList();
        }

        return new
        {
            Completed = dataCalls.Count(x => x.Status == "Completed"),
            InProgress = dataCalls.Count(x => x.Status != "Completed" && x.Status != "Cancelled" && x.DueDate >= DateTime.Today),
            Late = dataCalls.Count(x => x.DueDate < DateTime.Today && x.Status != "Completed" && x.Status != "Cancelled"),
            CompletedCount = dataCalls.Count(),
            CompletedMTD = dataCallsMth.Count(x => x.Status == "Completed"),
            CompletedMTD_Count = dataCallsMth.Count(x => x.Status != "Completed" && x.Status != "Cancelled")
        };
    }
}
