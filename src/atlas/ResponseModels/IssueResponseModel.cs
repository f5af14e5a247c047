/*
 * Carries one issue record as a flat set of auto-properties. It covers description and screening
 * data, cost and effort, due and completion dates, impact text, links to related records by
 * nullable int id, identifiers from many external tools, risk rating and adjustment data, and an
 * IsPoam flag. It also holds corrective-action and verification flags, parent linkage, audit
 * fields and a list of control implementation ids. No member computes anything; each value is only
 * what the producer assigns.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using atlas.Models;

namespace Atlas.ResponseModels
{
    public class IssueResponseModel
    {
        public int Id { get; set; }
        public string UUID { get; set; } = null!;
        public string? OtherIdentifier { get; set; }
        public string Title { get; set; } = null!;
        public DateTime? DateCreated { get; set; }
        public string Description { get; set; } = null!;
        public string SeverityLevel { get; set; } = null!;
        public string? IssueOwner { get; set; }
        public string? IssueOwnerId { get; set; }
        public string? Screener { get; set; }
        public string? ScreenerId { get; set; }
        public string? ScreeningAnalysis { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public string ScreeningNotes { get; set; } = null!;
        /// <summary>
        /// The column type allows 18 digits in total with 2 after the point, so the largest
        /// storable CostEstimate is 9,999,999,999,999,999.99.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal CostEstimate { get; set; }
        /// <summary>
        /// LevelOfEffort has no column attribute, so its store precision is left to whatever
        /// mapping applies.
        /// </summary>
        public decimal LevelOfEffort { get; set; }
        /// <summary>
        /// DueDate is a non-nullable DateTime that reads as DateTime.MinValue when unset, while
        /// OriginalDueDate further down is nullable.
        /// </summary>
        public DateTime DueDate { get; set; }
        public string Identification { get; set; } = null!;
        public string SourceReport { get; set; }
        public string Status { get; set; }
        public DateTime? DateCompleted { get; set; }
        public string ActivitiesObserved { get; set; } = null!;
        public string FailuresObserved { get; set; } = null!;
        public string RequirementsViolated { get; set; } = null!;
        public string SafetyImpact { get; set; }
        public string SecurityImpact { get; set; }
        public string QualityImpact { get; set; }
        public string OperationsImpact { get; set; }
        public string EnvironmentalImpact { get; set; }
        public string SecurityChecks { get; set; } = null!;
        public string RecommendedActions { get; set; } = null!;
        public string? Facility { get; set; }
        public int? FacilityId { get; set; }
        public string? Org { get; set; }
        public int? OrgId { get; set; }
        /// <summary>
        /// Each related-record link is an int?, so an issue can point at any mix of vulnerability,
        /// control, assessment and other records, with null meaning no link.
        /// </summary>
        public int? VulnerabilityId { get; set; }
        public int? ControlId { get; set; }
        public int? AssessmentId { get; set; }
        public int? RequirementId { get; set; }
        public int? SecurityPlanId { get; set; }
        public int? ProjectId { get; set; }
        public int? SupplyChainId { get; set; }
        public int? PolicyId { get; set; }
        public int? ComponentId { get; set; }
        public int? IncidentId { get; set; }
        /// <summary>
        /// External tool identifiers are strings. Those before SonarQubeIssueId are nullable, and
        /// the rest are declared non-nullable without initializers, so both kinds start as null.
        /// </summary>
        public string? JiraId { get; set; }
        public string? ServiceNowId { get; set; }
        public string? SalesforceId { get; set; }
        public string? WizId { get; set; }
        public string? WizCicdScanId { get; set; }
        public string? WizCicdScanVuln { get; set; }
        public string SonarQubeIssueId { get; set; }
        public string SonarQubeProjectId { get; set; }
        public string PrismaId { get; set; }
        public string TenableId { get; set; }
        public string TenableNessusId { get; set; }
        public string BurpId { get; set; }
        public string QualysId { get; set; }
        public string DefenderId { get; set; }
        public string DefenderAlertId { get; set; }
        public string DefenderCloudId { get; set; }
        public string DependabotId { get; set; }
        public string PluginId { get; set; }
        public string CVE { get; set; }
        public string AssetIdentifier { get; set; }
        /// <summary>
        /// FalsePositive, OperationalRequirement, AutoApproved and KEVList are strings, not bools,
        /// so their allowed values are not fixed here.
        /// </summary>
        public string FalsePositive { get; set; }
        public string OperationalRequirement { get; set; }
        public string AutoApproved { get; set; }
        public string KEVList { get; set; }
        public string ManualDetectionSource { get; set; }
        public string ManualDetectionId { get; set; }
        /// <summary>
        /// The two ratings are separate strings and bRiskAdjustment is a separate bool, so nothing
        /// here keeps the flag consistent with whether the ratings differ.
        /// </summary>
        public string OriginalRiskRating { get; set; }
        public string AdjustedRiskRating { get; set; }
        public string BasisForAdjustment { get; set; }
        public bool bRiskAdjustment { get; set; }
        public string POAMComments { get; set; }
        public DateTime? DateFirstDetected { get; set; }
        public string Changes { get; set; }
        public string VendorDependency { get; set; }
        public string VendorName { get; set; }
        public DateTime? VendorLastUpdate { get; set; }
        public string VendorActions { get; set; }
        public string DeviationRationale { get; set; }
        /// <summary>
        /// The plain bool flags from here on read as false when unset, so false cannot be told
        /// apart from not provided.
        /// </summary>
        public bool IsPoam { get; set; }
        public string IdentifiedRisk { get; set; } = null!;
        public bool IsFixedDuringAssessment { get; set; }
        public string RemediationDescription { get; set; } = null!;
        public string VerificationProcedure { get; set; } = null!;
        public bool IsScreened { get; set; }
        public DateTime? DateScreened { get; set; }
        public bool IsRecurring { get; set; }
        public bool isNearMiss { get; set; }
        public bool isCausalRequired { get; set; }
        public bool isExternallyReportable { get; set; }
        public DateTime? OriginalDueDate { get; set; }
        public bool isCAPApprovalRequired { get; set; }
        public bool isVerificationRequired { get; set; }
        /// <summary>
        /// CAPStatus and VerificationStatus are free strings next to nullable approval and
        /// verification dates; this class does not tie a status to its date.
        /// </summary>
        public string CAPStatus { get; set; }
        public DateTime? DateCAPApproved { get; set; }
        public string VerificationStatus { get; set; }
        public DateTime? DateVerified { get; set; }
        public string? QualityAssurer { get; set; }
        public string? QualityAssurerId { get; set; }

        /// <summary>
        /// ParentId reads as 0 when no parent is set, while ParentModule stays null.
        /// </summary>
        public int ParentId { get; set; }
        public string? ParentModule { get; set; } = null!;
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// ControlImplementationIds has no initializer, so it is null, not an empty list, until
        /// assigned; readers must handle null.
        /// </summary>
        public List<int> ControlImplementationIds { get; set; }
    }
}
