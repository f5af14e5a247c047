/*
 * Builds a twelve-month series of change counts for the caller's tenant, grouped by either request
 * date or work-completed date. Records come from the RBAC-filtered query, are grouped in the
 * database by month and status under "MMM yyyy" labels, and are then matched against every month
 * of the requested year so months with no records still appear with zero counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public partial class ChangesController : Controller
{
    #region Insight

    [HttpGet]
    [Route("/api/[controller]/insight/year/{year}")]
    public async Task<object?> Insight(int year, string dvar)
    {
        var user = User.Identity.Name;
        var query = _rbacService.FindByUser<atlas.Models.Changes>(user);
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // The empty list only fixes the anonymous element type so that both branches can assign to
        // it.
        var data = new List<Tuple<string, string, int>>().Select(t => new { dt = t.Item1, status = t.Item2, count = t.Item3 }).ToList();

        // Any other dvar value, null included, groups by DateWorkCompleted, and only this branch
        // leaves out cancelled records.
        if (dvar == "DateRequested")
        {
            data = query
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.DateRequested.Year == year && x.Status != "Cancelled")
            .GroupBy(t => new { month = t.DateRequested.Month, year = t.DateRequested.Year, status = t.Status })
            .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), status = d.Key.status, count = d.Count() })
            .ToList();
        }
        else
        {
            data = query
           .AsNoTracking()
           .Where(x => x.TenantsId == tenantId && x.DateWorkCompleted.Value.Year == year)
           .GroupBy(t => new { month = t.DateWorkCompleted.Value.Month, year = t.DateWorkCompleted.Value.Year, status = t.Status })
           .Select(d => new { dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), status = d.Key.status, count = d.Count() })
           .ToList();
        }

        List<object> results = new List<object>();
        // Runs twelve times, from January 1 through December 1 of the year.
        for (DateTime dt = new DateTime(year, 1, 1); dt <= new DateTime(year, 12, 31, 23, 59, 59); dt = dt.AddMonths(1))
        {
            // The label must use the same format as the grouped dt values, or no rows will match.
            string m = string.Format($"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}");
            int completed = 0;
            int pending = 0;
            // Grouping by month, year and status leaves at most one "Complete" row per label, so
            // MinBy returns that row or null.
            var check = data.Where(x => x.dt == m && x.status == "Complete").MinBy(x => x.dt);
            if (check != null)
            {
                completed = check.count;
            }
            // Adds up every status other than "Complete", so 3 "Pending" plus 2 "Approved" gives a
            // pending count of 5.
            int count = data.Where(x => x.dt == m && x.status != "Complete").Select(x => x.count).Sum();
            if (count != 0)
            {
                pending = count;
            }
            results.Add(new { dt = m, completed = completed, pending = pending });
        }
        return results;
    }
    #endregion
}
