/*
 * Builds a dashboard summary of project phases for one calendar year, limited to projects the RBAC
 * service returns for the current user and to that user's tenant. The year's rows are loaded once,
 * and chart rows, overall counts and a current-month slice are derived from them in memory. The
 * current-month slice reuses those rows when the requested year is the current year, and otherwise
 * comes from a second query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        public async Task<Object> GetPhaseCount(int intYear)
        {
            var entities = _rbacService.FindByUser<projects>(_requestContext.UserName);
            var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            // A project belongs to a year by the year of its EndDate.
            var query = entities.AsNoTracking().Where(x => x.TenantsId == tenantId && x.EndDate.Value.Year == intYear).
                Select(x => new { Status = x.Phase, DueDate = x.EndDate, x.ActualFinish, ActualCost = x.ActualCosts, x.Budget });

            var allRows = query.ToList();

            // This is an empty list whose element type matches the projection's anonymous type, so
            // either branch below can assign to it.
            var thisMonthRows = new List<Tuple<string, DateTime?, DateTime?, decimal, decimal>>()
                .Select(t => new { Status = t.Item1, DueDate = t.Item2, ActualFinish = t.Item3, ActualCost = t.Item4, Budget = t.Item5 }).ToList();
            if (intYear == DateTime.UtcNow.Year)
            {
                thisMonthRows = allRows.Where(x => x.DueDate.Value.Month == DateTime.UtcNow.Month).ToList();
            }
            else
            {
                // For past or future years, this separate query keeps the "this month" figures
                // tied to the current UTC month rather than to intYear.
                query = entities.AsNoTracking().Where(x => x.TenantsId == tenantId && x.EndDate.Value.Year == DateTime.UtcNow.Year && x.EndDate.Value.Month == DateTime.UtcNow.Month).
                Select(x => new { Status = x.Phase, DueDate = x.EndDate, x.ActualFinish, ActualCost = x.ActualCosts, x.Budget });
                thisMonthRows = query.ToList();
            }
            // Null due dates are dropped here because the grouping below reads DueDate.Value.
            var dueOnly = allRows.Where(x => x.DueDate != null).ToList();

            // The "MMM yyyy" label is the join key with monthStr in the loop, so both must use the
            // same format.
            var rawGroups = dueOnly
    .GroupBy(t => new
    {
        Month = t.DueDate.Value.Month,
        Year = t.DueDate.Value.Year,
        t.Status
    })
    .Select(d => new
    {
        dt = $"{new DateTime(d.Key.Year, d.Key.Month, 1):MMM yyyy}",
        count = d.Count(),
        d.Key.Status
    })
    .ToList();

            // 3) Now do the month-by-month loop in memory:
            var result = new List<object>();

            for (var dt = new DateTime(intYear, 1, 1);
                    dt < new DateTime(intYear + 1, 1, 1);
                    dt = dt.AddMonths(1))
            {
                var monthStr = $"{dt:MMM yyyy}";
                var count = 0;
                var auxCount = 0;

                // This sums every status for the month, so the chart's "remaining" is the total
                // due that month. For example, 3 Complete and 2 Active in March give complete 3
                // and remaining 5.
                var auxSum = rawGroups.Where(x => x.dt == monthStr).Select(x => x.count).Sum();
                if (auxSum != 0)
                {
                    auxCount = auxSum;
                }

                // At most one group can match, since groups are keyed by month, year and status;
                // MinBy returns it or null.
                var myObj = rawGroups
                    .Where(x => x.Status == "Complete" && x.dt == monthStr)
                    .MinBy(x => x.dt);

                if (myObj != null)
                {
                    count = myObj.count;


                }
                result.Add(new
                {
                    labels = monthStr,
                    complete = count,
                    remaining = auxCount

                });
            }
            // Open rows with a null DueDate count as neither lastDay nor late. DateTime.Today is
            // local time, while the month checks use UtcNow.
            return new
            {
                totalComplete = allRows.Count(x => x.Status == "Complete"),
                lastDay = allRows.Count(x =>
       x.Status != "Complete" &&
       x.Status != "Cancelled" &&
       x.DueDate >= DateTime.Today),

                late = allRows.Count(x => x.DueDate < DateTime.Today && x.Status != "Complete" && x.Status != "Cancelled"),
                remaining = allRows.Count(),
                thisMonth = thisMonthRows.Count(),
                thisMonthComplete = thisMonthRows.Count(x => x.Status == "Complete"),
                thisMonthActualCost = thisMonthRows.Sum(x => x.ActualCost),
                thisMonthBudget = thisMonthRows.Sum(x => x.Budget),
                chartRows = result
            };
        }
    }
}
