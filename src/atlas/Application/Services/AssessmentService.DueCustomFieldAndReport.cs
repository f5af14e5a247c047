/*
 * Runs three read-only assessment queries through the shared data repository. Two of them filter
 * assessments by planned finish date relative to today and project rows whose lead assessor name
 * is built as "Last, First". The third joins custom field data to assessments and maps the matches
 * to view models. Each query is composed as an IQueryable and executed once by ToListAsync, so
 * filtering, ordering and name building are all part of that single query.
 */
using Atlas.Application.Enums;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.Utilities;
using AutoMapper;
using HotChocolate.Language;
using HotChocolate.Utilities;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.IdentityModel.Tokens;
using atlas.Models;
using atlas.Helpers;
using Microsoft.Extensions.Caching.Memory;
using Atlas.Helpers;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore.Infrastructure;

using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc.Rendering;


namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        public async Task<object> GetAssessmentsDueIn30DaysAsync(CancellationToken cancellationToken)
        {
            // The window excludes today and includes the thirtieth day: a finish on day 0 is
            // dropped, while day 1 through day 30 are kept. Status is matched against literal
            // strings here, not AssessmentStatus values.
            var query = _dataRepository.Read<assessments>(null, cancellationToken)
                .Where(x => x.PlannedFinish > DateTime.Today
                    && x.PlannedFinish <= DateTime.Today.AddDays(30)
                    && x.Status != "Complete"
                    && x.Status != "Cancelled");

            // Ordering happens after projection through DueDate, which is PlannedFinish under a
            // new name.
            var result = await query
                .Select(x => new
                {
                    x.Title,
                    LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
                    x.LeadAssessorId,
                    DueDate = x.PlannedFinish,
                    x.Id
                })
                .OrderBy(x => x.DueDate)
                .ToListAsync(cancellationToken);

            return result;
        }

        public async Task<IEnumerable<AssessmentViewModel>> GetAssessmentsByCustomFieldAsync(string strFieldName, string strValue, CancellationToken cancellationToken)
        {
            var assessmentList = _dataRepository.Read<assessments>(null, cancellationToken);
            var customFields = _dataRepository.Read<customFieldsData>(null, cancellationToken);

            // An assessment appears once for every custom field row that matches its field name
            // and value, so several matching rows for one parent give repeated entries.
            var result = await (from ast in assessmentList
                                join cfd in customFields on ast.Id equals cfd.parentId
                                where cfd.fieldName == strFieldName && cfd.fieldValue == strValue && cfd.moduleId == 2
                                orderby ast.Title
                                select ast).ToListAsync(cancellationToken);

            // An empty match returns null rather than an empty list, so callers must check for
            // null.
            if (result.Count > 0)
            {
                return _mapper.Map<List<AssessmentViewModel>>(result);
            }

            return null;
        }

        public async Task<object> GetAssessmentReportAsync(string strReport, CancellationToken cancellationToken)
        {
            IQueryable<assessments> query = _dataRepository.Read<assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .AsQueryable();

            // Any other report name, null included, skips both branches and returns every
            // assessment unfiltered and unordered.
            if (strReport == "Overdue")
            {
                // Overdue means the planned finish is strictly before today while the status is
                // still Scheduled or InProgress.
                query = query.AsNoTracking()
                    .Where(t => (t.Status == AssessmentStatus.Scheduled || t.Status == AssessmentStatus.InProgress)
                        && t.PlannedFinish < DateTime.Today)
                    .OrderBy(t => t.PlannedFinish);
            }
            else if (strReport == "30 Days")
            {
                // This window runs from today through today plus 30 days, both ends inclusive.
                query = query.AsNoTracking()
                    .Where(t => (t.Status == AssessmentStatus.Scheduled || t.Status == AssessmentStatus.InProgress)
                        && (t.PlannedFinish >= DateTime.Today && t.PlannedFinish <= DateTime.Today.AddDays(30)))
                    .OrderBy(t => t.PlannedFinish);
            }

            // Only the projected fields are read, and the lead assessor name is concatenated
            // inside the query.
            var result = await query
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    LeadAssessor = x.LeadAssessor.LastName + ", " + x.LeadAssessor.FirstName,
                    x.LeadAssessorId,
                    x.AssessmentType,
                    x.PlannedFinish,
                    x.Status,
                    x.AssessmentResult,
                    x.ActualFinish
                })
                .ToListAsync(cancellationToken);

            return result;
        }
    }
}
