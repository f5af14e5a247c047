/*
 * Presents an assessment result for display with the same core fields as the create model plus
 * created and last-updated names, ids and dates; it has no requirement, weight, guidance or typed
 * data fields, so those are not carried in this shape.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class AssessmentResultsViewModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string? Status { get; set; }
        public int? LOQId { get; set; }
        public string? LineOfInquiry { get; set; }
        public string? Observations { get; set; }
        public string? Recommendations { get; set; }
        public string? IssuesIdentified { get; set; }
        public string? RiskAssessment { get; set; }
        public bool FixedDuringAssessment { get; set; }
        public int ParentAssessmentId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
