/*
 * Presents a causal analysis for display with every create-model field, a LeadAnalyst, Facility
 * and Org string beside each matching id, and created and last-updated names, ids and dates. [Key]
 * marks Id as the entity key for tools that read data annotations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class CausalAnalysisViewModel {
        [Key]
        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }

        public string? LeadAnalyst { get; set; }

        public string? LeadAnalystId { get; set; }

        /// <summary>
        /// The analysis dates are all nullable, so an unset initiation, due or completion date
        /// stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DateInitiated { get; set; }

        public DateTime? DateDue { get; set; }

        public string? Status { get; set; }

        public DateTime? DateCompleted { get; set; }

        public string? Title { get; set; }

        public string? ProblemStatement { get; set; }

        public string? Category { get; set; }

        public string? Significance { get; set; }

        public string? ExtentOfCondition { get; set; }

        public string? CulturalAssessment { get; set; }

        public string? RiskAssessment { get; set; }

        public string? OperatingExperience { get; set; }

        public string? EventTimeline { get; set; }

        /// <summary>
        /// RepeatEvent is a plain bool, so false and unset look the same here.
        /// </summary>
        public bool RepeatEvent { get; set; }

        public string? FailureAnalysis { get; set; }

        public string? Facility { get; set; }

        public int? FacilityId { get; set; }

        public string? Org { get; set; }

        public int? OrgId { get; set; }

        public int ParentId { get; set; }

        public string? ParentModule { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }

        /// <summary>
        /// ExplanationOfCause sits after the audit fields but is the same free-text field as in the
        /// create model.
        /// </summary>
        public string? ExplanationOfCause { get; set; }
    }
}
