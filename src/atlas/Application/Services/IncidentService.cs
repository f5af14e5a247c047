/*
 * Runs an incident search in two passes. A filtered query over incidents and their point of
 * contact goes to the shared parameter search, which returns the matching ids and a total count. A
 * fresh query limited to those ids is then sorted, paged and projected into list rows.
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

namespace Atlas.Application.Services
{

    public class IncidentService : IIncidentService
    {
        private readonly IAtlasDataRepository _dataRepository;

        public IncidentService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            var items = _dataRepository.Read<incidents>()
                .Include(incident => incident.IncidentPOC)
                .AsSplitQuery();

            items = items.IncidentBaseQuery(search);

            var (idSet, totalItems) = await items.ExecuteParamSearch(search, _dataRepository, "incidents");

            // Rebuilt from the repository, so the base-query conditions reach this query only
            // through idSet.
            items = _dataRepository.Read<incidents>()
                .Include(incident => incident.IncidentPOC)
                .Where(exception => idSet.Contains(exception.Id));

            // TotalItems comes from the search step, not from the page. Each contact name is built
            // as "Last, First", so Doe and Jane give "Doe, Jane".
            var result = new ListView<object>
            {
                TotalItems = totalItems,
                Items = await items.SortAndPageQuery(search)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    IncidentPOC = x.IncidentPOC.LastName + ", " + x.IncidentPOC.FirstName,
                    x.IncidentPOCId,
                    x.Category,
                    x.DateDetected,
                    x.Phase
                })
                .ToListAsync(cancellationToken)
            };

            return result;
        }
    }
}
