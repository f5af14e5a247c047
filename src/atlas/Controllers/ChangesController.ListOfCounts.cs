/*
 * Builds yearly change-request counts for the caller's tenant. Rows visible to the user through
 * _rbacService are filtered by tenant and year, then counted as resolved (status "Complete") or
 * unresolved (any status other than "Complete" or "Cancelled"), so cancelled rows count in neither
 * bucket. The result holds yearly totals, current-month totals and a twelve-entry monthly
 * breakdown.
 */
using atlas.Models;
using Atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    public partial class ChangesController : Controller
    {  
        [HttpGet]
        [AtlasAuthorizeAttribute("ChangeControl.Admin", "ChangeControl.User", "ChangeControl.MenuItem")]
        [Route("GetListofCounts/{intYear:int}")]
        public async Task<object> GetListofCounts(int intYear)
        {
            // The tenant filter is applied in each later query, not here.
            IQueryable<Changes>? results = _rbacService.FindByUser<Changes>(User.Identity!.Name!);
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var groupedResults = results.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateRequested.Year == intYear)
                .Select(x => new { x.Status, x.DateRequested, x.DateChangeApproved })
                .ToList();

            // An empty list typed with the same anonymous shape as the projections, so either
            // branch below can assign to it.
            var currentMonth = new List<Tuple<string, DateTime, DateTime?>>()
                .Select(t => new { Status = t.Item1, DateRequested = t.Item2, DateChangeApproved = t.Item3 })
                .ToList();

            // Current-month figures always describe the present UTC month. If another year is
            // requested, its rows are not reused and a separate query is run.
            if (intYear == DateTime.UtcNow.Year)
            {
                currentMonth = groupedResults
                    .Where(x => x.DateRequested.Month == DateTime.UtcNow.Month && x.DateRequested.Year == DateTime.UtcNow.Year)
                    .ToList();
            }
            else
            {
                currentMonth = results.AsNoTracking()
                    .Where(x => x.DateRequested.Year == DateTime.UtcNow.Year && x.TenantsId == tenantId && x.DateRequested.Month == DateTime.UtcNow.Month)
                    .Select(x => new { x.Status, x.DateRequested, x.DateChangeApproved })
                    .ToList();
            }

            // Groups by month, year and status, labelling each group with its month formatted as
            // "MMM yyyy" so the loop below can match it by label.
            var monthlyCounts = results.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && x.DateRequested.Year == intYear)
                .GroupBy(t => new { month = t.DateRequested.Month, year = t.DateRequested.Year, t.Status })
                .Select(d => new
                {
                    dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                    count = d.Count(),
                    d.Key.Status
                })
                .ToList();

            var months = new List<object>();
            // Runs twelve times, January to December of intYear, so months without rows still
            // appear with zero counts.
            for (DateTime date = new DateTime(intYear, 1, 1, 0, 0, 0, 0); date < new DateTime(intYear + 1, 1, 1, 0, 0, 0, 0); date = date.AddMonths(1))
            {
                string dt = $"{new DateTime(date.Year, date.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                int resolvedCount = 0;
                int unresolvedCount = 0;

                // Each label has at most one "Complete" group, so MinBy returns that group or
                // null.
                var complete = monthlyCounts
                    .Where(x => x.dt == dt && x.Status == "Complete")
                    .MinBy(x => x.dt);
                if (complete != null)
                {
                    resolvedCount += complete.count;
                }

                // Several open statuses can share a month, and their counts are summed, e.g.
                // groups of 2 and 3 give 5.
                var open = monthlyCounts
                    .Where(x => x.dt == dt && x.Status != "Complete" && x.Status != "Cancelled")
                    .ToList();
                if (open != null)
                {
                    open.ForEach(x => unresolvedCount += x.count);
                }

                months.Add(new { dt, unresolvedCount, resolvedCount });
            }

            return new
            {
                resolved = groupedResults.Count(x => x.Status == "Complete"),
                unresolved = groupedResults.Count(x => x.Status != "Complete" && x.Status != "Cancelled"),
                months = months,
                currentMonthResolved = currentMonth.Count(x => x.Status == "Complete"),
                currentMonthUnresolved = currentMonth.Count(x => x.Status != "Complete" && x.Status != "Cancelled")
            };
        }
    }
}
