/*
 * Returns a filtered, sorted and paged list of policies together with their owner names. Filter
 * works in two passes. First it applies the search filters to a policy query, and
 * QueryHelper.ExecuteParamSearch resolves the matching ids and the total count. Then it reloads
 * only those ids, sorts and pages them, and projects each row to a small anonymous object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Policy Service
    /// </summary>
    public class PolicyService : IPolicyService
    {
        private readonly IAtlasDataRepository _dataRepository;

        /// <summary>
        /// Policy Service Constructor
        /// </summary>
        /// <param name="dataRepository"></param>
        public PolicyService(IAtlasDataRepository dataRepository)
        {
            // Repository
            _dataRepository = dataRepository;
        }

        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            // AsSplitQuery has EF Core load the included PolicyOwner with a separate SQL statement
            // instead of a single joined query.
            var policyQuery = _dataRepository.Read<policies>()
                .Include(policy => policy.PolicyOwner)
                .AsSplitQuery();

            policyQuery = QueryHelper.PolicyBaseQuery(policyQuery, search);

            (List<int>? ids, int count) = await QueryHelper.ExecuteParamSearch(policyQuery, search, _dataRepository, "policies");

            // Second pass: Where with ids.Contains limits the rows to the policy ids found by the
            // search pass.
            IQueryable<policies> query = _dataRepository.Read<policies>()
                .Include(policy => policy.PolicyOwner)
                .Where(policy => ids.Contains(policy.Id));

            // TotalItems takes the count from the search pass. That count is fixed before
            // SortAndPageQuery runs, so it is not cut down to the size of one page.
            var response = new ListView<object>()
            {
                TotalItems = count
            };

            query = QueryHelper.SortAndPageQuery(query, search);

            // The projection flattens the owner into one "LastName, FirstName" string, so last
            // name B and first name A give "B, A".
            response.Items = await query
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    PolicyOwner = x.PolicyOwner.LastName + ", " + x.PolicyOwner.FirstName,
                    x.PolicyOwnerId,
                    x.PolicyNumber,
                    x.Status,
                    x.ExpirationDate
                })
                .ToListAsync(cancellationToken);

            return response;
        }
    }
}
