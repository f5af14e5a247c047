/*
 * Runs an interconnection search in two passes. A filtered query over interconnections and their
 * owner is passed to the shared parameter search under the "interconnects" key, which returns the
 * matching ids and a total count. A second query restricted to those ids is sorted, paged and
 * projected into rows for the list view.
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
    public class InterconnectionService : IInterconnectionService
    {
        private readonly IAtlasDataRepository _dataRepository;

        public InterconnectionService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
            {
            var items = _dataRepository.Read<Interconnections>()
                .Include(interconnection => interconnection.InterconnectOwner)
                .AsSplitQuery();

            items = items.InterconnectBaseQuery(search);

            var (idSet, totalItems) = await items.ExecuteParamSearch(search, _dataRepository, "interconnects");

            // A new query from the repository, so the base-query filters apply here only through
            // the id set, and no split query is requested.
            items = _dataRepository.Read<Interconnections>()
                .Include(interconnection => interconnection.InterconnectOwner)
                .Where(interconnect => idSet.Contains(interconnect.Id));

            // The owner's name is flattened to "Last, First" alongside the raw OwnerId, and
            // TotalItems is taken from the search step.
            var result = new ListView<object>
            {
                TotalItems = totalItems,
                Items = await items.SortAndPageQuery(search)
                .Select(x => new
                {
                    x.Id,
                    x.Name,
                    x.ConnectionType,
                    x.Status,
                    x.ExpirationDate,
                    x.AgreementDate,
                    Owner = x.InterconnectOwner.LastName + ", " + x.InterconnectOwner.FirstName,
                    OwnerId = x.InterconnectOwnerId,
                })
                .ToListAsync(cancellationToken)
            };

            return result;
        }
    }
}
