/*
 * Builds one page of threats that match a search, in two passes over the repository. The first
 * pass applies the base threat filters and the parameter search, and returns the matching ids and
 * the total count. The second pass reloads only those ids with their owner, then sorts, pages and
 * projects them into anonymous rows.
 */
using atlas.Models;
using System.Linq.Expressions;
using Atlas.Application.Interfaces;
using Atlas.Helpers;
using atlas.Helpers;
using Atlas.Models;
using Atlas.ResponseModels;
using atlas.ViewModels;
using Atlas.RepositoryContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;
public class ThreatService : IThreatService
{
    private readonly IAtlasDataRepository _dataRepository;

    public ThreatService(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = new CancellationToken())
    {
        var query = _dataRepository.Read<threats>(null!).Include(threat => threat.ThreatOwner).AsSplitQuery();
        // Add base query filters
        query = query.ThreatBaseQuery(search);
        // Get Ids
        var ( ids, totalCount ) = await query.ExecuteParamSearch(search, _dataRepository, "threats");

        // A new query is started so that sorting and paging run only over the ids found above.
        query = _dataRepository.Read<threats>(null!).Include(threat => threat.ThreatOwner);
        query = query.Where(threat => ids.Contains(threat.Id));
               

        // sort, page and execute query    
        var output = new ListView<object>();
        // The total comes from the search pass, so it counts every match, not just this page.
        output.TotalItems = totalCount;

        // The owner name joins last and first name; for example, last name A and first name B give
        // "A, B".
        output.Items = (IEnumerable<object>) await query
            .SortAndPageQuery(search)
            .Select(x => new
            {
                x.Id,
                x.Title,
                ThreatOwner = x.ThreatOwner.LastName + ", " + x.ThreatOwner.FirstName,
                x.ThreatOwnerId,
                x.Status,
                x.DateIdentified,
                x.Source,
            })
            .ToListAsync(cancellationToken);
        
        return output;
    }
}
