/*
 * Returns one page of threat model rows for a search, using the same two-pass pattern as the task
 * list. A filtered query that includes each model's owner yields the matching ids and the total
 * count through the shared helper. A second query, limited to those ids, is then sorted, paged and
 * projected into flat anonymous rows. TotalItems holds the full match count, not the page size.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class ThreatModelService : IThreatModelService
{
    private readonly IAtlasDataRepository _dataRepository;

    public ThreatModelService(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        // Execute base query with parameters to get ids
        var baseQuery = _dataRepository.Read<ThreatModel>()
                                .Include(threat => threat.Owner)
                                .AsSplitQuery();
        // Unlike the task search, this uses the generic base filter, with its flag argument set to
        // true.
        var filteredBaseQuery = QueryHelper.BaseQuery(baseQuery, search, true);
        var (ids, totalCount) = await QueryHelper.ExecuteParamSearch(filteredBaseQuery, search, _dataRepository, "threat-models");

        // Use ids in FilterSearchModel to ensure Pagination and Sorting are met
        var query = _dataRepository.Read<ThreatModel>()
                            .Include(threat => threat.Owner)
                            .Where(threat => ids.Contains(threat.Id));

        // Count that the search worked
        ListView<object> threatList = new ListView<object>();
        threatList.TotalItems = totalCount;
        // Filter data
        var filteredQuery = QueryHelper.SortAndPageQuery(query, search);

        // Owner is formatted as last name, comma, first name. ScenarioCount is computed inside the
        // query from the Scenarios collection, so the scenario rows themselves are not loaded.
        var threatsViewModel = await filteredQuery.Select(x => new
        {
            x.Id,
            x.Title,
            Owner = x.Owner.LastName + ", " + x.Owner.FirstName,
            x.OwnerId,
            x.Source,
            x.DatePublished,
            ScenarioCount = x.Scenarios.Count
        }).ToListAsync(cancellationToken);

        threatList.Items = threatsViewModel;

        return threatList;
    }
}
