/*
 * Builds a filtered, sorted and paged list of profiles. A first query, with each profile's owner
 * included, is passed with the search model to ExecuteParamSearch, which returns the matching ids
 * and a total. A second query reloads those profiles by id, then sorts, pages and projects each
 * one into a flat row.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Helpers;
using atlas.Helpers;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Atlas.Application.Services
{
    public class ProfileService : IProfileService
    {
        private readonly IAtlasDataRepository _dataRepository;

        public ProfileService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            var query = _dataRepository.Read<profiles>()
                    .Include(profile => profile.ProfileOwner)
                    .AsSplitQuery()
                    .BaseQuery(search, true);

            // TotalItems is taken from this step rather than from the paged list, so it counts
            // every match instead of just one page.
            var (paramIds, total) = await query.ExecuteParamSearch(search, _dataRepository, "profiles");

            var ids = paramIds;

            var linqResult = _dataRepository.Read<profiles>()
                .Include(profile => profile.ProfileOwner)
                .Where(profile => ids.Contains(profile.Id));

            // Each row shows the owner as "LastName, FirstName", and ControlCount counts that
            // profile's Mappings.
            var response = new ListView<object>
            {
                TotalItems = total,
                Items = await linqResult.SortAndPageQuery(search)
                .Select(x => new
                {
                    x.Id,
                    x.Name,
                    ProfileOwner = x.ProfileOwner.LastName + ", " + x.ProfileOwner.FirstName,
                    x.ProfileOwnerId,
                    x.Category,
                    ControlCount = x.Mappings.Count()
                })
                .ToListAsync(cancellationToken),
            };

            return response;
        }
    }
}
