using Atlas.Application.Models;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers;

/// <summary>
/// When a requirement's next assessment is due. On an assessment plan it is due when the plan's
/// next assessment is planned to finish after the requirement was last assessed (or created);
/// ad hoc (no plan, or no such assessment) it is due a year after it was last assessed, or after
/// it was created when it never was.
/// </summary>
public class AssessmentScheduleHelper
{
    private readonly ATLASDbContext _context;

    public AssessmentScheduleHelper(ATLASDbContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Null when the requirement has neither date.
    /// </summary>
    public DueDateResult CalculateAdhoc(DateTime? dateLastAssessed, DateTime? dateCreated)
    {
        var from = dateLastAssessed ?? dateCreated;
        return from == null ? null : new DueDateResult { CalculatedDueDate = from.Value.AddYears(1) };
    }

    public async Task<DueDateResult> CalculateAsync(int? assessmentPlanId, DateTime? dateLastAssessed, DateTime? dateCreated, CancellationToken cancellationToken = default)
    {
        var plan = assessmentPlanId?.ToString();
        var since = dateLastAssessed ?? dateCreated ?? DateTime.MinValue;
        var nextFinish = await _context.Assessments.AsNoTracking()
            .Where(a => a.AssessmentPlan == plan && a.PlannedFinish != null && a.PlannedFinish > since)
            .OrderBy(a => a.PlannedFinish)
            .Select(a => a.PlannedFinish)
            .FirstOrDefaultAsync(cancellationToken);
        return nextFinish == null
            ? CalculateAdhoc(dateLastAssessed, dateCreated)
            : new DueDateResult { CalculatedDueDate = nextFinish.Value };
    }
}
