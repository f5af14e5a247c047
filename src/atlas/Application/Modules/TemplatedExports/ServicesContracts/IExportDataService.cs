using Atlas.ExportModels;
using Atlas.Models;

namespace Atlas.Application.Modules.TemplatedExports.ServicesContracts;

public interface IExportDataService
{
    Task<SecurityPlanExportModel?> RetrieveSecurityPlanData(int securityPlanId, CancellationToken cancellationToken);
    Task<List<IssueExportModel>> RetrieveSSPIssueData(int securityPlanId, CancellationToken cancellationToken);
    Task<List<AssetExportModel>> GetAssetsForSecurityPlan(int securityPlanId, CancellationToken cancellationToken = default);
}
