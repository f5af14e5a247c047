using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class issues : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public DateTime DueDate { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public DateTime? VendorLastUpdate { get; set; }
        public DateTime? DateFirstDetected { get; set; }
        public DateTime? DateCreated { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public int? SecurityPlanId { get; set; }
        public int? ComponentId { get; set; }
        public int SupplyChainId { get; set; }
        public virtual atlasUser IssueOwner { get; set; }
        public int PolicyId { get; set; }
        public int ProjectId { get; set; }
        public int securityPlansId { get; set; }
        public int? ControlId { get; set; }
        public bool IsPoam { get; set; }
        public int AssessmentId { get; set; }
        public bool IsFixedDuringAssessment { get; set; }
        public virtual List<controlImplementation> ControlImplementations { get; set; } = new List<controlImplementation>();
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string OtherIdentifier { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string SeverityLevel { get; set; }
        public string IssueOwnerId { get; set; }
        public decimal CostEstimate { get; set; }
        public string Identification { get; set; }
        public string SourceReport { get; set; }
        public string Status { get; set; }
        public string ActivitiesObserved { get; set; }
        public string FailuresObserved { get; set; }
        public string RequirementsViolated { get; set; }
        public string SafetyImpact { get; set; }
        public string SecurityImpact { get; set; }
        public string QualityImpact { get; set; }
        public string OperationsImpact { get; set; }
        public string EnvironmentalImpact { get; set; }
        public string AffectedControls { get; set; }
        public string SecurityChecks { get; set; }
        public string RecommendedActions { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string JiraId { get; set; }
        public string ServiceNowId { get; set; }
        public string SalesforceId { get; set; }
        public string WizId { get; set; }
        public string WizCicdScanId { get; set; }
        public string WizCicdScanVuln { get; set; }
        public string SonarQubeIssueId { get; set; }
        public string SonarQubeProjectId { get; set; }
        public string PrismaId { get; set; }
        public decimal LevelOfEffort { get; set; }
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
        public string FalsePositive { get; set; }
        public string OperationalRequirement { get; set; }
        public string AutoApproved { get; set; }
        public string KEVList { get; set; }
        public string OriginalRiskRating { get; set; }
        public string AdjustedRiskRating { get; set; }
        public string BasisForAdjustment { get; set; }
        public string RiskAdjustment { get; set; }
        public bool bRiskAdjustment { get; set; }
        public string POAMComments { get; set; }
        public string Changes { get; set; }
        public string VendorDependency { get; set; }
        public string VendorName { get; set; }
        public string VendorActions { get; set; }
        public string DeviationRationale { get; set; }
        public string IdentifiedRisk { get; set; }
        public string RemediationDescription { get; set; }
        public string VerificationProcedure { get; set; }
        public DateTime OriginalDueDate { get; set; }
        public bool isCAPApprovalRequired { get; set; }
        public bool isVerificationRequired { get; set; }
        public string CAPStatus { get; set; }
        public DateTime? DateCAPApproved { get; set; }
        public string VerificationStatus { get; set; }
        public DateTime? DateVerified { get; set; }
        public string ManualDetectionSource { get; set; }
        public string ManualDetectionId { get; set; }
        public string IntegrationFindingId { get; set; }
        public string ScreenerId { get; set; }
        public bool IsScreened { get; set; }
        public int? VulnerabilityId { get; set; }
        public int OrganizationId { get; set; }
        public bool IsPrimary { get; set; }
        public string OriginalPoamId { get; set; }
        public string Created { get; set; }
        public string Severity { get; set; }
        public string Threat { get; set; }
        public string Recommendations { get; set; }
        public string Justification { get; set; }
        public string MitigationPlan { get; set; }
        public string Resources { get; set; }
        public DateTime? ActualCompletionDate { get; set; }
        public DateTime? ScheduledCompletionDate { get; set; }
        public string StatusChangeReason { get; set; }
        public DateTime? ExpectedCompletionDate { get; set; }
        public virtual List<RiskIssueMappings> RiskIssueMappings { get; set; } = new List<RiskIssueMappings>();
        public string ACAT { get; set; }
        public string Likelihood { get; set; }
        public int ModuleId { get; set; }
        public bool IsDeleted { get; set; }
        public int ControlImplementationId { get; set; }
        public virtual Components Component { get; set; }
        public int Year { get; set; }
        public int IssueStatusId { get; set; }
        public int RequirementId { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual security_controls Control { get; set; }
        public bool isCausalRequired { get; set; }
        public string QualityAssurerId { get; set; }
        public DateTime? DateScreened { get; set; }
        public DateTime CreatedDate { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual List<Deviations> Deviations { get; set; } = new List<Deviations>();
        public virtual security_plans SecurityPlan { get; set; }
        public DateTime CreatedAt { get; set; }
        public string Guid { get; set; }
        public virtual atlasUser QualityAssurer { get; set; }
        public virtual atlasUser Screener { get; set; }
        public string ScreeningAnalysis { get; set; }
        public string ScreeningNotes { get; set; }
        public int? IncidentId { get; set; }
        public bool IsRecurring { get; set; }
        public bool isNearMiss { get; set; }
        public bool isExternallyReportable { get; set; }
        public bool IsPublic { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
