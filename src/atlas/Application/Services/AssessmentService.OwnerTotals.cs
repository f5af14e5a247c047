/*
 * Summarises assessments in a date range per lead assessor, giving each assessor's name, total
 * count and a count per status.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        public async Task<object> LoadActiveAssessmentOwnerTotalsSummaryByFacilities(string dateField, DateTime dtStart, DateTime dtEnd, CancellationToken cancellationToken)
        {
            var query = _dataRepository.Read<assessments>(null, cancellationToken)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.LeadAssessor)
                .AsQueryable();
            // The range filter runs before grouping, so all counts cover only the rows it keeps.
            query = atlas.Services.ReportingService.Assessments.FilterWithinRange(query, dateField, dtStart, dtEnd);
            // Grouping on LeadAssessorId gives one entry per assessor; five rows with id 7 become
            // one entry with count 5.
            var ds = await query
                .GroupBy(x => new { x.LeadAssessorId })
                .Select(x => new
                {
                    owner = x.AsEnumerable().Select(p => p.LeadAssessor.FullName).First(),
                    ownerId = x.Key.LeadAssessorId,
                    count = x.Count(),
                    statuses = x.AsEnumerable()
                    .GroupBy(p => p.Status)
                        .Select(p => new
                        {
                            count = p.Count(),
                            Status = p.Key
                        })
                        .ToList()

                }).ToListAsync(cancellationToken);
            // The anonymous list is returned as object, so callers get no static type for its
            // fields.
            return ds;
        }
    }
}
