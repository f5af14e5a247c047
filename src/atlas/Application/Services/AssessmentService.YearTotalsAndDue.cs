/*
 * Computes assessment dashboard figures: year and current-month completion and due counts,
 * per-year totals by status, and a list of overdue open assessments. Each method reads assessments
 * through _dataRepository.Read with a null first argument, filters on PlannedFinish and projects
 * only the columns it needs. Every count treats an assessment as open when its status is neither
 * Complete nor Cancelled.
 */
using Atlas.Application.Enums;
using System.Linq.Expressions;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using HotChocolate.Subscriptions;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public partial class AssessmentService : IAssessmentService
{
    /// <summary>
    /// Yearly figures come from intYear, but monthly figures always describe the current UTC month,
    /// whatever year is requested.
    /// </summary>
    public async Task<object> AssessmentData(int intYear, CancellationToken cancellationToken)
    {
        var recordTotals = await _dataRepository.Read<assessments>(null, cancellationToken)
            .Where(x => x.PlannedFinish.Value.Year == intYear)
            .Select(x => new
            {
                x.Status,
                x.PlannedFinish
            })
            .ToListAsync(cancellationToken);

        if (intYear == DateTime.UtcNow.Year)
        {
            // For the current year, the month's rows are already in the loaded list, so they are
            // filtered in memory and no second query runs.
            var monthlyRecordTotals = recordTotals.Where(x => x.PlannedFinish.Value.Month == DateTime.UtcNow.Month).ToList();

            // MonthlyDue counts open rows whose PlannedFinish is before DateTime.Today, and
            // YearlyAssessments counts only open rows of the year.
            return new
            {
                MonthlyComplete = monthlyRecordTotals.Count(x => x.Status == AssessmentStatus.Complete),
                MonthlyDue = monthlyRecordTotals.Count(x => x.PlannedFinish < DateTime.Today && x.Status != AssessmentStatus.Complete && x.Status != AssessmentStatus.Cancelled),
                MonthlyAssessments = monthlyRecordTotals.Count,
                YearlyComplete = recordTotals.Count(x => x.Status == AssessmentStatus.Complete),
                YearlyAssessments = recordTotals.Count(x => x.Status != AssessmentStatus.Complete && x.Status != AssessmentStatus.Cancelled)
            };
        }
        else
        {
            // A past or future year's list has no rows for the current month, so the monthly
            // figures need their own query.
            var monthlyRecordTotals = await _dataRepository.Read<assessments>(null, cancellationToken)
                .Where(x => x.PlannedFinish.Value.Year == DateTime.UtcNow.Year && x.PlannedFinish.Value.Month == DateTime.UtcNow.Month)
                .Select(x => new
                {
                    x.Status,
                    PlannedFinish = x.PlannedFinish.Value
                })
                .ToListAsync(cancellationToken);

            return new
            {
                MonthlyComplete = monthlyRecordTotals.Count(x => x.Status == AssessmentStatus.Complete),
                MonthlyDue = monthlyRecordTotals.Count(x => x.PlannedFinish < DateTime.Today && x.Status != AssessmentStatus.Complete && x.Status != AssessmentStatus.Cancelled),
                MonthlyAssessments = monthlyRecordTotals.Count,
                YearlyComplete = recordTotals.Count(x => x.Status == AssessmentStatus.Complete),
                YearlyAssessments = recordTotals.Count(x => x.Status != AssessmentStatus.Complete && x.Status != AssessmentStatus.Cancelled)
            };
        }
    }

    /// <summary>
    /// Grouping by status runs in the query, so only one count per status comes back. For example,
    /// groups Complete 5, another status 3 and Cancelled 2 give Incomplete 3 and Complete 5.
    /// Complete is 0 when no Complete group exists.
    /// </summary>
    public async Task<object> AssessmentTotals(int year, CancellationToken cancellationToken)
    {
        var recordTotals = await _dataRepository.Read<assessments>(null, cancellationToken)
            .Where(x => x.PlannedFinish.Value.Year == year)
            .GroupBy(x => new { x.Status })
            .Select(x => new
            {
                x.Key.Status,
                Count = x.Count()
            })
            .ToListAsync(cancellationToken);

        return new
        {
            Incomplete = recordTotals.Where(x => x.Status != AssessmentStatus.Complete && x.Status != AssessmentStatus.Cancelled).Sum(x => x.Count),
            Complete = recordTotals.Where(x => x.Status == AssessmentStatus.Complete).Select(x => x.Count).FirstOrDefault()
        };
    }

    /// <summary>
    /// Returns open assessments planned to finish at or before the current UTC time, earliest
    /// first, with the lead assessor shown as "LastName, FirstName".
    /// </summary>
    public async Task<object> AssessmentsDue(CancellationToken cancellationToken)
    {
        var dueAssessments = await _dataRepository.Read<assessments>(null, cancellationToken)
            .Where(x => x.PlannedFinish <= DateTime.UtcNow && x.Status != AssessmentStatus.Complete && x.Status != AssessmentStatus.Cancelled)
            .Select(x => new
            {
                x.Title,
                LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
                x.LeadAssessorId,
                DueDate = x.PlannedFinish,
                x.Id
            })
            .OrderBy(x => x.DueDate)
            .ToListAsync(cancellationToken);

        return dueAssessments;
    }
}
