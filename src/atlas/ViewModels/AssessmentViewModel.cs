/*
 * Presents an assessment for display: it repeats the create model's fields and adds, beside
 * several ids, a string for the related record (LeadAssessor, Facility, Org, OSCALSSP,
 * OSCALComponent), plus UUID and audit fields. It is plain data with no logic; the [Key] and
 * [Column] attributes only take effect where an ORM or validator reads them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class AssessmentViewModel {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework.
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// UUID is nullable here, unlike the plan and result models, which declare it non-nullable.
        /// </summary>
        public string? UUID { get; set; }

        public string? LeadAssessor { get; set; }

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

        public string? Facility { get; set; }

        public int? FacilityId { get; set; }

        public string? Org { get; set; }

        public int? OrgId { get; set; }

        public int? MasterId { get; set; }

        /// <summary>
        /// Same decimal(18,2) column type as the create model, so both keep two decimal places for
        /// the score when mapped.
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

        /// <summary>
        /// FixedDuringAssessment is a string in the assessment models but a bool in the result
        /// models, so values cannot be copied between them without conversion.
        /// </summary>
        public string? FixedDuringAssessment { get; set; }

        public string? SummaryOfResults { get; set; }

        public string? OSCALSSP { get; set; }
        public int? OSCALSSPId { get; set; }

        public string? OSCALComponent { get; set; }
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
        /// ParentId is a non-nullable int and reads 0 when not set, while ParentModule beside it is
        /// a nullable string.
        /// </summary>
        public int ParentId { get; set; }

        public string? ParentModule { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }

        public bool IsPublic { get; set; }
    }
}
