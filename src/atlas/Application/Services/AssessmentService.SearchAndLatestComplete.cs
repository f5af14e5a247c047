/*
 * Lists assessments in two passes and returns the completion history of one parent record. Search
 * uses AssessmentBaseQuery and ExecuteParamSearch to get the matching ids and a total count, then
 * reloads those ids to sort, page and shape the rows. GetLatestCompleteAssessments returns finish
 * dates and compliance scores of completed assessments.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        public async Task<ListView<object>> Search(int id, ResponseModels.SearchModel search, CancellationToken cancellationToken)
        {
            IQueryable<atlas.Models.assessments> query =
                _dataRepository.Read<atlas.Models.assessments>(cancellationToken: cancellationToken)
                               .Include(record => record.LeadAssessor)
                               .AsSplitQuery();

            query = query.AssessmentBaseQuery(search);

            (var ids, var recordCount) =
                await query.ExecuteParamSearch(search, _dataRepository, "assessments");

            ListView<object> listView = new ListView<object>();
            // TotalItems holds the count of every match, taken before paging, so it can exceed the
            // number of rows returned.
            listView.TotalItems = recordCount;

            query = _dataRepository.Read<atlas.Models.assessments>()
                                   .Include(x => x.LeadAssessor)
                                   .Where(record => ids.Contains(record.Id));

            // Sorting and paging run only on the id-filtered set, so a page never holds rows
            // outside the search result.
            query = query.SortAndPageQuery(search);

            var listViewItems = await query.Select(x => new
            {
                x.Id,
                x.OtherIdentifier,
                x.Title,
                LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
                x.LeadAssessorId,
                x.AssessmentType,
                x.PlannedFinish,
                x.Status,
                x.AssessmentResult,
                x.ActualFinish,
                x.PlannedStart,
            }).ToListAsync(cancellationToken);

            listView.Items = listViewItems;

            return listView;
        }

        public async Task<IEnumerable<object>> GetLatestCompleteAssessments(int intParentId, string strModule, CancellationToken cancellationToken)
        {
            // Only rows whose Status is exactly "Complete" are kept, sorted oldest finish first,
            // so the latest finish comes last.
            var records = await _dataRepository.Read<atlas.Models.assessments>(cancellationToken: cancellationToken).Where(x => x.ParentId == intParentId && x.ParentModule == strModule && x.Status == "Complete").OrderBy(x => x.ActualFinish).Select(x => new
            {
                x.ActualFinish,
                x.ComplianceScore
            }).ToListAsync(cancellationToken);

            return records;
        }
    }
}
