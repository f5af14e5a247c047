/*
 * Declares request operations shaped like the program service. These are single and batch create
 * and update with RequestsCreateModel, deletion, a per-user query, counts, filtering into a
 * RequestListResponseModel, an untyped list and graph data.
 */
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.Application.Interfaces;

public interface IRequestsService
{
    Task<Requests> Create(RequestsCreateModel createRecord, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a nullable request, while Create and IProgramService.Update return non-nullable
    /// results.
    /// </summary>
    Task<Requests?> Update(int id, RequestsCreateModel updateRecord, CancellationToken cancellationToken);
    Task<Requests[]> BatchCreate(RequestsCreateModel[] records, CancellationToken cancellationToken);
    Task<Requests[]> BatchUpdate(RequestsCreateModel[] recordsToUpdate, CancellationToken cancellationToken);
    /// <summary>
    /// Takes a user name and an IIdentity along with the id.
    /// </summary>
    Task<bool> Delete(string username, int id, IIdentity identity, CancellationToken cancellationToken);
    IQueryable<Requests> GetByUser(CancellationToken cancellationToken);
    Task<Requests?> GetById(int id, CancellationToken cancellationToken);
    Task<int> GetCount(CancellationToken cancellationToken);
    Task<RequestListResponseModel?> Filter(SearchModel searchCriteria, CancellationToken cancellationToken);
    Task<IEnumerable<object>> GetList(CancellationToken cancellationToken);
    Task<List<object>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken);
}
