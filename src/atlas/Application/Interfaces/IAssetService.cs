/*
 * Declares asset operations: single and batch create and update, delete, id and count lookups, and
 * grouping. Methods that return a Task require an explicit cancellation token, with no default.
 * Methods that return IQueryable<assets> take none and hand back queries that the caller runs.
 */
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IAssetService
{
    Task<assets> CreateAsset(AssetCreateModel createAsset, CancellationToken cancellationToken);
    Task<assets> UpdateAsset(int assetId, AssetUpdateModel updateAsset, CancellationToken cancellationToken);
    Task<IList<assets>> BatchCreate(List<AssetCreateModel> assets, CancellationToken cancellationToken);
    Task<IList<assets>> BatchUpdate(List<AssetUpdateModel> assetsToUpdate, CancellationToken cancellationToken);
    Task<bool> Delete(int assetId, CancellationToken cancellationToken);  
    /// <summary>
    /// monthAndYear is passed as one string, so its format is set by the implementation.
    /// </summary>
    IQueryable<assets>GetByCategoryAndMonth(string monthAndYear, string category);
    IQueryable<assets> GetAssetsByCustomField(string fieldName, string fieldValue);
    IQueryable<assets> GetAssetsByUser();
    IQueryable<assets> GetAssetsByReportName(string reportName);
    Task<IList<AssetDateGroupCount>> GetAssetsGroupedByDate(int searchYear, string assetDateQuery, CancellationToken cancellationToken);

    Task<assets> GetAssetByID(int assetId, CancellationToken cancellationToken);

    IQueryable<assets> GetAssetsByParent(int parentId, string parentModule);

    Task<List<assets>> GetAssetsBySSP(int securityPlanId, CancellationToken cancellationToken);

    /// <summary>
    /// Returns the unexecuted query together with a total count; both date bounds are optional.
    /// </summary>
    Task<(IQueryable<assets> items, int totalCount)> GetAssetsBySearch(SearchModel searchOpt, DateTime? startDate= null,DateTime? endDate=null);

    IQueryable<assets> GetAssetsByYear(int searchYear);
    Task<int> GetCount(CancellationToken cancellationToken);
    Task<List<object>> GetAssetsGroupedByComponent(int securityPlanId);
    IQueryable<assets> GetAllAssetsBySecurityPlanQuery(int securityPlanId);
    Task<IEnumerable<int>> GetAllAssetIdsBySecurityPlanQuery(int securityPlanId);
}
