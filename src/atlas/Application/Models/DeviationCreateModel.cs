/*
 * Carries the input for creating a deviation. It holds the request details, a set of string metric
 * choices under Tmp and Env prefixes, each with its own explanation string, and three decimal
 * scores with severity strings. It also carries the audit fields. There is no logic here, so any
 * validation or score calculation happens wherever the model is consumed.
 */
namespace Atlas.Application.Models
{
  public class DeviationCreateModel
  {
    public int Id { get; set; }
    public bool IsPublic { get; set; }
    public string? UUID { get; set; }
    public string? DeviationType { get; set; }
    public string? RequestedImpactRating { get; set; }
    /// <summary>
    /// DateSubmitted is non-nullable, so an omitted value binds as DateTime.MinValue rather than
    /// null.
    /// </summary>
    public DateTime DateSubmitted { get; set; }
    public string? Rationale { get; set; }
    public string? EvidenceDescription { get; set; }
    public string? OperationalImpacts { get; set; }
    public string? RiskJustification { get; set; }
    public string? TmpExploitCodeMaturity { get; set; }
    public string? TmpRemediationLevel { get; set; }
    public string? TmpReportConfidence { get; set; }
    /// <summary>
    /// The Env and EnvMod choices pair with the Env...Explanation strings below; being nullable, an
    /// unset metric arrives as null.
    /// </summary>
    public string? EnvConfidentiality { get; set; }
    public string? EnvIntegrity { get; set; }
    public string? EnvAvailability { get; set; }
    public string? EnvAttackVector { get; set; }
    public string? EnvAttackComplexity { get; set; }
    public string? EnvPrivilegesRequired { get; set; }
    public string? EnvUserInteraction { get; set; }
    public string? EnvScope { get; set; }
    public string? EnvModConfidentiality { get; set; }
    public string? EnvModIntegrity { get; set; }
    public string? EnvModAvailability { get; set; }
    /// <summary>
    /// VulnerabilityId is a string here, unlike the nullable int VulnerabilityId on IssueBaseModel.
    /// </summary>
    public string VulnerabilityId { get; set; }
    /// <summary>
    /// The scores default to 0 when absent, so a zero score cannot be told apart from a missing
    /// one.
    /// </summary>
    public decimal BaseScore { get; set; }
    public decimal TemporalScore { get; set; }
    public decimal EnvironmentalScore { get; set; }
    public string EnvAttackVectorExplanation { get; set; }
    public string EnvAttackComplexityExplanation { get; set; }
    public string EnvPrivilegesRequiredExplanation { get; set; }
    public string EnvUserInteractionExplanation { get; set; }
    public string EnvConfidentialityExplanation { get; set; }
    public string EnvIntegrityExplanation { get; set; }
    public string EnvAvailabilityExplanation { get; set; }
    public string TmpExploitCodeMaturityExplanation { get; set; }
    public string TmpRemediationLevelExplanation { get; set; }
    public string TmpReportConfidenceExplanation { get; set; }
    /// <summary>
    /// Keep the casing of baseSeverity as it is; renaming it changes the property name that any
    /// serializer or binder matches.
    /// </summary>
    public string baseSeverity { get; set; }
    public string TemporalSeverity { get; set; }
    public string EnvironmentalSeverity { get; set; }
    public string FinalVectorString { get; set; }
    public string RawResults { get; set; }
    public string OverallRiskReductionExplanation { get; set; }
    public string? AdditionalInformation { get; set; }
    /// <summary>
    /// ParentIssueId is a non-nullable int, so an omitted parent reads as 0.
    /// </summary>
    public int ParentIssueId { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedById { get; set; }
    public DateTime? DateCreated { get; set; }
    public string LastUpdatedBy { get; set; }
    public string LastUpdatedById { get; set; }
    public DateTime? DateLastUpdated { get; set; }
    public string? DeviationStatus { get; set; }
    public string? AutoApproved { get; set; }
    public string? EvidenceAttachments { get; set; }
    public string? OtherIdentifier { get; set; }
  }
}
