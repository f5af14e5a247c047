/*
 * Builds a twelve-month series of completed assessments for one year, splitting each month's count
 * into on-time and overdue finishes. Assessments visible to the current request's user are
 * narrowed to the tenant of the given user name, grouped in the database by the month of their
 * actual finish, and then merged into a fixed January-to-December list so months with no finishes
 * still appear with zeros. Month keys are "MMM yyyy" strings, used both for grouping and for
 * matching.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Get chart data
        /// </summary>
        public async Task<object> GetChartData(string strUserName, int year, CancellationToken cancellationToken)
        {
            // Visibility comes from the signed-in user of the HTTP context, while the tenant comes
            // from strUserName, so both restrict the result.
            var assessments = _rbacService.FindByUser<assessments>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userService.GetUserTenantByUserName(strUserName, cancellationToken);
            // List for actual data by month
            var actual = assessments.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ActualFinish.Value.Year == year && x.ActualFinish != null && x.PlannedFinish.Value.Date < x.ActualFinish.Value.Date).GroupBy(t => new { month = t.ActualFinish.Value.Month, year = t.ActualFinish.Value.Year }).Select(d => new { dt = String.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() }).ToList();
            // List for planned data by month
            var planned = assessments.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ActualFinish.Value.Year == year && x.ActualFinish != null && x.PlannedFinish.Value.Date >= x.ActualFinish.Value.Date).GroupBy(t => new { month = t.ActualFinish.Value.Month, year = t.ActualFinish.Value.Year }).Select(d => new { dt = String.Format("{0:MMM yyyy}", new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0)), count = d.Count() }).ToList();
            // Empty list for final result
            var result = new List<object>();
            // Start date
            DateTime start = new DateTime(year, 1, 1);
            // End date
            DateTime end = new DateTime(year, 12, 31, 23, 59, 59);
            // Parsing data for each month and filling results
            for (var current = start; current <= end; current = current.AddMonths(1))
            {
                // Current dt
                var dt = $"{new DateTime(current.Year, current.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                // On time
                var onTime = 0;
                // Overdue
                var overdue = 0;
                // The actual list holds assessments whose actual finish date fell after the
                // planned date, so its count becomes overdue; for example, planned 10 Mar 2023 and
                // finished 15 Mar 2023 counts under "Mar 2023" as overdue.
                var onTimeRecord = actual.FirstOrDefault(x => x.dt == dt);
                if (onTimeRecord != null)
                {
                    overdue = onTimeRecord.count;
                }
                // The planned list holds finishes on or before the planned date, so its count is
                // the on-time value.
                var overdueRecord = planned.FirstOrDefault(x => x.dt == dt);
                if (overdueRecord != null)
                {
                    onTime = overdueRecord.count;
                }
                // The loop runs exactly twelve times, since 1 Dec is within end and 1 Jan of the
                // next year is past it.
                result.Add(new { dt = dt, onTime = onTime, overdue = overdue });
            }
            return result;
        }
    }
}
