/*
 * Carries one assessment result line for create or update requests, tied to its assessment through
 * ParentAssessmentId, with text findings, requirement details and typed data fields.
 */
namespace atlas.ViewModels
{
    public class AssessmentResultsCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string? Status { get; set; }
        public int? LOQId { get; set; }
        public string? LineOfInquiry { get; set; }
        public string? Observations { get; set; }
        public string? Recommendations { get; set; }
        public string? IssuesIdentified { get; set;}
        public string? RiskAssessment { get; set; }
        public bool FixedDuringAssessment { get; set;}
        /// <summary>
        /// A plain int, so an omitted parent assessment reads as 0 rather than null.
        /// </summary>
        public int ParentAssessmentId { get; set;}
        public string? Requirement { get; set; }
        public string? Citation { get; set; }
        /// <summary>
        /// Weight reads 0 when unset, and nothing in this class limits its range.
        /// </summary>
        public int Weight { get; set; }
        public string? Responsibility { get; set; }
        public string? Guidance { get; set; }
        /// <summary>
        /// The collected value of a data collection line, in the field of its data type.
        /// </summary>
        public DateTime? DataDate { get; set; }
        public string? DataString { get; set; }
        public decimal? DataDecimal { get; set; }
        public bool? DataBoolean { get; set; }
        public bool bComplete { get; set; }
        public string? SamplingMethodology { get; set; }
    }
}
