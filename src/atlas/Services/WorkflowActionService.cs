/*
 * Applies the outcome of an approved workflow action to the record it targets. Each public method
 * takes a WorkflowActionAssignment whose RecordId picks the row to change; ExtendDate also reads
 * RecordModule and ExtensionId. Every method loads one entity through the EF Core context and
 * returns false if it is missing. Otherwise it sets status, date or verification fields, marks the
 * entity updated, saves and returns true.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services;

public class WorkflowActionService(
    ATLASDbContext atlasDbContext,
    IMapper mapper) : IWorkflowActionService
{
    private readonly ATLASDbContext _atlasDbContext = atlasDbContext;
    private readonly IMapper _mapper = mapper;

    /// <summary>
    /// Copies the DateExtension's RequestedDate onto the due-date field of the record named by
    /// RecordModule. It returns false without saving when ExtensionId is absent, when the extension
    /// or the record does not exist, or when the module is not one of the four handled values.
    /// </summary>
    public async Task<bool> ExtendDate(WorkflowActionAssignment wfa)
    {
        //Get the DateExtension
        if (!wfa.ExtensionId.HasValue)
            return false;

        var ext = await _atlasDbContext.DateExtensions.Where(x => x.Id == wfa.ExtensionId).FirstOrDefaultAsync();

        if (ext is null)
            return false;

        // RecordModule is matched by exact, case-sensitive comparison, so "Issues" falls through
        // to the final false. Each branch writes a different field: DueDate, PlannedFinish,
        // DateDue or dueDate.
        if (wfa.RecordModule == "issues")
        {
            var issue = await _atlasDbContext.Issues.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

            if (issue is null)
                return false;

            issue.DueDate = ext.RequestedDate;
            _atlasDbContext.Issues.Update(issue);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }
        else if (wfa.RecordModule == "assessments")
        {
            var assessment = await _atlasDbContext.Assessments.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

            if (assessment is null)
                return false;

            assessment.PlannedFinish = ext.RequestedDate;
            _atlasDbContext.Assessments.Update(assessment);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }
        else if (wfa.RecordModule == "causalanalysis")
        {
            var ca = await _atlasDbContext.CausalAnalysis.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

            if (ca is null)
                return false;

            ca.DateDue = ext.RequestedDate;
            _atlasDbContext.CausalAnalysis.Update(ca);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }
        else if (wfa.RecordModule == "tasks")
        {
            var t = await _atlasDbContext.Tasks.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

            if (t is null)
                return false;

            t.dueDate = ext.RequestedDate;
            _atlasDbContext.Tasks.Update(t);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        // An unrecognised module reaches here after the extension was loaded, but nothing is
        // changed or saved.
        return false;
    }

    /// <summary>
    /// Marks the issue closed and stamps its completion time in UTC. ReOpenIssue reverses both
    /// fields.
    /// </summary>
    public async Task<bool> CloseIssue(WorkflowActionAssignment wfa)
    {
        var issue = await _atlasDbContext.Issues.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (issue is not null)
        {
            issue.Status = "Closed";
            issue.DateCompleted = DateTime.UtcNow;
            _atlasDbContext.Issues.Update(issue);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        return false;
    }

    public async Task<bool> ReOpenIssue(WorkflowActionAssignment wfa)
    {
        var issue = await _atlasDbContext.Issues.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (issue is not null)
        {
            issue.Status = "Open";
            // Clearing DateCompleted stops a reopened issue from still reporting the time it was
            // closed.
            issue.DateCompleted = null;
            _atlasDbContext.Issues.Update(issue);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        return false;
    }

    public async Task<bool> IssueApproveCorrectiveActionPlan(WorkflowActionAssignment wfa)
    {
        var issue = await _atlasDbContext.Issues.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (issue is not null)
        {
            // Only the CAP status and its approval time change; the issue's own Status is left as
            // it was.
            issue.CAPStatus = "Approved";
            issue.DateCAPApproved = DateTime.UtcNow;
            _atlasDbContext.Issues.Update(issue);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        return false;
    }

    public async Task<bool> IssueVerification(WorkflowActionAssignment wfa)
    {
        var issue = await _atlasDbContext.Issues.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (issue is not null)
        {
            // Verification approves and closes the issue in one save. The two DateTime.UtcNow
            // reads are separate calls, so DateVerified and DateCompleted can differ by a few
            // ticks.
            issue.DateVerified = DateTime.UtcNow;
            issue.VerificationStatus = "Approved";
            issue.Status = "Closed";
            issue.DateCompleted = DateTime.UtcNow;
            _atlasDbContext.Issues.Update(issue);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        return false;
    }

    public async Task<bool> SetAssessmentVerificationStatusToLoiApproved(WorkflowActionAssignment wfa)
    {
        var assessment = await _atlasDbContext.Assessments.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (assessment is null)
            return false;

        // Only the verification text is set; Status and dates are untouched.
        assessment.VerificationStatus = "LOI Approved";
        _atlasDbContext.Assessments.Update(assessment);
        await _atlasDbContext.SaveChangesAsync();
        return true;
    }

    /// <summary>
    /// Derives an overall result from the assessment's child results and marks the assessment
    /// complete. It also moves every issue whose ParentId equals the assessment id to "Pending
    /// Screening".
    /// </summary>
    public async Task<bool> AssessmentVerification(WorkflowActionAssignment wfa)
    {
        var assessment = await _atlasDbContext.Assessments.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (assessment is null)
            return false;

        //Get the assessment results
        var results = await _atlasDbContext.AssessmentResults.Where(x => x.ParentAssessmentId == assessment.Id).ToListAsync();

        //Calculate the assessment result
        string result = "Pass";

        // A Fail outranks everything, so results of Pass and Fail give "Fail". With no Fail, all
        // Pass gives "Pass", and an empty list also gives "Pass" because All is true for no
        // elements. Any other mix gives "Partial Pass".
        if (results.Any(ar => ar.Status == "Fail"))
        {
            result = "Fail";
        }
        else if (results.All(ar => ar.Status == "Pass"))
        {
            result = "Pass";
        }
        else
        {
            result = "Partial Pass";
        }

        if (assessment is not null)
        {
            assessment.DateVerified = DateTime.UtcNow;
            assessment.VerificationStatus = "Approved";
            assessment.Status = "Complete";
            assessment.ActualFinish = DateTime.UtcNow;
            assessment.AssessmentResult = result;
            _atlasDbContext.Assessments.Update(assessment);

            //Get the issues
            var issues = await _atlasDbContext.Issues.Where(x => x.ParentId == assessment.Id).ToListAsync();
            // The issues are changed in memory and persisted together with the assessment by the
            // single SaveChangesAsync below.
            foreach (var issue in issues)
            {
                issue.Status = "Pending Screening";
                _atlasDbContext.Issues.Update(issue);
            }

            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        return false;
    }

    public async Task<bool> TaskVerification(WorkflowActionAssignment wfa)
    {
        var task = await _atlasDbContext.Tasks.Where(x => x.Id == wfa.RecordId).FirstOrDefaultAsync();

        if (task is not null)
        {
            task.DateVerified = DateTime.UtcNow;
            task.VerificationStatus = "Approved";
            // Verifying a task forces it to 100 percent complete and closed, whatever its earlier
            // progress.
            task.percentComplete = 100;
            task.status = "Closed";
            task.dateClosed = DateTime.UtcNow;
            _atlasDbContext.Tasks.Update(task);
            await _atlasDbContext.SaveChangesAsync();
            return true;
        }

        return false;
    }
}
