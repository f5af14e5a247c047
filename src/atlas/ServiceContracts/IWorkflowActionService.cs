using atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.ServiceContracts;

/// <summary>
/// Actions run when a workflow step is reached; each takes the assignment and returns whether the
/// action succeeded.
/// </summary>
public interface IWorkflowActionService
{
    Task<bool> IssueApproveCorrectiveActionPlan(WorkflowActionAssignment wfa);

    Task<bool> IssueVerification(WorkflowActionAssignment wfa);

    Task<bool> AssessmentVerification(WorkflowActionAssignment wfa);

    /// <summary>
    /// Sets the verification status named in the method's title.
    /// </summary>
    Task<bool> SetAssessmentVerificationStatusToLoiApproved(WorkflowActionAssignment wfa);

    Task<bool> TaskVerification(WorkflowActionAssignment wfa);

    /// <summary>
    /// This method will extend the date of an assessment from a remediation worlflow.
    /// </summary>
    /// <param name="wfa">The remediation worlflow.</param>
    Task<bool> ExtendDate(WorkflowActionAssignment wfa);

    /// <summary>
    /// This method will close an issue related to that remediation workflow,
    /// </summary>
    /// <param name="wfa">The remediation worlflow.</param>
    Task<bool> CloseIssue(WorkflowActionAssignment wfa);

    /// <summary>
    /// This method will re-open an issue related to that remediation workflow.
    /// </summary>
    /// <param name="wfa">The remediation worlflow.</param>
    Task<bool> ReOpenIssue(WorkflowActionAssignment wfa);
}
