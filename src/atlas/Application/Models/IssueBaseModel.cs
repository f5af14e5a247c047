/*
 * Holds the fields shared by issue create and update input. These cover descriptive text,
 * screening, cost and effort, status and dates, and optional int links to related records. They
 * also cover string identifiers from external sources, risk adjustment, vendor dependency,
 * corrective-action and verification tracking, and the parent record. IssueCreateModel adds
 * nothing and IssueUpdateModel adds only Id, so a field added here reaches both.
 */
namespace Atlas.Application.Models
{
  public class IssueBaseModel
  {
    public string? UUID { get; set; }
    public string? OtherIdentifier { get; set; }
    public string Title { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// SeverityLevel and Status are non-nullable strings with no initializer, so they start null
    /// unless the caller sets them.
    /// </summary>
    public string SeverityLevel { get; set; }
    public string? IssueOwnerId { get; set; }
    public string? ScreenerId { get; set; }
    public string? ScreeningAnalysis { get; set; }
    public string? ScreeningNotes { get; set; }
    /// <summary>
    /// CostEstimate and LevelOfEffort are decimals that default to 0 when not supplied.
    /// </summary>
    public decimal CostEstimate { get; set; }
    public decimal LevelOfEffort { get; set; }
    /// <summary>
    /// DueDate is non-nullable, so an omitted value becomes DateTime.MinValue; OriginalDueDate
    /// further down is the nullable one.
    /// </summary>
    public DateTime DueDate { get; set; }
    public string? Identification { get; set; }
    public string? SourceReport { get; set; }
    public string Status { get; set; }
    public DateTime? DateCompleted { get; set; }
    public string? ActivitiesObserved { get; set; }
    public string? FailuresObserved { get; set; }
    public string? RequirementsViolated { get; set; }
    public string? SafetyImpact { get; set; }
    public string? SecurityImpact { get; set; }
    public string? QualityImpact { get; set; }
    public string? SecurityChecks { get; set; }
    public string? OperationsImpact { get; set; }
    public string? EnvironmentalImpact { get; set; }
    public string? RecommendedActions { get; set; }
    /// <summary>
    /// Each of these nullable int links stays null when the issue is not tied to that kind of
    /// record.
    /// </summary>
    public int? FacilityId { get; set; }
    public int? OrgId { get; set; }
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
    /// External identifiers are kept as strings, one property per source; each is null when the
    /// issue did not come from that source.
    /// </summary>
    public string? JiraId { get; set; }
    public string? ServiceNowId { get; set; }
    public string? SalesforceId { get; set; }
    public string? WizId { get; set; }
    public string? WizCicdScanId { get; set; }
    public string? WizCicdScanVuln { get; set; }
    public string? SonarQubeIssueId { get; set; }
    public string? SonarQubeProjectId { get; set; }
    public string? PrismaId { get; set; }
    public string? TenableId { get; set; }
    public string? TenableNessusId { get; set; }
    public string? BurpId { get; set; }
    public string? QualysId { get; set; }
    public string? DefenderId { get; set; }
    public string? DefenderAlertId { get; set; }
    public string? DefenderCloudId { get; set; }
    public string? DependabotId { get; set; }
    public string? PluginId { get; set; }
    public string? CVE { get; set; }
    public string? AssetIdentifier { get; set; }
    /// <summary>
    /// FalsePositive, OperationalRequirement, AutoApproved and KEVList are strings rather than
    /// bools, so they hold whatever text the caller sends.
    /// </summary>
    public string? FalsePositive { get; set; }
    public string? OperationalRequirement { get; set; }
    public string? AutoApproved { get; set; }
    public string? KEVList { get; set; }
    public string? ManualDetectionSource { get; set; }
    public string? ManualDetectionId { get; set; }
    public string? OriginalRiskRating { get; set; }
    public string? AdjustedRiskRating { get; set; }
    public string? BasisForAdjustment { get; set; }
    /// <summary>
    /// bRiskAdjustment is a bool flag, separate from the RiskAdjustment string further down.
    /// </summary>
    public bool bRiskAdjustment { get; set; }
    public string? POAMComments { get; set; }
    public DateTime? DateFirstDetected { get; set; }
    public string? Changes { get; set; }
    public string? VendorDependency { get; set; }
    public string VendorName { get; set; }
    public DateTime? VendorLastUpdate { get; set; }
    public string VendorActions { get; set; }
    public string? DeviationRationale { get; set; }
    /// <summary>
    /// IsPoam, IsScreened and IsRecurring are explicitly initialized to false; the other bool flags
    /// get false from the type default.
    /// </summary>
    public bool IsPoam { get; set; } = false;
    public string? IdentifiedRisk { get; set; }
    public bool IsFixedDuringAssessment { get; set; }
    public string? RemediationDescription { get; set; }
    public string? VerificationProcedure { get; set; }
    public bool IsScreened { get; set; } = false;
    public DateTime? DateScreened { get; set; }
    public bool IsRecurring { get; set; } = false;
    public bool isNearMiss { get; set; }
    public bool isCausalRequired { get; set; }
    public bool isExternallyReportable { get; set; }
    public DateTime? OriginalDueDate { get; set; }
    public bool isCAPApprovalRequired { get; set; }
    public bool isVerificationRequired { get; set; }
    public string? CAPStatus { get; set; }
    public DateTime? DateCAPApproved { get; set; }
    public string? VerificationStatus { get; set; }
    public DateTime? DateVerified { get; set; }
    public string? QualityAssurerId { get; set; }
    /// <summary>
    /// ParentId and ParentModule identify the record the issue belongs to; ParentId is 0 when
    /// unset.
    /// </summary>
    public int ParentId { get; set; }
    public string ParentModule { get; set; }
    public bool IsPublic { get; set; }
    public string? AffectedControls { get; set; }
    public string? RiskAdjustment { get; set; }
    public string? IntegrationFindingId { get; set; }
    /// <summary>
    /// Control implementations the issue is linked to.
    /// </summary>
    public List<int> ControlImplementationIds { get; set; } = new();
  }
}
