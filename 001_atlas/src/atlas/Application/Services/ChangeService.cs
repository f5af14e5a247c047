#region

using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using atlas.Helpers;
using Atlas.RepositoryContracts;
using Atlas.Application.Interfaces;
using System.Linq.Expressions;

#endregion

namespace Atlas.Application.Services;

/// <summary>
/// Lists change requests. The search runs in two passes: the first finds the matching ids and the
/// total count, and the second loads only those rows for sorting and paging.
/// </summary>
public class ChangeService : IChangeService
{
    private readonly IAtlasDataRepository _dataRepository;

    public ChangeService(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<ListView<object>> Filter(SearchModel search,
        CancellationToken cancellationToken = default)
    {
        var query = _dataRepository.Read<Changes>()
            .Include(change => change.ChangeOwner)
            .AsSplitQuery();

        query = query.BaseQueryWithParent(search, true);

        var (ids, totalItems) = await query
            .ExecuteParamSearch(search, _dataRepository, "changes");

        // The query is rebuilt from the repository rather than reusing the filtered one. The match
        // set depends only on the ids from the first pass.
        var filteredQuery = _dataRepository.Read<Changes>()
            .Include(change => change.ChangeOwner)
            .Where(change => ids.Contains(change.Id));

        var result = new ListView<object>
        {
            TotalItems = totalItems
        };

        // TotalItems counts every match, while Items holds only the requested page.
        result.Items = await filteredQuery.SortAndPageQuery(search)
            .Select(x => new
            {
                x.Id,
                x.Title,
                x.DateRequested,
                x.DateChangeApproved,
                x.DateWorkCompleted,
                ChangeOwner = x.ChangeOwner.LastName + ", " + x.ChangeOwner.FirstName,
                x.ChangeOwnerId,
                x.Status,
                x.ChangeType,
            }).ToListAsync(cancellationToken);


        return result;
    }
}
