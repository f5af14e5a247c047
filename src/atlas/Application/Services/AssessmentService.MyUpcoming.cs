/*
 * Lists one user's open assessments as a query that keeps only those they lead, drops Complete and
 * Cancelled ones, and keeps those with a planned finish up to the cutoff, earliest first, as
 * anonymous objects with flattened names.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services
{
    public partial class AssessmentService : IAssessmentService
    {
        /// <summary>
        /// Returns assessments where <paramref name="strUserId"/> is the lead assessor
        /// and <see cref="assessments.PlannedFinish"/> falls within <paramref name="intDays"/> days.
        ///
        /// Result properties:
        ///   UUID
        ///   Id
        ///   Title
        ///   leadAssessor (FirstName + " " + LastName)
        ///   AssessmentType
        ///   PlannedFinish
        ///   createdBy (FirstName + " " + LastName)
        ///   DateCreated
        ///   Status
        ///   AssessmentResult
        ///   ActualFinish
        /// </summary>
        public async Task<dynamic> GetMyUpcomingAssessments(string strUserId, int intDays, CancellationToken cancellationToken)
        {
            // Zero or negative windows fall back to 30 days, so -5 becomes a cutoff 30 days ahead.
            if (intDays < 1)
                intDays = 30;

            // The cutoff has no lower bound, so overdue assessments with past planned finishes are
            // included. DateTime.Today is midnight, so with 7 days a finish later on the seventh
            // day falls outside.
            return await _dataRepository
                .Read<assessments>(null, cancellationToken)
                .Include(x => x.LeadAssessor)
                .Where(x => x.LeadAssessorId == strUserId)
                .Where(t => t.Status != "Complete" && t.Status != "Cancelled")
                .Where(d => d.PlannedFinish <= DateTime.Today.AddDays(intDays))
                .Select(t => new
                {
                    t.UUID,
                    t.Id,
                    t.Title,
                    leadAssessor = t.LeadAssessor.FirstName + " " + t.LeadAssessor.LastName,
                    t.AssessmentType,
                    t.PlannedFinish,
                    createdBy = t.CreatedBy.FirstName + " " + t.CreatedBy.LastName,
                    t.DateCreated,
                    t.Status,
                    t.AssessmentResult,
                    t.ActualFinish
                })
                .OrderBy(t => t.PlannedFinish)
                .ToListAsync(cancellationToken);
        }
    }
}
