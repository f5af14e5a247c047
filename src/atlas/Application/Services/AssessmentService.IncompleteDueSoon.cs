/*
 * Returns one page of the current user's scheduled or in-progress assessments whose planned finish
 * falls on or before a cutoff, ordered by that date. The total is counted on the filtered query
 * before paging, and then only the page is fetched with the lead assessor's name.
 */
using Atlas.Application.Enums;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

public partial class AssessmentService : IAssessmentService
{
    public async Task<ListView<object>> GetMyIncompleteAssessments(int intPageSize, int intPage, int intDays)
    {
        // The cutoff is midnight of today plus intDays, and there is no lower bound, so overdue
        // assessments are included too.
        var dtDate = DateTime.Today.AddDays(intDays);
        
        IQueryable<assessments> query = _dataRepository
        .Read<assessments>()
        .Include(x => x.LeadAssessor)
        .Where(x => x.LeadAssessorId == _requestContext.UserId && x.PlannedFinish <= dtDate && (x.Status == AssessmentStatus.Scheduled || x.Status == AssessmentStatus.InProgress))
        .OrderBy(x => x.PlannedFinish);

        ListView<object> listview = new()
        {
            TotalItems = await query.CountAsync(),
        };

        // Pages are 1-based: page 3 with size 10 skips 20 rows.
        query = query.Skip((intPage - 1) * intPageSize).Take(intPageSize);

        var l_assessments = await query.Select(x => new
        {
            x.Id,
            x.OtherIdentifier,
            x.Title,
            LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
            x.LeadAssessorId,
            x.PlannedFinish,
            x.AssessmentType,
            x.Status
        }).ToListAsync();

        listview.Items = l_assessments;
        return listview;
    }
}
