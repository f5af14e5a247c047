using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class risks : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public int? SecurityPlanId { get; set; }
        public int ComponentId { get; set; }
        public int SupplyChainId { get; set; }
        public int PolicyId { get; set; }
        public int ProjectId { get; set; }
        public int CapabilityId { get; set; }
        public virtual atlasUser RiskOwner { get; set; }
        public int? ParentRiskModelId { get; set; }
        public int ModuleId { get; set; }
        public virtual controlImplementation Control { get; set; }
        public int? ControlId { get; set; }
        public virtual List<threats> Threat { get; set; } = new List<threats>();
        public virtual List<incidents> Incident { get; set; } = new List<incidents>();
        public virtual List<issues> Issue { get; set; } = new List<issues>();
        public string ResidualRisk { get; set; }
        public string Status { get; set; }
        public string RiskOwnerId { get; set; }
        public decimal FutureCosts { get; set; }
        public int RequirementId { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public DateTime? DateIdentified { get; set; }
        public string RiskStatement { get; set; }
        public string RiskDefinition { get; set; }
        public string Probability { get; set; }
        public string ProbabilityReason { get; set; }
        public string Consequence { get; set; }
        public string ConsequenceReason { get; set; }
        public string Trigger { get; set; }
        public string Mitigation { get; set; }
        public string MitigationEffectiveness { get; set; }
        public string ResidualConsequence { get; set; }
        public string ResidualProbability { get; set; }
        public string RiskStrategy { get; set; }
        public DateTime? DateClosed { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public int? ScenarioId { get; set; }
        public string BusinessRisk { get; set; }
        public string OperationalRisk { get; set; }
        public string SafetyRisk { get; set; }
        public string SecurityRisk { get; set; }
        public string QualityRisk { get; set; }
        public string EnvironmentalRisk { get; set; }
        public string ReputationRisk { get; set; }
        public string ComplianceRisk { get; set; }
        public string Comments { get; set; }
        public string ImpactDescription { get; set; }
        public decimal CostToMitigate { get; set; }
        public string RiskTier { get; set; }
        public string Title { get; set; }
        public string OperationalRequirements { get; set; }
        public string RiskSource { get; set; }
        public decimal InherentRiskScore { get; set; }
        public decimal ResidualRiskScore { get; set; }
        public decimal TargetRiskScore { get; set; }
        public decimal Difference { get; set; }
        public string RiskAssessmentFrequency { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public DateTime? NextAssessmentDueDate { get; set; }
        public int AverageRiskScore { get; set; }
        public int WeightedRiskScore { get; set; }
        public int PortfolioId { get; set; }
        public int ProgramId { get; set; }
        public int ServiceId { get; set; }
        public int ProductId { get; set; }
        public int OrganizationId { get; set; }
        public int ProcessId { get; set; }
        public int RoadmapId { get; set; }
        public int AssetId { get; set; }
        public int IncidentId { get; set; }
        public int IssueId { get; set; }
        public int AssessmentId { get; set; }
        public int LessonsLearnedId { get; set; }
        public int ThreatId { get; set; }
        public string Category { get; set; }
        public string InherentRisk { get; set; }
        public string TreatedAs { get; set; }
        public string AssetName { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? LastUpdatedDate { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public int RiskWeightingId { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual List<RiskTreatments> Treatments { get; set; } = new List<RiskTreatments>();
        public bool IsPublic { get; set; }
        public virtual ThreatScenario Scenario { get; set; }
        public virtual List<RiskTrends> RiskTrends { get; set; } = new List<RiskTrends>();
        public virtual List<UpdateRiskHelpers> UpdateRiskHelpers { get; set; } = new List<UpdateRiskHelpers>();
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
