using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class RiskTrends : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int RiskId { get; set; }
        public string Analysis { get; set; }
        public string RiskTrend { get; set; }
        public decimal CostImpact { get; set; }
        public int ScheduleImpact { get; set; }
        public DateTime? DateAssessed { get; set; }
        public string InherentProbability { get; set; }
        public string InherentConsequence { get; set; }
        public string ThreatChanges { get; set; }
        public string MitigationEffectiveness { get; set; }
        public string ResidualProbability { get; set; }
        public string ResidualConsequence { get; set; }
        public string ResidualRisk { get; set; }
        public decimal InherentRiskScore { get; set; }
        public decimal ResidualRiskScore { get; set; }
        public decimal TargetRiskScore { get; set; }
        public decimal Difference { get; set; }
        public string ThreatEventFrequency { get; set; }
        public string RiskExposure { get; set; }
        public string LossEventFrequency { get; set; }
        public string MinimumLoss { get; set; }
        public string MaximumLoss { get; set; }
        public string ExpectedLost { get; set; }
        public string AnnualLossExpectancy { get; set; }
        public string Assumptions { get; set; }
        public string RiskStrategy { get; set; }
        public string OperationalRequirements { get; set; }
        public string ImpactDescription { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
