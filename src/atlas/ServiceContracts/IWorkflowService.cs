using atlas.ViewModels;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.ServiceContracts;

/// <summary>
/// Creates workflow instances and templates, and approves or rejects them.
/// </summary>
public interface IWorkflowService
{
    /// <summary>
    /// Builds an instance from a stored template, taking the tenant separately from the create
    /// model.
    /// </summary>
    Task<workflowInstance> CreateWorkflowInstanceFromTemplate(
        int workflowTemplateId, WorkflowInstanceCreateModel wi, int tenantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Creates the approval workflow for a single manager over a parent record.
    /// </summary>
    Task<workflowInstance> CreateWorkflowForManager(
        int intParentID, string strModule, string strManager, int tenantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// This method will be used to create a custom workflow needed only under special circumstances.
    /// </summary>
    /// <param name="intParentID">The ID of the parent object (what is being approved).</param>
    /// <param name="strModule">The module of the parent (for example, questionnaireInstance).</param>
    /// <param name="steps">An array of WorkflowInstanceStepsCreateModel that will define the steps.</param>
    /// <param name="strWorkflowName">The display name of the workflow.</param>
    Task<workflowInstance> CreateCustomWorkflow(
        int intParentID, string strModule, WorkflowInstanceStepsCreateModel[] steps, int tenantId, string strWorkflowName = "Manager Approval", CancellationToken cancellationToken = default);

    Task<WorkflowTemplateStepsViewModel> CreateWorkflowTemplateStep(WorkflowTemplateStepsCreateModel wts, int tenantId, CancellationToken cancellationToken = default);

    Task<List<WorkflowTemplateStepsViewModel>> GetWorkflowTemplateStepsByParent(int workflowTemplateId, int tenantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the full set of steps in their new order and returns the reordered list.
    /// </summary>
    Task<List<WorkflowTemplateStepsViewModel>> ReorderWorkflowTemplateSteps(WorkflowTemplateStepsUpdateModel[] wts, int tenantId, CancellationToken cancellationToken = default);

    Task<bool> DeleteWorkflowTemplateStep(WorkflowTemplateStepsUpdateModel wts, int tenantId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Approve and reject both take the origin URL, which can be used to build links back to the
    /// record.
    /// </summary>
    Task<WorkflowInstanceViewModel> ApproveWorkflow(workflowInstance wi, string strUserId, int tenantId, string originUrl, CancellationToken cancellationToken = default);

    Task<WorkflowInstanceViewModel> RejectWorkflow(workflowInstance wi, string strUserId, int tenantId, string originUrl, CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike the methods above, these two take no tenant or cancellation token.
    /// </summary>
    Task<WorkflowInstanceViewModel> CreateManagerWorkflow(string strModule, int intParentId, string strManagerId, string strOrigin);

    Task<WorkflowInstanceViewModel> CreateEvidenceWorkflow(string strTitle, string strInstructions, string strModule, int intParentId, string strManagerId, string strOrigin);
}
