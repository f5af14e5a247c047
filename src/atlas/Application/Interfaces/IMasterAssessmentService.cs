/*
 * Declares master assessment operations, where reads and creation take the acting user's name.
 * Queries return IQueryable for an assessment and its conditions, teams and milestones by id.
 * Update takes no user name, and Delete takes a ClaimsPrincipal instead.
 */
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Models;

namespace Atlas.Application.Interfaces;

public interface IMasterAssessmentService
{
    Task<MasterAssessments?> Get(string userName, int id, CancellationToken cancellationToken);
    Task<IEnumerable<MasterAssessments>> GetInProgress(string userName, int parentId, string parentModuleName, CancellationToken cancellationToken);
    Task<IEnumerable<MasterAssessments>> GetOrderedByPlannedFinish(string userName, int parentId, string parentModuleName, CancellationToken cancellationToken);
    Task<IEnumerable<assessments>> GetAllAssessmentsByMasterAssessment(string userName, int masterAssessmentId, CancellationToken cancellationToken);
    Task<MasterAssessments?> Create(string userName, MasterAssessmentCreateModel masterAssessmentCreateModel, CancellationToken cancellationToken);
    Task<MasterAssessments?> Update(int id, MasterAssessmentUpdateModel masterAssessmentUpdateModel, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a tuple of a success flag and a nullable rollbackId, so callers read both parts
    /// rather than a single bool.
    /// </summary>
    Task<(bool success, int? rollbackId)> Delete(ClaimsPrincipal user, int id, CancellationToken cancellationToken);

    /// <summary>
    /// Takes a cancellation token even though it returns a query rather than a task.
    /// </summary>
    IQueryable<MasterAssessments?> GetMasterAssessmentQuery(int id, CancellationToken cancellationToken);
    IQueryable<Conditions?> GetMasterAssessmentConditionsQuery(int id, CancellationToken cancellationToken);
        
    IQueryable<Teams?> GetMasterAssessmentTeamsQuery(int id, CancellationToken cancellationToken);
    IQueryable<Milestones?> GetMasterAssessmentMilestonesQuery(int id, CancellationToken cancellationToken);
}
