/*
 * Builds risk queries for the service layer. The record lookup composes a deferred query that
 * callers can extend or execute. The filter narrows and pages the result in two phases: the search
 * helpers first produce matching ids and a total count, then a second query over those ids is
 * sorted, paged and projected into list rows with the owner's name and a treatment count.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using atlas.Helpers;
using Atlas.Models;

namespace Atlas.Application.Services
{
    public class RisksService : IRisksService
    {
        private readonly IAtlasDataRepository _dataRepository;

        public RisksService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        /// <summary>
        /// Returns an unexecuted query, so no database call happens here.
        /// </summary>
        public IQueryable<risks> GetAllByRecordQuery(int recordId, string moduleName)
        {
            IQueryable<risks> query = _dataRepository.Read<risks>().Where(r => r.ParentId == recordId && r.ParentModule == moduleName);

            // Each known module adds a second condition on its own foreign key. For example,
            // moduleName "policies" with recordId 7 keeps only risks whose ParentId is 7,
            // ParentModule is "policies" and PolicyId is 7. A module name not listed keeps only
            // the first condition.
            switch (moduleName)
            {
                case "components":
                    query = query.Where(x => x.ComponentId == recordId);
                    break;
                case "securityplans":
                    query = query.Where(x => x.SecurityPlanId == recordId);
                    break;
                case "policies":
                    query = query.Where(x => x.PolicyId == recordId);
                    break;
                case "projects":
                    query = query.Where(x => x.ProjectId == recordId);
                    break;
                case "supplychain":
                    query = query.Where(x => x.SupplyChainId == recordId);
                    break;
                case "capabilities":
                    query = query.Where(x => x.CapabilityId == recordId);
                    break;
            } 

            return query;
        }

        public async Task<ListView<dynamic>> Filter(ResponseModels.SearchModel search, CancellationToken cancellationToken = default)
        {
            // Split query loads the owner in a separate SQL statement rather than one joined
            // statement.
            var query = _dataRepository.Read<risks>().Include(risk => risk.RiskOwner).AsSplitQuery();
            query = QueryHelper.RiskBaseQuery(query, search);
            // TotalItems comes from this search step, so it counts all matches, not just the page
            // returned below.
            var (ids, totalItems) = await QueryHelper.ExecuteParamSearch<risks>(query, search, _dataRepository, "risks");

            // Rebuilds the query from the matched ids so that sorting and paging work on the id
            // set alone.
            var queryResult = _dataRepository.Read<risks>().Include(risk => risk.RiskOwner).Where(risk => ids.Contains(risk.Id));
            var result = new ListView<dynamic>();

            result.TotalItems = totalItems;

            // The projection runs in the database; the owner text is formatted as "LastName,
            // FirstName" and the treatment count is computed per row.
            result.Items = await QueryHelper.SortAndPageQuery(queryResult, search ).Select(x => new
            {
                x.Id,
                x.RiskStatement,
                RiskOwner = x.RiskOwner.LastName + ", " + x.RiskOwner.FirstName,
                x.RiskOwnerId,
                x.Status,
                x.InherentRiskScore,
                x.ResidualRisk,
                x.TargetRiskScore,
                x.ResidualRiskScore,
                x.RiskStrategy,
                TreatmentCount = x.Treatments.Count()
            }).ToListAsync(cancellationToken);

            return result;
        }
    }
}
