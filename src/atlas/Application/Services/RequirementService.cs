/*
 * Serves requirement data for list views and parent lookups. Filter narrows requirements with the
 * search model, gets matching ids and a total count from a query helper, then reloads those ids
 * with their owner for sorting, paging and projection into flat rows. GetParentDetailsAsync maps a
 * module name to an entity type, reads the parent record and returns its id, module and title.
 */
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using atlas.Helpers;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services
{
    public class RequirementService(IAtlasDataRepository dataRepository) : IRequirementService
    {
        private readonly IAtlasDataRepository _dataRepository = dataRepository;

        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            var requirements = _dataRepository.Read<Requirement>()
                .Include(requirement => requirement.RequirementOwner)
                .AsSplitQuery();

            requirements = QueryHelper.RequirementBaseQuery(requirements, search);

            // TotalItems takes its count from this step, which runs before SortAndPageQuery, so
            // the page size does not change it.
            var (ids, totalCount) = await QueryHelper.ExecuteParamSearch(requirements, search, _dataRepository, "requirements");

            // The second query starts again from the whole table and keeps only the returned ids,
            // so sorting and paging act on that id set alone.
            requirements = _dataRepository.Read<Requirement>()
                .Include(requirement => requirement.RequirementOwner)
                .Where(requirement => ids.Contains(requirement.Id));
            var result = new ListView<object>()
            {
                TotalItems = totalCount
            };
            requirements = QueryHelper.SortAndPageQuery(requirements, search);

            result.Items = await requirements
                .Select(x => new
                {
                    Id = x.Id,
                    Title = x.Title,
                    RequirementOwner = x.RequirementOwner.LastName + ", " + x.RequirementOwner.FirstName,
                    RequirementOwnerId = x.RequirementOwnerId,
                    Status = x.Status,
                    LastAssessmentResult = x.LastAssessmentResult,
                    DateLastAssessed = x.DateLastAssessed
                })
                .ToListAsync(cancellationToken);
            return result;
        }

        public async Task<object> GetParentDetailsAsync(int parentId, string parentModule, CancellationToken cancellationToken = default)
        {
            // Requirements without a parent (id 0, no module) have no parent record to read.
            object parent = null;
            if (parentId > 0 && !string.IsNullOrEmpty(parentModule))
            {
                parent = await _dataRepository.RetrieveRecord(parentId, ModuleDefinition.GetEntityTypeFromModuleString(parentModule), cancellationToken);
            }
            return new
            {
                ParentId = parentId,
                ParentModule = parentModule,
                Title = parent?.GetType().GetProperty("Title")?.GetValue(parent) as string
            };
        }
    }
}
