/*
 * Finds supply chain contracts for a search model in two passes: a parameterised search returns
 * the matching ids and a total count, then a second query over those ids is sorted, paged and
 * turned into list rows.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class SupplyChainService(IAtlasDataRepository dataRepository) : ISupplyChainService
{
    private readonly IAtlasDataRepository _dataRepository = dataRepository;

    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        var source = _dataRepository
            .Read<SupplyChain>()
            .Include(sc => sc.ContractOwner)
            .AsSplitQuery();

        var query = QueryHelper.SupplyChainBaseQuery(source, search);
        // The total count from this search becomes TotalItems, so it counts every match and not
        // just the rows on the returned page.
        var (ids, totalCount) = await query.ExecuteParamSearch(search, _dataRepository, "supplychain");

        // Sorting and paging run on this second query, which is limited to the ids found above.
        var allFiltered = _dataRepository
            .Read<SupplyChain>()
            .Include(sc => sc.ContractOwner)
            .Where(sc => ids.Contains(sc.Id));

        var listView = new ListView<object>
        {
            TotalItems = totalCount,
            Items = await allFiltered
                .SortAndPageQuery(search)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.ContractNumber,
                    ContractOwner = x.ContractOwner.LastName + ", " + x.ContractOwner.FirstName,
                    x.ContractOwnerId,
                    x.ContractType,
                    x.StrategicTier,
                    x.ContractValue,
                    x.StartDate,
                    x.EndDate,
                })
                .ToListAsync(cancellationToken)
        };

        return listView;
    }
}
