/*
 * Declares program operations: single and batch create and update, all sharing ProgramCreateModel,
 * deletion, and lookup by custom field name and value. It also declares a per-user query, counts,
 * filtering into a ProgramListResponseModel, an id-and-title list and graph data.
 */
using Atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using System.Security.Principal;

namespace Atlas.Application.Interfaces;

public interface IProgramService
{
    Task<Programs> Create(ProgramCreateModel createRecord, CancellationToken cancellationToken);
    Task<Programs> Update(int id, ProgramCreateModel updateRecord, CancellationToken cancellationToken);
    Task<Programs[]> BatchCreate(ProgramCreateModel[] records, CancellationToken cancellationToken);
    Task<Programs[]> BatchUpdate(ProgramCreateModel[] recordsToUpdate, CancellationToken cancellationToken);
    /// <summary>
    /// Takes a user name and an IIdentity along with the id.
    /// </summary>
    Task<bool> Delete(string username, int id, IIdentity identity, CancellationToken cancellationToken);
    Task<List<Programs>> GetByCustomField(string fieldName, string fieldValue, CancellationToken cancellationToken);
    /// <summary>
    /// Returns IQueryable, so nothing runs until the caller enumerates it.
    /// </summary>
    IQueryable<Programs> GetByUser(CancellationToken cancellationToken);
    Task<Programs?> GetById(int id, CancellationToken cancellationToken);
    Task<int> GetCount(CancellationToken cancellationToken);
    Task<ProgramListResponseModel?> Filter(SearchModel searchCriteria, CancellationToken cancellationToken);
    Task<IEnumerable<ProgramIdAndTitleResponseModel>> GetList(CancellationToken cancellationToken);
    Task<List<object>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken);
}
