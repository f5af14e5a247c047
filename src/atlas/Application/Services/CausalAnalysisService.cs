/*
 * Lists causal analyses matching a search in two passes. First, a filtered query that includes the
 * lead analyst goes to a helper, which returns the matching ids and a total count. Then a fresh
 * query limited to those ids is sorted, paged and projected into anonymous rows. TotalItems counts
 * all matches, while Items holds only the current page.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public class CausalAnalysisService : ICausalAnalysisService
{
    private readonly IAtlasDataRepository _dataRepository;

    public CausalAnalysisService(IAtlasDataRepository dataRepository)
    {
        _dataRepository = dataRepository;
    }

    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        var query = _dataRepository.Read<CausalAnalysis>()
                                   .Include(causal => causal.LeadAnalyst)
                                   .AsSplitQuery();
        query = QueryHelper.CausalAnalysisBaseQuery(query, search);
        var (ids, totalItems) = await QueryHelper.ExecuteParamSearch(query, search, _dataRepository, "causalanalysis");
        // Only the ids carry over from the first pass, so the earlier filtering reaches this query
        // solely through the id list.
        var baseQuery = _dataRepository.Read<CausalAnalysis>()
                            .Include(causal => causal.LeadAnalyst)
                            .Where(causal => ids.Contains(causal.Id));
        // TotalItems comes from the search step's count, not from the length of the page below.
        var listView = new ListView<object>()
        {
            TotalItems = totalItems,
        };
        var sortedQuery = QueryHelper.SortAndPageQuery(baseQuery, search);
        // The analyst is shown as last name, comma, first name, so Smith and Ana give "Smith,
        // Ana". The page is read using the caller's cancellation token.
        listView.Items = await sortedQuery.Select(causal => new
                                                {
                                                    causal.Id,
                                                    causal.Title,
                                                    LeadAnalyst = causal.LeadAnalyst.LastName + ", " + causal.LeadAnalyst.FirstName,
                                                    causal.LeadAnalystId,
                                                    causal.Category,
                                                    causal.Status,
                                                    causal.Significance,
                                                    causal.DateDue
                                                })
                                                .ToListAsync(cancellationToken);
        return listView;
    }
}
