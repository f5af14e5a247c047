/*
 * Holds the fields a caller supplies to create or update an assessment: schedule dates, text
 * sections of the report, facility and org ids, and optional ids linking it to other records. It
 * has no logic; related records are plain ids, and there are no name strings, audit fields or UUID
 * here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class AssessmentCreateModel {

        public int Id { get; set; }

        public string? LeadAssessorId { get; set; }

        public string? Title { get; set; }

        public string? OtherIdentifier { get; set; }

        public string? AssessmentType { get; set; }

        public string? AssessmentResult { get; set; }

        public DateTime? PlannedStart { get; set; }

        public DateTime? PlannedFinish { get; set; }

        public DateTime? OriginalPlannedFinish { get; set; }

        public string? Status { get; set; }

        public DateTime? ActualFinish { get; set; }

        public string? AssessmentReport { get; set; }

        public int? FacilityId { get; set; }

        public int? OrgId { get; set; }

        public int? MasterId { get; set; }

        /// <summary>
        /// The column type allows 18 digits in total with 2 after the point, so a score such as
        /// 87.456 cannot be kept at three decimals; the attribute only matters where this class is
        /// mapped to a table.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal ComplianceScore { get; set; }

        public string? Targets { get; set; }

        public string? AutomationInfo { get; set; }

        public string? AutomationId { get; set; }

        public string? Metadata { get; set; }

        public string? AssessmentPlan { get; set; }

        public string? Methodology { get; set; }

        public string? RulesOfEngagement { get; set; }

        public string? Disclosures { get; set; }

        public string? ScopeIncludes { get; set; }

        public string? ScopeExcludes { get; set; }

        public string? LimitationsOfLiability { get; set; }

        public string? DocumentsReviewed { get; set; }

        public string? ActivitiesObserved { get; set; }

        public string? FixedDuringAssessment { get; set; }

        public string? SummaryOfResults { get; set; }

        /// <summary>
        /// Each of these link ids is nullable and stays null unless the caller sets it.
        /// </summary>
        public int? OSCALSSPId { get; set; }

        public int? OSCALComponentId { get; set; }

        public int? ControlId { get; set; }

        public int? RequirementId { get; set; }

        public int? SecurityPlanId { get; set; }

        public int? ProjectId { get; set; }

        public int? SupplyChainId { get; set; }

        public int? PolicyId { get; set; }

        public int? ComponentId { get; set; }

        public int? IncidentId { get; set; }

        /// <summary>
        /// ParentId is a plain int, so an unset parent reads as 0 rather than null, unlike the
        /// nullable link ids above.
        /// </summary>
        public int ParentId { get; set; }

        public string? ParentModule { get; set; }

        public bool IsPublic { get; set; }
    }
}
