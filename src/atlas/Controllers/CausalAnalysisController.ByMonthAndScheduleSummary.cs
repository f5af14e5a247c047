/*
 * Two GET endpoints report causal analyses for the caller's tenant in one year. Both start from
 * the records that _rbacService.FindByUser returns for the current user name, then keep only those
 * whose tenant matches the one _userSvc gives and whose due date falls in the requested year. The
 * first groups the records by due month and status, then builds a twelve-entry list with
 * completed, in-progress and cancelled counts for each month. The second loads status and due date
 * into memory and counts yearly and current-month totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public partial class CausalAnalysisController : Controller
{
    /// <summary>
    /// Gets the number of causal analysis by year and month.
    /// </summary>
    /// <param name="year">The year.</param>
    /// <returns>task result.</returns>
    [HttpGet]
    [Route("getbymonth/{year}")]
    public async Task<object> GetCausalAnalysisByYearMonth(int year)
    {
        var causalAnalyses = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = causalAnalyses
                   .AsNoTracking()
                   .Where(x => x.TenantsId == tenantId && x.DateDue.Value.Year == year);

        // The grouping and counting run in the query, and each row's dt label is formatted
        // afterwards as the month abbreviation followed by the year. The loop below finds rows by
        // comparing against this exact string, so both places must use the same format.
        var result = query
            .GroupBy(t => new
            {
                month = t.DateDue.Value.Month,
                year = t.DateDue.Value.Year,
                status = t.Status
            })
            .Select(d => new
            {
                dt = string.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)),
                d.Key.status,
                count = d.Count()
            })
            .ToList();

        var dateList = new List<object>();
        var startDate = new DateTime(year, 1, 1);
        var endDate = new DateTime(year, 12, 31, 23, 59, 59);

        // endDate is the last second of December, so stepping one month at a time from January 1
        // always yields exactly twelve entries, including months with no records.
        while (startDate <= endDate)
        {
            var dt = $"{ new DateTime(startDate.Year, startDate.Month, 1, 0, 0, 0, 0):MMM yyyy}";
            var inProgressCount = 0;
            var cancelledCount = 0;
            var completedCount = 0;
            // Status is part of the group key, so each month has at most one row per status; MinBy
            // just returns that row, or null when none exists. Any status other than these three
            // is left out of the counts.
            var inProgress = result.Where(x => x.dt == dt && x.status == "In Progress").MinBy(x => x.dt);

            if (inProgress != null)
            {
                inProgressCount = inProgress.count;
            }

            var cancelled = result.Where(x => x.dt == dt && x.status == "Cancelled").MinBy(x => x.dt);

            if (cancelled != null)
            {
                cancelledCount = cancelled.count;
            }

            var completed = result.Where(x => x.dt == dt && x.status == "Completed").MinBy(x => x.dt);

            if (completed != null)
            {
                completedCount = completed.count;
            }

            dateList.Add(new { dt = dt, completedCount = completedCount, inProgressCount = inProgressCount, cancelledCount = cancelledCount });
            startDate = startDate.AddMonths(1);
        }

        return dateList;
    }

    /// <summary>
    /// Gets the causal analysis summary.
    /// </summary>
    /// <param name="intYear">The year.</param>
    /// <returns>task result.</returns>
    [HttpGet]
    [Route("getschedulesummary/{intYear}")]
    public async Task<object> GetCausalAnalysisSummary(int intYear)
    {
        var causalAnalyses = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
        var query = causalAnalyses
                   .AsNoTracking()
                   .Where(x => x.TenantsId == tenantId && x.DateDue.Value.Year == intYear)
            .Select(x => new { x.Status, DueDate = x.DateDue })
            .ToList();

        // Creates an empty list of the same anonymous type as the projections below, so that
        // either branch can assign to it.
        var thisMonthActivities = new List<Tuple<string, DateTime?>>().Select(t => new { Status = t.Item1, DueDate = t.Item2 }).ToList();

        // For the current year, the month filter reuses the rows already loaded. For any other
        // year, the current month is queried again, so the month figures always describe the
        // present UTC month whatever intYear is.
        if (intYear == DateTime.UtcNow.Year)
        {
            thisMonthActivities = query
                .Where(x => x.DueDate.Value.Month == DateTime.UtcNow.Month)
                .ToList();
        }
        else
        {
            thisMonthActivities = causalAnalyses
                .AsNoTracking()
                .Where(x => x.DateDue.Value.Year == DateTime.UtcNow.Year && x.TenantsId == tenantId &&
                x.DateDue.Value.Month == DateTime.UtcNow.Month)
                .Select(x => new { x.Status, DueDate = x.DateDue })
                .ToList();
        }

        // PendingOverdueThisYear compares due dates with DateTime.UtcNow, while Overdue compares
        // them with the local DateTime.Today. Both exclude completed and cancelled items.
        return new
        {
            CompletedThisYear = query.Count(x => x.Status == "Completed"),
            PendingOverdueThisYear = query.Count(x => x.Status != "Completed" && x.Status != "Cancelled" && x.DueDate >= DateTime.UtcNow),
            Overdue = query.Count(x => x.DueDate < DateTime.Today && x.Status != "Completed" && x.Status != "Cancelled"),
            TotalThisYear = query.Count(),
            CompletedThisMonth = thisMonthActivities.Count(x => x.Status == "Completed"),
            PendingThisMonth = thisMonthActivities.Count(x => x.Status != "Completed" && x.Status != "Cancelled")
        };
    }
}
