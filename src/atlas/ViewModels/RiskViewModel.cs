/*
 * Carries one risk as a flat set of properties with no behaviour: its description and trigger,
 * likelihood and consequence before and after mitigation, category ratings held as text, scores
 * and costs, links to related records, review dates, owner and audit fields. The Key and Column
 * annotations only matter to a mapper that reads data annotations, such as Entity Framework Core.
 * Such a mapper would treat Id as the primary key and store the score and cost fields as
 * fixed-point decimals.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels;

public class RiskViewModel
{
    [Key]
    public int Id { get; set; }
    public string? UUID { get; set; }
    public DateTime? DateIdentified { get; set; }
    public string? RiskStatement { get; set; }
    public string? Probability { get; set; }
    public string? ProbabilityReason { get; set; }
    public string? Consequence { get; set; }
    public string? ConsequenceReason { get; set; }
    public string? Trigger { get; set; }
    public string? Mitigation { get; set; }
    public string? MitigationEffectiveness { get; set; }
    public string? ResidualProbability { get; set; }
    public string? ResidualConsequence { get; set; }
    public string? ResidualRisk { get; set; }
    public string? RiskStrategy { get; set; }
    public string? BusinessRisk { get; set; }
    public string? OperationalRisk { get; set; }
    public string? SafetyRisk { get; set; }
    public string? SecurityRisk { get; set; }
    public string? QualityRisk { get; set; }
    public string? EnvironmentalRisk { get; set; }
    public string? ReputationRisk { get; set; }
    public string? ComplianceRisk { get; set; }
    /// <summary>
    /// ParentId and ParentModule are non-nullable, unlike most fields here. ParentModule has no
    /// initial value, so code that builds this object must assign it, while ParentId reads 0 when
    /// unset.
    /// </summary>
    public int ParentId { get; set; }
    public string ParentModule { get; set; }
    public string? Status { get; set; }
    public DateTime? DateClosed { get; set; }
    public string? RiskTier { get; set; }
    public string? Title { get; set; }
    public string? Facility { get; set; }
    public int? FacilityId { get; set; }
    public string? Org { get; set; }
    public int? OrgId { get; set; }
    public int? ScenarioId { get; set; }
    public string? Comments { get; set; }
    public string? ImpactDescription { get; set; }
    /// <summary>
    /// decimal(18,2) keeps 18 digits with two after the point, so the largest storable value is
    /// 9999999999999999.99; the five columns after this one use the same type.
    /// </summary>
    [Column(TypeName = "decimal(18,2)")]
    public decimal InherentRiskScore { get; set; }
    [Column(TypeName = "decimal(18,2)")]
    public decimal ResidualRiskScore { get; set; }
    [Column(TypeName = "decimal(18,2)")]
    public decimal TargetRiskScore { get; set; }
    /// <summary>
    /// Stored like the scores; nothing in this class computes it from them.
    /// </summary>
    [Column(TypeName = "decimal(18,2)")]
    public decimal Difference { get; set; }
    [Column(TypeName = "decimal(18,2)")]
    public decimal FutureCosts { get; set; }
    [Column(TypeName = "decimal(18,2)")]
    public decimal CostToMitigate { get; set; }
    public string? OperationalRequirements { get; set; }
    public string? RiskSource { get; set; }
    /// <summary>
    /// Each optional id from here to IncidentId links the risk to another record and may stay null.
    /// </summary>
    public int? ControlId { get; set; }
    public int? AssessmentId { get; set; }
    public int? RequirementId { get; set; }
    public int? SecurityPlanId { get; set; }
    public int? ProjectId { get; set; }
    public int? SupplyChainId { get; set; }
    public int? PolicyId { get; set; }
    public int? ComponentId { get; set; }
    public int? IncidentId { get; set; }
    public string? RiskAssessmentFrequency { get; set; }
    public DateTime? DateLastAssessed { get; set; }
    public DateTime? NextAssessmentDueDate { get; set; }
    public string? CreatedBy { get; set; }
    public string? CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public string? LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    public string? RiskOwner { get; set; }
    public string? RiskOwnerId { get; set; }
    public bool IsPublic { get; set; } = false;
}
