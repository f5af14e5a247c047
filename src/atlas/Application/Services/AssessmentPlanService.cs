/*
 * Returns one page of assessment plans that match a search request. Filter passes the request and
 * a plan query through QueryHelper to get the matching ids and a total count. It then reads the
 * plans with those ids again, sorts and pages them, and projects each one into a flat row.
 */
using atlas.Helpers;
using Atlas.Application.Interfaces;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.Data.SqlClient;
using System.Linq.Expressions;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using System;

namespace Atlas.Application.Services
{
    public class AssessmentPlanService : IAssessmentPlanService
    {
        private readonly IAtlasDataRepository _dataRepository;

        public AssessmentPlanService(IAtlasDataRepository dataRepository)
        {
            _dataRepository = dataRepository;
        }

        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {
            var query = _dataRepository.Read<AssessmentPlan>()
                .Include(assessmentPlan => assessmentPlan.PlanOwner)
                .AsSplitQuery();

            query = QueryHelper.BaseQuery(query, search, true);

            // The count is taken before SortAndPageQuery runs, so TotalItems is the full number of
            // matches, not the size of the page.
            var (ids, count) = await QueryHelper.ExecuteParamSearch(query, search, _dataRepository, "assessmentplans");
            
            // Re-reading by id means sorting and paging apply only to the matched plans, in a
            // query without split loading.
            var filteredQuery = _dataRepository.Read<AssessmentPlan>()
                .Include(assessmentPlan => assessmentPlan.PlanOwner)
            .Where(assessmentPlan => ids.Contains(assessmentPlan.Id));

            var results = new ListView<object>();
            results.TotalItems = count;

            var pagedQuery = QueryHelper.SortAndPageQuery(filteredQuery, search);

            // The projection runs in the database. PlanOwner becomes "LastName, FirstName", and
            // LoqCount becomes a count of the plan's lines of inquiry.
            results.Items = await pagedQuery.Select(assessmentPlan => new
            {
                assessmentPlan.Id,
                assessmentPlan.Title,
                assessmentPlan.DateCreated,
                assessmentPlan.DateLastUpdated,
                assessmentPlan.FunctionalArea,
                PlanOwner = assessmentPlan.PlanOwner.LastName + ", " + assessmentPlan.PlanOwner.FirstName,
                LoqCount = assessmentPlan.LinesOfInquiry.Count()
            }).ToListAsync(cancellationToken);

            return results;
        }

    }
}
