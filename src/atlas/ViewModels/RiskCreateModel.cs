/*
 * Carries the fields entered when creating a risk. These include the statement with its inherent
 * probability and consequence as text, mitigation and residual ratings, per-category risk notes,
 * status and owner, and decimal scores and costs. Optional ids tie the risk to controls,
 * assessments, projects and other records.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class RiskCreateModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        public DateTime? DateIdentified { get; set; }


        public string RiskStatement { get; set; }


        /// <summary>
        /// Probability, Consequence and their residual counterparts are free strings rather than
        /// numbers, so nothing here limits them to a fixed scale.
        /// </summary>
        public string Probability { get; set; }


        public string? ProbabilityReason { get; set; }


        public string Consequence { get; set; }


        public string? ConsequenceReason { get; set; }


        public string Trigger { get; set; }


        public string Mitigation { get; set; }


        public string MitigationEffectiveness { get; set; }


        public string ResidualProbability { get; set; }


        public string ResidualConsequence { get; set; }


        public string ResidualRisk { get; set; }


        public string? RiskStrategy { get; set; }


        public string? BusinessRisk { get; set; }


        public string? OperationalRisk { get; set; }


        public string? SafetyRisk { get; set; }


        public string? SecurityRisk { get; set; }


        public string? QualityRisk { get; set; }


        public string? EnvironmentalRisk { get; set; }


        public string? ReputationRisk { get; set; }


        public string? ComplianceRisk { get; set; }


        public string? OperationalRequirements { get; set; }


        public string? RiskSource { get; set; }
        /// <summary>
        /// ParentId together with ParentModule names the owning record. The nullable ids further
        /// down are optional links, and each may stay null.
        /// </summary>
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Status { get; set; }
        public DateTime? DateClosed { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public int? ScenarioId { get; set; }
        public string? Comments { get; set; }
        public string RiskTier { get; set; }
        public string Title { get; set; }
        public string? ImpactDescription { get; set; }


        /// <summary>
        /// The column type decimal(18,2) allows 18 digits with 2 after the point, so a score of
        /// 12.345 is kept to two places once stored.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal InherentRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal ResidualRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal TargetRiskScore { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal Difference { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal FutureCosts { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal CostToMitigate { get; set; }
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
        /// RiskAssessmentFrequency is text. NextAssessmentDueDate is stored as given, not derived
        /// from the frequency or from DateLastAssessed.
        /// </summary>
        public string RiskAssessmentFrequency { get; set; }

        public DateTime? DateLastAssessed { get; set; }

        public DateTime? NextAssessmentDueDate { get; set; }
        public string RiskOwnerId { get; set; }
        public bool IsPublic { get; set; }
        public string RiskDefinition { get; set; }
        public int? ParentRiskModelId { get; set; }
        /// <summary>
        /// AverageRiskScore and WeightedRiskScore are whole numbers, unlike the decimal scores
        /// above. Casting a decimal into them truncates, so (int)7.8m gives 7.
        /// </summary>
        public int AverageRiskScore { get; set; }
        public int WeightedRiskScore { get; set; }
    }

}
