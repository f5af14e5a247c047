/*
 * Builds a twelve-month summary of assessments for one year, grouped by the month of their planned
 * finish. Two queries count assessments per month: one counts open work whose planned finish has
 * passed as overdue, and the other counts by status those finishing later or already complete or
 * cancelled. A loop over the year's months then matches both lists by a "MMM yyyy" label and
 * returns one row per month, with zero for any missing count.
 */
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using AutoMapper;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq.Expressions;
using atlas.Helpers;
using atlas.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services;

public partial class AssessmentService : IAssessmentService
{
        public async Task<object> GetAssessmentsOverviewReportByMonthYear(int year, CancellationToken cancellationToken = default)
        {
            // Overdue means not Complete or Cancelled, with a planned finish on or before today.
            var overdueCounts = await _dataRepository.Read<assessments>(null, cancellationToken)
                .Where(x => x.PlannedFinish.Value.Year == year
                && x.Status != AssessmentStatus.Complete
                && x.Status != AssessmentStatus.Cancelled
                && x.PlannedFinish != null
                && x.PlannedFinish <= DateTime.Today)
                .GroupBy(t => new { month = t.PlannedFinish.Value.Month, year = t.PlannedFinish.Value.Year })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", (new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0))), count = d.Count() })
                .ToListAsync(cancellationToken);

            // This filter is the complement of the overdue one for the same year, so each
            // assessment falls in only one bucket; an InProgress item due yesterday counts only as
            // overdue.
            var statusCounts = await _dataRepository.Read<assessments>(null, cancellationToken)
                .Where(x => x.PlannedFinish.Value.Year == year
                && x.PlannedFinish != null
                && (x.PlannedFinish > DateTime.Today
                    || x.Status == AssessmentStatus.Complete
                    || x.Status == AssessmentStatus.Cancelled))
                .GroupBy(t => new { month = t.PlannedFinish.Value.Month, year = t.PlannedFinish.Value.Year, status = t.Status })
                .Select(d => new { dt = string.Format("{0:MMM yyyy}", (new DateTime(d.Key.year, d.Key.month, 1, 0, 0, 0, 0))), status = d.Key.status, count = d.Count() })
                .ToListAsync(cancellationToken);

            var response = new List<object>();
            // Stepping from Jan 1 by one month until past Dec 31 runs exactly twelve times, so
            // months with no assessments still get a row.
            for (DateTime dt = new DateTime(year, 1, 1), end = new DateTime(year, 12, 31, 23, 59, 59, DateTimeKind.Utc); dt <= end; dt = dt.AddMonths(1))
            {
                // The label must match the queries' string.Format output exactly because lookups
                // compare text, e.g. "Mar 2024" with English month names.
                var key = $"{new DateTime(dt.Year, dt.Month, 1, 0, 0, 0, 0):MMM yyyy}";
                var countInProgress = 0;
                var countComplete = 0;
                var countScheduled = 0;
                var countCancelled = 0;
                var countOverdue = 0;

                // Find returns null when a month has no group for a status, which leaves that
                // count at zero.
                var inProgressItem = statusCounts.Find(x => x.dt == key && x.status == AssessmentStatus.InProgress);
                if (inProgressItem != null) countInProgress = inProgressItem.count;

                var completeItem = statusCounts.Find(x => x.dt == key && x.status == AssessmentStatus.Complete);
                if (completeItem != null) countComplete = completeItem.count;

                var cancelledItem = statusCounts.Find(x => x.dt == key && x.status == AssessmentStatus.Cancelled);
                if (cancelledItem != null) countCancelled = cancelledItem.count;

                var scheduledItem = statusCounts.Find(x => x.dt == key && x.status == AssessmentStatus.Scheduled);
                if (scheduledItem != null) countScheduled = scheduledItem.count;

                var overdueItem = overdueCounts.Find(x => x.dt == key);
                if (overdueItem != null) countOverdue = overdueItem.count;

                response.Add(new { date = key, countComplete, countInProgress, countCancelled, countScheduled, countOverdue });
            }

            return response;
        }
}
