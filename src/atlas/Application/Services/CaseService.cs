/*
 * Returns a page of cases for a search in two passes. The first pass applies the search to cases
 * and gets back the matching ids and a total. The second pass reloads cases by those ids, then
 * sorts, pages and flattens each one into a list row.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using Atlas.Models;
using Atlas.RepositoryContracts;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public class CaseService : ICaseService
    {
        private readonly IAtlasDataRepository _dataRepository;
        public CaseService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        /// <inheritdoc/>
        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            var query = _dataRepository.Read<Cases>()
                .Include(x => x.CaseWorker)
                .AsSplitQuery();
            // BaseQuery is applied before the parameter search, so its conditions affect which ids
            // come back.
            query = query.BaseQuery(search, true);

            // The total is passed to TotalItems unchanged.
            var (ids, total) = await query.ExecuteParamSearch(search, _dataRepository, "cases");
            // This new query does not repeat the BaseQuery conditions, so the returned ids alone
            // decide which cases appear.
            query = _dataRepository.Read<Cases>()
                .Include(x => x.CaseWorker)
                .Where(x => ids.Contains(x.Id))
                .AsSplitQuery();
            var sorted = new ListView<object>
            {
                TotalItems = total,
                Items = await query.SortAndPageQuery(search)
                        .Select(cases => new
                        {
                            Id = cases.Id,
                            Title = cases.Title,
                            DateReported = cases.DateReported,
                            DateResolved = cases.DateResolved,
                            CaseWorker = cases.CaseWorker.LastName + ", " + cases.CaseWorker.FirstName,
                            CaseWorkerId = cases.CaseWorkerId,
                            Status = cases.Status,
                        }).ToListAsync(cancellationToken),
            };
            return sorted;
        }
    }
}
