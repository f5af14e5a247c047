/*
 * Declares the issue service: single and batch create and update, screening, and queries by
 * parent, assessment, grandparent or integration finding. It also covers rollups, counts,
 * filtering, and deletion by record, component, control implementation or security plan. The query
 * methods return IQueryable, so callers can compose more filters before the query runs. The
 * DeleteBy variants accept a OneOf of one id or a list of ids.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using OneOf;

namespace Atlas.Application.Interfaces;

public interface IIssueService
{
    Task<issues?> GetById(int id, CancellationToken cancellationToken);

    Task<issues?> Create(IssueCreateModel createIssue, CancellationToken cancellationToken);

    /// <summary>
    /// useControlImplementationlist defaults to false; BatchUpdate takes the same flag with the
    /// same default.
    /// </summary>
    Task<issues?> Update(IssueUpdateModel updatedIssue, bool useControlImplementationlist = false,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Each element of the returned list is nullable, so callers must check entries one by one.
    /// </summary>
    Task<List<issues?>> BatchCreate(List<IssueCreateModel> newIssues, CancellationToken cancellationToken);

    Task<IList<issues?>> BatchUpdate(List<IssueUpdateModel> issuesToUpdate, bool useControlImplementationlist = false,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the id and an IssueUpdateModel separately, so the target record is named apart from
    /// the data applied to it.
    /// </summary>
    Task<issues?> Screen(int id, IssueUpdateModel issueToScreen, CancellationToken cancellationToken = default);

    IQueryable<issues> GetAllIssuesQuery(int parentId, string parentModule);

    /// <summary>
    /// Takes the same parent pair as GetAllIssuesQuery, plus an assessment id and an
    /// isFixedDuringAssessment flag.
    /// </summary>
    IQueryable<issues> GetAllIssuesByAssessmentQuery(int parentId, string parentModule,
        int assessmentId, bool isFixedDuringAssessment);

    Task<List<issues>> GetAllPOAMsByGrandparent(int intId, string strModule, CancellationToken cancellationToken = default);
    /// <summary>
    /// The tenant's issues, with their owner and control implementations.
    /// </summary>
    Task<List<issues>> GetIssues(int tenantId, CancellationToken cancellationToken = default);
    /// <summary>
    /// The eMASS POA&amp;M export data of these issues: the issues and the tenant's comments on them.
    /// </summary>
    Task<atlas.ViewModels.EmassPoamsExportViewModel> MapPoamData(List<issues> issues, int tenantId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes no cancellation token, and neither do the rollup, count and GetAllByParent members.
    /// </summary>
    Task<List<issues>> FindByIntegrationFindingId(string id, string status);

    Task<List<IssueRollupResponseModel>> GetIssueRollupByOrganizer(string strField, string strTitle, string strTable,
        string strModule);

    Task<int> GetCount();
    Task<bool> Delete(int recordId, CancellationToken cancellationToken = default);
    Task<bool> DeleteByComponent(OneOf<int, List<int>> componentIds, CancellationToken cancellationToken = default);

    Task<bool> DeleteByControlImplementation(OneOf<int, List<int>> controlImplementationIds,
        CancellationToken cancellationToken = default);

    Task<bool> DeleteBySecurityPlan(OneOf<int, List<int>> securityPlanIds, CancellationToken cancellationToken = default);
    Task<bool> UpdateRecordParent(int recordId, int parentId, string parentModule, CancellationToken cancellationToken);
    Task<IEnumerable<IssueResponseModel>> GetAllByParent(int intParentId, string strModule);
    Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default);
}
