/*
 * Declares capability records: single and batch create and update, delete, lookup by id or custom
 * field, count, filtering, graph data and an id-and-title list. Apart from GetByUser, which
 * returns a deferred query, all methods return Tasks.
 */
using System.Threading;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.Models;

namespace Atlas.Application.Interfaces;

public interface ICapabilityService
{
    Task<Capabilities> Create(CapabilityCreateModel createRecord, CancellationToken cancellationToken);
    Task<Capabilities> Update(int id, CapabilityCreateModel updateRecord, CancellationToken cancellationToken);
    Task<Capabilities[]> BatchCreate(CapabilityCreateModel[] records, CancellationToken cancellationToken);
    Task<Capabilities[]> BatchUpdate(CapabilityCreateModel[] recordsToUpdate, CancellationToken cancellationToken);
    /// <summary>
    /// Delete takes the caller's user name and an admin flag, so the implementation can vary by
    /// caller.
    /// </summary>
    Task<bool> Delete(string username, int id, bool isAdmin, CancellationToken cancellationToken);
    Task<List<Capabilities>> GetByCustomField(string fieldName, string fieldValue, CancellationToken cancellationToken);
    IQueryable<Capabilities> GetByUser(CancellationToken cancellationToken);
    /// <summary>
    /// Nullable result, so callers must handle null.
    /// </summary>
    Task<Capabilities?> GetById(int id, CancellationToken cancellationToken);
    Task<int> GetCount(CancellationToken cancellationToken);
    Task<CapabilityListResponseModel> Filter(
        SearchModel searchCriteria,
        CancellationToken cancellationToken);
    Task<List<object>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken);
    Task<IEnumerable<CapabilityIdAndTitleResponse>> GetList(CancellationToken cancellationToken);
}
