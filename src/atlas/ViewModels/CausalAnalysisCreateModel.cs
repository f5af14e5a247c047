/*
 * Holds the fields supplied to create or update a causal analysis: lead analyst id, initiation,
 * due and completion dates, free-text analysis sections, a RepeatEvent flag, and facility, org and
 * parent references. It is plain data with no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class CausalAnalysisCreateModel {

        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }

        public string? LeadAnalystId { get; set; }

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
        /// RepeatEvent is a non-nullable bool, so a request that omits it reads as false.
        /// </summary>
        public bool RepeatEvent { get; set; }

        public string? FailureAnalysis { get; set; }

        public int? FacilityId { get; set; }

        public int? OrgId { get; set; }

        /// <summary>
        /// ParentId reads 0 when unset, while FacilityId and OrgId stay null.
        /// </summary>
        public int ParentId { get; set; }

        public string? ParentModule { get; set; }

        public string? ExplanationOfCause { get; set; }
    }
}
